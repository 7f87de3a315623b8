/*
 * Runs one background upload queue for the bills, documents and attachments of a customer and
 * period. AddToUpload loads pending records through DataProvider and wraps each one in an
 * uploadable item. It adds each item to UploadList and to UploadableThreadPool, and announces it
 * through NewUploadTask and the observers. The pool calls UploadHandler for each item;
 * UploadHandler uploads it, queues any child items it reports after success, and recomputes
 * Status. Observers hear about an item when it is added, fails, succeeds or spawns children.
 * ReUpload, ClearFialed and Clear rework UploadList and recompute Status.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using SelnoDex.API;
using SelnoDex.Common;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Entities;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Attachment;
using SelnoDex.Data.Common;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Providers.DataProviders;
using SelnoDex.Utilities;

namespace SelnoDex.Providers
{
    public static class Uploader
    {
        /// <summary>
        /// A subscriber entry identified by Id. Invoke does nothing without a Handler, and a null
        /// Condition passes every item to the handler.
        /// </summary>
        public class Observer
        {

            public string Id { get; set; }

            public Action<UploadableBase> Handler { get; set; }

            public SelnoDex.Common.Func<UploadableBase, bool> Condition { get; set; }

            public Observer(string id, Action<UploadableBase> handler, SelnoDex.Common.Func<UploadableBase, bool> condition)
            {
                Id = id;

                Handler = handler;

                Condition = condition;
            }

            public void Invoke(UploadableBase uploadable)
            {
                if (Handler == null)
                {
                    return;
                }
                if (Condition == null || Condition(uploadable))
                {
                    Handler.Invoke(uploadable);
                }
            }
        }

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("Uploader");

        /// <summary>
        /// RegistObserver does not check for duplicate ids, and UnRegistObserver removes every
        /// observer with the given id.
        /// </summary>
        public static readonly ConcurrentList<Observer> ObserverList = new ConcurrentList<Observer>();

        /// <summary>
        /// Status is computed from this list. Items that succeed with no children leave it at once.
        /// Parents of children stay, and so do failed items, until Clear or ClearFialed removes
        /// them by state.
        /// </summary>
        public static readonly ConcurrentList<UploadableBase> UploadList = new ConcurrentList<UploadableBase>();

        public static UploaderStatus Status { get; set; } = UploaderStatus.Normal;

        public static event EventHandler StatusChanged;

        public static event System.Action<object, UploadableBase> NewUploadTask;

        public static readonly ThreadPool<UploadableBase> UploadableThreadPool = new ThreadPool<UploadableBase>(1,UploadHandler);

        /// <summary>
        /// Returns the number of items queued, 0 when customer or period is null, or -1 if any step
        /// throws. Items queued before an exception stay in UploadList.
        /// </summary>
        public static int AddToUpload(CustomerInfoEx customer, PeriodInfo period)
        {
            if (customer == null || period == null)
            {
                return 0;
            }
            try
            {
                int total = 0;

                List<BillInfo> billList = DataProvider.SelectBillsToUpload(customer, period);
                // Drops, in place, any bill whose directory is missing on the server, before any
                // bill is queued.
                PreAddToUpload(ref billList);
                foreach (BillInfo bill in billList)
                {
                    // Pumps the calling thread's message queue between bills, so a long list does
                    // not freeze a Windows Forms caller.
                    Application.DoEvents();
                    UploadableBillInfo item = new UploadableBillInfo(bill);
                    UploadList.Add(item);
                    UploadableThreadPool.QueueUserWorkItem(item);
                    NewUploadTask?.Invoke(null, item);
                    Notify(item);
                }
                total += billList.Count;

                var docList = DataProvider.SelectDocumentsToUpload(customer, period);
                foreach (DocumentInfo doc in docList)
                {
                    UploadableDocumentInfo item = new UploadableDocumentInfo(doc);
                    UploadList.Add(item);
                    UploadableThreadPool.QueueUserWorkItem(item);
                    NewUploadTask?.Invoke(null, item);
                    Notify(item);
                }
                total += docList.Count;

                List<AttachmentInfo> attachmentList = DataProvider.SelectAttachmentsToUpload(customer, period);
                foreach (AttachmentInfo attachment in attachmentList)
                {
                    UploadableAttachmentInfo item = new UploadableAttachmentInfo(attachment);
                    UploadList.Add(item);
                    UploadableThreadPool.QueueUserWorkItem(item);
                    NewUploadTask?.Invoke(null, item);
                    Notify(item);
                }
                total += attachmentList.Count;

                // Processing starts after all three kinds of item are queued.
                UploadableThreadPool.Start();

                return total;
            }
            catch (Exception ex)
            {
                Log.Error("添加到上传队列：" + ex);
                Trace.Write("添加到上传队列：" + ex.Message, ex.StackTrace);
            }
            return -1;
        }

        /// <summary>
        /// Checks each bill's directory path against the server's custom catalogues for
        /// Global.Customer and Global.Period. Bills pointing at a missing directory are reset to
        /// Normal through DataProvider and removed from the list. Their directory names are
        /// reported once each in a single prompt. If the catalogue request fails, the list is left
        /// as it is.
        /// </summary>
        public static void PreAddToUpload(ref List<BillInfo> billList)
        {
            List<string> notExitsCatalogue = new List<string>();
            string returnJson;
            var result = GalvaraApi.Catalogue.GetCustomCatalogue(Global.Customer.Id, Global.Period.period, out returnJson);
            if (result == null || result.IsFailed())
            {
                Trace.Write("检查自定义目录失败：" + result?.Code, result?.Msg);
                return;
            }
            var customCatalogues = result.Data;
            for (int i = 0; i < billList.Count; i++)
            {
                var bill = billList[i];
                // Bills with no directory, or with an empty path, are kept.
                if (bill.DirectoryInfo != null && !string.IsNullOrEmpty(bill.DirectoryInfo.DirPath))
                {
                    var dir = bill.DirectoryInfo;
                    if (customCatalogues.Find(item =>
                    {
                        return item.DirPath == dir.DirPath;
                    }) == null)
                    {
                        if (!notExitsCatalogue.Contains(dir.Name))
                        {
                            notExitsCatalogue.Add(dir.Name);
                        }
                        DataProvider.UpdateBillInfo(bill, UploadStateEnum.Normal);
                        billList.RemoveAt(i);
                        // Stepping back after RemoveAt makes the loop revisit the slot that now
                        // holds the next bill. For example, removing index 2 of [a,b,c,d] moves d
                        // to 2, and i-- followed by i++ checks index 2 again.
                        i--;
                    }
                }
            }
            if (notExitsCatalogue.Count > 0)
            {
                DialogHelper.Prompt(string.Join(",", notExitsCatalogue.ToArray()) + " 已删除！");
            }
        }

        /// <summary>
        /// Called for each queued item. A failed upload marks the item failed, updates Status and
        /// notifies the observers. Success with no children marks the item done and removes it from
        /// UploadList. Success with children keeps the parent listed and queues each child that is
        /// still in Normal state, with Parent set. Exceptions are logged and never leave this
        /// method.
        /// </summary>
        private static void UploadHandler(UploadableBase uploadable)
        {
            try
            {
                if (!uploadable.UploadFile())
                {
                    uploadable.Fail();
                    ChangeStatus();
                    Notify(uploadable);
                    // For app types whose name contains that text, the whole failed set is
                    // requeued once nothing is waiting and something has failed. retry is never
                    // reset in this class, so this happens at most three times (values 3, 2, 1) in
                    // the process's lifetime.
                    if (GalvaraApiHelper.AppType.Contains("律师"))
                    {
                        if (UploadList.Count(i => i.UploadState == UploadStateEnum.Waiting) == 0) //没有等待上传的文件
                        {
                            if (UploadList.Count(i => i.UploadState == UploadStateEnum.Failed) > 0) //有失败的文件
                            {
                                if (retry-- > 0)
                                {
                                    ReUpload();
                                }
                            }
                        }
                    }
                    return;
                }
                else
                {
                    List<UploadableBase> list = uploadable.GetChildren();
                    if (list.Count == 0)
                    {
                        uploadable.Success();
                        Notify(uploadable);
                        UploadList.Remove(uploadable);
                    }
                    else
                    {
                        Notify(uploadable);
                        // Children already in any state other than Normal are skipped.
                        foreach (UploadableBase item in list.Where(i => i.UploadState == UploadStateEnum.Normal))
                        {
                            item.Wating();
                            item.Parent = uploadable;
                            UploadList.Add(item);
                            UploadableThreadPool.QueueUserWorkItem(item);
                            NewUploadTask?.Invoke(null, item);
                            Notify(item);
                        }
                        UploadableThreadPool.Start();
                    }
                }
                ChangeStatus();
            }
            catch (Exception e)
            {
                Log.Error(e);
                Trace.Write("上传处理程序：" + e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// One failed item makes Status Failed. Otherwise Status is Uploaded only when every listed
        /// item is Uploaded, which includes an empty list, and Uploading in any other case.
        /// StatusChanged fires only when the value actually changes.
        /// </summary>
        private static void ChangeStatus()
        {
            if (UploadList.Count(i => i.UploadState == UploadStateEnum.Failed) > 0)
            {
                if (Status == UploaderStatus.Failed)
                {
                    return;
                }
                Status = UploaderStatus.Failed;
                StatusChanged?.Invoke(null, new EventArgs());
            }
            else if (UploadList.Count(i => i.UploadState != UploadStateEnum.Uploaded) == 0)
            {
                if (Status == UploaderStatus.Uploaded)
                {
                    return;
                }
                Status = UploaderStatus.Uploaded;
                StatusChanged?.Invoke(null, new EventArgs());
            }
            else
            {
                if (Status == UploaderStatus.Uploading)
                {
                    return;
                }
                Status = UploaderStatus.Uploading;
                StatusChanged?.Invoke(null, new EventArgs());
            }
        }

        /// <summary>
        /// The remaining automatic retry rounds, shared by all uploads and decremented in
        /// UploadHandler.
        /// </summary>
        internal static int retry = 3;
        /// <summary>
        /// Puts every failed item back to Waiting with its progress zeroed, saves it through Update
        /// and queues it again.
        /// </summary>
        public static void ReUpload()
        {
            UploadList.ForEach(uploadable =>
            {
                if (uploadable.UploadState == UploadStateEnum.Failed)
                {
                    uploadable.UploadedSize = 0;
                    uploadable.UploadPercentage = 0;
                    uploadable.UploadState = UploadStateEnum.Waiting;
                    uploadable.Update();
                    UploadableThreadPool.QueueUserWorkItem(uploadable);
                    uploadable.Wating();
                }
            });
            ChangeStatus();
        }

        /// <summary>
        /// Removes failed items, calls DataProvider.Reset, then recomputes Status, so a list
        /// holding only uploaded items reports Uploaded.
        /// </summary>
        public static void ClearFialed()
        {
            UploadList.RemoveAll(i => i.UploadState == UploadStateEnum.Failed);
            DataProvider.Reset();
            ChangeStatus();
        }

        /// <summary>
        /// Removes finished items (HeaderUploaded or Uploaded) and recomputes Status. A list
        /// emptied this way reports Uploaded.
        /// </summary>
        public static void Clear()
        {
            UploadList.RemoveAll(i => i.UploadState == UploadStateEnum.HeaderUploaded || i.UploadState == UploadStateEnum.Uploaded);
            ChangeStatus();
        }

        /// <summary>
        /// Pass a null condition to receive every item.
        /// </summary>
        public static void RegistObserver(string id, Action<UploadableBase> handler, SelnoDex.Common.Func<UploadableBase, bool> condition = null)
        {
            ObserverList.Add(new Observer(id, handler, condition));
        }

        public static void UnRegistObserver(string id)
        {
            ObserverList.RemoveAll(o => o.Id == id);
        }

        /// <summary>
        /// Handlers run synchronously on whichever thread calls Notify, including the thread that
        /// runs UploadHandler.
        /// </summary>
        public static void Notify(UploadableBase uploadable)
        {
            ObserverList.ForEach(o =>
            {
                o.Invoke(uploadable);
            });
        }

        /// <summary>
        /// Counts unfinished items in Normal, Uploading or Failed state. Waiting items are not
        /// counted.
        /// </summary>
        public static int GetUploadingCount()
        {
            return UploadList.Count(i => i.UploadState == UploadStateEnum.Normal || i.UploadState == UploadStateEnum.Uploading || i.UploadState == UploadStateEnum.Failed);
        }
    }
}
