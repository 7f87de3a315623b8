/*
 * Extends CommonUtil with process-wide static state and helpers: customer dictionaries, launch
 * arguments, a collected MD5 list and the current user id and name. The helpers build the per-user
 * data folder and list its subfolders, make thumbnails, gather file MD5s from a folder tree, test
 * a file list for PDFs and give the remembered-user file path. The data-folder helpers depend on
 * UserId at the moment of the call and create the folder when it is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SelnoDex.Core.Common;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.User;
using SelnoDex.Extensions;
using SelnoDex.Properties;

namespace SelnoDex.Utils
{
    public class UtilCommon : CommonUtil
    {
        /// <summary>
        /// Static and mutable, shared by the whole process; the two dictionaries are separate maps
        /// keyed by string.
        /// </summary>
        public static Dictionary<string, CustomerInfoEx> CustomerDic = new Dictionary<string, CustomerInfoEx>();

        public static Dictionary<string, CustomerInfoEx> CustomerRelDic = new Dictionary<string, CustomerInfoEx>();

        /// <summary>
        /// Set by Portal.Main before the login dialog is shown.
        /// </summary>
        public static string[] Args;

        /// <summary>
        /// Shared list that LoadMd5 can fill. LoadMd5 only appends, so callers must clear the list
        /// themselves to avoid duplicates.
        /// </summary>
        public static List<string> CurrentMd5List = new List<string>();

        public static string UserId { get; set; }

        public static string UserName { get; set; }

        public static string GetCurrentDataDirectory()
        {
            var dataDirectory = GetCurrentDirectory();
            // Data lives in <app dir>\<UserId>\data. When UserId is unset this becomes "data"
            // under the app directory.
            dataDirectory = Path.Combine(dataDirectory, UserId ?? string.Empty, "data");
            // CreateDirectory also creates any missing parent folders, such as the UserId folder.
            if (!Directory.Exists(dataDirectory))
            {
                Directory.CreateDirectory(dataDirectory);
            }
            return dataDirectory;
        }

        public static List<string> GetCutomerDirs()
        {
            return Directory.GetDirectories(GetCurrentDataDirectory()).Select((d) =>
            {
                return d.Substring(d.LastIndexOf('\\') + 1);
            }).ToList();
        }

        /// <summary>
        /// 获取指定图片的缩略图
        /// </summary>
        /// <param name="file">图片路径</param>
        /// <returns></returns>
        public static System.Drawing.Image GetThumbnailImage(string file)
        {
            if (!System.IO.File.Exists(file))
            {
                return null;
            }

            // The extension test ignores case. A PDF gets the generic PDF resource thumbnail, and
            // its content is never read.
            if (file.ToLower().EndsWith(".pdf"))
            {
                return new System.Drawing.Bitmap(Core.Common.CommonUtil.GetThumbnailImage(Resources.pdf));
            }

            using (var fs = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
            {
                if (fs.Length == 0)
                {
                    return null;
                }
                // The thumbnail is copied into a new Bitmap before the stream closes, and the
                // source image is disposed, so the returned image does not depend on the file
                // stream. A missing or zero-length file gives null instead.
                var image = System.Drawing.Image.FromStream(fs);
                var thumbnailImage = Core.Common.CommonUtil.GetThumbnailImage(image);
                image.Dispose();
                return new System.Drawing.Bitmap(thumbnailImage);
            }
        }

        /// <summary>
        /// 获取缩略图
        /// </summary>
        /// <param name="file">文件路径</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <returns></returns>
        public static System.Drawing.Image GetThumbnailImage(string file, int width, int height)
        {
            if (!System.IO.File.Exists(file))
            {
                return null;
            }

            // Same path as the overload above, with the requested width and height passed on for
            // both PDF and image files.
            if (file.ToLower().EndsWith(".pdf"))
            {
                return new System.Drawing.Bitmap(Core.Common.CommonUtil.GetThumbnailImage(Resources.pdf, width, height));
            }

            using (var fs = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
            {
                if (fs.Length == 0)
                {
                    return null;
                }
                var image = System.Drawing.Image.FromStream(fs);
                var thumbnailImage = Core.Common.CommonUtil.GetThumbnailImage(image, width, height);
                image.Dispose();
                return new System.Drawing.Bitmap(thumbnailImage);
            }
        }

        /// <summary>
        /// Walks depth first, doing the folder's own files before each subfolder, and appends
        /// without clearing. A missing folder adds nothing.
        /// </summary>
        public static void LoadMd5(string folder, List<string> md5List)
        {
            if (!Directory.Exists(folder))
            {
                return;
            }

            // Only the files directly in this folder are hashed here; the recursion below reaches
            // the nested ones.
            GetMd5List(folder, md5List);

            foreach (var item in Directory.GetDirectories(folder))
            {
                LoadMd5(item, md5List);
            }
        }

        private static void GetMd5List(string folder, List<string> md5List)
        {
            // Only ".jpg" and ".uploading" files are hashed, with case ignored; each adds one MD5
            // string to the list.
            var files = Directory.GetFiles(folder).Where((i) =>
            {
                return i.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || i.EndsWith(".uploading", StringComparison.OrdinalIgnoreCase);
            }).ToArray();

            foreach (var file in files)
            {
                var md5 = Md5Helper.ComputeFileMd5(file.ToAbsolutePath());
                md5List.Add(md5);
            }
        }

        /// <summary>
        /// 记住用户文件
        /// </summary>
        public static string RememberUserDataFile = GetCurrentDirectory() + "Data.bin";

        /// <summary>
        /// Despite the name, this returns true when no entry ends in ".pdf". The match ignores case,
        /// and an empty list returns true.
        /// </summary>
        public static bool IsExistPdf(List<string> fileList)
        {
            return fileList.Where((d) =>
            {
                return d.ToLower().EndsWith(".pdf");
            }).Count().Equals(0);
        }
    }
}
