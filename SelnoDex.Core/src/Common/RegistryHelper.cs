/*
 * Reads and writes string values in subkeys of HKEY_LOCAL_MACHINE, and closes the root key when
 * each call ends.
 */
using Microsoft.Win32;

namespace SelnoDex.Core.Common
{
    public class RegistryHelper
    {
        /// <summary>
        /// 获取注册表键值
        /// </summary>
        public static string GetValue(string keyPath, string keyName)
        {
            RegistryKey rg = Registry.LocalMachine;
            try
            {
                // OpenSubKey returns null for a missing subkey, which gives the same empty string
                // as a missing value.
                RegistryKey rKey = rg.OpenSubKey(keyPath);
                if (!object.Equals(rKey, null))
                {
                    object val = rKey.GetValue(keyName);
                    // A value of any registry type is returned through ToString.
                    return val == null ? string.Empty : val.ToString();
                }
                return string.Empty;
            }
            finally
            {
                rg.Close();
            }
        }

        /// <summary>
        /// 设置键值
        /// </summary>
        public static void SetValue(string keyPath, string keyName, string value)
        {
            RegistryKey rg = Registry.LocalMachine;
            try
            {
                // The subkey is opened writable; if it does not exist, nothing is written and no
                // subkey is created.
                RegistryKey rKey = rg.OpenSubKey(keyPath, true);
                if (!object.Equals(rKey, null))
                    rKey.SetValue(keyName, value, RegistryValueKind.String);
            }
            finally
            {
                rg.Close();
            }
        }
    }
}
