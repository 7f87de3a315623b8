using System;
using System.IO;
using System.Windows.Forms;
using SelnoDex.Core.Common;
using System.ComponentModel;
using DorsaVo.Utils;
using System.Threading;
using DorsaVo.Entities;
using Newtonsoft.Json;
namespace DorsaVo
{
    static class Program
    {
        
        static BackgroundWorker _updateWorker; 

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
           
            // Drop the default listeners so every Trace call, including the two exception handlers
            // below, goes only to GalvaRaTraceListener.
            System.Diagnostics.Trace.Listeners.Clear();
            System.Diagnostics.Trace.Listeners.Add(new GalvaRaTraceListener());
            // Both handlers are attached before any form runs, so exceptions on the UI thread and
            // on other threads both end up as "Error" trace entries.
            SetupException();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Only an argument starting with "galvara" is acted on; otherwise Main returns without
            // showing a window.
            if (args.Length != 0 && args[0].StartsWith("galvara"))
            {
                SendLogHelper.UserName = "打印下载";
                SendLogHelper.RequestString = args[0];
                filReplace();
                string request = args[0].Replace("galvara://", string.Empty).TrimEnd('/');

                request = CommonUtil.DecodeBase64("UTF-8", request);

                // printType is compared case-sensitively against three values; any other value
                // runs no form and Main simply returns.
                ParamsEntity paramsEntity = JsonConvert.DeserializeObject<ParamsEntity>(request);
                //凭证查看与打印
                if (paramsEntity.printType == "voucher")
                {
                    Application.Run(new PinZhengPrintForm(request));

                }
                else if (paramsEntity.printType == "subsidiaryLedger")//明细账
                {
                    Application.Run(new MingXiZhangPrintForm(request));
                }
                //科目余额表
                else if (paramsEntity.printType == "subjectbalance")
                {
                    Application.Run(new KeMuYuEPrintForm(request));
                }
            }
            
        }
        /// <summary>
        /// 文件模板批量替换
        /// </summary>
        private static void filReplace()
        {
            //通用模板替换
            DirectoryInfo directory = new DirectoryInfo(Global.StandardTemplate);
            FileInfo[] files = directory.GetFiles();
            foreach (FileInfo f in files)
            {
                // A standard template is copied only when the custom folder lacks a file of that
                // name, so templates already there are kept; the path is built by plain
                // concatenation, so Global.CustomTemplate must end with a separator.
                if (!File.Exists(Global.CustomTemplate + f.Name))
                {
                    File.Copy(f.FullName, Global.CustomTemplate + f.Name);
                }
            }
            //用户使用特有模板替换
            if (Directory.Exists(Global.UpgradeTemplate))
            {
                DirectoryInfo dir = new DirectoryInfo(Global.UpgradeTemplate);
                FileInfo[] _fileInfoList = dir.GetFiles();
                foreach (FileInfo f in _fileInfoList)
                {
                    // Upgrade templates overwrite custom ones, and the upgrade folder is then
                    // deleted so the overwrite is applied once rather than on every launch.
                    File.Copy(f.FullName, Global.CustomTemplate + f.Name, true);
                }
                Directory.Delete(Global.UpgradeTemplate, true);
            }

        }

        static void updateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private static void SetupException()
        {
            AppDomain.CurrentDomain.UnhandledException += Domain_UnhandledException;
            Application.ThreadException += Application_ThreadException;
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            System.Diagnostics.Trace.Write(e.Exception, "Error");
        }

        private static void Domain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            System.Diagnostics.Trace.Write(e.ExceptionObject, "Error");
        }
    }
}
