using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace SelnoDex.Core.Common
{
    public static class HttpHelper
    {
        /// <summary>
        /// POST 一段 UTF-8 的 JSON，返回响应正文；网络错误以异常抛给调用方
        /// </summary>
        public static string PostJson(string url, string json, NameValueCollection headers)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json;charset=utf-8";
            foreach (string key in headers.AllKeys)
            {
                if (key == "User-Agent")
                    request.UserAgent = headers[key];
                else
                    request.Headers[key] = headers[key] ?? string.Empty;
            }

            byte[] body = Encoding.UTF8.GetBytes(json ?? string.Empty);
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
