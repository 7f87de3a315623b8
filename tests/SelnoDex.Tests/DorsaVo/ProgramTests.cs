using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DorsaVo;
using FastReport;
using LedgerServer;
using Newtonsoft.Json.Linq;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using Xunit;
using static SelnoDex.Tests.Support;

namespace SelnoDex.Tests.DorsaVo
{
    // DorsaVo started by Program.Main with a galvara:// link, against the ledger stand-in run in this process.
    [Collection("SelnoDex static state")]
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// Main is private and static, so it is found once by reflection with the NonPublic and
        /// Static flags.
        /// </summary>
        private static readonly MethodInfo Main = typeof(PinZhengPrintForm).Assembly.GetType("DorsaVo.Program")
            .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
        private const string Customer = "星河商贸有限公司";

        /// <summary>
        /// A fresh Guid folder per test instance keeps templates and server data from leaking from
        /// one test into the next.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dorsavo-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Taken before the constructor changes CustomTemplate, so Dispose can put all three
        /// statics back.
        /// </summary>
        private readonly string[] _templates = { Global.StandardTemplate, Global.CustomTemplate, Global.UpgradeTemplate };
        // The forms save their print settings to DorsaVo.exe.config beside the assembly; each test starts from the shipped file.
        private readonly string _config = typeof(PinZhengPrintForm).Assembly.Location + ".config";
        private readonly byte[] _settings;
        private Ledger _ledger;

        public ProgramTests()
        {
            _settings = File.ReadAllBytes(_config);
            // The trailing backslash matters because paths are built by concatenation, for example
            // Global.CustomTemplate + "A.frx".
            Global.CustomTemplate = Path.Combine(_dir, "CustomTemplate") + "\\";
            Directory.CreateDirectory(Global.CustomTemplate);
        }

        public void Dispose()
        {
            // _ledger stays null in a test that never calls Run, such as the template-only one.
            _ledger?.Stop();
            File.WriteAllBytes(_config, _settings);
            Global.StandardTemplate = _templates[0];
            Global.CustomTemplate = _templates[1];
            Global.UpgradeTemplate = _templates[2];
            File.Delete(CommonUtil.GetCurrentDirectory() + "fb.zip");
            File.Delete(CommonUtil.GetCurrentDirectory() + "fb.dat");
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void UnknownPrintTypeOnlyDeploysTheTemplates()
        {
            string template = Path.Combine(_dir, "Template"), upgrade = Path.Combine(_dir, "upgrade", "Template");
            Directory.CreateDirectory(template);
            Directory.CreateDirectory(upgrade);
            File.WriteAllText(Path.Combine(template, "A.frx"), "standard A");
            File.WriteAllText(Path.Combine(template, "B.frx"), "standard B");
            File.WriteAllText(Path.Combine(template, "C.frx"), "standard C");
            File.WriteAllText(Global.CustomTemplate + "A.frx", "edited A");
            File.WriteAllText(Global.CustomTemplate + "B.frx", "edited B");
            File.WriteAllText(Path.Combine(upgrade, "B.frx"), "upgrade B");
            Global.StandardTemplate = template + "\\";
            Global.UpgradeTemplate = upgrade + "\\";

            // With print type "balance", an empty token and uid 0, Main returns on this thread
            // before the asserts run.
            Main.Invoke(null, new object[] { new[] { Link("balance", "{}", "", "0") } });

            // A: the custom edit survives. B: the upgrade copy replaces the edit. C: the standard
            // copy fills the gap in the custom folder.
            Assert.Equal("edited A", File.ReadAllText(Global.CustomTemplate + "A.frx"));
            Assert.Equal("upgrade B", File.ReadAllText(Global.CustomTemplate + "B.frx"));
            Assert.Equal("standard C", File.ReadAllText(Global.CustomTemplate + "C.frx"));
            Assert.False(Directory.Exists(upgrade));
            Assert.False(File.Exists(CommonUtil.GetCurrentDirectory() + "fb.dat"));
        }

        [Fact]
        public void VoucherLinkPreviewsThePeriodsVouchersAndRefreshKeepsThem()
        {
            Run("voucher", "{\"beginPeriod\":\"2026-12\",\"endPeriod\":\"2026-12\",\"vids\":[],\"customerName\":\"" + Customer + "\"}", (PinZhengPrintForm form) =>
            {
                // The stand-in holds 记-1..记-3 in 2026-12; 记-2 has seven entries, so at six rows it takes two sheets.
                var headers = Table(form, "Table2");
                // 记-2 is listed twice because its seven entries split 6 + 1 over two sheets.
                Assert.Equal(new[] { "记-1", "记-2", "记-2", "记-3" }, Column(headers, "voucher_title_number"));
                Assert.Equal("2741.00", headers.Rows[1]["total_debit"]);
                // Four sheets times six rows gives 24, so the second sheet of 记-2 is padded out to
                // six rows.
                Assert.Equal(4 * 6, Table(form, "Table1").Rows.Count);

                var size = Field<Control>(form, "radDropDownListFontSize");
                // Controls belong to the UI thread, so the font size is set through Invoke.
                form.Invoke(new System.Action(() => size.Text = "12"));
                Click(form, "RefreshButton");
                // The refresh saves the size into the custom template, where it shows as ",12pt",
                // and then prepares pages again.
                Wait(() => File.ReadAllText(Global.CustomTemplate + "VoucherAccount.frx").Contains(",12pt") && Report(form).PreparedPages.Count > 0);
                Assert.Equal(new[] { "记-1", "记-2", "记-2", "记-3" }, Column(Table(form, "Table2"), "voucher_title_number"));
            });
        }

        [Fact]
        public void LedgerLinkPreviewsTheLedgerAndExportsItsRows()
        {
            string file = Path.Combine(_dir, "明细账.xls");
            Run("subsidiaryLedger", LedgerData, (MingXiZhangPrintForm form) =>
            {
                // OfType<T> in Run also matches derived forms, so this rules out the subject
                // balance form.
                Assert.IsNotType<KeMuYuEPrintForm>(form);
                var rows = Table(form, "Table1").Select("account_code = '1122'");
                // Account 1122 has four rows: the opening balance, one receipt, the period total
                // and the year total.
                Assert.Equal(new[] { "期初余额", "收到华东百货货款", "本期合计", "本年累计" }, rows.Select(r => (string)r["exp"]));
                Assert.Equal("11300.00", rows[1]["credit"]);
                // An opening debit of 11300.00 less a credit of 11300.00 leaves zero, so the
                // direction reads 平.
                Assert.Equal("平", rows[1]["dc"]);

                // Not waited on: the save dialog is modal, and Invoke would block until it closed.
                Click(form, "skinButtonSave", false);
                var dialog = Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "保存文件"));
                dialog.Invoke(new System.Action(() =>
                {
                    // The dialog's last ComboBox of exactly that type is treated as its file name
                    // box.
                    dialog.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = file;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                }));
                // The file is written after the dialog closes, so the test polls until it exists
                // and is not empty.
                Wait(() => File.Exists(file) && new FileInfo(file).Length > 0);
                string xml = File.ReadAllText(file);
                Assert.Contains("收到华东百货货款", xml);
                Assert.Contains("11300.00", xml);
            });
        }

        [Fact]
        public void SubjectBalanceLinkPreviewsTheBalances()
        {
            Run("subjectbalance", LedgerData, (KeMuYuEPrintForm form) =>
            {
                var balances = Table(form, "Table1");
                Assert.Equal("1001", balances.Rows[0]["account_code"]);
                var receivable = balances.Select("account_code = '1122'").Single();
                Assert.Equal("11300.00", receivable["begin_balance_debit"]);
                Assert.Equal("11300.00", receivable["credit"]);
                // 11300.00 opening debit less 11300.00 credit leaves no end balance, which shows
                // as an empty string.
                Assert.Equal("", receivable["end_balance_debit"]);
                Assert.Equal("7200.00", balances.Select("account_code = '6401'").Single()["end_balance_debit"]);
            });
        }

        [Fact]
        public void TemplateSavedInTheEditorShowsInTheRefreshedPreview()
        {
            Run("voucher", "{\"beginPeriod\":\"2026-12\",\"endPeriod\":\"2026-12\",\"vids\":[],\"customerName\":\"" + Customer + "\"}", (PinZhengPrintForm form) =>
            {
                var link = Field<Control>(form, "skinLabelModifiTemplate");
                // BeginInvoke, because the template editor opens modally and a blocking call would
                // stall the test thread.
                form.BeginInvoke(new System.Action(() => Support.Click(link)));
                var editor = Wait(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text.StartsWith("修改打印模板")));
                editor.Invoke(new System.Action(() =>
                {
                    var text = editor.Controls.OfType<TextBox>().Single();
                    // The margin is raised from 10 to 40 in the template text, then the editor's
                    // only button saves it.
                    text.Text = text.Text.Replace("BottomMargin=\"10\"", "BottomMargin=\"40\"");
                    editor.Controls.OfType<Button>().Single().PerformClick();
                }));
                // The report is read on the form's thread because the refresh rebuilds it there.
                Wait(() => (bool)form.Invoke(new Func<bool>(() => Report(form).PreparedPages.Count > 0 && Report(form).PreparedPages.GetPage(0).BottomMargin == 40)));
            });
        }

        [Fact]
        public void RefreshBackFromA4TwoUpFetchesTheVouchersAgain()
        {
            Run("voucher", "{\"beginPeriod\":\"2026-12\",\"endPeriod\":\"2026-12\",\"vids\":[],\"customerName\":\"" + Customer + "\"}", (PinZhengPrintForm form) =>
            {
                var paper = Field<Control>(form, "radDropDownListPaperSize");
                // The two-up A4 layout puts two vouchers side by side, which adds columns ending
                // in 1.
                form.Invoke(new System.Action(() => paper.Text = "A4两版"));
                Click(form, "RefreshButton");
                Assert.True(Table(form, "Table2").Columns.Contains("voucher_title_number1"));

                form.Invoke(new System.Action(() => paper.Text = "210*120"));
                Click(form, "RefreshButton");
                // Back at 210*120 the four single headers return, which shows that the vouchers
                // were fetched again rather than reused.
                Assert.Equal(new[] { "记-1", "记-2", "记-2", "记-3" }, Column(Table(form, "Table2"), "voucher_title_number"));
            });
        }

        /// <summary>
        /// Shared by the ledger and subject balance tests, for the same customer and period as the
        /// voucher links.
        /// </summary>
        private const string LedgerData = "{\"startPeriod\":\"2026-12\",\"endPeriod\":\"2026-12\",\"showZero\":0,\"showSub\":0,\"showFcur\":0,\"IsOpenForeignCurrency\":0,\"customerName\":\"" + Customer + "\"}";

        /// <summary>
        /// Starts the stand-in, logs in for a token, runs Program.Main with the link on a UI thread of its own and, once the
        /// form it opened shows its page count, checks it on the test thread; then closes the form.
        /// </summary>
        private void Run<T>(string printType, string data, Action<T> check) where T : Form
        {
            // The server keeps its data under this test's folder and reports its URL through the
            // out parameter.
            _ledger = StartServer(Path.Combine(_dir, "server"), out string url);
            // StrServerName is a static field, so setting it points every later GalvaraApiHelper
            // call at this server.
            typeof(GalvaraApiHelper).GetField("StrServerName").SetValue(null, url);
            // Login returns a JSON string whose data object holds the token and uid that go into
            // the link.
            var login = JObject.Parse(GalvaraApiHelper.Login("demo", "demo123"))["data"];
            string link = Link(printType, data, (string)login["token"], (string)login["uid"]);

            // Mono posts every WinForms SynchronizationContext callback (BackgroundWorker completions) to the thread that made the
            // first one: let that be this test thread, which pumps while it waits, not the UI thread that ends with the form.
            new WindowsFormsSynchronizationContext();
            Exception error = null;
            // An exception from Main is kept and asserted after the join, because one left
            // unhandled on this thread would end the whole test process.
            var ui = new Thread(() =>
            {
                try { Main.Invoke(null, new object[] { new[] { link } }); }
                catch (Exception e) { error = e; }
            });
            // WinForms dialogs need a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            T form = null;
            try
            {
                // The form counts as ready once its page count has a nonzero digit: "0" trims to
                // empty, while "10" trims to "1".
                form = Wait(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => Field<Control>(f, "skinLabelPageCount").Text.Trim('0') != ""));
                check(form);
            }
            finally
            {
                // If Wait timed out, any open form of type T is still closed so that Main can
                // return.
                form = form ?? Application.OpenForms.OfType<T>().FirstOrDefault();
                form?.Invoke(new System.Action(form.Close));
                // The join waits at most 20 seconds and does not fail on its own if the thread is
                // still running.
                ui.Join(20000);
            }
            Assert.Null(error);
        }

        private static string Link(string printType, string data, string token, string uid)
        {
            // data is spliced in as raw JSON, and uid goes in unquoted, so it must be numeric
            // text.
            string json = "{\"printType\":\"" + printType + "\",\"customerId\":101,\"uid\":" + uid + ",\"token\":\"" + token + "\",\"data\":" + data + "}";
            return "galvara://" + Convert.ToBase64String(Encoding.UTF8.GetBytes(json)) + "/";
        }

        private static void Click(Form form, string button, bool wait = true)
        {
            var click = new System.Action(Field<Button>(form, button).PerformClick);
            if (wait)
                form.Invoke(click);
            else
                form.BeginInvoke(click);
        }

        private static T Wait<T>(Func<T> get)
        {
            // Polls every 200 ms for up to 60 s, pumping this thread's messages each time so that
            // the callbacks posted here can run.
            for (var end = DateTime.Now.AddSeconds(60); DateTime.Now < end; Thread.Sleep(200))
            {
                Application.DoEvents();
                try
                {
                    T value = get();
                    // A result counts once it is neither null nor false, so a bool condition waits
                    // for true and a lookup waits for a found form.
                    if (value != null && !Equals(value, false))
                        return value;
                }
                catch (InvalidOperationException)
                {
                    // Application.OpenForms changed while it was read (the loading screen opens and closes on its own thread).
                }
            }
            // Reached only after 60 seconds with no usable result.
            throw new TimeoutException();
        }

        private static Report Report(Form form)
        {
            return Field<Report>(form, "report");
        }

        // A table the form built from fb.dat and registered with its report.
        private static DataTable Table(Form form, string name)
        {
            // This first checks that the report has the table registered, then returns it from the
            // form's Printdsce DataSet.
            Assert.NotNull(Report(form).GetDataSource(name));
            return Field<DataSet>(form, "Printdsce").Tables[name];
        }

        private static string[] Column(DataTable table, string name)
        {
            // Each cell is cast to string, so the column has to hold text in every row.
            return table.Rows.Cast<DataRow>().Select(r => (string)r[name]).ToArray();
        }
    }
}
