/*
 * Calls Portal's private static start-up methods by reflection, in the array's order, then checks
 * the HKEY_CLASSES_ROOT protocol key and the shortcut text they leave. The second test calls only
 * ChangeLinkName and looks for the shortcut on the user's desktop. Each test removes what it
 * checked in a finally block, so a failed assertion still cleans up.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using SelnoDex.Core.Common;
using SelnoDex.Utils;
using Xunit;

namespace SelnoDex.Tests.SelnoDex
{
    // The start-up steps Portal.Main runs before the login window, in its order. Under Mono the
    // protocol key goes to Mono's registry and the shortcut is the IWshRuntimeLibrary stand-in's file.
    // Both are removed afterwards (the program writes them again at its next start).
    [Collection("SelnoDex static state")]
    public class StartupTests
    {
        [Fact]
        public void StartupStepsLeaveTheProtocolKeyAndTheShortcut()
        {
            string link = CommonUtil.GetFilePathAtCurrentDirectory(CommonUtil.LoginTitle + ".lnk");
            string allUsersLink = CommonUtil.GetAllUsersDesktopFolderPath() + "//" + CommonUtil.LoginTitle + ".lnk";
            // Whether the all-users link existed beforehand decides whether the finally block may
            // delete it.
            bool allUsersLinkWasThere = File.Exists(allUsersLink);
            // Deleting first means the later read can only find a shortcut written by this run.
            File.Delete(link);
            var portal = typeof(UiHelper).Assembly.GetType("SelnoDex.Portal");
            try
            {
                foreach (var step in new[] { "CreateProtocolReg", "ChangeLinkName", "LoadTheme", "InstallFont", "CheckRegistry" })
                {
                    // GetMethod returns null for a missing step, so Invoke throws and the test
                    // fails before any assertion.
                    portal.GetMethod(step, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }

                using (var key = Registry.ClassesRoot.OpenSubKey("galvara"))
                {
                    Assert.Equal("", key.GetValue("URL Protocol"));
                    Assert.Equal(Application.ExecutablePath, key.OpenSubKey("DefaultIcon").GetValue(""));
                    // With the exe at C:\app\x.exe the expected value is "C:\app\x.exe" "%1".
                    Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"", key.OpenSubKey(@"shell\open\command").GetValue(""));
                }
                string shortcut = File.ReadAllText(link);
                Assert.Contains("TargetPath=" + portal.Assembly.Location, shortcut);
                Assert.Contains("IconLocation=" + CommonUtil.GetFilePathAtCurrentDirectory("logo.ico"), shortcut);
                Assert.True(File.Exists(CommonUtil.GetFilePathAtCurrentDirectory("logo.ico")));
            }
            finally
            {
                // Passing false keeps cleanup from throwing when a step failed before the key
                // existed.
                Registry.ClassesRoot.DeleteSubKeyTree("galvara", false);
                File.Delete(link);
                if (!allUsersLinkWasThere && File.Exists(allUsersLink)) File.Delete(allUsersLink);
            }
        }

        [Fact]
        public void ShortcutLandsOnTheUsersDesktop()
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string link = Path.Combine(desktop, CommonUtil.LoginTitle + ".lnk");
            // File.Delete throws DirectoryNotFoundException when the folder is missing, so the
            // stale link is removed only if the desktop exists; a desktop created during the test
            // is deleted whole.
            bool had = Directory.Exists(desktop);
            if (had) File.Delete(link);
            var portal = typeof(UiHelper).Assembly.GetType("SelnoDex.Portal");
            try
            {
                portal.GetMethod("ChangeLinkName", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Assert.Contains("TargetPath=" + portal.Assembly.Location, File.ReadAllText(link));
            }
            finally
            {
                // The shortcut in the current directory, which the first test reads, goes as well.
                File.Delete(CommonUtil.GetFilePathAtCurrentDirectory(CommonUtil.LoginTitle + ".lnk"));
                if (had) File.Delete(link); else if (Directory.Exists(desktop)) Directory.Delete(desktop, true);
            }
        }
    }
}
