/*
 * Builds a cached Telerik list view item for a GalvaRaDirectoryInfo that shows the _2_03 image
 * above the directory name, with the item and the directory linked through each other's Tag. A
 * TotalCountChanged handler replaces the image with a copy of _2_03 that carries the count inside
 * an orange rounded badge.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Telerik.WinControls.UI;

using SelnoDex.Data.DirectoryEx;
using SelnoDex.Data.Bill;

namespace SelnoDex.Extensions
{
    /// <summary>
    /// 文件夹信息扩展
    /// </summary>
    public static class DirectoryInfoExtension
    {
        /// <summary>
        /// 转换为列表视图数据项
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public static ListViewDataItem ToListViewDataItem(this GalvaRaDirectoryInfo directory)
        {
            // An item already stored in Tag is returned, so the handler below is attached only on
            // the first call.
            if (directory.Tag != null && directory.Tag is ListViewDataItem)
            {
                return directory.Tag as ListViewDataItem;
            }

            ListViewDataItem result = new ListViewDataItem();
            result.Image = Properties.Resources._2_03;
            result.Text = directory.Name;
            result.Tag = directory;
            directory.Tag = result;
            result.ImageAlignment = ContentAlignment.MiddleCenter;
            result.TextAlignment = ContentAlignment.BottomCenter;
            result.TextImageRelation = TextImageRelation.ImageAboveText;

            directory.TotalCountChanged += (GalvaRaDirectoryInfo dir, int count) =>
            {
                // Each change starts from a fresh Bitmap of _2_03, so an earlier count is never
                // left under the new one.
                Bitmap bitmap = new Bitmap(Properties.Resources._2_03);
                Graphics graphics = Graphics.FromImage(bitmap);
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                DrawCount(bitmap, graphics, count.ToString());
                graphics.Save();
                result.Image = bitmap;
            };

            // This self-assignment goes through the TotalCount setter; if that setter raises
            // TotalCountChanged, the badge for the current count is drawn before the item is
            // returned.
            directory.TotalCount = directory.TotalCount;
            return result;
        }
        /// <summary>
        /// 绘制数量
        /// </summary>
        /// <param name="img"></param>
        /// <param name="graphics"></param>
        /// <param name="count"></param>
        private static void DrawCount(Image img, Graphics graphics, string count)
        {
            Font font = new Font("微软雅黑", 12F);
            Color color = Color.FromArgb(215, 132, 0);
            SizeF size = graphics.MeasureString(count, font);
            int offsetY = 10;
            // The badge is centered horizontally and sits 10 px below the vertical center; for
            // example, text measuring 20x22 on a 100x100 image gives a rectangle at (40, 49).
            RectangleF originalRect = new RectangleF((img.Width - size.Width) / 2, (img.Height - size.Height) / 2 + offsetY, size.Width, size.Height);
            RectangleF increaseRect = new RectangleF((img.Width - size.Width) / 2, (img.Height - size.Height) / 2 + offsetY, size.Width, size.Height);
            graphics.FillRectangle(new SolidBrush(color), increaseRect);
            // Circles whose diameter equals the text height, centered on the rectangle's left and
            // right edges, give the badge rounded ends.
            graphics.FillEllipse(new SolidBrush(color), increaseRect.X - increaseRect.Height / 2, increaseRect.Y, increaseRect.Height, increaseRect.Height);
            graphics.FillEllipse(new SolidBrush(color), increaseRect.X + increaseRect.Width - increaseRect.Height / 2, increaseRect.Y, increaseRect.Height, increaseRect.Height);
            graphics.DrawString(count, font, Brushes.White, originalRect.X, originalRect.Y + 2);
        }

    }

}
