using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CCWin.SkinControl;
using LedgerServer;
using SelnoDex.API;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Extensions;
using SelnoDex.Forms.Auxiliary;
using SelnoDex.Forms.Catalogue;
using SelnoDex.Forms.Common;
using SelnoDex.Forms.Main;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;
using SelnoDex.Utils;
using Telerik.WinControls.UI;
using Xunit;
using static SelnoDex.Tests.Support;
using General = SelnoDex.Forms.CreateNewBill.CreateNewBillForm;
using Lawyer = SelnoDex.Forms.CreateBillLawyer.CreateNewBillForm;

namespace SelnoDex.Tests.SelnoDex
{
    // Documents made, saved, reopened and emptied through the two document forms, built
    // as MainForm builds them, on the server stand-in. The user's store is a throw-away user id: the
    // program keeps data/<uid>.db and data/<uid>/ beside the exe, and they are removed afterwards.
    [Collection("SelnoDex static state")]
    public class DocumentTests : IClassFixture<DocumentTests.Desk>
    {
        /// <summary>
        /// xUnit makes one Desk for the whole class through IClassFixture, gives it to every test's
        /// constructor and disposes it after the last test.
        /// </summary>
        public class Desk : IDisposable
        {
            /// <summary>
            /// A new folder for each fixture; the "N" format gives the GUID as 32 hex digits with
            /// no dashes. The server's own state also lives inside it, in Files/server.
            /// </summary>
            public readonly string Files = Path.Combine(Path.GetTempPath(), "doc-" + Guid.NewGuid().ToString("N"));
            /// <summary>
            /// "t" plus the first 10 hex digits of a new GUID gives an 11-character user id, which
            /// names both data/&lt;uid&gt;.db and data/&lt;uid&gt;/.
            /// </summary>
            readonly string _uid = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
            readonly Ledger _ledger;
            readonly string _server;
            /// <summary>
            /// Counts the images written so far; it both names the next file and seeds its colour.
            /// </summary>
            int _images;

            public Desk()
            {
                // The server keeps its data in a subfolder of Files, and its address comes back
                // through _server. CreateDirectory does nothing when the folder already exists.
                _ledger = StartServer(Path.Combine(Files, "server"), out _server);
                Directory.CreateDirectory(Files);
            }

            // The logged-in user with customer 101 and period 202612 chosen, as each test starts.
            public void Enter()
            {
                // StrServerName is a static field, so the null target sets it for the whole
                // program and the login below goes to this fixture's server.
                typeof(GalvaraApiHelper).GetField("StrServerName").SetValue(null, _server);
                GalvaraApiHelper.Login("demo", "demo123");
                // As Portal does: the program's relative paths start at the exe's folder.
                Environment.CurrentDirectory = CommonUtil.GetCurrentDirectory();
                UtilCommon.UserId = _uid;
                // The database is opened only when the store in use belongs to another user. For
                // uid t0123456789 the check is against "data/t0123456789.db", so later tests of
                // the class reuse the store opened by the first.
                if (DataProvider.DbFile != "data/" + _uid + ".db")
                {
                    DataProvider.InitDataBase(_uid);
                }
                Global.Customer = new CustomerInfoEx { Id = "101", CustomerName = "星河商贸有限公司" };
                Global.Period = new PeriodInfo("202612");
                // These statics are shared by all tests, so they are cleared here rather than left
                // with what an earlier test chose.
                Global.Auxiliary = null;
                Global.Directory = null;
            }

            // A small JPEG of its own colour, so no two share an MD5.
            public string Image()
            {
                // The counter is incremented first: the first call writes 1.jpg with seed 1, the
                // second 2.jpg with seed 2.
                return WriteImage(Path.Combine(Files, ++_images + ".jpg"), _images);
            }

            public void Dispose()
            {
                // The server is stopped before the folder that holds its data is deleted.
                _ledger.Stop();
                Directory.Delete(Files, true);
                RemoveStore(_uid);
            }
        }

        readonly Desk _desk;

        public DocumentTests(Desk desk)
        {
            _desk = desk;
            // xUnit builds a new instance of the test class for each test, so Enter runs before
            // every test.
            desk.Enter();
        }

        static RadListView Bills(Form form)
        {
            return Field<RadListView>(form, "radListViewBill");
        }

        // 本地添加: the chosen files go through the form's own import.
        static void Add(Form form, params string[] files)
        {
            // The target count is taken before the import starts: with 1 bill already listed and 2
            // files added, the loop waits for 3.
            int count = Bills(form).Items.Count + files.Length;
            // Setting _files directly takes the place of the files a user would pick, and
            // LoadBillFromFiles then imports them with no arguments.
            form.GetType().GetField("_files", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, files);
            form.GetType().GetMethod("LoadBillFromFiles", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            Until(() => Bills(form).Items.Count == count);
        }

        // 设为单据 on the bill at index.
        static void SetMain(Form form, int index)
        {
            // The menu acts on the selected bill, so it is selected first.
            Bills(form).SelectedItem = Bills(form).Items[index];
            Field<ToolStripMenuItem>(form, "setDocumentMenu").PerformClick();
        }

        static Controls.DropDownList DropDown(Form form, string title)
        {
            // Spaces are removed from each title before comparing, so "员 工" matches "员工". First
            // throws when no catalogue has that title.
            var catalogue = Field<FlowLayoutPanel>(form, "panelItems").Controls.OfType<CatalogueItemControlLong>().First(c => c.Title.Replace(" ", "") == title);
            return Field<Controls.DropDownList>(catalogue, "dropDownList");
        }

        // A click on an entry of a catalogue's drop-down.
        static void Pick(Form form, string title, string text)
        {
            // Only a Label child whose text matches exactly is clicked; First throws when the
            // entry is missing.
            Click(DropDown(form, title).Children.OfType<Label>().First(l => l.Text == text));
        }

        // 保存: either the form closes with OK, or it stays and shows the message.
        static void Save(Form form, string refusal = null)
        {
            // With no refusal, the test waits until the form's DialogResult is OK.
            Field<Button>(form, "skinButtonSave").PerformClick();
            if (refusal == null)
            {
                Until(() => form.DialogResult == DialogResult.OK);
                return;
            }
            // DoEvents lets the message be shown. The refusal text is then looked for among the
            // labels of every open form, and the form must have kept DialogResult Cancel.
            Application.DoEvents();
            Assert.Contains(Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<Label>()), l => l.Text.Contains(refusal));
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
        }

        static T Open<T>(T form) where T : Form
        {
            // Show, not ShowDialog, so the call returns and the test goes on driving the form.
            form.Show();
            return form;
        }

        DocumentInfo SaveNew(DocumentKind kind, string employee, int bills)
        {
            // bills + 1 images are added because the first becomes the main image. SaveNew(kind,
            // employee, 2) adds 3 images and leaves 2 bills.
            var form = Open(new General(Global.Customer, Global.Period, kind));
            Add(form, Enumerable.Range(0, bills + 1).Select(i => _desk.Image()).ToArray());
            SetMain(form, 0);
            Pick(form, "员工", employee);
            Save(form);
            form.Close();
            // DocumentInfo is read after Close; the form still holds the document it saved.
            return form.DocumentInfo;
        }

        static DocumentInfo Stored(DocumentInfo document)
        {
            // Single throws unless exactly one stored document has this id.
            return DataProvider.SelectDocuments(Global.Customer, Global.Period).Single(d => d.Id == document.Id);
        }

        [Fact]
        public void ReimbursementIsSavedWithItsBillsAndReopens()
        {
            var saved = Stored(SaveNew(DocumentKind.Reimbursement, "王敏", 2));
            Assert.Equal(DocumentKind.Reimbursement, saved.Kind);
            // Picking the employee filled in her department.
            Assert.Equal("王敏", saved.Manager);
            Assert.Equal("财务部", saved.Department);
            Assert.True(File.Exists(saved.ImagePath.ToAbsolutePath()));
            Assert.Equal(2, DataProvider.SelectBillsByDocument(Global.Customer, Global.Period, saved).Count);

            // Split over two projects, it reopens and saves again with the split kept.
            var projects = GalvaraApi.GetAuxiliaryCategoryList("101").Data.Single(c => c.Name == "项目");
            // A second item is added to the 项目 category so the document can be split 60/40 over
            // two projects.
            projects.Data.Add(GalvaraApi.AddAuxiliaryItem("101", "秋季展会", projects.Id, null).Data);
            saved.ProjectInfos = projects.Data.Select((p, i) => new ProjectInfo { Id = p.Id, Name = p.Name, Item = p, Percentage = i == 0 ? 60f : 40f }).ToList();
            var form = Open(new General(Global.Customer, Global.Period, saved));
            Until(() => Bills(form).Items.Count == 2);
            // The main bill panel's Tag holds the path of the document's main image.
            Assert.Equal(saved.ImagePath, Field<RadPanel>(form, "radPanelMainBill").Tag);
            Assert.True(Field<Button>(form, "skinButtonSave").Visible);
            // Saving is enabled again once the load has finished.
            Until(() => Field<Button>(form, "skinButtonSave").Enabled);
            Save(form);
            form.Close();
            Assert.Equal(new[] { 60f, 40f }, Stored(saved).ProjectInfos.Select(p => p.Percentage));
        }

        [Fact]
        public void MainWindowOpensTheEditionsFormAndListsTheNewDocument()
        {
            // As the login window does before it opens the main window.
            var login = GalvaraApi.Login("demo", "demo123");
            login.Data.CustomerListForBill = GalvaraApi.GetCustomerList().Data;
            UiHelper.CustomerDoWork(login.Data.CustomerListForBill);
            CommonUtil.LoginUserInfo = login.Data;
            Global.Customer = null;
            Global.Period = null;
            var main = new MainForm();
            main.Show();
            // The test waits until a period has been chosen and the refresh worker has finished,
            // so the list shows the store.
            Until(() => Global.Period != null && !Field<System.ComponentModel.BackgroundWorker>(main, "_refreshThread").IsBusy);
            var list = Field<RadListView>(main, "radListViewBill");
            var createNewBill = typeof(MainForm).GetMethod("CreateNewBill", BindingFlags.NonPublic | BindingFlags.Instance);
            // AppType is a static read by CreateNewBill, so it is saved here and restored in
            // finally for the other tests.
            string edition = GalvaraApiHelper.AppType;
            Form opened = null;
            try
            {
                GalvaraApiHelper.AppType = "律师版";
                // The handler is registered before the call, so it catches the form that
                // CreateNewBill shows and closes the lawyer form at once.
                WhenShown<Form>(f =>
                {
                    opened = f;
                    f.Close();
                });
                createNewBill.Invoke(main, new object[] { DocumentKind.Invoice });
                Assert.IsType<Lawyer>(opened);

                GalvaraApiHelper.AppType = "通用版";
                WhenShown<Form>(f =>
                {
                    opened = f;
                    Add(f, _desk.Image(), _desk.Image());
                    SetMain(f, 0);
                    Pick(f, "员工", "王敏");
                    Save(f);
                });
                createNewBill.Invoke(main, new object[] { DocumentKind.Reimbursement });
                Assert.IsType<General>(opened);
            }
            finally
            {
                GalvaraApiHelper.AppType = edition;
            }
            // The new document is found in the main list by comparing each item's Tag with Equals.
            Assert.Contains(list.Items, i => ((General)opened).DocumentInfo.Equals(i.Tag));
            // Closing asks about the bills not uploaded yet.
            var closing = WhenShown<DialogForm>(f => f.DialogResult = DialogResult.OK);
            main.Close();
            closing.Dispose();
            main.Dispose();
        }

        [Fact]
        public void SaveNeedsEmployeeMainImageAndBills()
        {
            var form = Open(new General(Global.Customer, Global.Period, DocumentKind.Invoice));
            // The refusals come in a fixed order: employee first, then the main image, then the
            // bills. Each step supplies only what the last refusal asked for.
            Save(form, "请选择员工！");
            Pick(form, "员工", "李强");
            Save(form, "请选择单据！");
            Add(form, _desk.Image());
            SetMain(form, 0);
            Save(form, "请添加或扫描票据！");
            // A bill whose file is gone by the time 保存 writes it fails the save, which says so.
            Add(form, _desk.Image());
            // A bill item's Tag is its file path; deleting the file makes the write during saving
            // fail.
            File.Delete((string)Bills(form).Items[0].Tag);
            Field<Button>(form, "skinButtonSave").PerformClick();
            Until(() => Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<Label>()).Any(l => l.Text.Contains("保存单据失败")));
            // After the failure the form is usable again and not closed with OK, and no invoice
            // document is stored.
            Assert.True(form.Enabled);
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            form.Close();
            Assert.DoesNotContain(DataProvider.SelectDocuments(Global.Customer, Global.Period), d => d.Kind == DocumentKind.Invoice);
        }

        [Fact]
        public void EmployeeWithoutDepartmentGetsTheChosenOneOnTheServer()
        {
            var form = Open(new General(Global.Customer, Global.Period, DocumentKind.Borrower));
            Add(form, _desk.Image(), _desk.Image());
            SetMain(form, 0);
            Pick(form, "员工", "赵磊");
            Pick(form, "部门", "销售部");
            // The prompt that appears while saving is answered OK; the assert then expects the
            // server to record department id "104" for 赵磊.
            WhenShown<DialogForm>(prompt => prompt.DialogResult = DialogResult.OK);
            Save(form);
            form.Close();
            Assert.Equal("104", GalvaraApi.DocumentApi.GetEmployeeList("101").Single(e => e.Name == "赵磊").DepartmentId);
        }

        [Fact]
        public void DepartmentAddedInTheFormCanBeChosen()
        {
            var form = Open(new General(Global.Customer, Global.Period, DocumentKind.Borrower));
            Add(form, _desk.Image(), _desk.Image());
            SetMain(form, 0);
            Pick(form, "员工", "王敏");
            // The dialog handler enters 市场部 and saves it. It is registered before the click on
            // labelAdd opens the dialog.
            WhenShown<AuxDialog>(dialog =>
            {
                Field<SkinTextBox>(dialog, "skinTextBoxValue").Text = "市场部";
                Field<Button>(dialog, "skinButtonSave").PerformClick();
            });
            Click(Field<Label>(DropDown(form, "部门"), "labelAdd"));
            Pick(form, "部门", "市场部");
            Save(form);
            form.Close();
            Assert.Equal("市场部", Stored(form.DocumentInfo).Department);
        }

        [Fact]
        public void UploadedDocumentOpensReadOnly()
        {
            var saved = Stored(SaveNew(DocumentKind.Reimbursement, "李强", 1));
            DataProvider.UpdateDocumentInfo(saved, UploadStateEnum.Uploaded);
            saved = Stored(saved);

            var form = Open(new General(Global.Customer, Global.Period, saved));
            Until(() => Bills(form).Items.Count == 1);
            Application.DoEvents();
            Assert.False(Field<Button>(form, "skinButtonSave").Visible);
            Assert.False(Field<Button>(form, "skinButtonLocalAdd").Visible);
            Assert.False(Field<Button>(form, "skinButtonScanBill").Visible);
            Assert.Null(Bills(form).ContextMenuStrip);
            form.Close();
        }

        [Fact]
        public void BillsMovedOutLandWhereChosen()
        {
            var saved = Stored(SaveNew(DocumentKind.Reimbursement, "王敏", 2));
            var form = Open(new General(Global.Customer, Global.Period, saved));
            Until(() => Bills(form).Items.Count == 2);
            var moved = (string)Bills(form).Items[1].Tag;
            Bills(form).SelectedItem = Bills(form).Items[1];
            // The dialog offers 根目录 by default, and saving with it moves the bill out of the
            // document into the root.
            WhenShown<SelectAuxiliaryFormFordDocument>(select =>
            {
                Assert.Equal("根目录", Field<RadDropDownList>(select, "radDropDownListTarget").SelectedItem.Text);
                Field<Button>(select, "skinButtonSave").PerformClick();
            });
            Field<ToolStripMenuItem>(form, "moveOutMenu").PerformClick();
            Assert.Single(Bills(form).Items);
            Assert.True(form.IsNeedRefresh);
            form.Close();
            // With null auxiliary and directory, the query lists the loose bills, where the moved
            // file now lies.
            Assert.Contains(DataProvider.SelectBillsByAuxiliaryOrDirectory(Global.Customer, Global.Period, null, null), b => b.ImagePath == moved);
            Assert.DoesNotContain(DataProvider.SelectBillsByDocument(Global.Customer, Global.Period, saved), b => b.ImagePath == moved);

            // From a document not saved yet the files are filed into the chosen document.
            var draft = Open(new General(Global.Customer, Global.Period, DocumentKind.Invoice));
            Add(draft, _desk.Image());
            Bills(draft).SelectedItem = Bills(draft).Items[0];
            WhenShown<SelectAuxiliaryFormFordDocument>(select =>
            {
                var list = Field<RadDropDownList>(select, "radDropDownListTarget");
                // The entry is chosen by its Tag: the DocumentInfo whose Id is the saved
                // document's.
                list.SelectedIndex = list.Items.IndexOf(list.Items.First(i => i.Tag is DocumentInfo && ((DocumentInfo)i.Tag).Id == saved.Id));
                Field<Button>(select, "skinButtonSave").PerformClick();
            });
            Field<ToolStripMenuItem>(draft, "moveOutMenu").PerformClick();
            draft.Close();
            // The saved document was left with 1 bill after the first move; the draft's bill
            // brings it back to 2.
            Assert.Equal(2, DataProvider.SelectBillsByDocument(Global.Customer, Global.Period, saved).Count);
        }

        [Fact]
        public void LawyerEditionNeedsAndKeepsTheCostType()
        {
            var form = Open(new Lawyer(Global.Customer, Global.Period, DocumentKind.Borrower));
            Add(form, _desk.Image(), _desk.Image());
            SetMain(form, 0);
            Pick(form, "员工", "王敏");
            // The lawyer edition refuses to save without a cost type even when the other fields
            // are filled.
            Save(form, "请选择费用类型！");
            Pick(form, "费用类型", "公共费用");
            Save(form);
            form.Close();
            var saved = Stored(form.DocumentInfo);
            Assert.Equal(DocumentCostType.Public, saved.CostType);
            Assert.Equal(DocumentKind.Borrower, saved.Kind);
            Assert.Single(DataProvider.SelectBillsByDocument(Global.Customer, Global.Period, saved));
        }
    }
}
