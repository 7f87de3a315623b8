using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LedgerServer;
using SelnoDex.API;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Forms.Login;
using SelnoDex.Providers;
using SelnoDex.Utils;
using Xunit;
using static SelnoDex.Tests.Support;

namespace SelnoDex.Tests.SelnoDex
{
    // The login window on the server stand-in (seed account demo / demo123, uid 10001),
    // Data.bin beside the exe, and the expired-login event. The window is not shown: closing it with
    // Cancel ends the process, as the program means it to.
    [Collection("SelnoDex static state")]
    public class LoginTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "login-" + Guid.NewGuid().ToString("N"));
        private readonly Ledger _ledger;

        public LoginTests()
        {
            _ledger = StartServer(Path.Combine(_dir, "server"), out string url);
            typeof(GalvaraApiHelper).GetField("StrServerName").SetValue(null, url);
            // As Portal does: the program's relative paths start at the exe's folder.
            Environment.CurrentDirectory = CommonUtil.GetCurrentDirectory();
            File.Delete(UtilCommon.RememberUserDataFile);
        }

        public void Dispose()
        {
            _ledger.Stop();
            Directory.Delete(_dir, true);
            File.Delete(UtilCommon.RememberUserDataFile);
            RemoveStore("10001");
        }

        // The window as Portal makes it, after its Load has read the remembered accounts.
        static LoginForm Open()
        {
            var form = new LoginForm(new[] { "noupdate" });
            Assert.NotEqual(IntPtr.Zero, form.Handle);
            typeof(LoginForm).GetMethod("LoginForm_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            Until(() => !Field<System.ComponentModel.BackgroundWorker>(form, "_loadUserInfoWorker").IsBusy);
            return form;
        }

        // Types the account, clicks 登录 and waits for the login worker; returns the red bar's text
        // (the window is not shown, so the bar's own Visible can't be read).
        static string LogIn(LoginForm form, string user, string password, bool remember = false)
        {
            form.DialogResult = DialogResult.Cancel;
            Field<Control>(form, "skinTextBoxUserName").Text = user;
            Field<Control>(form, "skinTextBoxUserPwd").Text = password;
            Field<CheckBox>(form, "skinCheckBoxRemPwd").Checked = remember;
            Click(Field<Button>(form, "skinButtonLogin"));
            Until(() => !Field<System.ComponentModel.BackgroundWorker>(form, "_loginWorker").IsBusy);
            Application.DoEvents();
            return Field<Control>(form, "skinLabelLoginMessage").Text;
        }

        [Fact]
        public void SeedAccountLogsInAndFillsTheCustomerList()
        {
            using (var form = Open())
            {
                LogIn(form, " demo ", "demo123");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("10001", UtilCommon.UserId);
                Assert.Equal("demo", CommonUtil.LoginUserInfo.AccountName);
                Assert.Equal(new[] { "101", "102", "103" }, UtilCommon.CustomerDic.Keys.OrderBy(k => k));
                Assert.Equal("星河商贸有限公司", UtilCommon.CustomerDic["101"].CustomerName);
            }
        }

        [Fact]
        public void OldDataTreeIsImportedAtLoginAndRemoved()
        {
            string old = Path.Combine(CommonUtil.GetCurrentDirectory(), "10001");
            string customer = Path.Combine(old, "data", "101");
            Directory.CreateDirectory(Path.Combine(customer, "202611"));
            Directory.CreateDirectory(Path.Combine(customer, "202612", "春季展会"));
            foreach (string file in new[] { Path.Combine("202611", "old1.jpg"), Path.Combine("202612", "old2.jpg"), Path.Combine("202612", "春季展会", "old3.jpg") })
                using (var bitmap = new System.Drawing.Bitmap(8, 8)) bitmap.Save(Path.Combine(customer, file));
            // As the program's first use of the store does for the user logging in.
            global::SelnoDex.Providers.DataProviders.DataProvider.InitDataBase("10001");
            try
            {
                using (var form = Open()) LogIn(form, "demo", "demo123");
                Assert.False(Directory.Exists(old));
                // Both months are imported, and the file under 春季展会 (folder 301 in the seed) sits in that folder.
                var info = new global::SelnoDex.Data.User.CustomerInfoEx { Id = "101" };
                foreach (string period in new[] { "202611", "202612" })
                    Assert.Single(global::SelnoDex.Providers.DataProviders.DataProvider.SelectBillsByAuxiliaryOrDirectory(info, new global::SelnoDex.Core.Entities.PeriodInfo(period), null, null));
                Assert.Single(global::SelnoDex.Providers.DataProviders.DataProvider.SelectBillsByAuxiliaryOrDirectory(info, new global::SelnoDex.Core.Entities.PeriodInfo("202612"), new global::SelnoDex.Data.Auxiliary.AuxiliaryInfo { Id = "301" }, null));
            }
            finally
            {
                if (Directory.Exists(old)) Directory.Delete(old, true);
            }
        }

        [Fact]
        public void EmptyFieldsAndWrongPasswordShowTheirMessages()
        {
            using (var form = Open())
            {
                Assert.Equal("请输入手机或邮箱！", LogIn(form, "  ", "demo123"));
                Assert.Equal("请输入密码", LogIn(form, "demo", ""));
                Assert.Equal("登录失败：用户名或者密码不正确", LogIn(form, "demo", "wrong"));
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                Assert.True(Field<Control>(form, "skinButtonLogin").Enabled);
            }
        }

        [Fact]
        public void RememberedAccountIsOfferedWithItsPassword()
        {
            using (var form = Open())
            {
                LogIn(form, "demo", "demo123", remember: true);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.DoesNotContain("demo123", File.ReadAllText(UtilCommon.RememberUserDataFile));
            using (var form = Open())
            {
                Assert.Equal("demo", Field<Control>(form, "skinTextBoxUserName").Text);
                Assert.Equal("demo123", Field<Control>(form, "skinTextBoxUserPwd").Text);
                Assert.True(Field<CheckBox>(form, "skinCheckBoxRemPwd").Checked);
                // Choosing the saved account from the list fills both fields again.
                Field<Control>(form, "skinTextBoxUserPwd").Text = "";
                Field<ContextMenuStrip>(form, "skinContextMenuStripUser").Items[0].PerformClick();
                Assert.Equal("demo123", Field<Control>(form, "skinTextBoxUserPwd").Text);
            }
            // A file holding a collection of another type is dropped, not read.
            using (var file = File.Create(UtilCommon.RememberUserDataFile))
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(file, new System.Collections.Generic.Dictionary<string, Version>());
            Open().Dispose();
            Assert.False(File.Exists(UtilCommon.RememberUserDataFile));
        }

        [Fact]
        public void ExpiredLoginRaisesTheReloginEvent()
        {
            // Global subscribes its handler (message, then restart of the exe) on first touch; it is
            // swapped for a recorder here, since the restart would end the test run.
            Assert.NotNull(Global.SupportDocuments);
            var field = typeof(GalvaraApi).GetField("LoginTimeoutEvent", BindingFlags.NonPublic | BindingFlags.Static);
            var handlers = (EventHandler<EventArgs>)field.GetValue(null);
            Assert.Contains(handlers.GetInvocationList(), d => d.Method.DeclaringType == typeof(Global) && d.Method.Name == "LoginTimeoutHandler");
            int raised = 0;
            field.SetValue(null, new EventHandler<EventArgs>((s, e) => raised++));
            try
            {
                GalvaraApiHelper.Login("demo", "demo123");
                string stale = GalvaraApiHelper.Token;
                GalvaraApiHelper.Login("demo", "demo123");
                GalvaraApiHelper.Token = stale;
                var result = GalvaraApi.GetCustomerList();
                Assert.Contains("401", result.Code);
                Assert.Equal(1, raised);
            }
            finally
            {
                field.SetValue(null, handlers);
            }
        }
    }
}
