// Stand-in for the CCWin (CSkin) library: the skinned tooltip, on a plain ToolTip that draws
// itself in the given colours when OwnerDraw is set.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    public class SkinToolTip : ToolTip
    {
        public SkinToolTip(IContainer container) : base(container)
        {
            Draw += (s, e) =>
            {
                using (var back = new SolidBrush(BackColor2.IsEmpty ? BackColor : BackColor2))
                    e.Graphics.FillRectangle(back, e.Bounds);
                using (var pen = new Pen(Border.IsEmpty ? SystemColors.WindowFrame : Border))
                    e.Graphics.DrawRectangle(pen, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                TextRenderer.DrawText(e.Graphics, e.ToolTipText, e.Font, e.Bounds, TipFore.IsEmpty ? ForeColor : TipFore,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            };
        }

        public Color BackColor2 { get; set; }
        public Color Border { get; set; }
        public Color TipFore { get; set; }
        public Color TitleFore { get; set; }
    }
}
