// Stand-in for the CCWin (CSkin) library: the skinned form, on a plain Form.
// With a border the system draws the caption; without one (FormBorderStyle.None) this form draws
// the caption text, icon and close/min/max boxes itself and lets the caption drag the window.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin
{
    public class CCSkinMain : Form
    {
        private int hotBox = -1, downBox = -1;
        private Point dragFrom;
        private bool dragging;

        public CCSkinMain()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Back, Shadow, Radius, RoundStyle, BorderColor, CaptionBackColorTop and
        /// CaptionBackColorBottom, SkinOpacity and the other look settings that the paint code
        /// below never reads are only stored in this stub, so setting them changes nothing on
        /// screen, unlike CSkin, which draws the form from them.
        /// </summary>
        public Image Back { get; set; }
        public Rectangle BackRectangle { get; set; }
        public bool BackShade { get; set; }
        public bool BackToColor { get; set; }
        public Color BorderColor { get; set; }
        public Rectangle BorderRectangle { get; set; }
        public bool CanResize { get; set; }
        public Color CaptionBackColorBottom { get; set; }
        public Color CaptionBackColorTop { get; set; }
        public Font CaptionFont { get; set; }
        public int CaptionHeight { get; set; } = 24;
        public Size CloseBoxSize { get; set; } = new Size(32, 24);
        public Image CloseDownBack { get; set; }
        public Image CloseMouseBack { get; set; }
        public Image CloseNormlBack { get; set; }
        public Point ControlBoxOffset { get; set; }
        public bool DropBack { get; set; }
        public TitleType EffectCaption { get; set; }
        public int EffectWidth { get; set; }
        public Color InnerBorderColor { get; set; }
        public Image MaxDownBack { get; set; }
        public Image MaxMouseBack { get; set; }
        public Image MaxNormlBack { get; set; }
        public Size MaxSize { get; set; } = new Size(32, 24);
        public Image MiniDownBack { get; set; }
        public Image MiniMouseBack { get; set; }
        public Image MiniNormlBack { get; set; }
        public Size MiniSize { get; set; } = new Size(32, 24);
        public bool MobileApi { get; set; }
        public int Radius { get; set; }
        public Image RestoreDownBack { get; set; }
        public Image RestoreMouseBack { get; set; }
        public Image RestoreNormlBack { get; set; }
        public RoundStyle RoundStyle { get; set; }
        public bool Shadow { get; set; }
        public Color ShadowColor { get; set; }
        public Rectangle ShadowRectangle { get; set; }
        public int ShadowWidth { get; set; }
        public bool ShowBorder { get; set; }
        public bool ShowDrawIcon { get; set; } = true;
        public double SkinOpacity { get; set; }
        public bool Special { get; set; }
        public Color TitleColor { get; set; }
        public Point TitleOffset { get; set; }

        private bool DrawsCaption => FormBorderStyle == FormBorderStyle.None && CaptionHeight > 0;

        // Box 0 = close, 1 = maximize/restore, 2 = minimize, laid out from the right edge.
        private Rectangle BoxBounds(int box)
        {
            if (!ControlBox || (box == 1 && !MaximizeBox) || (box == 2 && !MinimizeBox)) return Rectangle.Empty;
            int right = ClientSize.Width - ControlBoxOffset.X;
            for (int i = 0; i <= box; i++)
            {
                if (i > 0 && ((i == 1 && !MaximizeBox) || (i == 2 && !MinimizeBox))) continue;
                Size size = i == 0 ? CloseBoxSize : i == 1 ? MaxSize : MiniSize;
                right -= size.Width;
                if (i == box) return new Rectangle(new Point(right, ControlBoxOffset.Y), size);
            }
            return Rectangle.Empty;
        }

        private int BoxAt(Point p)
        {
            for (int i = 0; i < 3; i++)
                if (BoxBounds(i).Contains(p)) return i;
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!DrawsCaption) return;
            Graphics g = e.Graphics;
            Font font = CaptionFont ?? Font;
            int x = 6 + TitleOffset.X;
            if (ShowDrawIcon && ShowIcon && Icon != null)
            {
                g.DrawIcon(Icon, new Rectangle(x, (CaptionHeight - 16) / 2, 16, 16));
                x += 20;
            }
            var titleBounds = new Rectangle(x, TitleOffset.Y, ClientSize.Width - x, CaptionHeight);
            TextRenderer.DrawText(g, Text, font, titleBounds, TitleColor.IsEmpty ? ForeColor : TitleColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            bool maximized = WindowState == FormWindowState.Maximized;
            for (int i = 0; i < 3; i++)
            {
                Rectangle r = BoxBounds(i);
                if (r.IsEmpty) continue;
                int state = downBox == i ? 2 : hotBox == i ? 1 : 0;
                Image[] images = i == 0 ? new[] { CloseNormlBack, CloseMouseBack, CloseDownBack }
                    : i == 2 ? new[] { MiniNormlBack, MiniMouseBack, MiniDownBack }
                    : maximized ? new[] { RestoreNormlBack, RestoreMouseBack, RestoreDownBack }
                    : new[] { MaxNormlBack, MaxMouseBack, MaxDownBack };
                Image image = images[state] ?? images[0];
                if (image != null)
                {
                    g.DrawImage(image, r);
                    continue;
                }
                if (state > 0)
                    using (var brush = new SolidBrush(Color.FromArgb(state * 50, Color.White)))
                        g.FillRectangle(brush, r);
                string glyph = i == 0 ? "×" : i == 2 ? "—" : maximized ? "❐" : "□";
                TextRenderer.DrawText(g, glyph, font, r, TitleColor.IsEmpty ? ForeColor : TitleColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!DrawsCaption || e.Button != MouseButtons.Left) return;
            downBox = BoxAt(e.Location);
            if (downBox >= 0)
                Invalidate(BoxBounds(downBox));
            else if (e.Y < CaptionHeight && WindowState == FormWindowState.Normal)
            {
                dragging = true;
                dragFrom = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!DrawsCaption) return;
            if (dragging)
            {
                Location = new Point(Left + e.X - dragFrom.X, Top + e.Y - dragFrom.Y);
                return;
            }
            int box = BoxAt(e.Location);
            if (box != hotBox)
            {
                hotBox = box;
                Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionHeight));
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hotBox < 0) return;
            hotBox = -1;
            Invalidate(new Rectangle(0, 0, ClientSize.Width, CaptionHeight));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
            int box = downBox;
            downBox = -1;
            if (box < 0 || BoxAt(e.Location) != box)
            {
                Invalidate();
                return;
            }
            if (box == 0)
                Close();
            else if (box == 2)
                WindowState = FormWindowState.Minimized;
            else
                WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            Invalidate();
        }
    }
}
