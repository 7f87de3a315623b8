/*
 * Catalogue kinds with fixed integer values, from 0 (Normal) to 4 (Attachment).
 */
namespace SelnoDex.Data.Catalogue
{
    /// <summary>
    /// 目录类型
    /// </summary>
    public enum CatalogueKind
    {
        Normal = 0,
        Logical = 1,
        Auxiliary = 2,
        Document = 3,
        Attachment = 4
    }
}
