// Stand-in for the FastReport library: the prepared pages and a preview control that shows them
// one under another as white sheets of text lines, at the set zoom.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FastReport.Utils;

namespace FastReport.Preview
{
    /// <summary>One line of a prepared page: cells side by side, widths in millimetres.</summary>
    internal class PageLine
    {
        public const float Height = 5f;
        private const float FontSize = 3.2f;

        public PageLine(float[] widths, bool bold, params string[] cells)
        {
            Widths = widths;
            Bold = bold;
            Cells = cells;
        }

        public PageLine(float width, bool bold, string text) : this(new[] { width }, bold, text)
        {
        }

        public float[] Widths { get; private set; }
        public bool Bold { get; private set; }
        public string[] Cells { get; private set; }

        /// <summary>Draws the page with the graphics' units in millimetres and its origin at the paper's corner.</summary>
        public static void Draw(Graphics graphics, ReportPage page)
        {
            using (var font = new Font("宋体", FontSize, FontStyle.Regular, GraphicsUnit.World))
            using (var bold = new Font("宋体", FontSize, FontStyle.Bold, GraphicsUnit.World))
            using (var format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
            {
                var y = page.TopMargin;
                if (!string.IsNullOrEmpty(page.Title))
                {
                    var width = page.PaperWidth - page.LeftMargin - page.RightMargin;
                    using (var center = new StringFormat(format) { Alignment = StringAlignment.Center })
                    {
                        graphics.DrawString(page.Title, bold, Brushes.Black, new RectangleF(page.LeftMargin, y, width, Height), center);
                    }
                }
                foreach (var line in page.Lines)
                {
                    y += Height;
                    var x = page.LeftMargin;
                    for (var i = 0; i < line.Cells.Length; i++)
                    {
                        graphics.DrawString(line.Cells[i], line.Bold ? bold : font, Brushes.Black, new RectangleF(x, y, line.Widths[i], Height), format);
                        x += line.Widths[i];
                    }
                }
            }
        }
    }

    public class PreparedPages
    {
        private readonly List<ReportPage> _pages = new List<ReportPage>();

        public int Count
        {
            get { return _pages.Count; }
        }

        public void Clear()
        {
            _pages.Clear();
        }

        /// <summary>Throws when no such page was prepared.</summary>
        public ReportPage GetPage(int index)
        {
            return _pages[index];
        }

        internal void Add(ReportPage page)
        {
            _pages.Add(page);
        }
    }

    public class PreviewControl : UserControl
    {
        private const float PixelsPerMillimetre = 96f / 25.4f;
        private float _zoom = 1f;

        public PreviewControl()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            PageOffset = new Point(10, 10);
        }

        public Point PageOffset { get; set; }
        public string SaveInitialDirectory { get; set; }
        /// <summary>
        /// ToolbarVisible and UIStyle are only stored in this stub, which has no toolbar, unlike
        /// FastReport's preview control, which shows its toolbar when ToolbarVisible is set and
        /// styles it by UIStyle.
        /// </summary>
        public bool ToolbarVisible { get; set; }
        public UIStyle UIStyle { get; set; }

        public float Zoom
        {
            get { return _zoom; }
            set
            {
                _zoom = value;
                UpdatePages();
            }
        }

        public int PageCount
        {
            get { return Report == null ? 0 : Report.PreparedPages.Count; }
        }

        internal Report Report { get; set; }

        /// <summary>Prepares the report again and shows the new pages.</summary>
        public void RefreshReport()
        {
            Report?.Prepare();
            UpdatePages();
        }

        internal void UpdatePages()
        {
            var width = 0f;
            var height = (float)PageOffset.Y;
            foreach (var page in Pages())
            {
                width = Math.Max(width, page.PaperWidth * PixelsPerMillimetre * _zoom);
                height += page.PaperHeight * PixelsPerMillimetre * _zoom + PageOffset.Y;
            }
            AutoScrollMinSize = new Size((int)width + 2 * PageOffset.X, (int)height);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var scale = PixelsPerMillimetre * _zoom;
            float top = PageOffset.Y + AutoScrollPosition.Y;
            foreach (var page in Pages())
            {
                var size = new SizeF(page.PaperWidth * scale, page.PaperHeight * scale);
                var left = Math.Max(PageOffset.X, (ClientSize.Width - size.Width) / 2) + AutoScrollPosition.X;
                if (top < e.ClipRectangle.Bottom && top + size.Height > e.ClipRectangle.Top)
                {
                    var state = e.Graphics.Save();
                    e.Graphics.FillRectangle(Brushes.DarkGray, left + 3, top + 3, size.Width, size.Height);
                    e.Graphics.FillRectangle(Brushes.White, left, top, size.Width, size.Height);
                    e.Graphics.TranslateTransform(left, top);
                    e.Graphics.ScaleTransform(scale, scale);
                    PageLine.Draw(e.Graphics, page);
                    e.Graphics.Restore(state);
                }
                top += size.Height + PageOffset.Y;
            }
        }

        private IEnumerable<ReportPage> Pages()
        {
            for (var i = 0; i < PageCount; i++)
            {
                yield return Report.PreparedPages.GetPage(i);
            }
        }
    }
}
