/*
 * Drives the main window's upload button and checks the outcome in three places: the progress
 * window's rows, the local store's bill states and what the test server logged or counts. Open102
 * selects customer 102, and Upload clicks the button and waits until every row is finished.
 * Received, UploadedOnServer and Root102 read back the server log, the server's monthly count and
 * the root bills. The tests cover a full upload, a refusal and its retry, reopening the list,
 * repeated retries, clearing records, custom directories and a refused prepare step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LedgerServer;
using Newtonsoft.Json;
using SelnoDex.API;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Data.User;
using SelnoDex.Controls;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Document;
using SelnoDex.Extensions;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.Core.Dialogs;
using SelnoDex.Forms;
using SelnoDex.Forms.Main;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;
using Telerik.WinControls.UI;
using Xunit;
using static SelnoDex.Tests.Support;

namespace SelnoDex.Tests.SelnoDex
{
    // The upload button of the main window, the progress window it opens and the stand-in
    // receiving the files. Same users, store and server as the other main-window tests.
    public partial class MainFormTests
    {
        // The window with customer 102 chosen: the other tests count 101's uploads.
        MainForm Open102()
        {
            var form = Open();
            var customers = Field<RadListViewEx>(form, "radListViewCustomer");
            // First throws if no item's Tag carries Id "102"; setting SelectedIndex makes the
            // window load that customer.
            customers.SelectedIndex = customers.Items.IndexOf(customers.Items.First(i => ((CustomerInfoEx)i.Tag).Id == "102"));
            // Waits for the global customer and period to follow the selection, since the upload
            // reads them.
            Until(() => Global.Customer.Id == "102" && Global.Period != null && !Busy(form));
            return form;
        }

        // 上传: waits until every row of the progress window has its result.
        static UpLoadForm Upload(MainForm form)
        {
            // The program has one main window: those of earlier tests stop listening, and the
            // items they left in the queue go.
            foreach (var name in new[] { "NewUploadTask", "StatusChanged" })
            {
                // These are static delegate fields on Uploader, reached by reflection because they
                // are not public.
                var handlers = typeof(Uploader).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
                // Only handlers whose Target is this form are kept; if none match, Combine of an
                // empty array gives null and the field is cleared.
                handlers.SetValue(null, Delegate.Combine(((Delegate)handlers.GetValue(null)).GetInvocationList().Where(h => h.Target == form).ToArray()));
            }
            // Emptying the queue keeps items left by earlier tests out of this upload's rows.
            Uploader.UploadList.RemoveAll(u => true);
            Field<Button>(form, "skinButtonBillUpload").PerformClick();
            // The progress window is read after the click, since the click is what opens it.
            var upload = Field<UpLoadForm>(form, "_upLoadForm");
            // Count > 0 matters because All is true on an empty grid, which would end the wait
            // before any row appears.
            Until(() => Results(upload).Count > 0 && Results(upload).All(r => r == "上传成功" || r.StartsWith("上传失败")) && Field<Button>(form, "skinButtonBillUpload").Enabled);
            return upload;
        }

        static List<string> Results(UpLoadForm upload)
        {
            // One string per grid row, read from the column named "resut", in row order.
            return Field<RadGridView>(upload, "radGridViewFileList").Rows.Select(r => (string)r.Cells["resut"].Value).ToList();
        }

        static readonly CustomerInfoEx C102 = new CustomerInfoEx { Id = "102", CustomerName = "青禾餐饮管理有限公司" };

        static List<BillInfo> Root102()
        {
            // Null auxiliary and null directory select the bills at the customer's root for the
            // period.
            return DataProvider.SelectBillsByAuxiliaryOrDirectory(C102, P202612, null, null);
        }

        List<Upload> Received()
        {
            // The server appends one JSON object per line; entries for other customers are dropped
            // so their uploads don't count here.
            return System.IO.File.ReadAllLines(Path.Combine(_server.Files, "server", "uploads.jsonl")).Select(JsonConvert.DeserializeObject<Upload>).Where(u => u.CustomerId == "102").ToList();
        }

        static int UploadedOnServer()
        {
            // The server's upload count for 2026, customer 102, month key "202612".
            return GalvaraApi.GetBillStatistics("2026", "102").Data["202612"].UpLoad;
        }

        // A bill to be uploaded again in place of an earlier number: the stand-in refuses unknown numbers.
        BillInfo Reupload(string number)
        {
            var bill = Stored("102", "202612");
            // The bill is stored as a re-upload of the given number, so the server checks that
            // number exists.
            DataProvider.UpdateBillInfoWithReuploadNumber(bill, number);
            return bill;
        }

        [Fact]
        public void UploadSendsBillsADocumentAndAttachmentsAndStoresTheirNumbers()
        {
            var bill = Stored("102", "202612");
            // A second stored bill becomes an attachment of the first.
            DataProvider.InsertAttachmentsToBill(bill, new List<BillInfo> { Stored("102", "202612") });
            Stored("102", "202612");
            DataProvider.CreateDocument(new DocumentInfo
            {
                Id = Guid.NewGuid().ToString("N"), Name = "报销单", Number = "", Kind = DocumentKind.Reimbursement, UploadState = UploadStateEnum.Normal,
                Customer = C102, Period = P202612, ManagerId = "251", Manager = "陈静", ImagePath = DataProvider.CopyToImageFolder(Image()), TotalCount = 3
            }, new List<string> { Image(), Image() }, new List<string> { Image() });
            int before = UploadedOnServer();
            var folder = GalvaraApi.GetAuxiliaryFolder("102").Data.Single();
            var form = Open102();
            // The first bill moves into the auxiliary folder after the window has opened.
            DataProvider.ChangeLocation(new List<BillInfo> { bill }, folder, null, null);
            // The idle icon is kept so the test can see that the upload changed it.
            var idle = form.pictureBoxUpload.Image;
            var upload = Upload(form);

            // Two bills, the document, its two bills and the two attachments, each sent once.
            Assert.Equal(Enumerable.Repeat("上传成功", 7), Results(upload));
            Assert.Equal("共7张票据", Field<Label>(upload, "labelCount").Text);
            Assert.Equal(UploaderStatus.Uploaded, Uploader.Status);
            Assert.NotSame(idle, form.pictureBoxUpload.Image);
            // The loose bills are those at the root plus the one moved into the folder.
            var loose = Root102().Concat(DataProvider.SelectBillsByAuxiliaryOrDirectory(C102, P202612, folder, null)).ToList();
            Assert.All(loose, b => Assert.Equal(UploadStateEnum.Uploaded, b.State));
            // The list shows them uploaded with their numbers.
            Until(() => BillsShown(form).All(b => b.State == UploadStateEnum.Uploaded));
            Assert.Equal(loose.Select(b => b.Number).OrderBy(n => n), BillsShown(form).Select(b => b.Number).OrderBy(n => n));
            var doc = DataProvider.SelectDocuments(C102, P202612).Single();
            Assert.Equal(UploadStateEnum.Uploaded, doc.UploadState);
            Assert.All(DataProvider.SelectBillsByDocument(C102, P202612, doc), b => Assert.Equal(UploadStateEnum.Uploaded, b.State));

            // The stand-in filed each under its number and folder: the document's bills in the
            // document's, the attachments with their parents.
            var received = Received();
            // The header is the entry carrying the document's number with no Parent.
            var header = received.Single(u => u.BillNo == doc.Number && u.Parent == null);
            Assert.Equal("1", header.Type);
            Assert.Equal(new[] { header.FolderId, header.FolderId }, DataProvider.SelectBillsByDocument(C102, P202612, doc).Select(b => received.Single(u => u.BillNo == b.Number).FolderId));
            Func<string, string[]> folders = number => received.Where(u => u.BillNo == number).Select(u => u.FolderId).ToArray();
            // Entries that share a number are a parent and its attachments: the document's number
            // appears twice, first with the header's folder, then with "-1".
            Assert.Equal(new[] { header.FolderId, "-1" }, folders(doc.Number));
            // The moved bill and its attachment both carry the bill's number and the auxiliary
            // folder's Id.
            Assert.Equal(new[] { folder.Id, folder.Id }, folders(loose.Single(b => b.Id == bill.Id).Number));
            Assert.Equal(new[] { "-1" }, folders(loose.Single(b => b.Id != bill.Id).Number));
            // The server's saved file must match the local image byte for byte.
            Assert.Equal(System.IO.File.ReadAllBytes(loose[0].ImagePath.ToAbsolutePath()), System.IO.File.ReadAllBytes(received.Single(u => u.BillNo == loose[0].Number).File));
            // Seven rows were shown, but the server's count grows by five.
            Assert.Equal(before + 5, UploadedOnServer());
        }

        [Fact]
        public void RefusedUploadShowsTheServersMessageAndIsSentAgainOnRetry()
        {
            // Refused until the next plain bill has taken the number it refers to.
            string next = "102202612" + (UploadedOnServer() + 1).ToString("D4");
            var bill = Reupload(next);
            // This plain bill takes the number next, but only once it has been uploaded, so the
            // re-upload is refused on the first pass.
            Stored("102", "202612");
            var upload = Upload(Open102());
            Assert.Contains("上传失败：重传的单据编号不存在：" + next, Results(upload));
            Assert.Equal(UploadStateEnum.Failed, Root102().Single(b => b.Id == bill.Id).State);
            Assert.Equal(UploaderStatus.Failed, Uploader.Status);

            // The retry succeeds because the plain bill now holds the number the re-upload refers
            // to.
            Click(Field<Label>(upload, "labelReUpLoad"));
            Until(() => Results(upload).All(r => r == "上传成功"));
            Assert.Equal(UploadStateEnum.Uploaded, Root102().Single(b => b.Id == bill.Id).State);
            var sent = Received().Single(u => u.ResetId == next);
            // The resent entry names the old number in ResetId and the bill's new number in
            // BillNo.
            Assert.Equal(new[] { "4", Root102().Single(b => b.Id == bill.Id).Number }, new[] { sent.BillCategory, sent.BillNo });
            Assert.Equal(UploaderStatus.Uploaded, Uploader.Status);
        }

        [Fact]
        public void UploadListOpenedAgainAfterClosingStillUploads()
        {
            // A refused bill stays in the queue, so the new list shows it before it opens.
            Reupload("BX-404");
            var form = Open102();
            // A click in the main window closes the list.
            Upload(form).Close();
            var bill = Stored("102", "202612");
            // A direct click rather than Upload leaves handlers and queue as they are, so the
            // reopened list does the sending.
            Field<Button>(form, "skinButtonBillUpload").PerformClick();
            Until(() => Root102().Single(b => b.Id == bill.Id).State == UploadStateEnum.Uploaded);
        }

        [Fact]
        public void LawyerEditionRetriesAFailedUploadThreeTimes()
        {
            var edition = GalvaraApiHelper.AppType;
            // The edition is saved and restored in finally, since AppType is static and later
            // tests read it.
            GalvaraApiHelper.AppType = "律师版";
            int failures = 0;
            // Counts each notification of a bill in the Failed state.
            Uploader.RegistObserver("test", u => failures++, u => u.UploadState == UploadStateEnum.Failed);
            try
            {
                Reupload("BX-404");
                var upload = Upload(Open102());
                // Four failures are the first attempt plus three retries.
                Until(() => failures == 4);
                // The pause lets a fifth attempt show up if one were made.
                Thread.Sleep(1500);
                Assert.Equal(4, failures);
                // Retries reuse the one row instead of adding rows.
                Assert.Equal(new[] { "上传失败：重传的单据编号不存在：BX-404" }, Results(upload));
            }
            finally
            {
                Uploader.UnRegistObserver("test");
                GalvaraApiHelper.AppType = edition;
            }
        }

        [Fact]
        public void ClearingRecordsPutsFailedBillsBackToPending()
        {
            var bill = Reupload("BX-404");
            Stored("102", "202612");
            var upload = Upload(Open102());
            // Clearing empties both the grid and the queue, and the failed bill goes back to
            // Normal.
            Click(Field<Label>(upload, "labelClearRecords"));
            Assert.Equal(0, Field<RadGridView>(upload, "radGridViewFileList").RowCount);
            Assert.Equal(0, Uploader.UploadList.Count(u => true));
            Assert.Equal(UploadStateEnum.Normal, Root102().Single(b => b.Id == bill.Id).State);
        }

        [Fact]
        public void BillsGoWithTheirCustomDirectoryUnlessTheServerDeletedIt()
        {
            Func<string, GalvaRaDirectoryInfo> directory = path =>
            {
                // A local directory record whose Name is the last path segment; DirCode and
                // auxiliary are fixed.
                var dir = new GalvaRaDirectoryInfo { Name = path.Split('/').Last(), DirCode = "5001", DirPath = path, Auxiliaries = new List<string> { "203" }, Customer = C102, Period = P202612 };
                DataProvider.InsertDirectory(dir);
                return dir;
            };
            var kept = Stored("102", "202612");
            // This directory is first created on the server with a name made unique by _uid, so it
            // survives the check.
            DataProvider.ChangeDirectory(new List<BillInfo> { kept }, directory(GalvaraApi.Catalogue.CreateCustomeCatalogue("102", "202612", "合同" + _uid).Data));
            var dropped = Stored("102", "202612");
            // This path was never created on the server, so the upload finds it deleted.
            DataProvider.ChangeDirectory(new List<BillInfo> { dropped }, directory("自定义目录/旧合同"));
            string prompt = null;
            // The timer answers the dialog with OK from inside its modal loop and records its
            // text.
            var answer = Answer<DialogForm>(f =>
            {
                prompt = Field<RadLabel>(f, "radLabelInfoOne").Text;
                f.DialogResult = DialogResult.OK;
            });
            var upload = Upload(Open102());
            // The timer is disposed so it doesn't answer dialogs in later tests.
            answer.Dispose();
            Assert.Equal("旧合同 已删除！", prompt);
            // Only the bill in the kept directory is queued, so there is a single row.
            Assert.Equal(new[] { "上传成功" }, Results(upload));
            Assert.Equal(UploadStateEnum.Normal, DataProvider.SelectBillsByDirectory(C102, P202612, DataProvider.SelectDirectory("102", "202612").Single(d => d.Name == "旧合同")).Single().State);
            // The entry is found by its directory path, and it must carry the local DirCode.
            var sent = Received().Single(u => u.DirectoryPath == "自定义目录/合同" + _uid);
            Assert.Equal("5001", sent.DirCode);
        }

        [Fact]
        public void RefusedPrepareUploadSendsNothing()
        {
            Stored("102", "202612");
            var form = Open102();
            int before = UploadedOnServer();
            // Changing CompanyId makes the server refuse the prepare step.
            CommonUtil.LoginUserInfo.CompanyId = "9999";
            Field<Button>(form, "skinButtonBillUpload").PerformClick();
            Assert.True(Toasted("准备上传失败：公司不匹配"));
            // The pause gives any upload that was wrongly started time to reach the server before
            // its count is compared.
            Thread.Sleep(500);
            Assert.Equal(before, UploadedOnServer());
            Assert.Equal(UploadStateEnum.Normal, Root102().Single().State);
        }
    }
}
