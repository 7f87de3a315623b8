/*
 * Models a JSON response holding a code, a message and a map from string keys to per-key counts of
 * uploaded and collated bills. Code and message are each bound to two JSON names: the private
 * field takes "code" or "message", the property takes "errorCode" or "errorMsg", and both bindings
 * write the same field. BillInfoPeriod.Local is ignored by JSON and is meant to be filled in
 * locally.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SelnoDex.Data.Bill
{
    /// <summary>
    /// 
    /// </summary>
    public class HistoryBillInfo
    {
        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("code")]
        private string _code;

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("errorCode")]
        public string Code
        {
            get { return _code; }
            // The property and the field's own binding both set _code, so when both "code" and
            // "errorCode" are present, whichever is read last wins.
            set { _code = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("message")]
        private string _msg;

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("errorMsg")]
        public string Msg
        {
            get { return _msg; }
            // Shares _msg in the same way, so "message" and "errorMsg" overwrite each other in the
            // order they are read.
            set { _msg = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("data")]
        public Dictionary<string, BillInfoPeriod> Data { get; set; }
    }


    /// <summary>
    /// 
    /// </summary>
    public class BillInfoPeriod
    {
        /// <summary>
        /// 本地数量
        /// </summary>
        [JsonIgnore]
        public int Local { get; set; }

        /// <summary>
        /// 已上传数量
        /// </summary>
        [JsonProperty("upload")]
        public int UpLoad { get; set; }

        /// <summary>
        /// 已整理数量
        /// </summary>
        [JsonProperty("collat")]
        public int Collat { get; set; }
    }
}
