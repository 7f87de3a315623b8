using System.Collections.Generic;
using Newtonsoft.Json;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Core.Entities;

namespace SelnoDex.Data.User
{
    /// <summary>
    /// 
    /// </summary>
    public class CustomerInfoEx : CustomerInfo
    {
        /// <summary>
        /// 是否有发票
        /// </summary>
        [JsonIgnore]
        public bool ExistBill { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonIgnore]
        public List<AuxiliaryInfo> AuxiliaryInfoList { get; set; }
    }
}
