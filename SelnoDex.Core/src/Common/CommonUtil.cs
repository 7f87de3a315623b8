using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Text;
using CCWin.SkinClass;
using CCWin.SkinControl;
using log4net;
using SelnoDex.Core.Api;
using SelnoDex.Core.Entities;
using SelnoDex.Core.Properties;

namespace SelnoDex.Core.Common
{
    /// <summary>
    /// 通用方法（SelnoDex 的 UtilCommon 继承自此类）
    /// </summary>
    public class CommonUtil
    {
        private static readonly ILog Log = LogManager.GetLogger("CommonUtil");

        private static Icon _logoIcon;

        /// <summary>
        /// 当前登录的用户
        /// </summary>
        public static UserInfo LoginUserInfo { get; set; }

        /// <summary>
        /// 各窗体的图标
        /// </summary>
        public static Icon LogoIcon
        {
            get { return _logoIcon ?? (_logoIcon = Resources.logo); }
        }

        /// <summary>
        /// 登录窗体标题，也是桌面快捷方式的名称
        /// </summary>
        public static string LoginTitle
        {
            get { return "SelnoDex" + GalvaraApiHelper.AppType; }
        }

        /// <summary>
        /// 程序所在目录，以目录分隔符结尾
        /// </summary>
        public static string GetCurrentDirectory()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            return dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dir : dir + Path.DirectorySeparatorChar;
        }

        public static string GetFilePathAtCurrentDirectory(string fileName)
        {
            return GetCurrentDirectory() + fileName;
        }

        /// <summary>
        /// 扫描图片的临时目录（调用方负责创建）
        /// </summary>
        public static string GetTempDirectory()
        {
            return GetCurrentDirectory() + "temp" + Path.DirectorySeparatorChar;
        }

        public static string GetAllUsersDesktopFolderPath()
        {
            // Mono has no all-users desktop: the user's own desktop (created if missing) stands in.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
            return path != "" ? path : Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop)).FullName;
        }

        /// <summary>
        /// 读取 exePath + ".config" 的 appSettings，没有该键时返回默认值（不返回 null）
        /// </summary>
        public static string GetAppSettingKeyValue(string exePath, string key, string defaultValue = "")
        {
            try
            {
                var setting = OpenConfiguration(exePath).AppSettings.Settings[key];
                return setting?.Value ?? defaultValue ?? string.Empty;
            }
            catch (Exception e)
            {
                Log.Error("读取配置【" + key + "】出现异常：" + e.Message);
                return defaultValue ?? string.Empty;
            }
        }

        /// <summary>
        /// 写入 exePath + ".config" 的 appSettings，没有该键时添加
        /// </summary>
        public static void SaveAppSettingKeyValue(string exePath, string key, string value)
        {
            try
            {
                var config = OpenConfiguration(exePath);
                if (config.AppSettings.Settings[key] == null)
                    config.AppSettings.Settings.Add(key, value);
                else
                    config.AppSettings.Settings[key].Value = value;
                config.Save(ConfigurationSaveMode.Modified);
            }
            catch (Exception e)
            {
                Log.Error("保存配置【" + key + "】出现异常：" + e.Message);
            }
        }

        private static Configuration OpenConfiguration(string exePath)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = exePath + ".config" };
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// 统一按钮样式
        /// </summary>
        public static void SetButtonStyle(SkinButton button)
        {
            button.BaseColor = Color.FromArgb(215, 51, 0);
            button.GlowColor = Color.FromArgb(215, 51, 0);
            button.DrawType = DrawStyle.Img;
            button.NormlBack = Resources.Blue_btnNormal;
            button.MouseBack = Resources.Blue_btnDown;
            button.DownBack = Resources.Blue_btnDown;
            button.RoundStyle = RoundStyle.All;
            button.ForeColor = Color.White;
            button.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        public static string DecodeBase64(string encodingName, string base64)
        {
            return Encoding.GetEncoding(encodingName).GetString(Convert.FromBase64String(base64));
        }

        public static Image GetThumbnailImage(Image img)
        {
            return GetThumbnailImage(img, 110, 74);
        }

        /// <summary>
        /// 等比缩放到 width x height 之内
        /// </summary>
        public static Image GetThumbnailImage(Image img, int width, int height)
        {
            double ratio = Math.Max(img.Width * 1.0 / width, img.Height * 1.0 / height);
            return img.GetThumbnailImage((int)(img.Width / ratio), (int)(img.Height / ratio), null, IntPtr.Zero);
        }
    }
}
