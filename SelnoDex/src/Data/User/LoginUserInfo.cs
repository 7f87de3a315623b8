using System;

namespace SelnoDex.Data.User
{
    /// <summary>
    /// 
    /// </summary>
    [Serializable]
    public class LoginUserInfo
    {
        /// <summary>
        /// 
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public string UserName { get; set; }
    }
}
