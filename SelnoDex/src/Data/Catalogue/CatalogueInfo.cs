/*
 * Plain data types for a catalogue: its caption, title, kind, settlement options and items.
 * CatalogueItemInfo is the item record exchanged as JSON, with two fields kept local. PayMode
 * groups settlement names by bank, cash and third party.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SelnoDex.Data.Catalogue
{
    /// <summary>
    /// Items starts as an empty list with an internal setter. Code outside this assembly can add to
    /// it but cannot replace it.
    /// </summary>
    public class CatalogueInfo
    {
        /// <summary>
        /// 目录标题
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 目录名称的ToolTip
        /// </summary>
        public string ToolTip { get; set; }

        /// <summary>
        /// 目录是否可以新建
        /// </summary>
        public bool AllowNewItem { get; set; }

        /// <summary>
        /// 结算方式
        /// </summary>
        public PayMode PayMode { get; set; }

        /// <summary>
        /// 目录类型
        /// </summary>
        public CatalogueKind CatalogueKind { get; set; }

        /// <summary>
        /// 目录子节点
        /// </summary>
        public List<CatalogueItemInfo> Items { get; internal set; } = new List<CatalogueItemInfo>();
    }

    /// <summary>
    /// Id, Name, DirPath and Period map to the snake_case JSON keys in their attributes. DirCode
    /// and AuxId are JsonIgnore, so they are never read from or written to JSON and are set only in
    /// code.
    /// </summary>
    public class CatalogueItemInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 目录代码
        /// </summary>
        [JsonIgnore]
        public string DirCode { get; set; }

        /// <summary>
        /// 目录路径
        /// </summary>
        [JsonProperty("parent_directory_path")]
        public string DirPath { get; set; }

        /// <summary>
        /// 月份
        /// </summary>
        [JsonProperty("upload_period")]
        public string Period { get; set; }

        [JsonIgnore]
        public string AuxId { get; set; }

        /// <summary>
        /// This is the only constructor. Name is required and the other three arguments default to
        /// null, while Id and Period stay null until set afterwards.
        /// </summary>
        public CatalogueItemInfo(string name, string dirCode = null, string dirPath = null, string auxId = null)
        {
            Name = name;
            DirCode = dirCode;
            DirPath = dirPath;
            AuxId = auxId;
        }
    }

    /// <summary>
    /// Each list starts empty and has an internal setter, so outside this assembly it can be filled
    /// but not swapped for another list.
    /// </summary>
    public class PayMode
    {
        public List<string> Bank { get; internal set; } = new List<string>();

        public List<string> Cash { get; internal set; } = new List<string>();

        public List<string> ThirdParty { get; internal set; } = new List<string>();
    }
}
