/*
 * Runs the login dialog. On load it starts background workers that restore saved accounts into the
 * name box and the drop-down list, plus an update worker unless the first argument is noupdate.
 * The login button or Enter starts a worker that validates the input and calls GalvaraApi.Login
 * and GetCustomerList. On success it records the user in shared CommonUtil and UtilCommon state,
 * saves the account and sets DialogResult to OK. Workers change the UI through the Invoke-based
 * helpers, and closing the form while DialogResult is still Cancel ends the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using log4net;
using SelnoDex.API;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Entities;
using SelnoDex.Core.Extensions;
using SelnoDex.Data;
using SelnoDex.Data.User;
using SelnoDex.Providers.DataProviders;
using SelnoDex.Utils;
using SelnoDex.Properties;

namespace SelnoDex.Forms.Login
{
    public partial class LoginForm : CCSkinMain
    {
        /// <summary>
        /// Saves accounts to disk and reads them back; the loader worker reads from it and
        /// RemberUserInfo adds to it after each successful login.
        /// </summary>
        private readonly RememberUserHelper _rememberUser = new RememberUserHelper(); 

        /// <summary>
        /// Replaced by a new worker on every login click; it has no completion handler, so DoWork
        /// resets the button itself.
        /// </summary>
        private BackgroundWorker _loginWorker;

        /// <summary>
        /// Saved accounts keyed by login name. The loader worker fills it (empty when no saved file
        /// exists), the name box's TextChanged reads it, and RemberUserInfo updates it.
        /// </summary>
        private Dictionary<string, LoginUserInfo> _userDic;

        /// <summary>
        /// Command-line arguments; LoginForm_Load checks only the first one, for noupdate.
        /// </summary>
        private readonly string[] _args;
        private BackgroundWorker _updateWorker;
        private BackgroundWorker _loadUserInfoWorker;
       

        /// <summary>
        /// Cancel is the starting result, so LoginForm_FormClosed ends the process unless a login
        /// has set OK first. The TextChanged handlers are attached to the inner SkinTxt boxes, and
        /// Multiline is turned off here, overriding the designer's true.
        /// </summary>
        public LoginForm(string[] args)
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
            skinTextBoxUserName.SkinTxt.TextChanged += new EventHandler(skinTextBoxUserName_SkinTxt_TextChanged);
            skinTextBoxUserPwd.SkinTxt.TextChanged += new EventHandler(skinTextBoxUserPwd_SkinTxt_TextChanged);
            skinButtonLogin.Focus();
            skinTextBoxUserName.Multiline = false;
            skinTextBoxUserPwd.Multiline = false;
            Icon = CommonUtil.LogoIcon;
            _args = args;
            linkLabelConnect.Click += LinkLabelConnect_Click;
        }

        /// <summary>
        /// Opens the network check form as a modal dialog centred on screen; the login form waits
        /// until it closes.
        /// </summary>
        private void LinkLabelConnect_Click(object sender, EventArgs e)
        {
            NetworkCheckForm checkForm = new NetworkCheckForm();
            checkForm.StartPosition=FormStartPosition.CenterScreen;
            checkForm.ShowDialog();
        }

        /// <summary>
        /// Hides any earlier error before a new attempt and runs the login off the UI thread so the
        /// form stays responsive during the API calls.
        /// </summary>
        private void skinButtonLogin_Click(object sender, EventArgs e)
        {
            skinPanelLoginMessage.Visible = false;
            _loginWorker = new BackgroundWorker();
            _loginWorker.DoWork += loginWorker_DoWork;
            _loginWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread, so every UI change goes through the Invoke helpers. The login
        /// button is disabled first and re-enabled on every failure path, including the catch, but
        /// stays disabled after a success.
        /// </summary>
        private void loginWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                EnableControl(skinButtonLogin,false);
                // Trimmed, so a name of only spaces counts as empty. The name is checked before
                // the password, and only the first missing field is reported.
                var userName = skinTextBoxUserName.Text.Trim();
                if (string.IsNullOrEmpty(userName))
                {
                    ShowMeeage("请输入手机或邮箱！");
                    Focus(skinTextBoxUserName);
                    EnableControl(skinButtonLogin, true);
                    return;
                }
                var passWord = skinTextBoxUserPwd.Text.Trim();
                if (string.IsNullOrEmpty(passWord))
                {
                    ShowMeeage("请输入密码");
                    Focus(skinTextBoxUserPwd);
                    EnableControl(skinButtonLogin, true);
                    return;
                }
                // Shows progress text on the login button; every exit path puts back the normal
                // label.
                UpdateLoginInfo("登录中...");
                Result<UserInfoEx> resultInfo;
                var loginResult = Login(userName, passWord, out resultInfo);
                if (loginResult)
                {
                    if (Equals(resultInfo, null))
                    {
                        EnableControl(skinButtonLogin, true);
                        return;
                    }
                    // Publishes the logged-in user's id and name to shared static state before
                    // anything that reads it, such as DataMigration below.
                    UtilCommon.UserId = resultInfo.Data.UId.ToString();
                    UtilCommon.UserName = resultInfo.Data.UserName?.ToString();
                    UiHelper.CustomerDoWork(resultInfo.Data.CustomerListForBill);
                    var userInfo = new LoginUserInfo
                    {
                        UserName = userName,
                        NickName = resultInfo.Data.UserName,
                        CompanyName = resultInfo.Data.CompanyName
                    };
                    // The saved record holds the password only when remember is ticked, encrypted
                    // with EncryptHelper.EncryptDes. Otherwise it is stored as an empty string, so
                    // the loader and the name-box handlers leave the password blank next time.
                    if (skinCheckBoxRemPwd.Checked)
                    {
                        var passwordDes = EncryptHelper.EncryptDes(skinTextBoxUserPwd.Text.Trim());
                        userInfo.Password = passwordDes;
                    }
                    else
                    {
                        userInfo.Password =string.Empty;
                    }

                    //保存用户
                    RemberUserInfo(userName, userInfo);
                    //记录登录用户的信息
                    CommonUtil.LoginUserInfo = resultInfo.Data;
                    // The shared login info keeps the trimmed plain password and the login name
                    // typed in, not the API's display name.
                    CommonUtil.LoginUserInfo.Pwd = passWord;
                    CommonUtil.LoginUserInfo.AccountName = userName;
                    UpdateLoginInfo("登  录");
                    // OK marks the login as successful, so LoginForm_FormClosed will not end the
                    // process.
                    DialogResult = DialogResult.OK;

                    // Runs after OK is set; if it throws, the catch shows a failure message even
                    // though the login itself succeeded.
                    DataProvider.DataMigration(UtilCommon.UserId);
                }
                else
                {
                    EnableControl(skinButtonLogin, true);
                }
            }
            catch (Exception ex)
            {
                Trace.Write("登录过程出现错误："+ex.Message,ex.StackTrace);
                Log.Error("登录过程出现错误："+ex.Message);
                ShowMeeage("登录失败，请稍后重试！");
                UpdateLoginInfo("登  录");
                EnableControl(skinButtonLogin, true);
            }
        }

        /// <returns>true:登录成功，false:登录失败</returns>
        private bool Login(string userName,string passWord,out Result<UserInfoEx> resultInfo)
        {
            try
            {
                // A non-empty Msg means failure. With a Code present it is a server-reported
                // failure whose text is shown; with no Code it is reported as a network error.
                resultInfo = GalvaraApi.Login(userName, passWord);
                if (!string.IsNullOrEmpty(resultInfo.Msg))
                {
                    if (!string.IsNullOrEmpty(resultInfo.Code))
                    {
                        ShowMeeage("登录失败：" + resultInfo.Msg);
                        // Wrong-credential and unknown-user messages are only shown; any other
                        // failure message is also traced.
                        if (resultInfo.Msg.Contains("用户名或者密码不正确") ||
                            resultInfo.Msg.Contains("用户不存在"))
                        {
                        }
                        else
                            Trace.Write("登录失败：" + resultInfo.Msg, MethodBase.GetCurrentMethod().Name);
                        UpdateLoginInfo("登  录");
                        return false;
                    }
                    else
                    {
                        ShowMeeage("登录失败，网络错误！");
                        UpdateLoginInfo("登  录");
                        return false;
                    }
                }
                // A non-empty Msg from the customer list call fails the login. A null result keeps
                // whatever list came with the login result, and non-null Data replaces it.
                var result = GalvaraApi.GetCustomerList();
                if (!Equals(result, null))
                {
                    if (!string.IsNullOrEmpty(result.Msg))
                    {
                        ShowMeeage("获取客户列表出现错误：" + result.Msg);
                        Trace.Write("获取客户列表出现错误：" + result.Msg);
                        UpdateLoginInfo("登  录");
                        return false;
                    }
                    if (result.Data != null)
                    {
                        resultInfo.Data.CustomerListForBill = result.Data;
                    }
                }
                // A login with zero customers is refused. For example, an account whose customer
                // list comes back empty returns false here even though the credentials were
                // accepted.
                if (resultInfo.Data.CustomerListForBill.Count == 0)
                {
                    ShowMeeage("登录失败：请到网页端检查是否有客户或扫描客户端权限！");
                    UpdateLoginInfo("登  录");
                    return false;
                }
                
                return true;

                
            }
            catch (Exception ex)
            {
                Trace.Write("登录失败："+ ex.StackTrace);
                ShowMeeage("登录失败：请到网页端检查是否有客户或扫描客户端权限！");
                UpdateLoginInfo("登  录");
                // The out parameter must be assigned on every path; null here tells the caller no
                // usable result exists.
                resultInfo = null;
                return false;
            }
        }

        /// <summary>
        /// The four helpers below share one pattern: when called off the UI thread they re-invoke
        /// themselves through Invoke, so the else branch always runs on the UI thread. Invoke
        /// blocks the worker until the change is done.
        /// </summary>
        delegate void ShowMessageDelegate(string message);
        private void ShowMeeage(string message)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new ShowMessageDelegate(ShowMeeage), message);
                }
                else
                {
                    // Sets the text before showing the panel, which the designer starts hidden and
                    // docks at the bottom of the input panel.
                    skinLabelLoginMessage.Text = message;
                    skinPanelLoginMessage.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions here, such as Invoke on a disposed form, are logged at debug level
                // and swallowed so the worker's own flow continues.
                Log.Debug(ex);
            }
        }
        delegate void UpdateLoginInfoDelegate(string message);
        private void UpdateLoginInfo(string info)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new UpdateLoginInfoDelegate(UpdateLoginInfo),info);
                }
                else
                {
                    // Refresh repaints the button at once so the new text appears before the
                    // worker moves on.
                    skinButtonLogin.Text = info;
                    skinButtonLogin.Refresh();
                }
            }
            catch (Exception ex)
            {
                Log.Debug(ex);
            }
        }

        /// <summary>
        /// Unlike the two helpers above, this one and EnableControl do not catch, so an Invoke
        /// failure reaches the caller's try block.
        /// </summary>
        delegate void FocusDelegate(Control control);
        private void Focus(Control control)
        {
            if (InvokeRequired)
            {
                Invoke(new FocusDelegate(Focus), control);
            }
            else
            {
                control.Focus();
            }
        }
        delegate void EnableControlDelegate(Control control,bool enable);
        private void EnableControl(Control control,bool enable)
        {
            if (InvokeRequired)
            {
                Invoke(new EnableControlDelegate(EnableControl), control,enable);
            }
            else
            {
                control.Enabled = enable;
            }
        }

        /// <summary>
        /// Menu items are built on the worker thread and only added to the menu inside Invoke. The
        /// first saved account also fills the name box and, if it has a stored password, the
        /// password box and the remember tick.
        /// </summary>
        private void _loadUserInfoWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (File.Exists(UtilCommon.RememberUserDataFile))
                {
                    _userDic = _rememberUser.GetList();
                    int i = 0;
                    foreach (var loginName in _userDic.Keys)
                    {
                        var user = _userDic[loginName];
                        // Each item carries its LoginUserInfo in Tag, which item_Click reads back.
                        var menuItem = new ToolStripMenuItem()
                        {
                            TextImageRelation = TextImageRelation.ImageBeforeText,
                            AutoSize = true,
                            Size = new Size(260, 30),
                            Text = user.UserName,
                            Tag = user,
                            TextAlign = ContentAlignment.MiddleLeft
                        };
                        menuItem.Click += item_Click;
                        // Copies the counter so each queued lambda sees its own index rather than
                        // the loop variable that keeps increasing.
                        int index = i;
                        Invoke(new MethodInvoker(() =>
                        {
                            if (index == 0)
                            {
                                skinTextBoxUserName.SkinTxt.Text = user.UserName;
                                if (!string.IsNullOrEmpty(user.Password))
                                {
                                    skinTextBoxUserPwd.Text = EncryptHelper.DecryptDes(user.Password);
                                    skinCheckBoxRemPwd.Checked = true;
                                }
                            }
                            // The menu has AutoSize off and starts at height 0, so each item adds
                            // 30 pixels; three saved accounts give a height of 90.
                            skinContextMenuStripUser.Height += 30;
                            skinContextMenuStripUser.Items.Add(menuItem);
                        }));
                        i += 1;
                    }
                }
                else
                {
                    _userDic = new Dictionary<string, LoginUserInfo>();
                }
            }
            catch (Exception ex)
            {
                Log.Error("加载已保存的用户信息出现错误：" + ex.Message);
                Trace.Write("加载已保存的用户信息出现错误：" + ex.Message,ex.StackTrace);
            }
        }

        /// <summary>
        /// Removing an existing key first means the new record fully replaces the old one. Save
        /// errors are logged and not rethrown, so a failed save does not fail the login.
        /// </summary>
        private void RemberUserInfo(string loginName,LoginUserInfo user)
        {
            try
            {
                if(string.IsNullOrEmpty(loginName))
                    return;
                if (_userDic != null && _userDic.ContainsKey(loginName))
                {
                    _userDic.Remove(loginName);
                }
                _userDic.AddOrUpdate(loginName, user);

                _rememberUser.AddRemember(user);
            }
            catch (Exception ex)
            {
                Log.Error("保存用户信息出现错误：" + ex.Message);
                Trace.Write("保存用户信息出现错误："+ex.Message,ex.StackTrace);
            }
        }

        private void skinButtonUserList_Click(object sender, EventArgs e)
        {
            // Drops the account list just below the name box, lined up with its left edge, and
            // keeps the arrow button and box drawn as pressed and hovered while it is open.
            skinContextMenuStripUser.Show(skinTextBoxUserName, new Point(0, skinTextBoxUserName.Height));
            skinButtonUserList.StopState = StopStates.Pressed;
            skinButtonUserList.Enabled = true;
            skinTextBoxUserName.StopState = StopStates.Hover;
        }

        /// <summary>
        /// Does nothing for items without a LoginUserInfo tag. Otherwise it fills the name and
        /// either restores the decrypted password with remember ticked, or clears both.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            var menu = (ToolStripMenuItem)sender;
            if (Equals(menu.Tag, null))
            {
                return;
            }
            var user = menu.Tag as LoginUserInfo;
            if (user==null)
            {
                return;
            }
            skinTextBoxUserName.SkinTxt.Text = user.UserName;
            skinButtonUserList.ControlState = CCWin.SkinClass.ControlState.Normal;
            skinTextBoxUserPwd.MouseState = CCWin.SkinClass.ControlState.Hover;
            if (!string.IsNullOrEmpty(user.Password))
            {
                skinTextBoxUserPwd.Text = EncryptHelper.DecryptDes(user.Password);
                skinCheckBoxRemPwd.Checked = true;
            }
            else
            {
                skinTextBoxUserPwd.Text = "";
                skinCheckBoxRemPwd.Checked = false;
            }
        }

        /// <summary>
        /// Puts back the normal look of the name box and the two buttons that
        /// skinButtonUserList_Click set while the menu was open.
        /// </summary>
        private void skinContextMenuStripUser_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            skinButtonLogin.Enabled = true;
            skinTextBoxUserName.StopState = skinButtonLogin.StopState = CCWin.SkinControl.StopStates.Normal;
            skinButtonLogin.ControlState = skinTextBoxUserName.MouseState = CCWin.SkinClass.ControlState.Normal;
            skinButtonUserList.StopState = CCWin.SkinControl.StopStates.Normal;
            skinButtonUserList.ControlState = CCWin.SkinClass.ControlState.Normal;
        }

        private void LoginForm_VisibleChanged(object sender, EventArgs e)
        {
            // Special is set only on Windows with a major version of 6 or higher, that is Windows
            // Vista and later.
            Special = Environment.OSVersion.Version.Major >= 6;
        }

        private void skinButtonUserList_MouseDown(object sender, MouseEventArgs e)
        {
            // Opens the list on mouse press rather than waiting for the click.
            skinButtonUserList_Click(null, null);
        }


        private void LoginForm_Load(object sender, EventArgs e)
        {
            Text = CommonUtil.LoginTitle;
            // The length check comes first, so _args[0] is read only when there is an argument. A
            // first argument of noupdate skips the update worker.
            if (_args.Length == 0 || _args[0] != "noupdate")
            {
                _updateWorker = new BackgroundWorker();
                _updateWorker.DoWork += updateWorker_DoWork;
                _updateWorker.RunWorkerAsync();
            }
            _loadUserInfoWorker = new BackgroundWorker();
            _loadUserInfoWorker.DoWork += _loadUserInfoWorker_DoWork;
            _loadUserInfoWorker.RunWorkerAsync();
        }

        private void updateWorker_DoWork(object sender, DoWorkEventArgs e)
        {

        }


        private void skinTextBoxUserName_SkinTxt_TextChanged(object sender, EventArgs e)
        {

            // A saved name restores its password or clears it together with the tick. An unknown
            // non-empty name clears only the password, and an empty name leaves both untouched.
            var userName = skinTextBoxUserName.Text.Trim();
            if (!string.IsNullOrEmpty(userName))
            {
                if (_userDic.ContainsKey(userName))
                {
                    var user = _userDic[userName];
                    if (user != null && !string.IsNullOrEmpty(user.Password))
                    {
                        skinTextBoxUserPwd.Text = EncryptHelper.DecryptDes(user.Password);
                        skinCheckBoxRemPwd.Checked = true;
                    }
                    else
                    {
                        skinTextBoxUserPwd.Text = "";
                        skinCheckBoxRemPwd.Checked = false;
                    }

                }
                else
                {
                    skinTextBoxUserPwd.Text = "";
                }
            }
            skinPanelLoginMessage.Visible = false;
            // Moves the caret to the end, because setting Text programmatically can leave it at
            // the start.
            skinTextBoxUserName.SkinTxt?.Select(skinTextBoxUserName.SkinTxt.TextLength, 0);
        }

        private void skinTextBoxUserName_Leave(object sender, EventArgs e)
        {
            skinTextBoxUserName.MouseState = ControlState.Hover;
        }

        /// <summary>
        /// Keeps the name box drawn as hovered while the account menu is open, matching the state
        /// skinButtonUserList_Click set.
        /// </summary>
        private void skinTextBoxUserName_MouseLeave(object sender, EventArgs e)
        {
            if (skinContextMenuStripUser.Visible)
            {
                skinTextBoxUserName.MouseState = ControlState.Hover;
            }
        }

        private void skinCheckBoxRemPwd_CheckedChanged(object sender, EventArgs e)
        {
            var checkedChanged = skinCheckBoxRemPwd.Checked;
            skinCheckBoxRemPwd.Checked = checkedChanged;
        }

        /// <summary>
        /// Logger named LoginForm, shared by all handlers in this class.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("LoginForm");

        /// <summary>
        /// Editing the password hides a previous error, just as editing the name does.
        /// </summary>
        private void skinTextBoxUserPwd_SkinTxt_TextChanged(object sender, EventArgs e)
        {
            skinPanelLoginMessage.Visible = false;
        }

        private void LoginForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on in the designer, so Enter typed in any child control arrives here.
            // The login click runs when focusing the login button succeeds; otherwise focus moves
            // from the name box to the password box.
            if (e.KeyChar == '\r')
            {
                if (skinButtonLogin.Focus())
                {
                    skinButtonLogin_Click(null, null);
                }
                else if (skinTextBoxUserName.Focused)
                {
                    skinTextBoxUserPwd.Focus();
                }
            }
        }

        /// <summary>
        /// Tab is always consumed by returning true, which replaces the default tab order with this
        /// one. Any other key returns false without calling the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                if (skinTextBoxUserName.Focus())
                {
                    skinTextBoxUserPwd.Focus();
                    // Puts the caret after any existing password and resets the box's drawn state
                    // to normal.
                    skinTextBoxUserPwd.SkinTxt.Select(skinTextBoxUserPwd.SkinTxt.TextLength, 0);
                    skinTextBoxUserPwd.MouseState = CCWin.SkinClass.ControlState.Normal;
                    skinTextBoxUserPwd.StopState = CCWin.SkinControl.StopStates.Normal;
                }
                else if (skinTextBoxUserPwd.Focus())
                {
                    skinButtonLogin.Focus();
                }
                return true;
            }
            return false;
        }

        private void LoginForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Still Cancel means no login succeeded, so the whole process exits with code 0;
                // after a successful login the caller carries on.
                if (DialogResult == DialogResult.Cancel)
                {
                    Environment.Exit(0);
                }
            }
            catch (Exception ex)
            {
                Log.Error("关闭登录窗体出现异常：" + ex.Message);
            }
        }
    }
}
