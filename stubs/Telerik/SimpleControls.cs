// Stand-in for Telerik UI for WinForms: label, panel, spin editor and status strip on plain
// System.Windows.Forms controls.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    /// <summary>
    /// Draws its text wrapped inside its bounds at TextAlignment.
    /// </summary>
    public class RadLabel : RadControl
    {
        private ContentAlignment textAlignment = ContentAlignment.TopLeft;

        public RadLabel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set { textAlignment = value; Invalidate(); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                RadListView.AlignmentFlags(textAlignment) | TextFormatFlags.WordBreak);
        }
    }

    public class RadPanel : RadControl
    {
    }

    /// <summary>
    /// A NumericUpDown. NullableValue sets Value when it has one; the up/down buttons stay.
    /// </summary>
    public class RadSpinEditor : NumericUpDown
    {
        public string ThemeName { get; set; }
        public bool ShowUpDownButtons { get; set; } = true;

        public decimal? NullableValue
        {
            get { return Value; }
            set { if (value.HasValue) Value = value.Value; }
        }
    }

    public class RadLabelElement : RadItem
    {
    }

    /// <summary>
    /// Draws the text of its items one after another.
    /// </summary>
    public class RadStatusStrip : RadControl
    {
        public RadStatusStrip()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Items = new RadItemCollection(this);
        }

        public RadItemCollection Items { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var x = Padding.Left + 4;
            foreach (var item in Items)
            {
                var font = item.Font ?? Font;
                var width = TextRenderer.MeasureText(item.Text, font).Width;
                TextRenderer.DrawText(e.Graphics, item.Text, font, new Rectangle(x, 0, width, Height), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                x += width + 8;
            }
        }
    }
}
