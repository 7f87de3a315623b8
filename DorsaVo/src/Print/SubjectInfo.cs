using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorsaVo.Print
{
    /// <summary>
    /// Response wrapper for account data. Code, Msg and Data bind to the JSON keys errorCode,
    /// errorMsg and data through their property attributes, and a key missing from the reply leaves
    /// its member null.
    /// </summary>
    public class SubjectInfo
    {
        /// <summary>
        /// 返回码
        /// </summary>
        [JsonProperty("errorCode")]
        [field: JsonProperty("code")]
        public string Code { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        [JsonProperty("errorMsg")]
        [field: JsonProperty("message")]
        public string Msg { get; set; }
        /// <summary>
        /// 科目信息
        /// </summary>
        [JsonProperty("data")]
        public List<SubjectEntity> Data { get; set; }
    }

    /// <summary>
    /// No member carries an attribute, so each name must match its snake_case JSON key exactly.
    /// Renaming one stops it from being filled.
    /// </summary>
    public class SubjectEntity
    {
        /// <summary>
        /// 科目代码
        /// </summary>
        public string account_code { get; set; }
        /// <summary>
        /// 唯一主键
        /// </summary>
        public string account_key { get; set; }
        /// <summary>
        /// 科目名称
        /// </summary>
        public string account_name { get; set; }
        /// <summary>
        /// 科目类型
        /// </summary>
        public string account_type { get; set; }
        public string account_uuid { get; set; }
        /// <summary>
        /// 辅助核算类型
        /// </summary>
        public string aux_category { get; set; }
        /// <summary>
        /// 辅助核算
        /// </summary>
        public string aux_id { get; set; }
        /// <summary>
        /// 移动方向1：借2：贷3：原币借方向1：原币贷方向2
        /// </summary>
        public int dc { get; set; }
        /// <summary>
        /// 0：一级科目
        /// </summary>
        public int depth { get; set; }
        /// <summary>
        /// 外币币别
        /// </summary>
        public string fcur { get; set; }
        /// <summary>
        /// 科目全称
        /// </summary>
        public string full_name { get; set; }
        /// <summary>
        /// 是否为叶子节点0：否1：是
        /// </summary>
        public int is_leaf_node { get; set; }
        public int is_settlement { get; set; }
        /// <summary>
        /// 是否为系统科目0：否1：是
        /// </summary>
        public int is_system { get; set; }
        /// <summary>
        /// 父科目代码
        /// </summary>
        public string parent_code { get; set; }
        /// <summary>
        /// 根科目代码
        /// </summary>
        public string root_code { get; set; }
        /// <summary>
        /// 顺序号
        /// </summary>
        public string sortseq { get; set; }
        /// <summary>
        /// 使用哪个辅助核算0 0表示未使用辅助核算 1 2 3表示使用客户供应商职员辅助核算
        /// </summary>
        public int is_auxiliary { get; set; }
        /// <summary>
        /// 是否允许启用多辅助核算
        /// </summary>
        public int aux_expand { get; set; }
        /// <summary>
        /// This flag is typed bool while the other flags are int 0/1, so its JSON value is read as
        /// a boolean.
        /// </summary>
        public bool voucher_enable { get; set; }
    }
}
