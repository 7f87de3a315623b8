/*
 * A double-buffered panel whose MouseLeave fires only when the cursor is really outside its client
 * area in screen coordinates, so moving onto a child control does not count as leaving.
 */
using System.Windows.Forms;

namespace SelnoDex.Controls
{
    public class SelfDefinePanel : Panel
    {
        public SelfDefinePanel()
        {
            this.SetStyle(ControlStyles.DoubleBuffer, true);//动态缓冲
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//优化双缓冲
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);//忽略擦除背景消息
            this.SetStyle(ControlStyles.UserPaint, true);//允许用户定义OnPaint事件
            this.UpdateStyles();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Each added child reports its own MouseLeave here, so leaving the panel straight from
            // a child still raises the panel's MouseLeave.
            e.Control.MouseLeave += SubControlLeave;
            base.OnControlAdded(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            if (!RectangleToScreen(this.ClientRectangle).Contains(MousePosition))
            {
                base.OnMouseLeave(e);
            }
        }

        public void SubControlLeave(object sender, System.EventArgs e)
        {
            if (!RectangleToScreen(this.ClientRectangle).Contains(MousePosition))
            {
                base.OnMouseLeave(e);
            }
        }
    }
}
