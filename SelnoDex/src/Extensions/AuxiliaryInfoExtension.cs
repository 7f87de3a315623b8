/*
 * Turns an AuxiliaryInfo into a Telerik list view item with an icon above its name. The item and
 * the info point at each other through their Tag properties, and the item's icon is redrawn with
 * an orange count badge each time TotalCountChanged fires.
 */
namespace SelnoDex.Extensions;

using Data.Auxiliary;
using Properties;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public static class AuxiliaryInfoExtension
{
    /// <summary>
    /// 辅助票据信息转换成列表视图项
    /// </summary>
    public static ListViewDataItem ToListViewDataItem(this AuxiliaryInfo auxInfo)
    {
        // A cached item is returned as is, so repeat calls never attach a second count handler.
        if (auxInfo.Tag != null && auxInfo.Tag is ListViewDataItem)
        {
            return auxInfo.Tag as ListViewDataItem;
        }

        var item = new ListViewDataItem();
        item.Image = Resources._2_03;
        item.Text = auxInfo.Name;
        item.Tag = auxInfo;
        auxInfo.Tag = item;

        //图标居中
        item.ImageAlignment = ContentAlignment.MiddleCenter;
        //字体水平居中对齐
        item.TextAlignment = ContentAlignment.BottomCenter;
        //字体在图片下面
        item.TextImageRelation = TextImageRelation.ImageAboveText;

        //数量改变时刷新图片
        auxInfo.TotalCountChanged += (aux, count) =>
        {
            var bmp = new Bitmap(Resources._2_03);
            var grph = Graphics.FromImage(bmp);
            grph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            DrawCount(bmp, grph, count.ToString());

            grph.Save();
            item.Image = bmp;
        };
        // Runs after the handler is attached, so a TotalCountChanged raised by this assignment
        // draws the badge for the starting count.
        auxInfo.TotalCount = auxInfo.TotalCount;
        return item;
    }

    /// <summary>
    /// 绘制角标
    /// </summary>
    static void DrawCount(Image img, Graphics graphics, string count)
    {
        var font = new Font("微软雅黑", 12);
        var backColor = Color.FromArgb(215, 132, 0);
        // Moves the badge 10 pixels below centre. The two circles, as wide as the text is tall,
        // sit on the rectangle's left and right edges to round it into a pill: text 20×22 on a
        // 100×100 image starts the rectangle at (40, 49), and the pill spans x 29 to 71.
        int y = 10;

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
}
