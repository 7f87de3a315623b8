using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorsaVo.Entities
{
    /// <summary>
    /// 明细账表打印所需实体
    /// </summary>
    public class GetMingXiZhangForWeb
    {
        /// <summary>
        /// 是否显示00
        /// </summary>
        public int showZero { get; set; }
        /// <summary>
        /// 是否显示原币
        /// </summary>
        public int showFcur { get; set; }
        /// <summary>
        /// 是否只显示末级科目
        /// </summary>
        public int showSub { get; set; }
        /// <summary>
        /// 起始期间（类型：string，例如：2022-1）
        /// </summary>
        public string startPeriod { get; set; }
        /// <summary>
        /// 结束区间（类型：string，例如：2022-1）
        /// </summary>
        public string endPeriod { get; set; }
        /// <summary>
        /// 科目代码
        /// </summary>
        public List<string> accountCodes { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string customerName { get; set; }
        /// <summary>
        /// 打印原币本币模式，（0本币版，1双币版、2打印本币和原币明细、3打印双币版和原币明细）
        /// </summary>
        public int IsOpenForeignCurrency { get; set; }

    }

    /// <summary>
    /// 所有联调api的公用传入实体参数类型（包括uid）
    /// </summary>
    public class ParamsEntity<T>
    {
        /// <summary>
        /// 公用传入实体参数
        /// </summary>
        [JsonProperty("data")]
        public T data { get; set; }
        /// <summary>
        /// 公用参数不变
        /// </summary>
        [JsonProperty("printType")]
        public string printType { get; set; }
        /// <summary>
        /// 公用参数不变
        /// </summary>
        [JsonProperty("customerId")]
        public int customerId { get; set; }
        /// <summary>
        /// 公用参数不变
        /// </summary>
        [JsonProperty("uid")]
        public int uid { get; set; }
        /// <summary>
        /// 公用参数不变
        /// </summary>
        [JsonProperty("token")]
        public string token { get; set; }
    }

    /// <summary>
    /// 所有联调api的公用传入实体参数类型（不包括uid）
    /// </summary>
    public class ParamsEntity
    {
        /// <summary>
        /// 公用传入实体参数
        /// </summary>
        [JsonProperty("data")]
        public object data { get; set; }
        /// <summary>
        /// 公用参数不变
        /// </summary>
        [JsonProperty("printType")]
        public string printType { get; set; }
        /// <summary>
        /// 公用参数不变
        /// </summary>
        [JsonProperty("customerId")]
        public int customerId { get; set; }
        /// <summary>
        /// 公用参数不变
        /// </summary>
        [JsonProperty("uid")]
        public int uid { get; set; }
        /// <summary>
        /// 公用参数不变
        /// </summary>
        [JsonProperty("token")]
        public string token { get; set; }
    }

    /// <summary>
    /// 明细账表打印所需实体
    /// </summary>
    public class GetMingXiZhangEntity
    {
        /// <summary>
        /// 是否显示00
        /// </summary>
        public bool showZero { get; set; }
        /// <summary>
        /// 是否显示原币
        /// </summary>
        public bool showFcur { get; set; }
        /// <summary>
        /// 是否只显示末级科目
        /// </summary>
        public bool showSub { get; set; }
        /// <summary>
        /// 起始期间（类型：string，例如：2022-1）
        /// </summary>
        public string startPeriod { get; set; }
        /// <summary>
        /// 结束区间（类型：string，例如：2022-1）
        /// </summary>
        public string endPeriod { get; set; }
        /// <summary>
        /// 科目代码
        /// </summary>
        public List<string> accountCodes { get; set; }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string customerName { get; set; }
        /// <summary>
        /// 打印原币本币模式，（0本币版，1双币版、2打印本币和原币明细、3打印双币版和原币明细）
        /// </summary>
        public bool IsOpenForeignCurrency { get; set; }
    }

    /// <summary>
    /// 凭证打印参数
    /// </summary>
    public class GetPingZhengEntity
    {
        /// <summary>
        /// 期间起
        /// </summary>
        [JsonProperty("beginPeriod")]
        public string beginPeriod { get; set; }
        /// <summary>
        /// 期间止
        /// </summary>
        [JsonProperty("endPeriod")]
        public string endPeriod { get; set; }
        /// <summary>
        /// 凭证ID
        /// </summary>
        [JsonProperty("vids")]
        public List<int> vids { get; set; }
        /// <summary>
        /// 是否打印制单
        /// </summary>
        [JsonProperty("showVoucherMaker")]
        public bool showVoucherMaker { get; set; } = true;
        /// <summary>
        /// 是否打印记账
        /// </summary>
        [JsonProperty("showRecordMan")]
        public bool showRecordMan { get; set; } = true;
        /// <summary>
        /// 是否打印审核
        /// </summary>
        [JsonProperty("showAuditPerson")]
        public bool showAuditPerson { get; set; } = true;
        /// <summary>
        /// 制单名称
        /// </summary>
        [JsonProperty("voucherMaker")]
        public string voucherMaker { get; set; }
        /// <summary>
        /// 复核名称
        /// </summary>
        [JsonProperty("auditPerson")]
        public string auditPerson { get; set; }
        /// <summary>
        /// 摘要长度，字数
        /// </summary>
        [JsonProperty("expWords")]
        public int expWords { get; set; } = 50;
        /// <summary>
        /// 金额长度，位数
        /// </summary>
        [JsonProperty("expNum")]
        public int expNum { get; set; } = 5;

        /// <summary>
        /// 客户名称
        /// </summary>
        [JsonProperty("customerName")]
        public string customerName { get; set; }
    }
}
