/*
 * Folder types that mirror CatalogueKind value for value, so casts between them keep their
 * meaning.
 */
namespace SelnoDex.Data.DirectoryEx
{
    /// <summary>
    /// 文件夹类型，与CatalogueKind同名同值（由其强制转换而来）。
    /// </summary>
    public enum DirectoryType
    {
        Normal = 0,
        Logical = 1,
        Auxiliary = 2,
        Document = 3,
        Attachment = 4
    }
}
