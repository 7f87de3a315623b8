/*
 * Models the JSON for a typed group of items: AuxiliaryType carries an id, name, isadd flag,
 * attribute names and its list of AuxiliaryItem, and each item carries its own id, name, category
 * and attribute map. Both classes compare equal by Id alone, so list lookups such as Contains or
 * IndexOf match on Id regardless of name or data.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SelnoDex.Data.Auxiliary
{
    /// <summary>
    /// 
    /// </summary>
    public class AuxiliaryItem
    {
        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("category")]
        public string Category { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("attr_arr")]
        public Dictionary<string, string> Attribute { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns Name, so text conversion shows only the name; a null Name yields null.
            return Name;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Any AuxiliaryItem, including a derived type, passes this test; other objects and
            // null fall through to false.
            if (obj is AuxiliaryItem)
            {
                var item = obj as AuxiliaryItem;
                // Only Id is compared: items with Id 3 named "A" and "B" are equal, while items
                // with Ids 3 and 4 are not.
                return item != null && item.Id == Id;
            }
            return false;
        }
    }

    /// <summary>
    /// 
    /// </summary>
    public class AuxiliaryType
    {
        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("isadd")]
        public int IsAdd { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("data")]
        public List<AuxiliaryItem> Data { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("attr")]
        public List<string> Attribute { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Same Id-only rule as AuxiliaryItem: Name, IsAdd, Data and Attribute play no part in
            // equality.
            if (obj is AuxiliaryType)
            {
                var item = obj as AuxiliaryType;
                return item != null && item.Id == Id;
            }
            return false;
        }
    }
}
