using System.Diagnostics;
using System.IO;
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace SelnoDex.Core.Common
{
    /// <summary>
    /// 把 Trace 收到的内容写入 log4net 日志（程序目录下 logs\yyyyMMdd.log）
    /// </summary>
    public class GalvaRaTraceListener : TraceListener
    {
        private static readonly ILog Log = LogManager.GetLogger("Trace");

        static GalvaRaTraceListener()
        {
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
            layout.ActivateOptions();
            var appender = new RollingFileAppender
            {
                File = CommonUtil.GetCurrentDirectory() + "logs" + Path.DirectorySeparatorChar,
                StaticLogFileName = false,
                RollingStyle = RollingFileAppender.RollingMode.Date,
                DatePattern = "yyyyMMdd'.log'",
                AppendToFile = true,
                LockingModel = new FileAppender.MinimalLock(), // SelnoDex and DorsaVo share the folder
                Encoding = Encoding.UTF8,
                Layout = layout
            };
            appender.ActivateOptions();
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(GalvaRaTraceListener).Assembly), appender);
        }

        public override void Write(string message)
        {
            Log.Info(message);
        }

        public override void WriteLine(string message)
        {
            Log.Info(message);
        }

        public override void Write(object o, string category)
        {
            if (category == "Error")
                Log.Error(o);
            else
                base.Write(o, category);
        }
    }
}
