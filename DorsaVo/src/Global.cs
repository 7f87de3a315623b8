/*
 * Holds three template folder paths under the current directory, and creates the custom folder
 * when the class is first used.
 */
using System.IO;
using SelnoDex.Core.Common;

namespace DorsaVo
{
    public class Global
    {
        public static string StandardTemplate = CommonUtil.GetCurrentDirectory() + "Template\\";
        public static string CustomTemplate = CommonUtil.GetCurrentDirectory() + "CustomTemplate\\";
        public static string UpgradeTemplate = CommonUtil.GetCurrentDirectory() + "upgrade\\Template\\";

        /// <summary>
        /// Field initializers run before this static constructor, so CustomTemplate is already set
        /// here; the other two folders are not created.
        /// </summary>
        static Global()
        {
            if (!Directory.Exists(CustomTemplate)) Directory.CreateDirectory(CustomTemplate);
        }
    }
}
