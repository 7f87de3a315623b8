namespace SelnoDex.Extensions;

using Core.Common;

public static class StringExtension
{
    /// <summary>
    /// 转换绝对路径
    /// </summary>
    public static string ToAbsolutePath(this string path)
    {
        //如果为空或包含“：”，直接返回原路径
        if (string.IsNullOrEmpty(path) || path.Contains(":"))
        {
            return path;
        }

        // Leading slashes are stripped so the relative part appends straight to the current
        // directory; "\\a.jpg" becomes the directory plus "a.jpg".
        path = path.TrimStart('\\').TrimStart('/');

        return $"{CommonUtil.GetCurrentDirectory()}{path}";
    }
}
