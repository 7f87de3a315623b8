/*
 * Makes small preview images for files on disk and can keep them in an in-memory cache keyed by
 * file path. GetThumbnailImage(string) opens and decodes a file, then scales it with the
 * Image-based overloads, which fit the picture inside 110x74 and keep its aspect ratio. PDF files
 * get a thumbnail of a bundled PDF picture instead of their content. RotateFlip rewrites an image
 * file rotated, as JPEG, and returns its new thumbnail. Every cache write, removal and sweep
 * depends on the Enable flag and runs under a lock on the dictionary. A timer started in the
 * static constructor sweeps out idle entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Timers;
using SelnoDex.Core.Extensions;
using SelnoDex.Extensions;
using SelnoDex.Properties;

namespace SelnoDex.Providers
{
    public static class ThumbnailProvider
    {
        /// <summary>
        /// Pairs a cached thumbnail with the time it was last touched. Reading and writing Image
        /// both refresh DateTime, so the sweep in Clear() measures idle time since last access, not
        /// since creation.
        /// </summary>
        internal class CacheItem
        {
            private Image image;

            public DateTime DateTime { get; set; }

            public Image Image
            {
                get
                {
                    DateTime = DateTime.Now;

                    return image;
                }
                set
                {
                    image = value;
                    DateTime = DateTime.Now;
                }
            }

            public CacheItem(Image image)
            {
                DateTime = DateTime.Now;

                this.image = image;
            }
        }

        /// <summary>
        /// Keyed by GetCacheKey(path), which is the path string exactly as given, so one file
        /// reached through two spellings of its path gets two separate entries.
        /// </summary>
        private static readonly Dictionary<string, CacheItem> ThumbnailImage = new Dictionary<string, CacheItem>();
        /// <summary>
        /// While this is false, lookups never hit the cache and every add, update, removal and
        /// sweep returns without touching the dictionary, so each GetThumbnailImage call reads and
        /// decodes the file again.
        /// </summary>
        private static readonly bool Enable=false;

        /// <summary>
        /// Runs once, before the class is first used. The timer fires every 180000 ms (1000*60*3,
        /// three minutes) on a thread-pool thread, which is why Clear() takes the same lock as the
        /// readers.
        /// </summary>
        static ThumbnailProvider()
        {
            Timer t = new Timer(1000 * 60 * 3);
            t.Elapsed += (sender, e) =>
            {
                Clear();
            };
            t.Start();
        }

        /// <summary>
        /// Returns null for a null or empty path, a missing file or a zero-length file. Otherwise
        /// it returns a new thumbnail that the caller owns. The whole body runs inside the cache
        /// lock, so concurrent callers decode only one file at a time.
        /// </summary>
        public static Image GetThumbnailImage(string file)
        {
            if (string.IsNullOrEmpty(file))
            {
                return null;
            }
            lock (ThumbnailImage)
            {
                string key = GetCacheKey(file);
                // The cache is consulted only while Enable is true. A hit also refreshes the
                // entry's timestamp through the Image getter.
                if (Enable && ThumbnailImage.ContainsKey(key))
                {
                    return ThumbnailImage[key].Image;
                }
                if (!File.Exists(file))
                {
                    return null;
                }
                // ToLower makes the extension check case-insensitive, so "A.PDF" also gets the
                // bundled PDF picture scaled to fit 110x74.
                if (file.ToLower().EndsWith(".pdf"))
                {
                    Image pdfThumbnail = GetThumbnailImage(Resources.pdf);
                    if (Enable)
                    {
                        if (ThumbnailImage.ContainsKey(key))
                        {
                            ThumbnailImage[key].Image = pdfThumbnail;
                        }
                        else
                        {
                            ThumbnailImage.Add(key, new CacheItem(pdfThumbnail));
                        }
                    }
                    return pdfThumbnail;
                }
                // FileShare.Read lets other readers keep the file open. The stream stays open
                // until the thumbnail is made, because Image.FromStream needs its stream for as
                // long as the decoded image lives.
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // Image.FromStream would throw on an empty file, so an empty file yields null
                    // instead.
                    if(fs.Length==0)
                    {
                        return null;
                    }
                    Image image = Image.FromStream(fs);
                    Image thumbnail = GetThumbnailImage(image);
                    if (Enable)
                    {
                        if (ThumbnailImage.ContainsKey(key))
                        {
                            ThumbnailImage[key].Image = thumbnail;
                        }
                        else
                        {
                            ThumbnailImage.Add(key, new CacheItem(thumbnail));
                        }
                    }
                    // Image.GetThumbnailImage produces a separate image, so the thumbnail stays
                    // valid after the full-size source is disposed here.
                    image.Dispose();
                    return thumbnail;
                }
            }
        }

        /// <summary>
        /// Fits the image within 110 by 74 pixels. The three-argument overload below does the
        /// arithmetic.
        /// </summary>
        public static Image GetThumbnailImage(Image img)
        {
            return GetThumbnailImage(img, 110, 74);
        }

        /// <summary>
        /// Scales to fit inside width x height and keeps the aspect ratio. The larger of the two
        /// ratios wins. For example, 1100x370 into 110x74 gives ratios 10 and 5, so the result is
        /// 110x37.
        /// </summary>
        public static Image GetThumbnailImage(Image img, int width, int height)
        {
            double widthRatio = (img.Width * 1.0) / width;
            double heightRatio = (img.Height * 1.0) / height;
            // A picture smaller than the box gets a ratio below 1 and is enlarged: 55x37 into
            // 110x74 gives ratio 0.5 and a 110x74 result.
            double ratio = widthRatio > heightRatio ? widthRatio : heightRatio;
            width = (int)(img.Width / ratio);
            // The int cast truncates. For 1000x333 into 110x74 the ratio is about 9.09, so the
            // height is 333/9.09 = 36.6, which becomes 36.
            height = (int)(img.Height / ratio);
            return img.GetThumbnailImage(width, height, null, IntPtr.Zero);
        }

        //旋转
        public static Image RotateFlip(string imagePath, RotateFlipType type, bool updateCache = false)
        {
            // imagePath must not be null, because ToLower runs on it before any check. A PDF is
            // not rotated: the call returns the bundled PDF thumbnail and, if asked, caches it.
            if (imagePath.ToLower().EndsWith(".pdf"))
            {
                Image image = GetThumbnailImage(Resources.pdf);
                if (updateCache)
                {
                    UpdateThumbnailImage(imagePath, image);
                }
                return image;
            }
            // The file is read into memory first, so the Bitmap keeps no handle on it.
            // Saving is done to ToAbsolutePath() of the same path.
            using (Bitmap b = new Bitmap(new MemoryStream(File.ReadAllBytes(imagePath))))
            {
                // RotateFlip changes the bitmap in place, so both the saved file and the returned
                // thumbnail show the rotated picture.
                b.RotateFlip(type);
                // The file is always rewritten as JPEG, whatever its extension or former format.
                b.Save(imagePath.ToAbsolutePath(), ImageFormat.Jpeg);
                Image image = GetThumbnailImage(b);
                // updateCache has no effect while Enable is false, since UpdateThumbnailImage then
                // returns at once.
                if (updateCache)
                {
                    UpdateThumbnailImage(imagePath, image);
                }
                return image;
            }
        }

        /// <summary>
        /// Inserts or replaces the cached thumbnail for a path. Replacing an entry refreshes its
        /// timestamp through the Image setter.
        /// </summary>
        public static void UpdateThumbnailImage(string file, Image image)
        {
            if (!Enable || string.IsNullOrEmpty(file))
            {
                return;
            }
            lock (ThumbnailImage)
            {
                string key = GetCacheKey(file);
                if (ThumbnailImage.ContainsKey(key))
                {
                    ThumbnailImage[key].Image = image;
                }
                else
                {
                    ThumbnailImage.Add(key, new CacheItem(image));
                }
            }
        }

        /// <summary>
        /// Takes a cache key rather than a path and does nothing if the key is absent.
        /// </summary>
        private static void RemoveThumbnailImage(string key)
        {
            if (!Enable || string.IsNullOrEmpty(key))
            {
                return;
            }
            lock (ThumbnailImage)
            {
                if (ThumbnailImage.ContainsKey(key))
                {
                    ThumbnailImage.Remove(key);
                }
            }
        }

        /// <summary>
        /// Null maps to the empty string so that a null path never reaches the dictionary, which
        /// throws on null keys.
        /// </summary>
        public static string GetCacheKey(string file)
        {
            return file ?? "";
        }

        /// <summary>
        /// Drops entries untouched for more than five minutes. With the three-minute timer, an
        /// entry last read at 0:00 survives the 3:00 sweep (3 minutes idle) and is removed at 6:00
        /// (6 minutes idle).
        /// </summary>
        internal static void Clear()
        {
            if(!Enable)
            {
                return;
            }
            lock (ThumbnailImage)
            {
                DateTime now = DateTime.Now;
                TimeSpan timeSpan = new TimeSpan(0, 5, 0);
                // Keys are copied into a list first, because removing from a Dictionary while
                // enumerating it throws.
                ThumbnailImage.Where(item => now - item.Value.DateTime > timeSpan).Select(item => item.Key).ToList().ForEach(key =>
                {
                    ThumbnailImage.Remove(key);
                });
            }
        }

        /// <summary>
        /// Drops the entries for the given paths at once. Dictionary.Remove ignores absent keys, so
        /// unknown paths are harmless.
        /// </summary>
        public static void Clear(params string[] files)
        {
            if (!Enable)
            {
                return;
            }
            lock (ThumbnailImage)
            {
                foreach (string file in files)
                {
                    string key = GetCacheKey(file);
                    ThumbnailImage.Remove(key);
                }
            }
        }
    }
}
