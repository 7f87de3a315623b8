using System;

namespace SelnoDex.Core.Common
{
    public static class SystemInfoHelper
    {
        /// <summary>
        /// 操作系统名称
        /// </summary>
        public static string GetSystemName()
        {
            string name = RegistryHelper.GetValue(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName");
            return string.IsNullOrEmpty(name) ? Environment.OSVersion.VersionString : name;
        }

        /// <summary>
        /// 操作系统位数
        /// </summary>
        public static string GetSystemType()
        {
            return Environment.Is64BitOperatingSystem ? "64位" : "32位";
        }
    }
}
