/*
 * Wraps an AttachmentInfo as an upload queue item and keeps the stored attachment's state in step
 * with the upload. The constructor copies the file size, absolute path, customer name and hash
 * into the base fields. UploadFile sends the file and records HeaderUploaded, and the Wating,
 * Success and Fail hooks persist the matching states through DataProvider. Success also checks
 * whether the owning document or bill now has every attachment uploaded; if so, it marks that
 * owner uploaded and notifies the Uploader. Attachments have no child items.
 */
using System.Collections.Generic;
using System.IO;
using SelnoDex.Core;
using SelnoDex.Core.Common;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Common;
using SelnoDex.Data.Document;
using SelnoDex.Extensions;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;

namespace SelnoDex.Data.Attachment
{
    public class UploadableAttachmentInfo : UploadableBase
    {
        public AttachmentInfo Attachment { get; }

        /// <summary>
        /// This declares a new Parent of type object that hides the base UploadableBase.Parent.
        /// Code holding the item as UploadableBase sees the base property instead.
        /// </summary>
        public object Parent { get; set; }

        /// <summary>
        /// Returns the server image name of whichever owner is set, checking the document before
        /// the bill. It is null when there is no attachment or no owner.
        /// </summary>
        public string ImageName
        {
            get
            {
                if (this.Attachment == null)
                {
                    return null;
                }

                if (this.Attachment.Document != null)
                {
                    return this.Attachment.Document.ImageNameServer;
                }

                if (this.Attachment.Bill != null)
                {
                    return this.Attachment.Bill.ImageNameServer;
                }

                return null;
            }
        }

        /// <summary>
        /// The file must exist and the attachment must have a Customer, because both the size and
        /// the customer name are read here. Size is in whole kilobytes by integer division, so a
        /// 1500-byte file gives 1.
        /// </summary>
        public UploadableAttachmentInfo(AttachmentInfo attachment)
        {
            Attachment = attachment;
            UploadState = UploadStateEnum.Waiting;
            this.FileSize = new FileInfo(attachment.FilePath.ToAbsolutePath()).Length / 1024;
            this.FilePath = attachment.FilePath.ToAbsolutePath();
            this.CustomerName = attachment.Customer.CustomerName;
            this.Md5 = attachment.Md5;
        }

        /// <summary>
        /// Marks the attachment Uploading before the API call. The state is read after the call,
        /// which receives this item, so a Failed state makes the method return false just as a null
        /// result does. A good result is recorded only as HeaderUploaded; Uploaded is written later
        /// by Success.
        /// </summary>
        public override bool UploadFile()
        {
            DataProvider.UpdateAttachment(Attachment, UploadStateEnum.Uploading);
            var result = API.GalvaraApi.Attachment.UploadAttachment(this);
            if (result == null || UploadState == UploadStateEnum.Failed)
            {
                return false;
            }

            DataProvider.UpdateAttachment(result, UploadStateEnum.HeaderUploaded);

            return true;
        }

        public override List<UploadableBase> GetChildren()
        {
            return new List<UploadableBase>();
        }

        public override void Wating()
        {
            DataProvider.UpdateAttachment(Attachment, UploadStateEnum.Waiting);
        }

        /// <summary>
        /// Both owner lookups run, so one call can complete a document and a bill. Building the
        /// UploadableDocumentInfo for the notice reads the document's image file size, so that file
        /// must exist.
        /// </summary>
        public override void Success()
        {
            DataProvider.UpdateAttachment(Attachment, UploadStateEnum.Uploaded);

            var document = DataProvider.SelectDocumentByAttachment(Attachment);
            if (document != null)
            {
                if (DataProvider.IsAllUploadedInDocument(document.Customer, document.Period, document))
                {
                    DataProvider.UpdateDocumentInfo(document, UploadStateEnum.Uploaded);
                    Uploader.Notify(new UploadableDocumentInfo(document)
                    {
                        UploadState = UploadStateEnum.Uploaded
                    });
                }
            }

            var bill = DataProvider.SelectBillByAttachment(Attachment);
            if (bill != null)
            {
                if (DataProvider.IsAllUploadedInBill(bill.Customer, bill.Period, bill))
                {
                    DataProvider.UpdateBillInfo(bill, UploadStateEnum.Uploaded);
                    Uploader.Notify(new UploadableBillInfo(bill)
                    {
                        UploadState = UploadStateEnum.Uploaded
                    });
                }
            }
        }

        public override void Fail()
        {
            DataProvider.UpdateAttachment(Attachment, UploadStateEnum.Failed);
        }

        /// <summary>
        /// Pads the customer id with 'a' up to ten characters and leaves longer ids unchanged. It
        /// then appends the period and the constant 0 formatted as four digits. For example, id
        /// 12345 gives 12345aaaaa, then the period, then 0000.
        /// </summary>
        public override string GetUploadFileName()
        {
            var customerId = Attachment.Customer.Id;
            for (var i = customerId.Length; i < 10; i++)
            {
                customerId += "a";
            }

            return $"{customerId}{Attachment.Period.period}{0:D4}";
        }
    }
}
