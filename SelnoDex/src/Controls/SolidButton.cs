/*
 * Skin button with flat, rounded styling whose border follows its base colour.
 */
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace SelnoDex.Controls
{
    public class SolidButton : CCWin.SkinControl.SkinButton
    {
        /// <summary>
        /// These properties hide the base ones with new, so SetColor runs only when they are set
        /// through a SolidButton reference; setting them through a base-class reference skips it.
        /// </summary>
        public new Color BaseColor
        {
            get => base.BaseColor;
            set
            {
                base.BaseColor = value;
                SetColor();
            }
        }

        public new Color MouseBaseColor
        {
            get => base.MouseBaseColor;
            set
            {
                base.MouseBaseColor = value;
                SetColor();
            }
        }

        public new Color DownBaseColor
        {
            get => base.DownBaseColor;
            set
            {
                base.DownBaseColor = value;
                SetColor();
            }
        }

        private bool showDebugDialog;

        public SolidButton()
        {
            this.BackColor = Color.Transparent;
            this.BackgroundImageLayout = ImageLayout.None;
            this.DownBack = null;
            this.FadeGlow = false;
            this.GlowColor = Color.Empty;
            this.IsDrawGlass = false;
            this.MouseBack = null;
            this.NormlBack = null;
            this.RoundStyle = RoundStyle.All;
            this.Radius = 4;
            this.Size = new Size(90, 34);
            // The pressed colour equals the base colour, and the hover colour is brighter.
            this.BaseColor = Color.FromArgb(215, 51, 0);
            this.MouseBaseColor = Color.FromArgb(255, 70, 17);
            this.DownBaseColor = Color.FromArgb(215, 51, 0);
            this.ForeColor = Color.White;
            this.Font = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Point, 134);
        }


        protected void SetColor()
        {
            // Both borders copy BaseColor, so no separate outline shows; MouseBaseColor and
            // DownBaseColor do not affect them, though their setters also call this.
            this.InnerBorderColor = this.BaseColor;
            this.BorderColor = this.BaseColor;
        }
    }
}
