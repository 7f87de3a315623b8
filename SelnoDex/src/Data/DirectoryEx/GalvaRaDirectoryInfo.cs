/*
 * Describes one directory with its id, codes, type, settlement type, auxiliaries and projects,
 * tied to a customer and period. Its TotalCount raises an event on each assignment so listeners
 * can follow the count.
 */
using System;
using System.Collections.Generic;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;

namespace SelnoDex.Data.DirectoryEx
{
    public class GalvaRaDirectoryInfo
    {
        /// <summary>
        /// 目录ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 目录名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 目录代码
        /// </summary>
        public string DirCode { get; set; }

        /// <summary>
        /// 父级目录路径
        /// </summary>
        public string DirPath { get; set; }

        /// <summary>
        /// 目录类型
        /// </summary>
        public DirectoryType DirectoryType { get; set; }

        /// <summary>
        /// 结算方式
        /// </summary>
        public SettleType SettleType { get; set; }

        /// <summary>
        /// 所含辅助
        /// </summary>
        public List<string> Auxiliaries { get; set; }

        /// <summary>
        /// 项目信息
        /// </summary>
        public List<ProjectInfo> ProjectInfos { get; set; }

        private int _totalCount;

        /// <summary>
        /// Handlers receive the directory and its new count.
        /// </summary>
        public event Action<GalvaRaDirectoryInfo, int> TotalCountChanged;

        public int TotalCount
        {
            get { return _totalCount; }
            // The field is updated before the event fires, so handlers read the new value. The
            // event is raised on every assignment, even when the value is unchanged.
            set
            {
                _totalCount = value;
                TotalCountChanged?.Invoke(this, _totalCount);
            }
        }

        public CustomerInfoEx Customer { get; set; }

        public PeriodInfo Period { get; set; }

        public object Tag { get; set; }
    }
}
