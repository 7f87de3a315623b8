/*
 * Drives the catalogue windows end to end from xUnit. A class fixture starts one ledger server and
 * owns a temporary folder and a random user id for the whole class. Each test's constructor logs
 * in to that server, points the store at the user id, fixes the current customer and period in
 * Global, and routes the scanner to a fresh page folder through an environment variable and the
 * program's config file. Helpers open forms and keep them for disposal, reach private controls by
 * field name, and wait for background work before asserting. Dispose puts the config, the scanner
 * variable and the app type back, and the fixture stops the server and deletes the files and the
 * store.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CCWin.SkinControl;
using LedgerServer;
using SelnoDex.API;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Catalogue;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.Data.User;
using SelnoDex.Extensions;
using SelnoDex.Forms.Auxiliary;
using SelnoDex.Forms.Catalogue;
using SelnoDex.Forms.Common;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;
using SelnoDex.Utils;
using Telerik.WinControls.UI;
using Xunit;
using static SelnoDex.Tests.Support;
using DropDownList = SelnoDex.Controls.DropDownList;

namespace SelnoDex.Tests.SelnoDex
{
    // Catalogues (directories) made from the fixed tree, custom entries, an opened directory
    // and new auxiliary items, through CatalogueForm and CreateCatalogueForm as MainForm opens them, on
    // the server stand-in (customer 101, period 202612). Pages are scanned from a folder by the
    // scanner stand-in; the store is a throw-away user id, removed afterwards.
    [Collection("SelnoDex static state")]
    public class CatalogueTests : IClassFixture<CatalogueTests.Desk>, IDisposable
    {
        /// <summary>
        /// Given to every test of the class through IClassFixture, so the server starts once and
        /// its files and store are removed only after the last test.
        /// </summary>
        public class Desk : IDisposable
        {
            /// <summary>
            /// A new GUID per fixture keeps runs from sharing a folder; the server's data goes in
            /// its "server" subfolder and each test's page folder sits beside it.
            /// </summary>
            public readonly string Files = Path.Combine(Path.GetTempPath(), "cat-" + Guid.NewGuid().ToString("N"));
            /// <summary>
            /// "c" plus the first 10 hex digits of a GUID, giving an 11-character id; the same id
            /// names the store that Dispose removes.
            /// </summary>
            public readonly string Uid = "c" + Guid.NewGuid().ToString("N").Substring(0, 10);
            public readonly string Server;
            readonly Ledger _ledger;

            public Desk()
            {
                // StartServer is given a folder under Files and hands the server's URL back
                // through Server, which each test's constructor reads.
                _ledger = StartServer(Path.Combine(Files, "server"), out Server);
            }

            public void Dispose()
            {
                // The server is stopped before Files is deleted, because its data folder lies
                // under Files.
                _ledger.Stop();
                Directory.Delete(Files, true);
                // All tests of the class share this one store, so it is removed only here, not per
                // test.
                RemoveStore(Uid);
            }
        }

        /// <summary>
        /// The assembly holding CreateCatalogueForm; its path plus ".config" is the settings file
        /// where DefaultScanner is written and later restored.
        /// </summary>
        readonly string _scanner = typeof(CreateCatalogueForm).Assembly.Location;
        /// <summary>
        /// The config text as it was before the test, or null when the file did not exist, so
        /// Dispose knows whether to write it back or delete it.
        /// </summary>
        readonly string _config;
        readonly string _pages;
        /// <summary>
        /// Every form opened through Open, disposed together in Dispose.
        /// </summary>
        readonly List<Form> _forms = new List<Form>();
        /// <summary>
        /// AppType is static and both the constructor and one test change it, so its value from
        /// before the test is kept here for Dispose.
        /// </summary>
        readonly string _appType = GalvaraApiHelper.AppType;
        /// <summary>
        /// Running number handed to WriteImage, so each page written during a test gets a different
        /// number, across Scan calls too.
        /// </summary>
        int _images;

        // The logged-in user with customer 101 and period 202612 chosen, and the folder scanner set.
        public CatalogueTests(Desk desk)
        {
            // StrServerName is a static field set by reflection, and it has to be in place before
            // Login so the login goes to the fixture's server.
            typeof(GalvaraApiHelper).GetField("StrServerName").SetValue(null, desk.Server);
            // The tests assume this edition; the custom-catalogue test switches to "企业版" later,
            // and Dispose restores the earlier value.
            GalvaraApiHelper.AppType = "通用版";
            GalvaraApiHelper.Login("demo", "demo123");
            // Relative paths such as "data/<uid>.db" are resolved against this folder.
            Environment.CurrentDirectory = CommonUtil.GetCurrentDirectory();
            UtilCommon.UserId = desk.Uid;
            // The store is initialised only when DataProvider does not already point at this
            // user's file: the fixture shares one Uid, so later tests reuse the store the first
            // test made.
            if (DataProvider.DbFile != "data/" + desk.Uid + ".db")
            {
                DataProvider.InitDataBase(desk.Uid);
            }
            Global.Customer = new CustomerInfoEx { Id = "101", CustomerName = "星河商贸有限公司" };
            Global.Period = new PeriodInfo("202612");
            // Each test scans from its own empty folder under Files, named by a fresh GUID.
            _pages = Path.Combine(desk.Files, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_pages);
            Environment.SetEnvironmentVariable(TwainDotNet.Twain.FolderVariable, _pages);
            // The config is read before DefaultScanner is written, so Dispose can put back exactly
            // what was there.
            _config = File.Exists(_scanner + ".config") ? File.ReadAllText(_scanner + ".config") : null;
            CommonUtil.SaveAppSettingKeyValue(_scanner, "DefaultScanner", TwainDotNet.Twain.FolderSourceName);
        }

        public void Dispose()
        {
            // Forms are disposed before the scanner settings are undone.
            _forms.ForEach(f => f.Dispose());
            Environment.SetEnvironmentVariable(TwainDotNet.Twain.FolderVariable, null);
            // Restores the config text read in the constructor, or deletes the file when there was
            // none.
            if (_config == null) File.Delete(_scanner + ".config"); else File.WriteAllText(_scanner + ".config", _config);
            GalvaraApiHelper.AppType = _appType;
        }

        static bool Shown(string message)
        {
            // Looks only at labels placed directly on each open form, not inside nested
            // containers, and matches by substring.
            return Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<Label>()).Any(l => l.Text.Contains(message));
        }

        T Open<T>(T form) where T : Form
        {
            // Recorded for Dispose, then shown modeless so the test keeps running and drives the
            // form itself.
            _forms.Add(form);
            form.Show();
            return form;
        }

        static RadListView Bills(CreateCatalogueForm form)
        {
            // The form's private bill list, where each item's Tag holds the page's image path.
            return Field<RadListView>(form, "radListView");
        }

        static RadListView Select(CreateCatalogueForm form, params int[] indexes)
        {
            var list = Bills(form);
            // The old selection is cleared first, so only the given indexes end up selected.
            list.SelectedItems.Clear();
            list.Select(indexes.Select(i => list.Items[i]).ToArray());
            return list;
        }

        // 扫描: the folder scanner delivers the given number of new pages.
        void Scan(CreateCatalogueForm form, int pages)
        {
            // Pages left from an earlier Scan are deleted so the scanner delivers only the new
            // ones.
            foreach (string old in Directory.GetFiles(_pages))
            {
                File.Delete(old);
            }
            for (int i = 0; i < pages; i++)
            {
                // Files are named 0.jpg, 1.jpg and so on; for example, a one-page scan after a
                // two-page one writes 0.jpg with number 3.
                WriteImage(Path.Combine(_pages, i + ".jpg"), ++_images);
            }
            // The expected count is taken before the click: two bills already shown plus one page
            // gives 3.
            int count = Bills(form).Items.Count + pages;
            Field<Button>(form, "buttonBillScan").PerformClick();
            // Waits for the new count, for billListDelay to be emptied and for the completion
            // label, so no assertion runs while the scan is still being handled.
            Until(() => Bills(form).Items.Count == count && Field<List<string>>(form, "billListDelay").Count == 0 && Shown("扫描完成！"));
        }

        CatalogueForm Tree()
        {
            string message;
            // The tree is built from all catalogues fetched from the server; the out message is
            // not used.
            return Open(new CatalogueForm(GalvaraApi.Catalogue.GetAllCatalogues(out message)));
        }

        static CatalogueControl Group(CatalogueForm tree, string title)
        {
            // Single throws unless exactly one CatalogueControl in the left panel carries that
            // title.
            return Field<SplitContainer>(tree, "splitContainer2").Panel1.Controls.OfType<CatalogueControl>().Single(c => c.Title == title);
        }

        // 新建目录 as MainForm does it: the tree, then a new CreateCatalogueForm for the chosen item.
        CreateCatalogueForm NewDirectory(string title, string item)
        {
            var tree = Tree();
            // Choosing the item's radio button and saving has to close the tree with OK; the
            // selected* fields it leaves behind feed the new form below.
            Group(tree, title).Controls.OfType<RadioButton>().Single(r => r.Text == item).PerformClick();
            Field<Button>(tree, "buttonSave").PerformClick();
            Assert.Equal(DialogResult.OK, tree.DialogResult);
            tree.Close();
            // The item name is passed as both the first and the fourth argument, and IsNew marks
            // the directory as not yet saved.
            var form = new CreateCatalogueForm(tree.selectedItem, tree.selectedPayModeSubItem, tree.selectedTitle, tree.selectedItem, null) { IsNew = true };
            form.CatalogueKind = tree.selectedCatalogueKind;
            // Under the 项目 group the item's AuxId becomes the only auxiliary; the Auxiliary kind
            // maps to a Logical directory, and other kinds are cast straight to DirectoryType.
            form.DirectoryInfo = new GalvaRaDirectoryInfo
            {
                Name = tree.selectedItem,
                DirCode = tree.selectedCatalogueItemInfo.DirCode,
                DirPath = tree.selectedCatalogueItemInfo.DirPath,
                Auxiliaries = tree.selectedTitle == "项目" ? new List<string> { tree.selectedCatalogueItemInfo.AuxId } : new List<string>(),
                DirectoryType = tree.selectedCatalogueKind == CatalogueKind.Auxiliary ? DirectoryType.Logical : (DirectoryType)tree.selectedCatalogueKind,
                Customer = Global.Customer,
                Period = Global.Period
            };
            return Open(form);
        }

        // A directory saved earlier with the given number of bills, opened as a double-click in the main list does.
        CreateCatalogueForm Saved(int bills)
        {
            // A fixed-asset directory saved with scanned bills gets an Id, by which the saved copy
            // is read back from the store.
            var form = NewDirectory("资产", "固定资产");
            Scan(form, bills);
            Field<Button>(form, "buttonSave").PerformClick();
            form.Close();
            var stored = DataProvider.SelectDirectory(Global.Customer, Global.Period).Single(d => d.Id == form.DirectoryInfo.Id);
            // Built with only DirectoryInfo set, as an existing directory, so its bills load after
            // it is shown; hence the wait for the count.
            var open = Open(new CreateCatalogueForm { DirectoryInfo = stored });
            Until(() => Bills(open).Items.Count == bills);
            return open;
        }

        static List<BillInfo> In(GalvaRaDirectoryInfo directory)
        {
            // Bills of the directory for the current customer and period, read from the store
            // rather than from the form.
            return DataProvider.SelectBillsByDirectory(Global.Customer, Global.Period, directory);
        }

        static GalvaRaDirectoryInfo Stored(GalvaRaDirectoryInfo directory)
        {
            // Reads the directory back by Id; Single throws if it was not stored exactly once.
            return DataProvider.SelectDirectory(Global.Customer, Global.Period).Single(d => d.Id == directory.Id);
        }

        [Fact]
        public void ProjectCatalogueFromTheTreeHoldsItsScannedBills()
        {
            // Picks the project 春季展会, which belongs to the 项目 group.
            var form = NewDirectory("项目", "春季展会");
            // The project chosen in the tree appears as the only item control, preselected and
            // disabled so it can't be changed.
            var project = Field<SplitContainer>(form, "splitContainer1").Panel1.Controls.OfType<CatalogueItemControlLong>().Single();
            Assert.Equal("春季展会", project.SelectedItem);
            Assert.False(project.Enabled);
            Scan(form, 2);
            Field<Button>(form, "buttonSave").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            form.Close();

            var saved = Stored(form.DirectoryInfo);
            // Only the start is checked, since the stored name can carry more than the item name.
            Assert.StartsWith("春季展会", saved.Name);
            Assert.Equal(DirectoryType.Logical, saved.DirectoryType);
            // The saved auxiliary is the project's AuxId from the tree, 105 in the server's data.
            Assert.Equal(new[] { "105" }, saved.Auxiliaries);
            Assert.Equal(2, saved.TotalCount);
            // Each stored relative image path, made absolute, points to an existing file.
            Assert.All(In(saved), b => Assert.True(File.Exists(b.ImagePath.ToAbsolutePath())));
        }

        [Fact]
        public void CustomEntryIsCreatedOnTheServerExceptInTheEnterpriseEdition()
        {
            var tree = Tree();
            var custom = Group(tree, "自定义目录");
            // The custom group already lists 合同 before anything is added.
            Assert.Contains("合同", custom.Items);
            // The name is typed and saved by a handler set up before the labelNew click that opens
            // the dialog.
            WhenShown<CreateCatalogueItemForm>(f =>
            {
                Field<SkinTextBox>(f, "skinTextBoxName").Text = "租赁合同";
                Field<Button>(f, "skinButtonSave").PerformClick();
            });
            Click(Field<Label>(custom, "labelNew"));
            Assert.Contains("租赁合同", custom.Items);
            tree.Close();
            string json;
            // The new entry is read back from the server for customer 101 and period 202612, not
            // only from the control.
            Assert.Contains(GalvaraApi.Catalogue.GetCustomCatalogue("101", "202612", out json).Data, i => i.Name == "租赁合同");

            // In this edition the group is built without its New button.
            GalvaraApiHelper.AppType = "企业版";
            tree = Tree();
            Assert.False(Group(tree, "自定义目录").ShowNewButton);
            tree.Close();
        }

        [Fact]
        public void OpenedDirectoryTakesScansRotatesAndDeletes()
        {
            var form = Saved(2);
            // An opened directory has no Save button: a new scan goes straight to the store, as
            // the count of 2 + 1 = 3 right after it shows.
            Assert.False(Field<Button>(form, "buttonSave").Visible);
            Scan(form, 1);
            Assert.Equal(3, In(form.DirectoryInfo).Count);

            // The Tag of the first item is its image path.
            string first = (string)Select(form, 0).SelectedItems.First().Tag;
            Field<ToolStripMenuItem>(form, "leftRotationMenu").PerformClick();
            // Width and height swap after a quarter turn, so the page that WriteImage wrote 40
            // wide and 30 high reads back as 30 by 40.
            using (var image = Image.FromFile(first.ToAbsolutePath()))
            {
                Assert.Equal(new Size(30, 40), image.Size);
            }

            // Two of the three bills are selected and the confirmation is answered OK; one bill
            // then remains, both in the list and in the store.
            Select(form, 0, 1);
            WhenShown<DialogForm>(confirm => confirm.DialogResult = DialogResult.OK);
            Field<ToolStripMenuItem>(form, "deleteSelectedMenu").PerformClick();
            Assert.Single(Bills(form).Items);
            Assert.Single(In(form.DirectoryInfo));
            form.Close();
        }

        [Fact]
        public void BillsMovedOutOfADirectoryLandWhereChosen()
        {
            // The target is saved with one bill and closed, and is used only as the place to move
            // to.
            var target = Saved(1);
            target.Close();
            var form = Saved(2);
            // The second bill's image path, used to find it after the move.
            string moved = (string)Select(form, 1).SelectedItems.First().Tag;
            WhenShown<SelectAuxiliaryFormForDirectory>(select =>
            {
                var list = Field<RadDropDownList>(select, "radDropDownListTarget");
                // The directory being moved from is not offered as a target.
                Assert.DoesNotContain(list.Items, i => i.Tag is GalvaRaDirectoryInfo && ((GalvaRaDirectoryInfo)i.Tag).Id == form.DirectoryInfo.Id);
                // The target is picked by its directory Id rather than by its text.
                list.SelectedIndex = list.Items.IndexOf(list.Items.First(i => i.Tag is GalvaRaDirectoryInfo && ((GalvaRaDirectoryInfo)i.Tag).Id == target.DirectoryInfo.Id));
                Field<Button>(select, "skinButtonSave").PerformClick();
            });
            Field<ToolStripMenuItem>(form, "moveOutMenu").PerformClick();
            Assert.Single(Bills(form).Items);
            // A move marks the form as needing a refresh of the main list.
            Assert.True(form.IsNeedRefresh);
            form.Close();
            // The moved bill has left the source directory in the store and is in the target.
            Assert.DoesNotContain(In(form.DirectoryInfo), b => b.ImagePath == moved);
            Assert.Contains(In(target.DirectoryInfo), b => b.ImagePath == moved);

            // From a directory not saved yet the scanned pages are filed at the root.
            var draft = NewDirectory("资产", "无形资产");
            Scan(draft, 1);
            string page = (string)Select(draft, 0).SelectedItems.First().Tag;
            WhenShown<SelectAuxiliaryFormForDirectory>(select => Field<Button>(select, "skinButtonSave").PerformClick());
            Field<ToolStripMenuItem>(draft, "moveOutMenu").PerformClick();
            Assert.Empty(Bills(draft).Items);
            draft.Close();
            // A null auxiliary and a null directory select the root bills of the current customer
            // and period.
            Assert.Contains(DataProvider.SelectBillsByAuxiliaryOrDirectory(Global.Customer, Global.Period, null, null), b => b.ImagePath == page);
        }

        [Fact]
        public void NewAuxiliaryItemIsAddedOnTheServerAndChosen()
        {
            var form = NewDirectory("资产", "长期待摊费用");
            Scan(form, 1);
            // Adds an auxiliary picker to the new directory and chooses the 供应商 category for it.
            Click(Field<Label>(form, "labelAddCatalogueItem"));
            Click(Field<DropDownList>(form, "dropDownList").Children.OfType<Label>().Single(l => l.Text == "供应商"));
            var supplier = Field<SplitContainer>(form, "splitContainer1").Panel1.Controls.OfType<CatalogueItemControlLong>().Single();
            // Saving with no supplier chosen shows the prompt and leaves the form open with no
            // result.
            Field<Button>(form, "buttonSave").PerformClick();
            Assert.True(Shown("请选择供应商！"));
            Assert.Equal(DialogResult.None, form.DialogResult);

            // The supplier is typed into the dialog that labelAdd opens; the handler is set before
            // the click.
            WhenShown<AuxDialog>(dialog =>
            {
                Field<SkinTextBox>(dialog, "skinTextBoxValue").Text = "新华书店";
                Field<Button>(dialog, "skinButtonSave").PerformClick();
            });
            Click(Field<Label>(Field<DropDownList>(supplier, "dropDownList"), "labelAdd"));
            // The new supplier becomes the picker's choice at once.
            Assert.Equal("新华书店", supplier.SelectedItem);
            // The server now lists it under the 供应商 category of customer 101, and its server Id is
            // what the directory must store.
            var item = GalvaraApi.GetAuxiliaryCategoryList("101").Data.Single(c => c.Name == "供应商").Data.Single(i => i.Name == "新华书店");

            Field<Button>(form, "buttonSave").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
            form.Close();
            // The saved directory holds only the new item's Id as its auxiliary.
            Assert.Equal(new[] { item.Id.ToString() }, Stored(form.DirectoryInfo).Auxiliaries);
        }
    }
}
