using System.Drawing.Drawing2D;

namespace SelnoDex.Core.Controls
{
    /// <summary>
    /// 绘图辅助
    /// </summary>
    public static class DrawHelper
    {
        /// <summary>
        /// 圆角矩形路径，radius 为 0 时是直角矩形
        /// </summary>
        public static GraphicsPath DrawRoundRect(int x, int y, int width, int height, int radius)
        {
            var path = new GraphicsPath();
            if (radius <= 0)
            {
                path.AddRectangle(new System.Drawing.Rectangle(x, y, width, height));
                return path;
            }
            var d = radius * 2;
            path.AddArc(x, y, d, d, 180, 90);
            path.AddArc(x + width - d, y, d, d, 270, 90);
            path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
            path.AddArc(x, y + height - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
