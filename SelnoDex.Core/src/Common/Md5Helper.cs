/*
 * Computes MD5 digests of a file's contents, of an image re-encoded as JPEG, or of a string's
 * encoded bytes, and returns each as a 32-character lowercase hexadecimal string. The file and
 * image methods catch any exception, log its message and return an empty string. The string method
 * has no catch and returns null for null or empty input. The logger is the only shared state.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using log4net;

namespace SelnoDex.Core.Common
{
    /// <summary>
    /// MD5计算
    /// </summary>
    public static class Md5Helper
    {
        /// <summary>
        /// Used only by the two catch blocks; ComputeString never logs.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("Md5Helper");

        /// <summary>
        /// 计算给定文件的MD5值
        /// </summary>
        /// <param name="fileName">文件名称（含全路径）</param>
        /// <returns>该文件的MD5值</returns>
        public static string ComputeFileMd5(string fileName)
        {
            try
            {
                // A missing file returns the same empty string as a failure, without a log entry.
                if (!File.Exists(fileName))
                {
                    return string.Empty;
                }

                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);

                // ComputeHash reads the stream from its current position to the end.
                byte[] bs = MD5.Create().ComputeHash(fs);
                fs.Close();
                StringBuilder sb = new StringBuilder();
                foreach (byte b in bs)
                {
                    // "x2" writes each byte as two lowercase hex digits, so 10 becomes "0a" and
                    // the 16-byte digest becomes 32 characters.
                    sb.Append(b.ToString("x2"));
                }

                return sb.ToString();
            }
            catch (Exception e)
            {
                Log.ErrorFormat("计算文件【{0}】的MD5值出现异常：{1}", fileName, e.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// 计算给定图像的MD5值
        /// </summary>
        /// <param name="image">图像</param>
        /// <returns>该图像的MD5值</returns>
        public static string ComputeImageMd5(Image image)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // The digest covers the JPEG bytes the encoder produces here, not the image's
                // source file.
                image.Save(ms, ImageFormat.Jpeg);
                // Save leaves the position at the end, so without this rewind ComputeHash would
                // hash zero bytes.
                ms.Position = 0;

                byte[] bs = MD5.Create().ComputeHash(ms);
                ms.Close();
                StringBuilder sb = new StringBuilder();
                foreach (byte b in bs)
                {
                    sb.Append(b.ToString("x2"));
                }

                return sb.ToString();
            }
            catch (Exception e)
            {
                Log.ErrorFormat("计算图像的MD5值出现异常：{0}", e.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// 计算给定字符串的MD5值
        /// </summary>
        /// <param name="str">输入值</param>
        /// <param name="encoding">编码格式</param>
        /// <returns>给定字符串的MD5值</returns>
        public static string ComputeString(string str, Encoding encoding = null)
        {
            if (string.IsNullOrEmpty(str))
            {
                // This returns null, while the other two methods return an empty string when they
                // have no result.
                return null;
            }

            if (encoding == null)
            {
                // The same text gives a different digest under another encoding, so callers
                // comparing digests must use one encoding.
                encoding = Encoding.UTF8;
            }

            byte[] bs = MD5.Create().ComputeHash(encoding.GetBytes(str));
            
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bs)
            {
                sb.Append(b.ToString("x2"));
            }

            return sb.ToString();
        }
    }
}
