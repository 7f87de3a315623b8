/*
 * Data types for documents and related lookups. DocumentInfo holds one document's identity, kind,
 * people, image file and local upload state. It builds a display label in Text and raises
 * UpdateEvent through Update. JobInfo and EmployeeInfo display their Name through ToString, and
 * ProjectInfo pairs a project with a percentage and an auxiliary item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Common;
using SelnoDex.Data.User;
using SelnoDex.Core.Entities;

namespace SelnoDex.Data.Document
{
    /// <summary>
    /// 单据信息
    /// </summary>
    public class DocumentInfo
    {
        /// <summary>
        /// 更新事件
        /// </summary>
        public event EventHandler<EventArgs> UpdateEvent;

        /// <summary>
        /// 单据ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 单据名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 单据编号
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 图像名称，
        /// 通过图像查看器浏览影像信息时，需要使用此字段
        /// </summary>
        public string ImageNameServer { get; set; }

        /// <summary>
        /// Starts from the kind: Borrower gives 借款单, Invoice gives 请款单, and any other kind gives
        /// 报销单. Manager and then Department are appended with an underscore when non-empty. For
        /// example, an Invoice with Manager M and an empty Department gives 请款单_M.
        /// </summary>
        public string Text
        {
            get
            {
                var text = (Kind == DocumentKind.Borrower) ? "借款单" :
                        ((Kind == DocumentKind.Invoice) ? "请款单" : "报销单");

                if (!string.IsNullOrEmpty(Manager))
                {
                    text += "_" + Manager;
                }

                if (!string.IsNullOrEmpty(Department))
                {
                    text += "_" + Department;
                }

                return text;
            }
        }

        public string FolderId { get; set; }
        /// <summary>
        /// 单据类型
        /// </summary>
        public DocumentKind Kind { get; set; }

        /// <summary>
        /// 成本类型
        /// </summary>
        public DocumentCostType CostType { get; set; }

        /// <summary>
        /// 会计ID
        /// </summary>
        public string ManagerId { get; set; }

        /// <summary>
        /// 会计
        /// </summary>
        public string Manager { get; set; }

        /// <summary>
        /// 部门ID
        /// </summary>
        public string DepartmentId { get; set; }

        /// <summary>
        /// 往来辅助 补录功能暂时保留字段
        /// </summary>
        public List<AuxiliaryItem> Auxiliaries { get; set; }

        /// <summary>
        /// 项目辅助 补录功能暂时保留字段
        /// </summary>
        public List<ProjectInfo> ProjectInfos { get; set; }


        /// <summary>
        /// 分公司 补录功能暂时保留字段
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// 本地上传状态
        /// </summary>
        public UploadStateEnum UploadState { get; set; }

        /// <summary>
        /// 影像文件名
        /// </summary>
        public string ImagePath { get; set; }

        public Image ThumbnailImage { get; set; }

        /// <summary>
        /// 影像MD5
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// UploadableDocumentInfo reads Customer for its name and id and Period for the upload file
        /// name, so both must be set before a document is queued.
        /// </summary>
        public CustomerInfoEx Customer { get; set; }

        public PeriodInfo Period { get; set; }

        public int TotalCount { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// Raises UpdateEvent with empty args. Nothing happens when there are no handlers.
        /// </summary>
        public void Update()
        {
            UpdateEvent?.Invoke(this, new EventArgs());
        }
    }

    /// <summary>
    /// 岗位信息
    /// </summary>
    public class JobInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The parameterless constructor sits alongside the two-argument one, so a job can be
        /// created empty and filled by property.
        /// </summary>
        public JobInfo()
        {
        }

        public JobInfo(string id, string name)
        {
            Id = id;
            Name = name;
        }

        /// <summary>
        /// Returns Name, so lists show the job name; a null Name yields null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// 项目类
    /// </summary>
    public class ProjectInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Percentage is a float with no range enforced here.
        /// </summary>
        public float Percentage { get; set; }

        public AuxiliaryItem Item { get; set; }
    }

    /// <summary>
    /// 员工信息
    /// </summary>
    public class EmployeeInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 部门ID
        /// </summary>
        public string DepartmentId { get; set; }

        /// <summary>
        /// 工号
        /// </summary>
        public string StaffId { get; set; }

        /// <summary>
        /// 岗位
        /// </summary>
        public string JobId { get; set; }

        /// <summary>
        /// Returns Name, so the employee shows by name wherever ToString is used.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
