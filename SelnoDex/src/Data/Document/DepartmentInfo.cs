/*
 * Department record whose ToString returns its Name, so lists and text formatting show the name.
 */
namespace SelnoDex.Data.Document
{
    /// <summary>
    /// 部门信息
    /// </summary>
    public class DepartmentInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Kind { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
