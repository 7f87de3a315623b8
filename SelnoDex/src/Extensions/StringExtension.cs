/*
 * Resolves relative paths against the current directory and offers thumbnail shortcuts that pass
 * straight through to UtilCommon.
 */
namespace SelnoDex.Extensions;

using Core.Common;

public static class StringExtension
{
    /// <summary>
    /// 转换绝对路径
    /// </summary>
    public static string ToAbsolutePath(this string path)
    {
        //如果为空或包含“：”（Mono下以“/”开头），直接返回原路径
        if (string.IsNullOrEmpty(path) || path.Contains(":") || (System.IO.Path.DirectorySeparatorChar == '/' && path.StartsWith("/")))
        {
            return path;
        }

        // Leading separators are stripped, so "\data\a.txt" is joined as "data\a.txt" directly
        // after whatever GetCurrentDirectory returns, with no separator inserted.
        path = path.TrimStart('\\').TrimStart('/');

        return $"{CommonUtil.GetCurrentDirectory()}{path}";
    }

    /// <summary>
    /// 获取缩略图（见 UtilCommon.GetThumbnailImage）
    /// </summary>
    public static System.Drawing.Image GetThumbnailImage(this string file) => Utils.UtilCommon.GetThumbnailImage(file);

    public static System.Drawing.Image GetThumbnailImage(this string file, int width, int height) => Utils.UtilCommon.GetThumbnailImage(file, width, height);
}
