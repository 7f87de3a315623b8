/*
 * Represents one bill file and its upload bookkeeping. FromFile builds a bill from a file on disk
 * and assigns it a new GUID, the file's MD5 hash and a thumbnail; FromImage builds one from an
 * in-memory image with no path or hash. Equals treats two bills as the same when their Ids match
 * or when both carry the same non-empty MD5, so the same file added twice compares equal. Update
 * lets other code raise UpdateEvent after it changes a bill, and IsEInvoice classifies a bill by
 * its .pdf extension.
 */
using System.Drawing;
using System.IO;
using SelnoDex.Core.Common;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Extensions;
using SelnoDex.Properties;
using SelnoDex.Providers;

namespace SelnoDex.Data.Bill
{
    /// <summary>
    /// 发票信息
    /// </summary>
    public class BillInfo
    {
        /// <summary>
        /// 唯一标识符
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 证票编号
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 重传编号
        /// </summary>
        public string ReuploadNumber { get; set; }

        /// <summary>
        /// 服务端图片名称
        /// </summary>
        public string ImageNameServer { get; set; }

        /// <summary>
        /// 缩略图
        /// </summary>
        public Image ThumbnailImage { get; set; }

        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// MD5值
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// 客户
        /// </summary>
        public CustomerInfoEx Customer { get; set; }

        /// <summary>
        /// 会计期间
        /// </summary>
        public PeriodInfo Period { get; set; }

        /// <summary>
        /// 辅助核算
        /// </summary>
        public AuxiliaryInfo Auxiliary { get; set; }

        /// <summary>
        /// 档案信息
        /// </summary>
        public DocumentInfo DocumentInfo { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public GalvaRaDirectoryInfo DirectoryInfo { get; set; }

        /// <summary>
        /// 上传状态
        /// </summary>
        public UploadStateEnum State { get; set; }

        /// <summary>
        /// 当前扫描个数
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 发生变化时发生的事件
        /// </summary>
        public event System.Action<BillInfo> UpdateEvent;

        /// <summary>
        /// 从本地文件创建发票信息
        /// </summary>
        /// <param name="customer">当前客户</param>
        /// <param name="period">会计期间</param>
        /// <param name="path">图片保存的路径</param>
        /// <returns>图片信息</returns>
        public static BillInfo FromFile(CustomerInfoEx customer, PeriodInfo period, string path)
        {
            BillInfo bill = new BillInfo();

            // The existence check uses path exactly as given. When the check fails, the caller
            // gets an empty bill with null Id, ImagePath and Md5 instead of null.
            if (!File.Exists(path))
            {
                return bill;
            }

            // Format "N" gives 32 hex digits without hyphens.
            bill.Id = System.Guid.NewGuid().ToString("N");
            bill.Customer = customer;
            bill.Period = period;
            bill.ImagePath = path;

            // The hash comes from the file contents, which lets Equals detect the same file even
            // when it appears under two different Ids.
            bill.Md5 = Md5Helper.ComputeFileMd5(bill.ImagePath.ToAbsolutePath());

            // ToLower makes the extension test case-insensitive, so "scan.PDF" gets the PDF
            // resource icon, while every other file gets a thumbnail built from the file itself.
            bill.ThumbnailImage = bill.ImagePath.ToLower().EndsWith(".pdf") ? ThumbnailProvider.GetThumbnailImage(Resources.pdf) : ThumbnailProvider.GetThumbnailImage(bill.ImagePath.ToAbsolutePath());

            return bill;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static BillInfo FromImage(Image image)
        {
            // A bill made this way has no ImagePath, so ComputeMD5 returns null and IsEInvoice
            // returns false for it, and Equals can match it only by Id.
            return new BillInfo
            {
                ThumbnailImage = ThumbnailProvider.GetThumbnailImage(image),
                Id = System.Guid.NewGuid().ToString("N"),
                State = UploadStateEnum.Normal
            };
        }

        /// <summary>
        /// 计算MD5值
        /// </summary>
        /// <returns></returns>
        public string ComputeMD5()
        {
            // Without a path there is nothing to hash: Md5 keeps its current value and the method
            // returns null.
            if (string.IsNullOrEmpty(ImagePath))
            {
                return null;
            }

            string md5 = Md5Helper.ComputeFileMd5(ImagePath.ToAbsolutePath());
            Md5 = md5;
            return md5;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj is BillInfo)
            {
                var o = (BillInfo)obj;
                // Ids are compared first, and two bills whose Ids are both null compare equal
                // here. The Md5 branch requires this bill's Md5 to be non-empty, so two bills that
                // both lack a hash can match only by Id.
                return Id == o.Id || (!string.IsNullOrEmpty(Md5) && Md5 == o.Md5);
            }

            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// 
        /// </summary>
        public void Update()
        {
            // Raises UpdateEvent with this bill as the argument; nothing happens when no handler
            // is attached.
            UpdateEvent?.Invoke(this);
        }

        /// <summary>
        /// 检查发票类型是否为电票
        /// </summary>
        public bool IsEInvoice()
        {
            if (string.IsNullOrEmpty(ImagePath))
            {
                return false;
            }

            // Uses the same case-insensitive test as FromFile: "a.Pdf" counts as an e-invoice and
            // "a.jpg" does not.
            return ImagePath.ToLower().EndsWith(".pdf");
        }
    }
}
