/*
 * Fetches a remote file over HTTP into a local path and unpacks zip archives into a folder,
 * reporting problems through an out message and the trace log. Download checks the remote length
 * via GetInfo before touching the local file, then streams the response into a newly created file.
 * ZipToFile walks the archive entry by entry, resolving each target path and skipping entries that
 * would land outside the chosen folder. GetSize formats a byte count for display.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace DorsaVo.Utils
{
    /// <summary>
    /// 实现从URL地址下载指定的文件
    /// </summary>
    public partial class DownFileHelper
    {
        /// <param name="url">文件的URL地址</param>
        /// <param name="localfile">下载到本地的文件名及路径</param>
        /// <param name="message">返回消息</param>
        public bool Download(string url, string localfile,out string message)
        {
            
            bool success = false;
            long startPos = 0;
            message = string.Empty;
            FileStream fs;


            string length = GetInfo(url);
            // The sentinel text or a non-positive length counts as a missing remote file; this
            // check runs before the local file is opened, so an existing local copy survives it.
            if (length == "无法检测" || Convert.ToDouble(length) <= 0)
            {
                message = "远程文件不存在";
                return false;
            }

            //如果文件存在
            if (File.Exists(localfile))
            {
                // In both branches the local file ends up newly created and empty, and writing
                // starts at offset 0.
                File.Delete(localfile);
                fs = new FileStream(localfile, FileMode.Create);
                startPos = 0;

            }
            else//欲下载的文件在本地不存在
            {
                fs = new FileStream(localfile, FileMode.Create);
                startPos = 0;
            }
            //开始发送请求
            try
            {
                //打开网络连接
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                if (startPos > 0)
                {
                    //指定断开点续传映射
                    httpWebRequest.AddRange((int)startPos);
                }
                Stream responseStream = httpWebRequest.GetResponse().GetResponseStream();
                // Copies in 512-byte chunks until Read returns 0, which marks the end of the
                // response stream.
                byte[] buffer = new byte[512];
                int dataLen = responseStream.Read(buffer, 0, buffer.Length); //从输入流中读取数据，下载缓冲开始
                while (dataLen > 0)
                {
                    fs.Write(buffer, 0, dataLen);
                    dataLen = responseStream.Read(buffer, 0, buffer.Length);

                }
                fs.Close();
                responseStream.Close(); //关闭输出流

                success = true;
            }
            catch (Exception ex)
            {
                // On failure the partly written file is closed but left on disk; the caller learns
                // of it only from the false result and the message.
                fs.Close();
                Trace.Write("Http方式下载文件失败：" + ex.Message);
                message = "下载数据文件失败：" + ex.Message;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Divides by the largest of GB, MB or KB that the value reaches, falling back to KB below
        /// 1 MB, and returns two decimals with no unit text. Example: 1,572,864 bytes is at least
        /// 1,048,576, so it is divided by 1024 twice, giving "1.50"; 512 bytes gives "0.50".
        /// </summary>
        public string GetSize(long L)
        {
            float m;
            if (L >= 1024 * 1024 * 1024)
            {
                m = L / (float)1024 / 1024 / 1024;
            }
            else if (L >= 1024 * 1024)
            {
                m = L / (float)1024 / 1024;
            }
            else
            {
                m = L / (float)1024;
            }
            return m.ToString("0.00");
        }

        /// <summary>
        /// 通过文件头得到远程文件的长度
        /// </summary>
        private long GetHttpLength(string url)
        {
            // Returns the Content-Length of a 200 response, 0 for any other status or any
            // exception such as an unreachable host, and -1 if the server sends no length header.
            long length = 0;
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                {
                    length = httpWebResponse.ContentLength;

                }
                httpWebResponse.Close();
                return length;
            }
            catch (Exception ex)
            {
                Trace.Write("从文件头得到远程文件的长度出现错误：" + ex.Message);
                return length;
            }
        }

        /// <summary>
        /// 实现文件的解压缩
        /// </summary>
        /// <param name="zipName">压缩文件名</param>
        /// <param name="fileDirName">保存的目录名</param>
        /// <param name="message">返回的消息</param>
        public bool ZipToFile(string zipName,string fileDirName,out string message)
        {
            message = string.Empty;
            try
            {
                //文件流读取器
                ICSharpCode.SharpZipLib.Zip.ZipInputStream zipStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.Open(zipName.Trim(), FileMode.Open, FileAccess.Read));
                ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;
                string rootDir = " ";
                // The trailing separator keeps the prefix check below from accepting a sibling
                // folder, e.g. "C:\out2" when extracting into "C:\out".
                string baseDir = Path.GetFullPath(fileDirName + "\\");
                while ((theEntry = zipStream.GetNextEntry()) != null)
                {
                    string entryDir = fileDirName;
                    //从压缩包得到其目录名
                    rootDir = Path.GetDirectoryName(theEntry.Name);
                    //从压缩包得到其文件名
                    String fileName = Path.GetFileName(theEntry.Name);
                    // Entries with no file name are folder entries; they are not created
                    // themselves, and folders only appear when a file inside them is written.
                    if (!String.IsNullOrEmpty(fileName))
                    {
                        string entryPath = Path.GetFullPath(String.IsNullOrEmpty(rootDir)
                            ? entryDir + "\\" + fileName
                            : entryDir + "\\" + rootDir + "\\" + fileName);
                        // GetFullPath has already collapsed any ".." segments, so an entry
                        // "..\x.txt" extracted into "C:\out" resolves to "C:\x.txt", fails the
                        // prefix test and is skipped.
                        if (!entryPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                        {
                            Trace.Write("解压时跳过目标目录之外的条目：" + theEntry.Name);
                            continue;
                        }
                        if (String.IsNullOrEmpty(rootDir))
                        {
                            if (!Directory.Exists(entryDir))
                            {
                                Directory.CreateDirectory(entryDir);
                            }
                        }
                        else
                        {
                            entryDir = entryDir + "\\" + rootDir;
                            if (!Directory.Exists(entryDir))
                            {
                                Directory.CreateDirectory(entryDir);
                            }
                        }

                        //创建其文件的写入流
                        if (fileName != String.Empty)
                        {
                            FileStream streamWriter = File.Create(entryDir + "\\" + fileName);

                            int size = 2048;
                            byte[] data = new byte[2048];

                            while (true)
                            {
                                // An entry whose recorded size is 0 yields an empty file without
                                // any read.
                                if (theEntry.Size == 0)
                                    break;
                                size = zipStream.Read(data, 0, data.Length);

                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            streamWriter.Close();
                        }
                    }

                }
                zipStream.Close();
                // True means the archive was read to its end; entries skipped for leaving the
                // target folder do not make the result false.
                return true;
            }
            catch (Exception ex)
            {
                Trace.Write("解压过程出现异常：" + ex.Message);
                // Any exception, including a missing or invalid zip, stops extraction at that
                // point; files already written stay in place.
                message = "解压过程出现异常：" + ex.Message;
                return false;
            }
        }

    }
}
