/*
 * Flat record for one accounting subject, named in snake_case with no mapping attributes. Any
 * name-based binding therefore depends on these exact property names.
 */
namespace SelnoDex.Data.Print
{
    public class SubjectEntity
    {
        public string account_code { get; set; }
        public string account_key { get; set; }
        public string account_name { get; set; }
        public string account_type { get; set; }
        public string account_uuid { get; set; }
        public string aux_category { get; set; }
        public string aux_id { get; set; }
        /// <summary>
        /// dc, depth, aux_expand and the is_ fields are integers, while voucher_enable is the only
        /// bool.
        /// </summary>
        public int dc { get; set; }
        public int depth { get; set; }
        public string fcur { get; set; }
        public string full_name { get; set; }
        public int is_leaf_node { get; set; }
        public int is_settlement { get; set; }
        public int is_system { get; set; }
        public string parent_code { get; set; }
        public string root_code { get; set; }
        public string sortseq { get; set; }
        public int is_auxiliary { get; set; }
        public int aux_expand { get; set; }
        public bool voucher_enable { get; set; }
    }
}
