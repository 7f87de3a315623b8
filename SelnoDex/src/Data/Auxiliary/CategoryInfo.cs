/*
 * Models JSON for categories and for subjects that group them. CategoryInfo has an id, an ac_id
 * and a name. SubjectInfo holds a list of CategoryInfo in Data, along with its own id, name, isadd
 * flag and attribute names. Neither class overrides equality.
 */
using Newtonsoft.Json;

namespace SelnoDex.Data.Auxiliary
{
    /// <summary>
    /// 
    /// </summary>
    public class CategoryInfo
    {
        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("ac_id")]
        public int AcId { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns Name, so text conversion of a category shows only its name; Id and AcId are
            // not included.
            return Name;
        }
    }

    /// <summary>
    /// 
    /// </summary>
    public class SubjectInfo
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
        public System.Collections.Generic.List<CategoryInfo> Data { get; set; }

        /// <summary>
        /// 
        /// </summary>
        [JsonProperty("attr")]
        public System.Collections.Generic.List<string> Attr { get; set; }
    }
}
