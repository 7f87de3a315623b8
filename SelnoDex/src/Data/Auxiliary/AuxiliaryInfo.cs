/*
 * Holds one entry read from JSON (id, folder_name, folder_ids, fdbid) together with runtime-only
 * state that JSON ignores: the bills filed under it, a running count and a free Tag. Setting
 * TotalCount pushes the new value to TotalCountChanged subscribers, so listeners keep up with the
 * count without polling it.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SelnoDex.Data.Auxiliary
{
    /// <summary>
    /// 
    /// </summary>
    public class AuxiliaryInfo
    {
        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("folder_name")]
        public string Name { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("folder_ids")]
        public string FolderIds { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("fdbid")]
        public string FdbId { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonIgnore]
        public List<Bill.BillInfo> BillInfoList { get; }

        /// <summary>
        /// 
        /// </summary>
        private int _totalCount = 0;

        /// <summary>
        /// 
        /// </summary>
        [JsonIgnore]
        public int TotalCount
        {
            get { return _totalCount; }
            set
            {
                // The field is stored before the event fires, so a handler that reads TotalCount
                // sees the new value.
                _totalCount = value;
                // Fires on every assignment, including one that leaves the value unchanged; with
                // no subscribers the null-conditional call does nothing.
                TotalCountChanged?.Invoke(this, _totalCount);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [JsonIgnore]
        public object Tag { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public AuxiliaryInfo()
        {
            // Both constructors create the list and the property has no setter, so BillInfoList is
            // never null on an instance, including one built by Json.NET through this
            // parameterless constructor.
            BillInfoList = new List<Bill.BillInfo>();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        public AuxiliaryInfo(string name)
        {
            BillInfoList = new List<Bill.BillInfo>();
            Name = name;
        }

        /// <summary>
        /// 
        /// </summary>
        public event SelnoDex.Common.Action<AuxiliaryInfo, int> TotalCountChanged;
    }
}
