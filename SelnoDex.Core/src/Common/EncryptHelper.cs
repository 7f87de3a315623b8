using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SelnoDex.Core.Common
{
    /// <summary>
    /// DES 加解密（记住的密码）
    /// </summary>
    public static class EncryptHelper
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("SdxK3y07");
        private static readonly byte[] IV = Encoding.ASCII.GetBytes("Sdx1v-07");

        public static string EncryptDes(string text)
        {
            using (var des = new DESCryptoServiceProvider())
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, des.CreateEncryptor(Key, IV), CryptoStreamMode.Write))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text);
                    cs.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 解密失败（非本密钥加密的值）时返回空串
        /// </summary>
        public static string DecryptDes(string text)
        {
            try
            {
                using (var des = new DESCryptoServiceProvider())
                {
                    byte[] bytes = Convert.FromBase64String(text);
                    return Encoding.UTF8.GetString(des.CreateDecryptor(Key, IV).TransformFinalBlock(bytes, 0, bytes.Length));
                }
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
