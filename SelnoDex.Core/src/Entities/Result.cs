using Newtonsoft.Json;

namespace SelnoDex.Core.Entities
{
    /// <summary>
    /// 接口返回的信封，Data 未指定类型
    /// </summary>
    public class Result : Result<object>
    {
    }

    /// <summary>
    /// 接口返回的信封
    /// </summary>
    public class Result<T>
    {
        [JsonProperty("code")]
        private string _code;

        /// <summary>
        /// "0" 为成功；"code" 和 "errorCode" 两个键都落到这里
        /// </summary>
        [JsonProperty("errorCode")]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        [JsonProperty("message")]
        private string _msg;

        /// <summary>
        /// "message" 和 "errorMsg" 两个键都落到这里
        /// </summary>
        [JsonProperty("errorMsg")]
        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        [JsonProperty("data")]
        public T Data { get; set; }
    }
}
