/*
 * The login user record, read and written with Json.NET. CustomerList holds the account sets.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SelnoDex.Core.Entities
{
    /// <summary>
    /// 登录返回的用户
    /// </summary>
    public class UserInfo
    {
        public long UId { get; set; }

        public string Token { get; set; }

        public string UserName { get; set; }

        public string CompanyName { get; set; }

        public string CompanyId { get; set; }

        public List<CustomerInfo> CustomerList { get; set; }

        /// <summary>
        /// 以下两项只在本地使用
        /// </summary>
        [JsonIgnore]
        public string Pwd { get; set; }

        /// <summary>
        /// JsonIgnore leaves Pwd and AccountName out of serialized JSON and unset when reading it.
        /// </summary>
        [JsonIgnore]
        public string AccountName { get; set; }
    }
}
