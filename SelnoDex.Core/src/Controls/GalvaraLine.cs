/*
 * A plain separator with no state of its own, repainted in full on every OnPaint after the base
 * painting.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SelnoDex.Core.Controls
{
    /// <summary>
    /// 分隔线：沿控件较长的一边在中间画一条 ForeColor 的 1 像素线
    /// </summary>
    public class GalvaraLine : Control
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(ForeColor))
            {
                // Ties go horizontal: a 20×20 control draws from (0,10) to (20,10).
                if (Width >= Height)
                {
                    e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
                }
                else
                {
                    e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                }
            }
        }
    }
}
