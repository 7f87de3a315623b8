/*
 * Holds one locally stored attachment file with its hash, upload state and owner. An attachment
 * belongs to either a document or a bill, and ParentId reports whichever owner is set.
 * LoadFromFile builds an instance from a path on disk. Update lets holders broadcast a change to
 * UpdateEvent subscribers.
 */
using System;
using System.Drawing;
using System.IO;
using SelnoDex.Core;
using SelnoDex.Core.Common;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Extensions;

namespace SelnoDex.Data.Attachment
{
    public class AttachmentInfo
    {
        /// <summary>
        /// 更新事件
        /// </summary>
        public event EventHandler<EventArgs> UpdateEvent;

        /// <summary>
        /// These are the backing fields for the two owners. Each property setter clears the other
        /// field, so at most one owner is ever non-null.
        /// </summary>
        private DocumentInfo _document;
        private BillInfo _bill;

        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; } = string.Empty;

        /// <summary>
        /// 单据
        /// </summary>
        public DocumentInfo Document
        {
            get { return _document; }
            set
            {
                _document = value;
                _bill = null;
            }
        }

        /// <summary>
        /// 收付凭证
        /// </summary>
        public BillInfo Bill
        {
            get { return _bill; }
            set
            {
                _bill = value;
                _document = null;
            }
        }

        /// <summary>
        /// This fallback parent id is returned only when neither a document nor a bill is attached.
        /// Setting ParentId while either is attached has no visible effect until both are cleared.
        /// </summary>
        private string _parentId;
        public string ParentId
        {
            get
            {
                if (_document != null)
                {
                    return _document.Id;
                }
                else if (_bill != null)
                {
                    return _bill.Id;
                }

                return _parentId;
            }
            set { _parentId = value; }
        }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get; set; }

        public Image ThumbnailImage { get; set; }

        /// <summary>
        /// 文件MD5
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// 上传状态
        /// </summary>
        public UploadStateEnum UploadState { get; set; }

        public CustomerInfoEx Customer { get; set; }

        public PeriodInfo Period { get; set; }

        public object Tag { get; set; }



        /// <summary>
        /// Returns null for a null, empty or nonexistent path instead of throwing. Existence is
        /// checked on the path as passed, while the hash is computed from its ToAbsolutePath form.
        /// FilePath keeps the original string, and the state starts as Normal.
        /// </summary>
        public static AttachmentInfo LoadFromFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return null;
            }

            AttachmentInfo ret = new AttachmentInfo
            {
                FilePath = filePath,
                Md5 = Md5Helper.ComputeFileMd5(filePath.ToAbsolutePath()),
                UploadState = UploadStateEnum.Normal
            };

            return ret;
        }

        /// <summary>
        /// Raises UpdateEvent with empty event args. Nothing happens when no handler is attached.
        /// </summary>
        public void Update()
        {
            UpdateEvent?.Invoke(this, new EventArgs());
        }
    }
}
