/*
 * Start-up path for the WinForms client. Trace output is routed to a custom listener and
 * unhandled-exception handlers are hooked before anything else. Main then takes one of three
 * routes: bring an already running copy to the front and stop; hand a "galvara" URL argument to
 * another executable and stop; or run the setup steps and show the login dialog. The setup steps
 * are the protocol registration, desktop shortcut, theme, font and registry policy. All of them
 * except LoadTheme catch and log their own exceptions, so a failing step does not stop start-up.
 * The main form runs only after a successful login, and the launch arguments are kept in
 * UtilCommon.Args for later code.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using SelnoDex.Core.Common;
using SelnoDex.Core.Common.Network;
using SelnoDex.Core.Extensions;
using SelnoDex.Forms.Login;
using SelnoDex.Forms.Main;
using SelnoDex.Properties;
using SelnoDex.Utils;

namespace SelnoDex
{
    using Microsoft.Win32;

    using log4net;

    internal static class Portal
    {
        /// <summary>
        /// Logger used by the URL-argument branch and by the font, registry and shortcut helpers to
        /// record failures.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("Portal");

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        /// <summary>
        /// The value 1 goes to ShowWindowAsync as the Win32 "show normal" command, which restores a
        /// minimized window. ChangeLinkName reuses it as the shortcut window style.
        /// </summary>
        private const int WS_SHOWNORMAL = 1;

        /// <summary>
        /// Windows Forms and the COM shell object used for shortcuts need a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            // Clearing the listeners removes the default one, so Trace output, including the
            // exception handlers' output, goes only to the custom listener.
            Trace.Listeners.Clear();
            Trace.Listeners.Add(new GalvaRaTraceListener());

            // Hooked before the setup steps, so any exception they let escape is still traced.
            SetupException();

            // Both calls must run before any window is created; SetCompatibleTextRenderingDefault
            // throws once a control exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // set current directory
            Environment.CurrentDirectory = CommonUtil.GetCurrentDirectory();

            // This check runs before the URL-argument branch, so a protocol launch while the
            // client is already open only activates the existing window.
            Process instance = RunningInstance();
            // 如果该实例已经运行，则激活已启动的Form，并退出当前程序的Main函数。
            if (instance != null)
            {
                // Returning here skips registration, setup and login for the second copy.
                HandleRunningInstance(instance);
                return;
            }

            // A "galvara..." argument comes from the registered URL protocol; it is handed to
            // DorsaVo.exe, any running DorsaVo is killed first, and this process ends
            // itself instead of showing the login.
            if (args.Length > 0 && args[0].StartsWith("galvara"))
            {
                // A failure to kill or start a process is logged, and Main returns without showing
                // the login.
                try
                {
                    foreach (var process in Process.GetProcessesByName("DorsaVo"))
                    {
                        process.Kill();
                    }
                    // The whole URL, such as "galvara:..." from the registered command line, is
                    // passed on as the single argument.
                    Process.Start("DorsaVo.exe",args[0]);
                    // Killing the current process ends it at once, so the return below is reached
                    // only after an exception.
                    Process.GetCurrentProcess().Kill();
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
                return;
            }

            // Stored before the setup steps and the login so that later code can read the launch
            // arguments.
            UtilCommon.Args = args;

            // create reg
            CreateProtocolReg();

            // Runs after Environment.CurrentDirectory has been set, because the shortcut takes it
            // as its working directory.
            ChangeLinkName();

            // load theme resource
            LoadTheme();

            InstallFont();

            CheckRegistry();

            // login form
            LoginForm loginForm = new LoginForm(args);

            // If the dialog closes with any other result, Main ends and the process exits without
            // a main form.
            if (loginForm.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new MainForm());
            }
        }

        /// <summary>
        /// ShowWindowAsync posts the restore to the other process without waiting, and
        /// SetForegroundWindow then raises the same window handle.
        /// </summary>
        public static void HandleRunningInstance(Process instance)
        {
            ShowWindowAsync(instance.MainWindowHandle, WS_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }

        /// <summary>
        /// Returns the first process that shares this process's name and has a different Id,
        /// provided the path check passes; otherwise it returns null.
        /// </summary>
        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes)
            {
                // The path check compares this assembly's location, with '/' turned into '\\',
                // against the current process's main module file name, using exact case.
                if (process.Id != current.Id &&
                    Assembly.GetExecutingAssembly().Location.
                    Replace("/", "\\") == current.MainModule.FileName)
                {
                    return process;
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps the "galvara" protocol key under HKEY_CLASSES_ROOT pointing at this executable. The
        /// key is rebuilt when DefaultIcon is missing or names another path, and left alone when it
        /// already matches.
        /// </summary>
        private static void CreateProtocolReg()
        {
            // The executable path is written both as the icon value and as the command target, and
            // the exact-match test against the existing key uses it.
            var exePath = Application.ExecutablePath;

            var rk = Registry.ClassesRoot;
            try
            {
                RegistryKey protocolKey = rk.OpenSubKey("galvara");
                // The key is opened read-only here; deletion and recreation go through the root
                // key.
                if (!Equals(protocolKey, null))
                {
                    try
                    {
                        RegistryKey defaultIcon = protocolKey.OpenSubKey("DefaultIcon");
                        if (Equals(defaultIcon, null))
                        {
                            rk.DeleteSubKeyTree("galvara");
                        }
                        else
                        {
                            // The default value of DefaultIcon is compared case-sensitively. On a
                            // match the root is closed and the method returns; the finally block
                            // closes it again.
                            if (defaultIcon.GetValue("").ToString() == exePath)
                            {
                                rk.Close();
                                return;
                            }
                            else
                            {
                                defaultIcon.Close();
                                rk.DeleteSubKeyTree("galvara");
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                    }
                }
                // Reached when the key was absent or has just been deleted, so the key is always
                // built fresh.
                RegistryKey regkey = rk.CreateSubKey("galvara");
                if (!Equals(regkey, null))
                {
                    // An empty "URL Protocol" value is what marks the key as a URL protocol
                    // handler to the Windows shell.
                    regkey.SetValue("URL Protocol", "");
                    regkey.SetValue("", "百望芸豆客户端");
                    regkey.CreateSubKey("DefaultIcon")?.SetValue("", exePath);
                    // For exePath C:\App\x.exe the command becomes "C:\App\x.exe" "%1" (each part
                    // quoted), so the shell passes the full URL as args[0], which Main recognizes
                    // by its prefix.
                    regkey.CreateSubKey("shell")?.CreateSubKey("open")?.CreateSubKey("command")?.SetValue("", string.Format("\"{0}\" \"%{1}\"", exePath, 1));
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            finally
            {
                rk.Close();
            }
        }

        private static void LoadTheme()
        {
            // Loaded from an embedded resource before any form is created. This step has no try
            // block, so a failure escapes Main.
            ThemeResolutionService.LoadPackageResource(Assembly.GetExecutingAssembly(), "SelnoDex.Properties.Windows8-Galvara.tssp");
        }

        /// <summary>
        /// 安装字体文件
        /// </summary>
        private static void InstallFont()
        {
            try
            {
                // Looks for an installed family whose name exactly equals the one in the code, and
                // installs the bundled .ttf file only when none is found.
                var hasFont = FontFamily.Families.FirstOrDefault(p =>
                {
                    return p.Name == "微软雅黑";
                });

                if (hasFont == null)
                {
                    Core.Common.FontHelper.InstallFont("微软雅黑.ttf", "微软雅黑");
                }
            }
            catch (Exception e)
            {
                Log.Error("安装字体文件出现异常：" + e.Message);
            }
        }

        private static void CheckRegistry()
        {
            try
            {
                // Any value that does not equal the string "0", including null when the value is
                // absent, leads to writing "0".
                var fips = RegistryHelper.GetValue(@"SYSTEM\CurrentControlSet\Control\Lsa\FipsAlgorithmPolicy", "Enabled");
                if (!Equals(fips, "0"))
                {
                    RegistryHelper.SetValue(@"SYSTEM\CurrentControlSet\Control\Lsa\FipsAlgorithmPolicy", "Enabled", "0");
                }
            }
            catch (Exception e)
            {
                Log.Error("关闭FIPS出现错误：" + e.Message);
            }
        }

        /// <summary>
        /// 删除名称为 百望芸豆上传工具.lnk 的旧快捷方式，并以登录标题创建新的快捷方式
        /// </summary>
        private static void ChangeLinkName()
        {
            try
            {
                // The old shortcut name is removed from both the all-users desktop and the current
                // user's desktop before the new one is considered.
                var allUserPath = CommonUtil.GetAllUsersDesktopFolderPath();
                var desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                var linkName = CommonUtil.LoginTitle + ".lnk";

                // 先删除原来的快捷
                if (System.IO.File.Exists(allUserPath + "//百望芸豆上传工具.lnk"))
                    System.IO.File.Delete(allUserPath + "//百望芸豆上传工具.lnk");

                if (System.IO.File.Exists(desktopPath + "//百望芸豆上传工具.lnk"))
                    System.IO.File.Delete(desktopPath + "//百望芸豆上传工具.lnk");

                var allLink = allUserPath + "//" + linkName;
                var deskLink = desktopPath + "//" + linkName;

                // A new shortcut is made only when neither desktop already holds one named after
                // the login title.
                if (!System.IO.File.Exists(allLink) && !System.IO.File.Exists(deskLink))
                {
                    var filePath = CommonUtil.GetFilePathAtCurrentDirectory(linkName);
                    // Uses the Windows Script Host COM object. The shortcut is first saved into
                    // the application directory.
                    var shell = new IWshRuntimeLibrary.WshShellClass();
                    IWshRuntimeLibrary.IWshShortcut shortCut = shell.CreateShortcut(filePath) as IWshRuntimeLibrary.IWshShortcut;

                    shortCut.TargetPath = System.Reflection.Assembly.GetExecutingAssembly().Location;        //目标路径，当前执行路径
                    shortCut.WorkingDirectory = Environment.CurrentDirectory;    //工作路径
                    shortCut.WindowStyle = WS_SHOWNORMAL;                       //目标应用程序的窗口状态分为普通、最大化、最小化   [1:普通 ，3：最大化，7：最小化]
                    shortCut.Description = CommonUtil.LoginTitle;  //描述	
                    shortCut.IconLocation = CommonUtil.GetFilePathAtCurrentDirectory("logo.ico"); //快捷方式图标
                    shortCut.Save();

                    // The copy overwrites an existing file and goes only to the all-users desktop;
                    // the current user's desktop gets no copy.
                    System.IO.File.Copy(filePath, allUserPath + "//" + CommonUtil.LoginTitle + ".lnk", true);
                }
            }
            catch (Exception e)
            {
                Log.Error("更改快捷方式名称出现异常：" + e.Message);
            }
        }

        /// <summary>
        /// ThreadException covers exceptions on the UI message loop, and with a handler attached
        /// those do not end the process; UnhandledException covers the rest. Both handlers only
        /// trace.
        /// </summary>
        private static void SetupException()
        {
            AppDomain.CurrentDomain.UnhandledException +=
                new UnhandledExceptionEventHandler(Domain_UnhandledException);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
        }

        /// <summary>
        /// Both handlers write through Trace, so their output goes to the listener installed at the
        /// top of Main.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Trace.Write(e.Exception, "Error");
        }

        private static void Domain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Trace.Write(e.ExceptionObject, "Error");
        }
    }
}
