using Newtonsoft.Json.Linq;

namespace SelnoDex.Core.Common
{
    public static class JsonCheckHelper
    {
        /// <summary>
        /// 是否为 JSON 对象或数组
        /// </summary>
        public static bool IsJson(string text)
        {
            text = text?.Trim();
            if (string.IsNullOrEmpty(text) || (text[0] != '{' && text[0] != '['))
                return false;
            try
            {
                JToken.Parse(text);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
