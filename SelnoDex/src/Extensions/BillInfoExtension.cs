/*
 * Builds a Telerik list view item for a BillInfo and caches it on the bill's Tag, so each bill
 * maps to one item. The item's thumbnail is redrawn whenever the bill raises UpdateEvent. Each
 * redraw layers up to three badges in order: a centred mark once the bill is uploaded, a centred
 * orange count pill when the count is positive, and a green corner square when a reupload number
 * is set. The item's text follows the same steps, so a reupload number replaces the bill number.
 */
namespace SelnoDex.Extensions;

using Data.Bill;
using Properties;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public static class BillInfoExtension
{
    /// <summary>
    /// 根据票据信息转换成列表视图项
    /// </summary>
    public static ListViewDataItem ToListViewDataItem(this BillInfo billInfo)
    {
        if (billInfo.Tag != null && billInfo.Tag is ListViewDataItem)
        {
            return billInfo.Tag as ListViewDataItem;
        }

        var item = new ListViewDataItem();
        item.Image = billInfo.ThumbnailImage;
        item.Text = billInfo.Number;
        item.Tag = billInfo;
        billInfo.Tag = item;

        //图标居中
        item.ImageAlignment = ContentAlignment.MiddleCenter;
        //字体水平居中对齐
        item.TextAlignment = ContentAlignment.BottomCenter;
        //字体在图片下面
        item.TextImageRelation = TextImageRelation.ImageAboveText;

        //更新时刷新图片
        billInfo.UpdateEvent += bill =>
        {
            // With no thumbnail, the item keeps whatever image and text it already has.
            if (billInfo.ThumbnailImage == null)
            {
                return;
            }
            // Badges are drawn onto a fresh copy of the thumbnail, so the thumbnail stays clean.
            var image = new Bitmap(billInfo.ThumbnailImage);
            var grph = Graphics.FromImage(image);

            if (bill.State == UploadStateEnum.Uploaded)
            {
                DrawMark(image, grph);
                //显示上传后的编号
                item.Text = bill.Number;
            }

            if (bill.TotalCount > 0)
            {
                DrawCount(image, grph, bill.TotalCount.ToString());
            }

            if (!string.IsNullOrEmpty(bill.ReuploadNumber))
            {
                // This assignment comes after the uploaded branch, so it wins over bill.Number
                // when both apply.
                item.Text = bill.ReuploadNumber;
                DrawNumber(image, grph);
            }

            grph.Save();
            grph.Dispose();
            // The drawn copy is assigned so the item takes up the pixels just drawn on it.
            item.Image = image;
        };
        //初始化更新图片
        billInfo.Update();

        return item;
    }

    #region private methods

    static void DrawMark(Image image, Graphics graphics)
    {
        Bitmap markBmp = new(Resources.billMark);
        // Integer division centres the mark, and an odd leftover pixel goes to the right and
        // bottom side: a 101-wide image with a 50-wide mark gives markX 25.
        int markX = (image.Width - markBmp.Width) / 2;
        int markY = (image.Height - markBmp.Height) / 2;

        graphics.DrawImage(markBmp, markX, markY);
    }

    static void DrawCount(Image img, Graphics graphics, string count)
    {
        var font = new Font("微软雅黑", 12);
        var backColor = Color.FromArgb(215, 132, 0);
        // Unlike the auxiliary badge, this one has no downward shift and sits at the exact centre,
        // on top of the upload mark if that was drawn.
        int y = 0;

        //计算数字
        var fsize = graphics.MeasureString(count, font);

        var fontRect = new RectangleF((img.Width - fsize.Width) / 2, (img.Height - fsize.Height) / 2 + y, fsize.Width, fsize.Height);
        var rect = new RectangleF((img.Width - fsize.Width) / 2, (img.Height - fsize.Height) / 2 + y, fsize.Width, fsize.Height);

        //画背景
        graphics.FillRectangle(new SolidBrush(backColor), rect);

        //画圆角
        graphics.FillEllipse(new SolidBrush(backColor), rect.X - rect.Height / 2, rect.Y, rect.Height, rect.Height);
        graphics.FillEllipse(new SolidBrush(backColor), rect.X + rect.Width - rect.Height / 2, rect.Y, rect.Height, rect.Height);

        //写字
        graphics.DrawString(count, font, Brushes.White, fontRect.X, fontRect.Y + 2);
    }

    /// <summary>
    /// 绘制角标
    /// </summary>
    static void DrawNumber(Image img, Graphics graphics)
    {
        var text = "重";
        var color = Color.FromArgb(9, 183, 66);
        var font = new Font("微软雅黑", 12);

        var size = 25;
        // A 25-pixel square flush with the top-right corner; the StringFormat centres the
        // character in it both horizontally and vertically.
        var rect = new RectangleF(img.Width - size, 0, size, size);

        graphics.FillRectangle(new SolidBrush(color), rect);

        var sf = new StringFormat();
        sf.Alignment = StringAlignment.Center;
        sf.LineAlignment = StringAlignment.Center;
        graphics.DrawString(text, font, Brushes.White, rect, sf);
    }

    #endregion private methods
}
