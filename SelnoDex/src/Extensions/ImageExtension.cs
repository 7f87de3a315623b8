/*
 * Stamps the centred upload mark onto an image and makes bitmap copies of images.
 */
namespace SelnoDex.Extensions;

using Properties;
using System.Drawing;

public static class ImageExtension
{
    /// <summary>
    /// 预览拉下角标
    /// </summary>
    public static Image DrawMark(this Image image)
    {
        Bitmap markBmp = new(Resources.billMark);
        int markX = (image.Width - markBmp.Width) / 2;
        int markY = (image.Height - markBmp.Height) / 2;

        // This draws on the caller's image and returns that same object, so call Copy first to
        // keep the original unmarked.
        var grph = Graphics.FromImage(image);
        grph.DrawImage(markBmp, markX, markY);
        grph.Save();
        return image;
    }

    /// <summary>
    /// 复制图片
    /// </summary>
    public static Image Copy(this Image image) => new Bitmap(image); 
}
