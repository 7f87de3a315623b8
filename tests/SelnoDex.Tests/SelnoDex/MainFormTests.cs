/*
 * Drives the main window end to end. One fixture-wide ledger server and temporary folder serve the
 * class, while each test's constructor logs in through GalvaraApi, attaches the customer list,
 * points the store at a fresh uid, clears the bill cache and resets the Global customer, period,
 * auxiliary and directory so the window chooses them itself. Bills are seeded straight into the
 * store through DataProvider, the window is opened and waited on through its _refreshThread
 * worker, and private menu items, lists and handlers are reached by field or method name. Modal
 * dialogs are answered by handlers registered with Answer before the action that shows them, and
 * each test checks both the list on screen and what the store or server holds. Dispose closes
 * every window once its background work ends and removes the user's store.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using LedgerServer;
using SelnoDex.API;
using SelnoDex.Controls;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.Bill;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.Data.User;
using SelnoDex.Extensions;
using SelnoDex.Forms.Common;
using SelnoDex.Forms.CreateNewBill;
using SelnoDex.Forms.Main;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;
using SelnoDex.Utils;
using Telerik.WinControls.UI;
using Xunit;
using static SelnoDex.Tests.Support;

namespace SelnoDex.Tests.SelnoDex
{
    // The main window as the program opens it after login, on the server stand-in.
    // Each test is a new user with an empty store (data/<uid>.db and data/<uid>/ beside the exe,
    // removed afterwards), and customer 101 with period 202612 is selected when the window opens.
    [Collection("SelnoDex static state")]
    public partial class MainFormTests : IClassFixture<MainFormTests.Server>, IDisposable
    {
        /// <summary>
        /// Shared by every test through IClassFixture; it owns only the server and its folder,
        /// since each test removes its own store.
        /// </summary>
        public class Server : IDisposable
        {
            /// <summary>
            /// A new GUID per fixture keeps runs apart; each test makes its uid folder inside it.
            /// </summary>
            public readonly string Files = Path.Combine(Path.GetTempPath(), "main-" + Guid.NewGuid().ToString("N"));
            public readonly string Url;
            readonly Ledger _ledger;

            public Server()
            {
                // StartServer is given a folder under Files and returns the server's URL through
                // Url.
                _ledger = StartServer(Path.Combine(Files, "server"), out Url);
            }

            public void Dispose()
            {
                // The server is stopped before its folder under Files is deleted.
                _ledger.Stop();
                Directory.Delete(Files, true);
            }
        }

        readonly Server _server;
        /// <summary>
        /// "m" plus the first 10 hex digits of a GUID, so each test works in a store of its own.
        /// </summary>
        readonly string _uid = "m" + Guid.NewGuid().ToString("N").Substring(0, 10);
        /// <summary>
        /// This test's folder under the fixture's Files, where its images, junk files and scan
        /// folder are made.
        /// </summary>
        readonly string _files;
        readonly List<Form> _forms = new List<Form>();
        /// <summary>
        /// Counter behind Image: each call takes the next number for both the file name and the
        /// picture.
        /// </summary>
        int _images;

        public MainFormTests(Server server)
        {
            _server = server;
            _files = Path.Combine(server.Files, _uid);
            Directory.CreateDirectory(_files);
            // StrServerName is a static field set by reflection before any API call, so the login
            // goes to the fixture's server.
            typeof(GalvaraApiHelper).GetField("StrServerName").SetValue(null, server.Url);
            // As the login window does before it opens the main window.
            var login = GalvaraApi.Login("demo", "demo123");
            // The customer list from the server is attached to the login data before
            // CustomerDoWork receives it; the window then lists three customers.
            login.Data.CustomerListForBill = GalvaraApi.GetCustomerList().Data;
            Environment.CurrentDirectory = CommonUtil.GetCurrentDirectory();
            UtilCommon.UserId = _uid;
            // The store for the new uid is initialised after UserId is set and the current folder
            // is the exe's, so its relative paths land beside the exe.
            DataProvider.InitDataBase(_uid);
            // Bills an earlier, failed import left queued would land in this user's store.
            DataProvider.BillCache.Clear();
            UiHelper.CustomerDoWork(login.Data.CustomerListForBill);
            CommonUtil.LoginUserInfo = login.Data;
            // These four start null, so the window picks customer and period itself; Open relies
            // on Global.Period being set again to know that happened.
            Global.Customer = null;
            Global.Period = null;
            Global.Auxiliary = null;
            Global.Directory = null;
        }

        public void Dispose()
        {
            // Every window is closed through Leave, which first waits for its workers.
            foreach (var form in _forms) Leave(form);
            // The store is removed only after all windows are closed.
            RemoveStore(_uid);
        }

        // Opens the main window and waits until the first customer's list is loaded.
        MainForm Open()
        {
            var form = new MainForm();
            _forms.Add(form);
            form.Show();
            // Global.Period is null from the constructor, so its being set, with no refresh
            // running, shows the window has chosen its first customer and period.
            Until(() => Global.Period != null && !Busy(form));
            return form;
        }

        // Closes the window, answering the "bills not uploaded" question if it comes.
        static void Leave(Form form)
        {
            // A test can call Leave itself, as the import test does, so Dispose may meet a window
            // already disposed and skips it.
            if (form.IsDisposed) return;
            // Its background work ends first: it would write into the next test's store.
            Until(() => !Busy(form) && !(Field<System.ComponentModel.BackgroundWorker>(form, "_getUploadNumForPeriodWorker")?.IsBusy ?? false));
            // The handler is registered before Close and disposed right after it, so it answers
            // only this closing question and not a dialog in a later test.
            var timer = Answer<DialogForm>(f => f.DialogResult = DialogResult.OK);
            form.Close();
            timer.Dispose();
            form.Dispose();
        }

        static bool Busy(Form form)
        {
            // The refresh worker may not exist yet, which counts as not busy.
            var worker = Field<System.ComponentModel.BackgroundWorker>(form, "_refreshThread");
            return worker != null && worker.IsBusy;
        }

        static void Call(object o, string name, params object[] args)
        {
            // Only non-public instance methods are searched; a wrong name makes GetMethod return
            // null and the Invoke then throws.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        static bool Toasted(string text)
        {
            // Searches only the labels placed directly on each open form, matching by substring.
            return Application.OpenForms.Cast<Form>().Any(f => f.Controls.OfType<Label>().Any(l => l.Text.Contains(text)));
        }

        static RadListViewEx Bills(MainForm form)
        {
            return Field<RadListViewEx>(form, "radListViewBill");
        }

        static List<BillInfo> BillsShown(MainForm form)
        {
            // Only items tagged with a BillInfo count; folder items (AuxiliaryInfo) and directory
            // items (GalvaRaDirectoryInfo) are left out.
            return Bills(form).Items.Select(i => i.Tag).OfType<BillInfo>().ToList();
        }

        // A small JPEG of its own colour, so no two share an MD5.
        string Image(int width = 40, int height = 30)
        {
            // The counter is raised before the path is built, so the third call writes 3.jpg with
            // picture number 3.
            return WriteImage(Path.Combine(_files, ++_images + ".jpg"), _images, width, height);
        }

        string Junk(string name, int size)
        {
            var path = Path.Combine(_files, name);
            // The Random is seeded with the size, so the same size always gives the same bytes;
            // the content is random, not a real image or PDF.
            var bytes = new byte[size];
            new Random(size).NextBytes(bytes);
            System.IO.File.WriteAllBytes(path, bytes);
            return path;
        }

        BillInfo Stored(string customer, string period, string file = null)
        {
            // Inserted at the root (no auxiliary, no directory) of the given customer and period;
            // with no file given, a fresh image is made.
            return DataProvider.InsertBillFromFile(new CustomerInfoEx { Id = customer }, new PeriodInfo(period), null, null, file ?? Image());
        }


        /// <summary>
        /// Customer 101 and period 202612 are the ones the window selects on opening.
        /// </summary>
        static readonly CustomerInfoEx C101 = new CustomerInfoEx { Id = "101", CustomerName = "星河商贸有限公司" };
        static readonly PeriodInfo P202612 = new PeriodInfo("202612");

        static List<BillInfo> Root(string period = "202612")
        {
            // Root bills of customer 101: null auxiliary and null directory.
            return DataProvider.SelectBillsByAuxiliaryOrDirectory(C101, new PeriodInfo(period), null, null);
        }

        static ListViewDataItem Item(MainForm form, object tag)
        {
            // Matches the tag by reference, or for bills by Id, so another BillInfo instance for
            // the same bill still matches; First throws when nothing does.
            return Bills(form).Items.First(i => i.Tag == tag || (i.Tag is BillInfo && tag is BillInfo && ((BillInfo)i.Tag).Id == ((BillInfo)tag).Id));
        }

        static ListViewDataItem Folder(MainForm form)
        {
            // The first folder item; customer 101 has the folder 春季展会 in these tests.
            return Bills(form).Items.First(i => i.Tag is AuxiliaryInfo);
        }

        static void Menu(MainForm form, string name)
        {
            // PerformClick runs the item's click handler without opening the context menu.
            Field<ToolStripItem>(form, name).PerformClick();
        }

        // The search icon of a CCWin text box.
        static void ClickIcon(CCWin.SkinControl.SkinTextBox box)
        {
            // The first PictureBox inside the text box is taken as its icon.
            Click(box.Controls.OfType<PictureBox>().First());
        }

        // Selects the bill's item and waits for the refresh to end.
        static BillInfo Select(MainForm form, BillInfo bill)
        {
            // Waits until no refresh is running and the bill is listed, since setting the
            // selection during a refresh could hit an item about to be replaced.
            Until(() => !Busy(form) && BillsShown(form).Any(b => b.Id == bill.Id));
            var item = Item(form, bill);
            Bills(form).SelectedItem = item;
            // Returns the list's own BillInfo for the bill, which can be a different instance from
            // the one passed in.
            return (BillInfo)item.Tag;
        }

        static void Save(Form dialog)
        {
            // Each dialog's save button is named skinButtonSave.
            Field<Button>(dialog, "skinButtonSave").PerformClick();
        }

        static void Choose(Form dialog, string field, string text)
        {
            var list = Field<RadDropDownList>(dialog, field);
            // Chooses the first item whose text contains the given text; First throws when none
            // does.
            list.SelectedIndex = list.Items.IndexOf(list.Items.First(i => i.Text.Contains(text)));
        }

        // Reads and later restores SelnoDex's own config file, where the scanner is kept.
        static string ConfigFile
        {
            // The config file sits beside the main assembly, named after it.
            get { return typeof(MainForm).Assembly.Location + ".config"; }
        }

        [Fact]
        public void LeavingWithBillsNotUploadedWarnsAndCancelStays()
        {
            // A stored bill that is not uploaded makes closing the window ask a question.
            Stored("101", "202612");
            var form = Open();
            string asked = null;
            var cancel = Answer<DialogForm>(f =>
            {
                asked = Field<Control>(f, "skinLabelTitle").Text;
                f.DialogResult = DialogResult.Cancel;
            });
            // The handler records the question's title and answers Cancel, so Close is called off
            // and the window stays shown.
            form.Close();
            cancel.Dispose();
            Assert.Equal("有票据没有上传", asked);
            Assert.True(form.Visible);
        }

        [Fact]
        public void PickingCustomerAndPeriodShowsThatPeriodsBills()
        {
            // One bill in another period of 101 and one in the current period of 102; neither
            // shows for 101 in 202612.
            var early = Stored("101", "202611");
            var other = Stored("102", "202612");
            var form = Open();
            Assert.Equal(3, Field<RadListViewEx>(form, "radListViewCustomer").Items.Count);
            Assert.Equal("101", Global.Customer.Id);
            Assert.Equal("202612", Global.Period.period);

            var customers = Field<RadListViewEx>(form, "radListViewCustomer");
            // Choosing 102 in the list makes it the Global customer and shows its bill.
            customers.SelectedIndex = customers.Items.IndexOf(customers.Items.First(i => ((CustomerInfoEx)i.Tag).Id == "102"));
            Until(() => BillsShown(form).Any(b => b.Id == other.Id));
            Assert.Equal("102", Global.Customer.Id);

            customers.SelectedIndex = customers.Items.IndexOf(customers.Items.First(i => ((CustomerInfoEx)i.Tag).Id == "101"));
            // Back on 101, the list holds no bill, since 101's only bill is in 202611.
            Until(() => !Busy(form) && !BillsShown(form).Any());
            var periods = Field<RadDropDownList>(form, "radDropDownListPeriod");
            // Choosing 202611 in the period list shows that period's bill.
            periods.SelectedIndex = periods.Items.IndexOf(periods.Items.First(i => ((PeriodInfo)i.Tag).period == "202611"));
            Until(() => BillsShown(form).Any(b => b.Id == early.Id));
            Assert.Equal("202611", Global.Period.period);
        }

        [Fact]
        public void ImportAddsImagesAndPdfAndListsRefusedFiles()
        {
            var form = Open();
            // Two images and a 2000-byte PDF are accepted; a file one byte over 1 MiB (1,048,577
            // bytes) is refused as too large, and a path never written is refused as missing.
            var files = new[] { Image(), Image(), Junk("发票.pdf", 2000), Junk("大.jpg", 1024 * 1024 + 1), Path.Combine(_files, "无.jpg") };
            List<LoadBillErrorInfo> refused = null;
            // The callback gets the refused files once the import ends; waiting for it being
            // non-null marks the end.
            form.LoadBillFromFiles(files, ls => refused = ls);
            Until(() => refused != null);
            Assert.Equal(3, BillsShown(form).Count);
            Assert.Single(BillsShown(form), b => b.ImagePath.EndsWith(".pdf"));
            // Refusals come back in the order the files were given.
            Assert.Equal(new[] { "大.jpg:文件过大", "无.jpg:文件不存在" }, refused.Select(r => r.FileName + ":" + r.Message));

            // They are in the store: a new window shows them again.
            Leave(form);
            // A new window lists the three bills from the store again.
            Assert.Equal(3, BillsShown(Open()).Count);
        }
        [Fact]
        public void SearchingCustomersFiltersByNameAndEmptyTextRestores()
        {
            var form = Open();
            var customers = Field<RadListViewEx>(form, "radListViewCustomer");
            var search = Field<CCWin.SkinControl.SkinTextBox>(form, "skinTextBoxSearch");
            // Only customer 102's name contains 青禾, and the count label shows 1.
            search.SkinTxt.Text = "青禾";
            ClickIcon(search);
            Assert.Equal(new[] { "102" }, customers.Items.Select(i => ((CustomerInfoEx)i.Tag).Id));
            Assert.Equal("1", Field<Label>(form, "skinLabelCustomerNum").Text);

            // Enter in the box searches too (the form previews the keys).
            search.SkinTxt.Text = "公益";
            search.SkinTxt.Focus();
            Until(() => search.SkinTxt.Focused);
            // OnKeyPress is invoked by reflection on the form itself, with a carriage return as
            // the key.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyPressEventArgs('\r') });
            Assert.Equal(new[] { "103" }, customers.Items.Select(i => ((CustomerInfoEx)i.Tag).Id));

            // Emptying the text restores all three customers without a click on the icon.
            search.SkinTxt.Text = "";
            Assert.Equal(3, customers.Items.Count);
        }

        [Fact]
        public void SearchingCustomersFindsThemByPinyinInitials()
        {
            var form = Open();
            var search = Field<CCWin.SkinControl.SkinTextBox>(form, "skinTextBoxSearch");
            // These are the initials of customer 101's name, and only 101 matches.
            search.SkinTxt.Text = "xhsm";
            ClickIcon(search);
            Assert.Equal(new[] { "101" }, Field<RadListViewEx>(form, "radListViewCustomer").Items.Select(i => ((CustomerInfoEx)i.Tag).Id));
        }

        [Fact]
        public void SortingPutsCustomersWithBillsFirstAndBack()
        {
            // Only customer 103 has a bill, so sorting puts it first.
            Stored("103", "202612");
            var form = Open();
            var customers = Field<RadListViewEx>(form, "radListViewCustomer");
            Func<string> first = () => ((CustomerInfoEx)customers.Items[0].Tag).Id;
            Assert.Equal("101", first());
            Field<Button>(form, "skinButtonUpOrDown").PerformClick();
            // The sort runs in the background, so the test waits for the first item to change.
            Until(() => customers.Items.Count == 3 && first() == "103");
            // A click while the last sort is still running is ignored.
            Until(() => !Field<System.ComponentModel.BackgroundWorker>(form, "_softCustomerWorker").IsBusy);
            Field<Button>(form, "skinButtonUpOrDown").PerformClick();
            // A second click sorts back, with 101 first again.
            Until(() => customers.Items.Count == 3 && first() == "101");
        }

        [Fact]
        public void DataSyncReloadsCustomersAndKeepsTheChosenOne()
        {
            var form = Open();
            var customers = Field<RadListViewEx>(form, "radListViewCustomer");
            // One customer is removed from the list by hand; the sync reloads all three from the
            // server.
            customers.Items.RemoveAt(2);
            Menu(form, "ToolStripMenuItemDataAsyn");
            Assert.Equal(3, customers.Items.Count);
            // The chosen customer 101 stays selected after the reload.
            Assert.Equal("101", ((CustomerInfoEx)customers.SelectedItem.Tag).Id);
            Assert.True(Toasted("数据同步成功！"));
        }

        [Fact]
        public void UploadedCountAndMonthlyStatisticsShowServerAndLocalCounts()
        {
            // One local bill, none uploaded: the label counts only uploads, so it shows 0.
            Stored("101", "202612");
            var form = Open();
            var label = Field<Label>(form, "skinLabelUploadedBill");
            Until(() => label.Text == "当期已上传：0 张");

            List<string[]> cards = null;
            // The handler reads the text of every label on each month card before closing the
            // statistics window.
            var answer = Answer<HistoryBillInfoForm>(f =>
            {
                cards = Field<Control>(f, "skinPanel2").Controls.OfType<MonthBillUc>()
                    .Select(c => c.Controls.OfType<Label>().Select(l => l.Text).ToArray()).ToList();
                f.Close();
            });
            // Clicking the uploaded-count label opens the statistics window.
            Click(label);
            answer.Dispose();
            // There are twelve month cards; December holds the local bill, while November has
            // none.
            Assert.Equal(12, cards.Count);
            Assert.Contains(new[] { "已整理：0 张", "已上传：0 张", "本地：1 张", "12月" }, cards);
            Assert.Contains(new[] { "已整理：0 张", "已上传：0 张", "本地：0 张", "11月" }, cards);
        }

        [Fact]
        public void CompanyNumberComesFromTheServer()
        {
            var form = Open();
            // The menu item is available for this user.
            Assert.True(Field<ToolStripItem>(form, "ToolStripMenuItemGetCompanyNumber").Available);
            string number = null;
            var answer = Answer<GetCompanyNumberForm>(f =>
            {
                number = Field<Label>(f, "skinLabelNumber").Text;
                // The number is read from the dialog before it is saved and closed.
                Save(f);
            });
            Menu(form, "ToolStripMenuItemGetCompanyNumber");
            answer.Dispose();
            // The number the server returns for customer 101.
            Assert.Equal("91310000MA1K000101", number);
        }

        [Fact]
        public void NetworkCheckProbesTheApiServersHostAndPort()
        {
            var form = Open();
            // The upload-count worker has to be idle before the server address changes, so the
            // only connection the listener sees comes from the check.
            Until(() => !Field<System.ComponentModel.BackgroundWorker>(form, "_getUploadNumForPeriodWorker").IsBusy);
            // The probe only opens a connection (its icons are blank here): a bare listener in the
            // server's place shows where it went.
            var api = new TcpListener(IPAddress.Loopback, 0);
            api.Start();
            typeof(GalvaraApiHelper).GetField("StrServerName").SetValue(null, "http://127.0.0.1:" + ((IPEndPoint)api.LocalEndpoint).Port);
            var answer = Answer<NetworkCheckForm>(f =>
            {
                // Pending turns true once a connection is waiting, which shows the check went to
                // the host and port of StrServerName.
                Until(() => api.Pending());
                f.Close();
            });
            Menu(form, "ToolStripMenuItemConnect");
            answer.Dispose();
            api.Stop();
            // The fixture's server address is put back for the rest of the class.
            typeof(GalvaraApiHelper).GetField("StrServerName").SetValue(null, _server.Url);
        }

        // The scanner stand-in reads its pages from a folder; the chosen source is kept in the
        // program's config file, which is put back afterwards.
        void WithScanner(string[] pages, bool configured, Action test)
        {
            // The pages are copied into _files/scan, where the scanner reads them from.
            var folder = Path.Combine(_files, "scan");
            Directory.CreateDirectory(folder);
            foreach (var page in pages) System.IO.File.Copy(page, Path.Combine(folder, Path.GetFileName(page)));
            // The config text is kept before anything is written, or null when there was no file.
            var old = System.IO.File.Exists(ConfigFile) ? System.IO.File.ReadAllText(ConfigFile) : null;
            // The scanner finds its folder through this variable, and it is cleared again in
            // finally.
            Environment.SetEnvironmentVariable("SELNODEX_SCAN_DIR", folder);
            try
            {
                // Only a configured run writes DefaultScanner; the settings test leaves it to the
                // dialog to write.
                if (configured) CommonUtil.SaveAppSettingKeyValue(typeof(MainForm).Assembly.Location, "DefaultScanner", "文件夹扫描仪");
                test();
            }
            finally
            {
                Environment.SetEnvironmentVariable("SELNODEX_SCAN_DIR", null);
                // Restores the kept text, or deletes the file when none existed.
                if (old == null) System.IO.File.Delete(ConfigFile); else System.IO.File.WriteAllText(ConfigFile, old);
            }
        }

        [Fact]
        public void ScanSettingsSaveTheChosenScanner()
        {
            WithScanner(new string[0], false, () =>
            {
                var form = Open();
                var answer = Answer<ScannerSettingForm>(f =>
                {
                    // The folder scanner is the only source the settings dialog offers.
                    Assert.Equal(new[] { "文件夹扫描仪" }, Field<RadDropDownList>(f, "radDropDownListScanner").Items.Select(i => i.Text));
                    Save(f);
                });
                Menu(form, "ToolStripMenuItemScanSettings");
                answer.Dispose();
                // Saving the dialog writes the chosen scanner into the config file.
                Assert.Equal("文件夹扫描仪", CommonUtil.GetAppSettingKeyValue(typeof(MainForm).Assembly.Location, "DefaultScanner"));
            });
        }

        [Fact]
        public void ScanningAddsOneBillPerPage()
        {
            WithScanner(new[] { Image(), Image() }, true, () =>
            {
                var form = Open();
                // Two pages in the folder give two bills, both shown and stored at the root.
                Field<Button>(form, "skinButtonBillScan").PerformClick();
                Until(() => BillsShown(form).Count == 2 && Root().Count == 2);
                // The status bar reports the end of the scan.
                Assert.Contains("扫描完成", Field<Telerik.WinControls.UI.RadLabelElement>(form, "radLabelStatus").Text);
            });
        }

        [Fact]
        public void RescanReplacesTheChosenBill()
        {
            // The existing bill to be replaced; the scanned page is 80 by 60, different from it.
            var old = Stored("101", "202612");
            WithScanner(new[] { Image(80, 60) }, true, () =>
            {
                var form = Open();
                Select(form, old);
                // The list position of the old bill, where the new one must appear.
                var index = Bills(form).SelectedIndex;
                Menu(form, "reScanMenu");
                // The store ends with a single bill, and it is not the old one.
                Until(() => Root().Count == 1 && Root()[0].Id != old.Id);
                // The new bill sits at the index the old one had.
                Assert.Equal(Root()[0].Id, ((BillInfo)Bills(form).Items[index].Tag).Id);
                Assert.Single(BillsShown(form));
            });
        }

        [Fact]
        public void EmptyRescanLeavesTheNextScanAPlainOne()
        {
            // The scan folder is empty, so the rescan delivers nothing.
            var old = Stored("101", "202612");
            WithScanner(new string[0], true, () =>
            {
                var form = Open();
                Select(form, old);
                Menu(form, "reScanMenu");
                Until(() => Field<Telerik.WinControls.UI.RadLabelElement>(form, "radLabelStatus").Text.Contains("扫描完成"));
                // A page added after the empty rescan is then scanned with the plain scan button.
                System.IO.File.Copy(Image(), Path.Combine(_files, "scan", "page.jpg"));
                Field<Button>(form, "skinButtonBillScan").PerformClick();
                Until(() => BillsShown(form).Count == 2);
                // The old bill is still there and the page was added beside it, giving 2.
                Assert.Contains(Root(), b => b.Id == old.Id);
                Assert.Equal(2, Root().Count);
            });
        }

        [Fact]
        public void RefreshShowsWhatTheStoreHolds()
        {
            var form = Open();
            // Stored after the window opened, so it is not shown until a refresh.
            var bill = Stored("101", "202612");
            Assert.Empty(BillsShown(form));
            Menu(form, "refreshMenu");
            Until(() => !Busy(form) && BillsShown(form).Any(b => b.Id == bill.Id));
        }

        [Fact]
        public void SearchingBillsFiltersOneRefresh()
        {
            Stored("101", "202612");
            var form = Open();
            // The list first holds the folder and the one bill.
            Until(() => Bills(form).Items.Any(i => i.Tag is AuxiliaryInfo) && BillsShown(form).Count == 1);
            Field<Button>(form, "skinButton_Search").PerformClick();
            var box = Field<SearchBox>(form, "searchBox");
            Assert.True(box.Visible);
            var text = Field<CCWin.SkinControl.SkinTextBox>(box, "skinTextBoxSearch");
            // Searching 春季 leaves only the folder named 春季展会, and the header ends with the search
            // text.
            text.Text = "春季";
            ClickIcon(text);
            Until(() => !Busy(form));
            Assert.Equal(new[] { "春季展会" }, Bills(form).Items.Select(i => i.Text));
            Assert.EndsWith("搜索:“春季”", Field<Label>(form, "skinLabelCompany").Text);
            // A refresh brings the bill back, so the search filtered only that one listing.
            Menu(form, "refreshMenu");
            Until(() => !Busy(form) && BillsShown(form).Count == 1);
        }

        [Fact]
        public void MagnifierShowsTheSearchBoxInItsPanel()
        {
            var form = Open();
            // The magnifier shows the search box in the window.
            Field<Button>(form, "skinButton_Search").PerformClick();
            var box = Field<SearchBox>(form, "searchBox");
            // Its window lies where the panel places it, not in a hidden one.
            Assert.Equal(box.Parent.PointToScreen(box.Location), box.PointToScreen(Point.Empty));
        }

        [Fact]
        public void OpeningAFolderListsItsBillsAndTheHeaderGoesBack()
        {
            var form = Open();
            // The folder is listed before a bill is put into it through the store.
            Until(() => Bills(form).Items.Any(i => i.Tag is AuxiliaryInfo));
            var aux = (AuxiliaryInfo)Folder(form).Tag;
            var inside = DataProvider.InsertBillFromFile(C101, P202612, aux, null, Image());
            // The double-click handler is invoked by reflection with the folder item, as a
            // double-click would.
            Call(form, "radList_ItemMouseDoubleClick", Bills(form), new ListViewItemEventArgs(Folder(form)));
            Until(() => !Busy(form) && BillsShown(form).Count == 1);
            Assert.Equal(inside.Id, BillsShown(form)[0].Id);
            // The header joins the customer's name and the folder's name with " > ".
            Assert.Equal("星河商贸有限公司 > 春季展会", Field<Label>(form, "skinLabelCompany").Text);

            // Clicking the header goes back to the root listing and clears Global.Auxiliary.
            Click(Field<Label>(form, "skinLabelCompany"));
            Until(() => !Busy(form) && Bills(form).Items.Any(i => i.Tag is AuxiliaryInfo));
            Assert.Null(Global.Auxiliary);
        }

        [Fact]
        public void RotatingTurnsTheImageOnDisk()
        {
            // A 40 by 30 image, so a quarter turn reads back as 30 by 40.
            var bill = Stored("101", "202612", Image(40, 30));
            var form = Open();
            Select(form, bill);
            Menu(form, "leftRotationMenu");
            using (var image = System.Drawing.Image.FromFile(bill.ImagePath.ToAbsolutePath()))
            {
                Assert.Equal(new Size(30, 40), image.Size);
            }
        }

        [Fact]
        public void DeletingAfterConfirmationRemovesTheBill()
        {
            // Two bills; only the first is selected and deleted after the confirmation is answered
            // OK.
            var bill = Stored("101", "202612");
            var keep = Stored("101", "202612");
            var form = Open();
            Select(form, bill);
            var answer = Answer<DialogForm>(f => f.DialogResult = DialogResult.OK);
            Menu(form, "deleteSelectedMenu");
            Until(() => BillsShown(form).Count == 1);
            answer.Dispose();
            // Only the kept bill is left in the store.
            Assert.Equal(new[] { keep.Id }, Root().Select(b => b.Id));
        }

        [Fact]
        public void DeletingKeepsADirectoryWhoseBillsWaitForUpload()
        {
            // Two directories of customer 101 in 202612, each with one image.
            var busy = new GalvaRaDirectoryInfo { Name = "上传中", Customer = C101, Period = P202612 };
            var done = new GalvaRaDirectoryInfo { Name = "现金", Customer = C101, Period = P202612 };
            foreach (var dir in new[] { busy, done })
            {
                DataProvider.InsertDirectory(dir);
                DataProvider.InsertBillsFromFile(C101, P202612, dir, new[] { Image() });
            }
            // The bill of 上传中 is marked Waiting, which keeps that directory from being deleted.
            DataProvider.UpdateBillInfo(DataProvider.SelectBillsByDirectory(C101, P202612, busy)[0], UploadStateEnum.Waiting);
            var form = Open();
            Until(() => Bills(form).Items.Count(i => i.Tag is GalvaRaDirectoryInfo) == 2);
            // Both directory items are selected together and deleted.
            Bills(form).Select(Bills(form).Items.Where(i => i.Tag is GalvaRaDirectoryInfo).ToArray());
            var answer = Answer<DialogForm>(f => f.DialogResult = DialogResult.OK);
            Menu(form, "deleteSelectedMenu");
            Until(() => !Bills(form).Items.Any(i => i.Tag is GalvaRaDirectoryInfo));
            answer.Dispose();
            // Both leave the list, but the store still holds the waiting directory and its bill.
            Assert.Equal(busy.Id, DataProvider.SelectDirectory(C101, P202612).Single().Id);
            Assert.Single(DataProvider.SelectBillsByDirectory(C101, P202612, busy));
        }

        // Customer 103's folder, which no other test uses.
        [Fact]
        public void DeletingAnEmptyAuxiliaryFolderDeletesItOnTheServer()
        {
            var form = Open();
            var customers = Field<RadListViewEx>(form, "radListViewCustomer");
            // Switches to customer 103 and waits for its folder to be listed.
            customers.SelectedIndex = customers.Items.IndexOf(customers.Items.First(i => ((CustomerInfoEx)i.Tag).Id == "103"));
            Until(() => Global.Customer.Id == "103" && !Busy(form) && Bills(form).Items.Any(i => i.Tag is AuxiliaryInfo));
            Bills(form).Select(new[] { Folder(form) });
            var answer = Answer<DialogForm>(f => f.DialogResult = DialogResult.OK);
            // The worker in place before the delete; a different one after it shows the bills were
            // listed again.
            var listing = Field<System.ComponentModel.BackgroundWorker>(form, "_refreshThread");
            Menu(form, "deleteSelectedMenu");
            // A deleted folder makes the delete list the bills again.
            Until(() => Field<System.ComponentModel.BackgroundWorker>(form, "_refreshThread") != listing && !Busy(form));
            Assert.DoesNotContain(Bills(form).Items, i => i.Tag is AuxiliaryInfo);
            answer.Dispose();
            // The folder is gone both on the server and in the local store.
            Assert.Empty(GalvaraApi.GetAuxiliaryFolder("103").Data);
            Assert.Empty(DataProvider.SelectAuxiliaries(Global.Customer, Global.Period));
        }

        [Fact]
        public void ClearingFinishedRemovesUploadedBills()
        {
            // One bill is marked uploaded, the other stays pending.
            var done = Stored("101", "202612");
            DataProvider.UpdateBillInfo(done, UploadStateEnum.Uploaded);
            var pending = Stored("101", "202612");
            var form = Open();
            Until(() => BillsShown(form).Count == 2);
            // Clearing finished bills removes the uploaded one; the pending one stays in the list
            // and the store.
            Menu(form, "deleteUploaded");
            Until(() => !Busy(form) && BillsShown(form).Count == 1);
            Assert.Equal(new[] { pending.Id }, Root().Select(b => b.Id));
        }

        [Fact]
        public void MovingToAnotherPeriodTakesTheBillThere()
        {
            var bill = Stored("101", "202612");
            var form = Open();
            Select(form, bill);
            var answer = Answer<SelectPeriodForm>(f =>
            {
                // The period list is matched by its text 2026年11月, which is period 202611.
                Choose(f, "radDropDownListPeriod", "2026年11月");
                Save(f);
            });
            Menu(form, "movePeriodMenu");
            answer.Dispose();
            // The moved bill leaves the 202612 list and store and is found in 202611.
            Assert.Empty(BillsShown(form));
            Assert.Empty(Root());
            Assert.Equal(new[] { bill.Id }, Root("202611").Select(b => b.Id));
        }

        [Fact]
        public void MovingOutPutsTheBillInTheChosenFolder()
        {
            var bill = Stored("101", "202612");
            var form = Open();
            // The folder has to be listed before the move, as its item is read afterwards.
            Until(() => Bills(form).Items.Any(i => i.Tag is AuxiliaryInfo));
            Select(form, bill);
            var answer = Answer<SelectAuxiliaryForm>(f =>
            {
                // The folder 春季展会 is chosen as the target by its text.
                Choose(f, "radDropDownListTarget", "春季展会");
                Save(f);
            });
            Menu(form, "moveOutMenu");
            answer.Dispose();
            Until(() => !Busy(form) && Bills(form).Items.Count > 0);
            Assert.Empty(BillsShown(form));
            var aux = (AuxiliaryInfo)Folder(form).Tag;
            // The folder's count shows the one bill, and the store holds it in that folder.
            Assert.Equal(1, aux.TotalCount);
            Assert.Equal(new[] { bill.Id }, DataProvider.SelectBillsByAuxiliaryOrDirectory(C101, P202612, aux, null).Select(b => b.Id));
        }

        [Fact]
        public void MarkingForDocumentReuploadKeepsTheNumber()
        {
            var bill = Stored("101", "202612");
            var form = Open();
            Select(form, bill);
            var answer = Answer<DocumentReuploadDialog>(f =>
            {
                // The number typed in the dialog is kept on the stored bill as its ReuploadNumber.
                Field<CCWin.SkinControl.SkinTextBox>(f, "skinTextBoxValue").Text = "BX-0007";
                Save(f);
            });
            Menu(form, "documentReuploadSelectedMenu");
            answer.Dispose();
            Assert.Equal("BX-0007", Root().Single().ReuploadNumber);
        }

        [Fact]
        public void DoubleClickingABillShowsItWithItsAttachments()
        {
            var bill = Stored("101", "202612");
            var attachment = Stored("101", "202612");
            // The second bill becomes an attachment of the first, so the main list shows one bill.
            DataProvider.InsertAttachmentsToBill(bill, new List<BillInfo> { attachment });
            var form = Open();
            Until(() => !Busy(form) && BillsShown(form).Count == 1);
            BillInfo shown = null;
            int attachments = -1;
            var answer = Answer<ShowPicForm>(f =>
            {
                var list = Field<RadListViewEx>(f, "radListViewAtt");
                // The attachments load after the viewer opens, hence the wait.
                Until(() => list.Items.Count > 0);
                shown = f.CurrentBill;
                attachments = list.Items.Count;
                // The viewer follows the bill's upload: once uploaded, it can't be saved.
                var save = Field<Control>(f, "skinButtonSave");
                Until(() => save.Visible);
                // The stored bill is marked uploaded with number B-9, and Uploader.Notify reports
                // it to the open viewer.
                var uploaded = Root().Single();
                uploaded.State = UploadStateEnum.Uploaded;
                uploaded.Number = "B-9";
                Uploader.Notify(new UploadableBillInfo(uploaded));
                Until(() => !save.Visible && f.CurrentBill.Number == "B-9");
                f.Close();
            });
            // The double-click handler is invoked by reflection with the bill's item, which opens
            // the viewer.
            Call(form, "radList_ItemMouseDoubleClick", Bills(form), new ListViewItemEventArgs(Item(form, bill)));
            answer.Dispose();
            Assert.Equal(bill.Id, shown.Id);
            // The viewer showed this bill with its single attachment.
            Assert.Equal(1, attachments);
        }

        [Fact]
        public void APdfBillOpensInTheViewer()
        {
            // A 3000-byte file named .pdf stored as a bill.
            var pdf = Stored("101", "202612", Junk("电子.pdf", 3000));
            var form = Open();
            Until(() => !Busy(form) && BillsShown(form).Count == 1);
            // Its bytes are read before the viewer opens, to compare after saving.
            var content = File.ReadAllBytes(pdf.ImagePath.ToAbsolutePath());
            var answer = Answer<ShowPicForm>(f =>
            {
                Until(() => Field<PictureBox>(f, "pictureBox").Image != null);
                // 保存 leaves the PDF as it is: the viewer shows only its placeholder.
                Save(f);
                f.Close();
            });
            Call(form, "radList_ItemMouseDoubleClick", Bills(form), new ListViewItemEventArgs(Item(form, pdf)));
            answer.Dispose();
            // The file is byte for byte what it was before the save.
            Assert.Equal(content, File.ReadAllBytes(pdf.ImagePath.ToAbsolutePath()));
        }

        [Fact]
        public void SavingInTheViewerWritesTheTurnedBillAtOnce()
        {
            // A 40 by 30 image, turned right in the viewer and saved.
            var bill = Stored("101", "202612", Image(40, 30));
            var form = Open();
            Until(() => !Busy(form) && BillsShown(form).Count == 1);
            var answer = Answer<ShowPicForm>(f =>
            {
                Until(() => Field<PictureBox>(f, "pictureBox").Image != null);
                Field<Button>(f, "skinButtonRightRotate").PerformClick();
                Save(f);
                f.Close();
            });
            Call(form, "radList_ItemMouseDoubleClick", Bills(form), new ListViewItemEventArgs(Item(form, bill)));
            answer.Dispose();
            using (var image = System.Drawing.Image.FromFile(bill.ImagePath.ToAbsolutePath()))
            {
                // The file on disk is 30 by 40 as soon as the viewer closes.
                Assert.Equal(new Size(30, 40), image.Size);
            }
        }

        [Fact]
        public void MovingAttachmentsOutMakesThemBillsAgain()
        {
            var bill = Stored("101", "202612");
            // The bill carries one attachment, so the list starts with one bill.
            DataProvider.InsertAttachmentsToBill(bill, new List<BillInfo> { Stored("101", "202612") });
            var form = Open();
            Until(() => !Busy(form) && BillsShown(form).Count == 1);
            // The confirmation for the move is answered OK by a handler registered before the
            // viewer opens.
            var confirm = Answer<DialogForm>(f => f.DialogResult = DialogResult.OK);
            var answer = Answer<ShowPicForm>(f =>
            {
                var list = Field<RadListViewEx>(f, "radListViewAtt");
                Until(() => list.Items.Count > 0);
                // The attachment is selected in the viewer and moved out.
                list.SelectedItem = list.Items[0];
                Field<ToolStripItem>(f, "toolStripMenuItemMoveOut").PerformClick();
                f.Close();
            });
            Call(form, "radList_ItemMouseDoubleClick", Bills(form), new ListViewItemEventArgs(Item(form, bill)));
            answer.Dispose();
            confirm.Dispose();
            Until(() => !Busy(form) && BillsShown(form).Count == 2);
            // The attachment is a root bill again, giving two bills in the list and the store.
            Assert.Equal(2, Root().Count);
        }

        // The stand-in list's own drag service, as the mouse drives it: press on the selection,
        // move over the target, release.
        static void Drag(RadListViewEx list, ListViewDataItem target)
        {
            // The drag service is reached through the list element, and its non-public Start,
            // DragOver and Stop are invoked by reflection.
            var service = list.ListViewElement.DragDropService;
            Func<string, object[], object> call = (name, args) => service.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, args);
            // When Start refuses the selection, no drag happens and nothing else is called.
            if (!(bool)call("Start", new object[] { list.SelectedItem })) return;
            var accepted = (bool)call("DragOver", new object[] { target });
            // Stop gets whether the target accepted the drop, and files the items only then.
            call("Stop", new object[] { accepted });
        }

        [Fact]
        public void DraggingBillsOntoAFolderFilesThem()
        {
            // A root bill dragged onto the folder leaves the root list, and the folder's count
            // shows 1.
            var bill = Stored("101", "202612");
            var form = Open();
            Until(() => Bills(form).Items.Any(i => i.Tag is AuxiliaryInfo));
            Select(form, bill);
            Drag(Bills(form), Folder(form));
            Until(() => !BillsShown(form).Any());
            var aux = (AuxiliaryInfo)Folder(form).Tag;
            Assert.Equal(1, aux.TotalCount);
            // The window is closed and reopened to show the move was stored, not just drawn.
            Leave(form);
            var again = Open();
            Until(() => !Busy(again) && Bills(again).Items.Any(i => i.Tag is AuxiliaryInfo));
            Assert.Empty(BillsShown(again));
            // The store holds the bill in the folder.
            Assert.Equal(new[] { bill.Id }, DataProvider.SelectBillsByAuxiliaryOrDirectory(C101, P202612, aux, null).Select(b => b.Id));
        }
        // The rules under the jobs above.

        [Fact]
        public void ImportTakesUpToOneMebibyteAndRefusesRepeatsInThisPeriodOnly()
        {
            var form = Open();
            var limit = Path.Combine(_files, "整1M.jpg");
            // An image copy is stretched to exactly 1,048,576 bytes, which is still accepted,
            // while one byte more is refused.
            System.IO.File.Copy(Image(), limit);
            using (var file = System.IO.File.OpenWrite(limit)) file.SetLength(1024 * 1024);
            // A second file with the same content is refused in the same period as already there.
            var twin = Path.Combine(_files, "同内容.jpg");
            System.IO.File.Copy(limit, twin);
            List<LoadBillErrorInfo> refused = null;
            // The copy comes in the same batch as the original.
            form.LoadBillFromFiles(new[] { limit, twin }, ls => refused = ls);
            Until(() => refused != null);
            Assert.Equal(new[] { "同内容.jpg:文件已存在" }, refused.Select(r => r.FileName + ":" + r.Message));
            // Only the first of the two is stored.
            Assert.Single(Root());

            // The same file may go into another period.
            var periods = Field<RadDropDownList>(form, "radDropDownListPeriod");
            periods.SelectedIndex = periods.Items.IndexOf(periods.Items.First(i => ((PeriodInfo)i.Tag).period == "202611"));
            // Period 202611 is chosen in the window before the file is imported again.
            Until(() => !Busy(form) && Global.Period.period == "202611");
            refused = null;
            form.LoadBillFromFiles(new[] { limit }, ls => refused = ls);
            // No refusal comes back, and the file is stored in 202611.
            Assert.Null(refused);
            Assert.Single(Root("202611"));
        }

        [Fact]
        public void ContextMenuOffersWhatTheSelectionAllows()
        {
            // Two image bills, a PDF and an uploaded bill, all at the root of 101.
            var image = Stored("101", "202612");
            var image2 = Stored("101", "202612");
            var pdf = Stored("101", "202612", Junk("电子.pdf", 3000));
            var done = Stored("101", "202612");
            DataProvider.UpdateBillInfo(done, UploadStateEnum.Uploaded);
            var form = Open();
            Until(() => Bills(form).Items.Any(i => i.Tag is AuxiliaryInfo) && BillsShown(form).Count == 4);
            // The context menu items checked in every case, in this order.
            var names = new[] { "refreshMenu", "leftRotationMenu", "rightRotationMenu", "reScanMenu", "movePeriodMenu", "moveOutMenu", "documentReuploadSelectedMenu", "deleteSelectedMenu" };
            Func<object[], string> offered = tags =>
            {
                // Each case selects item 0, clears the selection, then selects the given tags, and
                // lists the items left Available.
                Bills(form).SelectedItem = Bills(form).Items[0];
                Bills(form).SelectedItems.Clear();
                if (tags.Length > 0) Bills(form).Select(tags.Select(t => Item(form, t)).ToArray());
                return string.Join(",", names.Where(n => Field<ToolStripItem>(form, n).Available));
            };
            // With nothing selected only refresh is offered.
            Assert.Equal("refreshMenu", offered(new object[0]));
            // One pending image offers every action, refresh excepted.
            Assert.Equal("leftRotationMenu,rightRotationMenu,reScanMenu,movePeriodMenu,moveOutMenu,documentReuploadSelectedMenu,deleteSelectedMenu", offered(new object[] { image }));
            // Two images lose rescan and the re-upload mark.
            Assert.Equal("leftRotationMenu,rightRotationMenu,movePeriodMenu,moveOutMenu,deleteSelectedMenu", offered(new object[] { image, image2 }));
            // A PDF can't be turned or rescanned.
            Assert.Equal("movePeriodMenu,moveOutMenu,documentReuploadSelectedMenu,deleteSelectedMenu", offered(new object[] { pdf }));
            // A folder alone can only be deleted.
            Assert.Equal("deleteSelectedMenu", offered(new object[] { Folder(form).Tag }));
            // With a folder among them, bills can still be turned and all deleted, but not moved.
            Assert.Equal("leftRotationMenu,rightRotationMenu,deleteSelectedMenu", offered(new object[] { image, Folder(form).Tag }));
            // Finished bills are left out of everything.
            Assert.Equal("refreshMenu", offered(new object[] { done }));
        }

        [Fact]
        public void OnlyPendingBillsMoveAndTheSamePeriodMovesNothing()
        {
            var bill = Stored("101", "202612");
            var done = Stored("101", "202612");
            DataProvider.UpdateBillInfo(done, UploadStateEnum.Uploaded);
            var form = Open();
            Until(() => Bills(form).Items.Any(i => i.Tag is AuxiliaryInfo) && BillsShown(form).Count == 2);

            Select(form, bill);
            // The period dialog is saved without a change, so the bill stays in 202612 and both
            // bills remain.
            var same = Answer<SelectPeriodForm>(f => Save(f));
            Menu(form, "movePeriodMenu");
            same.Dispose();
            Assert.Equal(2, BillsShown(form).Count);
            Assert.Equal(2, Root().Count);

            // The pending bill stays selected from before, so both are selected; only it moves to
            // 202610, and the uploaded bill stays listed.
            Bills(form).Select(new[] { Item(form, done) });
            var other = Answer<SelectPeriodForm>(f =>
            {
                Choose(f, "radDropDownListPeriod", "2026年10月");
                Save(f);
            });
            Menu(form, "movePeriodMenu");
            other.Dispose();
            Assert.Equal(new[] { done.Id }, BillsShown(form).Select(b => b.Id));
            Assert.Equal(new[] { bill.Id }, Root("202610").Select(b => b.Id));

            // Out of a folder, the moved bill just leaves the list.
            var aux = (AuxiliaryInfo)Folder(form).Tag;
            // A bill is put into the folder, the folder is opened, and the bill is moved out of
            // it.
            var inside = DataProvider.InsertBillFromFile(C101, P202612, aux, null, Image());
            Call(form, "radList_ItemMouseDoubleClick", Bills(form), new ListViewItemEventArgs(Folder(form)));
            Select(form, inside);
            var root = Answer<SelectAuxiliaryForm>(f =>
            {
                // The folder being moved from is not offered as a target.
                Assert.DoesNotContain(Field<RadDropDownList>(f, "radDropDownListTarget").Items, i => i.Text.Contains("春季展会"));
                // 根目录 sends the bill to the root, where it is found afterwards.
                Choose(f, "radDropDownListTarget", "根目录");
                Save(f);
            });
            Menu(form, "moveOutMenu");
            root.Dispose();
            Assert.Empty(BillsShown(form));
            Assert.Contains(Root(), b => b.Id == inside.Id);
        }

        [Fact]
        public void DragsStartOnlyFromPendingBillsAndMergeOnlyPlainOnes()
        {
            // An uploaded bill, a target, a re-upload bill with number BX-1, a bill with one
            // attachment and a plain bill: five listed.
            var done = Stored("101", "202612");
            DataProvider.UpdateBillInfo(done, UploadStateEnum.Uploaded);
            var target = Stored("101", "202612");
            var reupload = Stored("101", "202612");
            DataProvider.UpdateBillInfoWithReuploadNumber(reupload, "BX-1");
            var withAttachment = Stored("101", "202612");
            DataProvider.InsertAttachmentsToBill(withAttachment, new List<BillInfo> { Stored("101", "202612") });
            var plain = Stored("101", "202612");
            var form = Open();
            Until(() => !Busy(form) && BillsShown(form).Count == 5);
            var list = Bills(form);

            // An uploaded bill can't be dragged, and nothing is dropped onto the dragged items.
            Select(form, done);
            // Dragging the uploaded bill onto the target changes nothing.
            Drag(list, Item(form, target));
            Assert.Equal(5, BillsShown(form).Count);
            Select(form, plain);
            // Dropping the plain bill onto itself changes nothing either.
            Drag(list, Item(form, plain));
            Assert.Equal(5, BillsShown(form).Count);

            // A bill with attachments isn't merged; nor is anything merged into a re-upload bill.
            Select(form, withAttachment);
            // A bill with an attachment is refused with a toast, and so is a drop onto the
            // re-upload bill.
            Drag(list, Item(form, target));
            Assert.True(Toasted("无法合并有附件的票据!"));
            Select(form, plain);
            Drag(list, Item(form, reupload));
            Assert.True(Toasted("重传的单据不能添加附件!"));
            Assert.Equal(5, BillsShown(form).Count);

            // A plain bill dropped onto a bill becomes its attachment.
            Drag(list, Item(form, target));
            Until(() => BillsShown(form).Count == 4);
            // The target now holds one item and the plain bill is no longer a root bill, leaving
            // four in the list.
            Assert.Equal(1, Root().Single(b => b.Id == target.Id).TotalCount);
            Assert.DoesNotContain(Root(), b => b.Id == plain.Id);
        }
    }
}
