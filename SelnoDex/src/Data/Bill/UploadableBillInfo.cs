/*
 * Wraps a BillInfo as an item for the upload pipeline built on UploadableBase. UploadFile chooses
 * between a first upload and a re-upload by checking ReuploadNumber. It marks the bill Uploading
 * through DataProvider before calling the API, and on success it saves the returned bill as
 * HeaderUploaded. GetChildren returns the bill's not-yet-uploaded attachments as child items.
 * Success, Fail and Wating record the outcome through DataProvider, and Success also closes out
 * the bill's document once all of it is uploaded.
 */
using System.Collections.Generic;
using System.IO;
using SelnoDex.API;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.Attachment;
using SelnoDex.Data.Common;
using SelnoDex.Data.Document;
using SelnoDex.Extensions;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;

namespace SelnoDex.Data.Bill
{
    /// <summary>
    /// 
    /// </summary>
    public class UploadableBillInfo : UploadableBase
    {
        /// <summary>
        /// 发票
        /// </summary>
        public BillInfo Bill { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="bill"></param>
        public UploadableBillInfo(BillInfo bill)
        {
            Bill = bill;
            UploadState = UploadStateEnum.Waiting;
            // Length is in bytes, and integer division turns it into whole KB: 1500 bytes gives 1,
            // and anything under 1024 bytes gives 0. FileInfo.Length throws if the file does not
            // exist.
            FileSize = new FileInfo(bill.ImagePath.ToAbsolutePath()).Length / 1024;
            FilePath = bill.ImagePath.ToAbsolutePath();
            CustomerName = bill.Customer.CustomerName;
            Md5 = bill.Md5;
            FileName = FilePath;
        }

        /// <summary>
        /// 上传发票
        /// </summary>
        /// <returns></returns>
        public override bool UploadFile()
        {
            // A null or empty ReuploadNumber means a first upload.
            if (string.IsNullOrEmpty(Bill.ReuploadNumber))
            {
                return UploadBill();
            }
            else
            {
                return ReUploadDocument();
            }
        }

        /// <summary>
        /// 上传发票
        /// </summary>
        private bool UploadBill()
        {
            DataProvider.UpdateBillInfo(Bill, UploadStateEnum.Uploading);

            // Bills without a DocumentInfo go through the general upload call; bills with one go
            // through the document API.
            BillInfo billInfo = Bill.DocumentInfo == null ? GalvaraApi.Upload(this) : GalvaraApi.DocumentApi.UploadBill(this);

            // UploadState is also checked after the call, so the upload counts as failed if the
            // state ended as Failed, even when a bill came back.
            if (billInfo == null || UploadState == UploadStateEnum.Failed)
            {
                return false;
            }

            // The bill returned by the API, not Bill, is the one marked HeaderUploaded and saved.
            billInfo.State = UploadStateEnum.HeaderUploaded;

            DataProvider.UpdateBillInfo(billInfo);
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        private bool ReUploadDocument()
        {
            DataProvider.UpdateBillInfo(Bill, UploadStateEnum.Uploading);

            // Re-uploads always go through the document API, whether or not DocumentInfo is set.
            BillInfo billInfo = GalvaraApi.DocumentApi.UploadBill(this);

            if (billInfo == null || UploadState == UploadStateEnum.Failed)
            {
                return false;
            }

            billInfo.State = UploadStateEnum.HeaderUploaded;

            DataProvider.UpdateBillInfo(billInfo);
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override List<UploadableBase> GetChildren()
        {
            // Attachments already marked Uploaded are skipped, so a retried bill re-sends only the
            // rest, and each child starts in its attachment's stored state.
            var attachments =
                 DataProvider.SelectAttachmentsByBill(Bill).Where(att => att.UploadState != UploadStateEnum.Uploaded).ToList();

            List<UploadableBase> children = new List<UploadableBase>();

            foreach (AttachmentInfo att in attachments)
            {
                children.Add(new UploadableAttachmentInfo(att)
                {
                    UploadState = att.UploadState
                });
            }
            return children;
        }

        /// <summary>
        /// 
        /// </summary>
        public override void Wating()
        {
            DataProvider.UpdateBillInfo(Bill, UploadStateEnum.Waiting);
        }

        /// <summary>
        /// 
        /// </summary>
        public override void Success()
        {
            DataProvider.UpdateBillInfo(Bill, UploadStateEnum.Uploaded);
            DocumentInfo document = DataProvider.SelectDocumentByBill(Bill);
            // The document is marked Uploaded only when it exists and IsAllUploadedInDocument
            // returns true. The notification then reports the document itself as Uploaded to the
            // uploader.
            if (document != null && DataProvider.IsAllUploadedInDocument(document.Customer, document.Period, document))
            {
                DataProvider.UpdateDocumentInfo(document, UploadStateEnum.Uploaded);
                Uploader.Notify(new UploadableDocumentInfo(document)
                {
                    UploadState = UploadStateEnum.Uploaded
                });
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public override void Fail()
        {
            DataProvider.UpdateBillInfo(Bill, UploadStateEnum.Failed);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override string GetUploadFileName()
        {
            var customerId = Bill.Customer.Id;
            // Pads the customer Id with 'a' up to 10 characters, and longer Ids are kept whole.
            // For Id "12345" this gives "12345aaaaa".
            for (var i = customerId.Length; i < 10; i++)
            {
                customerId = customerId + "a";
            }

            // The last part formats the constant 0 with D4, so the name ends in "0000" after the
            // period value.
            return $"{customerId}{Bill.Period.period}{0:D4}";
        }
    }
}
