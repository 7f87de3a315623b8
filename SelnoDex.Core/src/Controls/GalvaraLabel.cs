/*
 * A Label that, when ShowBorder is on, paints an outline over the normal label drawing. The
 * outline's colour, dash style, pen width and corner radius come from properties. Every setter
 * stores its value and calls Invalidate, so a change shows at the next paint. The outline path
 * comes from DrawHelper.DrawRoundRect and is disposed after each paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SelnoDex.Core.Controls
{
    /// <summary>
    /// 可画（圆角）边框的标签
    /// </summary>
    public class GalvaraLabel : Label
    {
        private Color _borderColor = Color.FromArgb(224, 224, 224);
        private DashStyle _borderDashStyle = DashStyle.Solid;
        private int _borderWidth = 1;
        private int _radius;
        private bool _showBorder;

        public Color BorderColor
        {
            get => _borderColor;
            set { _borderColor = value; Invalidate(); }
        }

        public DashStyle BorderDashStyle
        {
            get => _borderDashStyle;
            set { _borderDashStyle = value; Invalidate(); }
        }

        public int BorderWidth
        {
            get => _borderWidth;
            set { _borderWidth = value; Invalidate(); }
        }

        public int Radius
        {
            get => _radius;
            set { _radius = value; Invalidate(); }
        }

        public bool ShowBorder
        {
            get => _showBorder;
            set { _showBorder = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The text and background are painted first, so the border lands on top. With
            // ShowBorder off, nothing more is drawn.
            base.OnPaint(e);
            if (!ShowBorder)
            {
                return;
            }
            // The pen is centred on the path, so the path is inset by half the width to keep the
            // whole border inside the label.
            var half = BorderWidth / 2;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Integer halving: a width of 3 gives half = 1, so the path starts at (1,1) and is
            // Width-3 by Height-3. A width of 1 gives half = 0 and a path of Width-1 by Height-1,
            // which keeps the right and bottom edges on the last pixel.
            using (var pen = new Pen(BorderColor, BorderWidth) { DashStyle = BorderDashStyle })
            using (var path = DrawHelper.DrawRoundRect(half, half, Width - 1 - half * 2, Height - 1 - half * 2, Radius))
            {
                e.Graphics.DrawPath(pen, path);
            }
        }
    }
}
