/*
 * Wraps a DocumentInfo as an upload queue item. UploadFile sends the document image and records
 * HeaderUploaded. GetChildren supplies the document's bills and attachments that are not yet
 * uploaded as their own queue items. The Wating, Success and Fail hooks store the document's state
 * through DataProvider.
 */
using System.Collections.Generic;
using System.IO;
using SelnoDex.Core;
using SelnoDex.Core.Common;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.Attachment;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Common;
using SelnoDex.Extensions;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;

namespace SelnoDex.Data.Document
{
    public class UploadableDocumentInfo : UploadableBase
    {
        public DocumentInfo Document { get; }

        /// <summary>
        /// The image file must exist and Customer must be set, since the size and customer name are
        /// read here. Size is in kilobytes by integer division.
        /// </summary>
        public UploadableDocumentInfo(DocumentInfo document)
        {
            Document = document;
            UploadState = UploadStateEnum.Waiting;
            this.FileSize = new FileInfo(document.ImagePath.ToAbsolutePath()).Length / 1024;
            this.FilePath = document.ImagePath.ToAbsolutePath();
            this.CustomerName = document.Customer.CustomerName;
            this.Md5 = document.Md5;
        }

        /// <summary>
        /// Marks the document Uploading, then calls the API with this item. A null result or a
        /// Failed state means failure. On success, the returned document is stored with
        /// HeaderUploaded through UpdateDocumentInfoWithStatus.
        /// </summary>
        public override bool UploadFile()
        {
            DataProvider.UpdateDocumentInfo(Document, UploadStateEnum.Uploading);
            var result = API.GalvaraApi.DocumentApi.UploadDocument(this);
            if (result == null || UploadState == UploadStateEnum.Failed)
            {
                return false;
            }

            result.UploadState = UploadStateEnum.HeaderUploaded;
            DataProvider.UpdateDocumentInfoWithStatus(result);

            return true;
        }

        /// <summary>
        /// Bills come before attachments in the result. Each child's UploadState is set from its
        /// stored state, replacing the Waiting its constructor sets, so a Failed or HeaderUploaded
        /// child keeps that state.
        /// </summary>
        public override List<UploadableBase> GetChildren()
        {
            List<BillInfo> bills = DataProvider
                .SelectBillsByDocument(Document.Customer, Document.Period, Document)
                .Where(info => info.State != UploadStateEnum.Uploaded)
                .ToList();

            var attachments = DataProvider
                .SelectAttachmentsByDocument(Document)
                .Where(att => att.UploadState != UploadStateEnum.Uploaded)
                .ToList();

            var result = new List<UploadableBase>();

            bills.ForEach(info => result.Add(new UploadableBillInfo(info)
            {
                UploadState = info.State,
            }));

            attachments.ForEach(info => result.Add(new UploadableAttachmentInfo(info)
            {
                UploadState = info.UploadState
            }));

            return result;
        }

        public override void Wating()
        {
            DataProvider.UpdateDocumentInfo(Document, UploadStateEnum.Waiting);
        }

        public override void Success()
        {
            DataProvider.UpdateDocumentInfo(Document, UploadStateEnum.Uploaded);
        }

        public override void Fail()
        {
            DataProvider.UpdateDocumentInfo(Document, UploadStateEnum.Failed);
        }

        /// <summary>
        /// Uses the same name rule as attachments: the customer id padded with 'a' to ten
        /// characters, then the period, then 0 written as 0000.
        /// </summary>
        public override string GetUploadFileName()
        {
            var customerId = Document.Customer.Id;
            for (var i = customerId.Length; i < 10; i++)
            {
                customerId += "a";
            }

            return string.Format("{0}{1}{2:D4}", customerId, Document.Period.period, 0);
        }
    }
}
