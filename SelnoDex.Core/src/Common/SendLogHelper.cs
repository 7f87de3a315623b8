using log4net;

namespace SelnoDex.Core.Common
{
    /// <summary>
    /// 应用日志，连同当前用户和请求记入本地日志
    /// </summary>
    public static class SendLogHelper
    {
        private static readonly ILog Log = LogManager.GetLogger("AppLog");

        public static string UserName { get; set; }

        public static string RequestString { get; set; }

        public static void Debug(string message, string detail)
        {
            Send(LogType.Debug, message, detail);
        }

        public static void Error(string message, string detail)
        {
            Send(LogType.Error, message, detail);
        }

        private static void Send(LogType type, string message, string detail)
        {
            string text = string.Format("[{0}] 用户：{1}，请求：{2}，{3}\r\n{4}", type, UserName, RequestString, message, detail);
            if (type == LogType.Error)
                Log.Error(text);
            else
                Log.Debug(text);
        }
    }
}
