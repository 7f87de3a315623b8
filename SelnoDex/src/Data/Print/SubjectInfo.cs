using System.Collections.Generic;
using Newtonsoft.Json;

namespace SelnoDex.Data.Print
{
    /// <summary>
    /// 
    /// </summary>
    public class SubjectInfo
    {
        /// <summary>
        /// 
        /// </summary>
        [field: JsonProperty("code")]
        [JsonProperty("errorCode")]
        public string Code { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [field: JsonProperty("message")]
        [JsonProperty("errorMsg")]
        public string Msg { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("data")]
        public List<SubjectEntity> Data { get; set; }
    }
}
