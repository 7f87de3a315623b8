/*
 * A two-state switch control that paints one of two resource bitmaps with the matching caption
 * beside it. A click flips the state and setting Status changes it from code; both paths repaint
 * and raise StatusChanged, which carries no state, so handlers read Status.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelnoDex.Core.Properties;

namespace SelnoDex.Core.Controls
{
    public class ToggleBox : Control
    {
        private Boolean status;
        private string onText;
        private string offText;

        public Boolean Status
        {
            get { return this.status; }
            set
            {
                var oldStatus = status;
                status = value;
                this.Invalidate();
                // Repaints on every assignment but raises StatusChanged only when the value really
                // differs, so assigning the current value again is silent.
                if (oldStatus != status)
                {
                    RaiseStatusChanged();
                }
            }
        }

        public string OnText
        {
            get { return onText; }
            set
            {
                onText = value;
                this.Invalidate();
            }
        }

        public string OffText
        {
            get { return offText; }
            set
            {
                offText = value;
                this.Invalidate();
            }
        }

        public ToggleBox()
        {
            this.Cursor = Cursors.Hand;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Writes the field directly rather than going through Status, so it repaints and
            // raises the event itself; each press flips the state once.
            status = !status;
            this.Invalidate();
            RaiseStatusChanged();
        }

        protected void RaiseStatusChanged()
        {
            StatusChanged?.Invoke(this, new EventArgs());
        }

        public event EventHandler StatusChanged;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            Bitmap on = Resources.toggle_on;
            Bitmap off = Resources.toggle_off;
            var b = status ? on : off;
            var s = status ? onText : offText;
            // The bitmap sits at the left edge and the caption starts 5 pixels to its right, both
            // centred vertically. Example: Height 30, a bitmap 20 high and text 16 high give image
            // y 5 and text y 7.
            g.DrawImage(b, 0, (this.Height - b.Height) / 2);
            SizeF size = g.MeasureString(s, this.Font);
            var sx = b.Width + 5;
            var sy = (Height - size.Height) / 2;
            g.DrawString(s, this.Font, new SolidBrush(this.ForeColor), sx, sy);
        }
    }
}
