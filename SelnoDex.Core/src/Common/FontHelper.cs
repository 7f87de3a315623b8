using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace SelnoDex.Core.Common
{
    public static class FontHelper
    {
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern int AddFontResource(string fileName);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 为当前用户安装程序目录下的字体文件（文件不在时不做任何事）
        /// </summary>
        public static bool InstallFont(string fontFile, string familyName)
        {
            string source = CommonUtil.GetFilePathAtCurrentDirectory(fontFile);
            if (!File.Exists(source))
                return false;

            string fontsDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Microsoft\Windows\Fonts");
            Directory.CreateDirectory(fontsDir);
            string target = Path.Combine(fontsDir, fontFile);
            if (!File.Exists(target))
                File.Copy(source, target);

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Fonts"))
            {
                key.SetValue(familyName + " (TrueType)", target);
            }
            AddFontResource(target);
            SendMessage((IntPtr)0xffff, 0x001D, IntPtr.Zero, IntPtr.Zero); // HWND_BROADCAST, WM_FONTCHANGE
            return true;
        }
    }
}
