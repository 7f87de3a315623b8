using System;
using System.IO;

namespace SelnoDex.Core.Common
{
    public static class LocalLogHelper
    {
        private static readonly object Lock = new object();

        /// <summary>
        /// 写入程序目录下 logs\local.log
        /// </summary>
        public static void WriteLog(string message)
        {
            string dir = CommonUtil.GetCurrentDirectory() + "logs";
            lock (Lock)
            {
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, "local.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + message + Environment.NewLine);
            }
        }
    }
}
