// Stand-in for the CCWin (CSkin) library: the skinned button, on a plain flat Button.
// DrawType Img shows NormlBack/MouseBack/DownBack by mouse state; Draw fills with the base colours.
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinButton : Button
    {
        private Color baseColor, mouseBaseColor, downBaseColor, borderColor;
        private Image normlBack, mouseBack, downBack;
        private DrawStyle drawType = DrawStyle.Draw;
        private bool hover, down;

        public SkinButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public Color BaseColor { get => baseColor; set { baseColor = value; Restyle(); } }
        public Color MouseBaseColor { get => mouseBaseColor; set { mouseBaseColor = value; Restyle(); } }
        public Color DownBaseColor { get => downBaseColor; set { downBaseColor = value; Restyle(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Restyle(); } }
        public Image NormlBack { get => normlBack; set { normlBack = value; Restyle(); } }
        public Image MouseBack { get => mouseBack; set { mouseBack = value; Restyle(); } }
        public Image DownBack { get => downBack; set { downBack = value; Restyle(); } }
        public DrawStyle DrawType { get => drawType; set { drawType = value; Restyle(); } }

        /// <summary>
        /// BackRectangle through StopState are only stored in this stub and change nothing on
        /// screen, unlike CSkin, which paints the button itself, with rounded corners by Radius and
        /// RoundStyle, a glass layer by IsDrawGlass and a glow by GlowColor.
        /// </summary>
        public Rectangle BackRectangle { get; set; }
        public ControlState ControlState { get; set; }
        public bool FadeGlow { get; set; }
        public Color GlowColor { get; set; }
        public Color InnerBorderColor { get; set; }
        public bool IsDrawBorder { get; set; }
        public bool IsDrawGlass { get; set; }
        public bool IsEnabledDraw { get; set; }
        public int Radius { get; set; }
        public RoundStyle RoundStyle { get; set; }
        public StopStates StopState { get; set; }

        private void Restyle()
        {
            if (drawType == DrawStyle.Img)
            {
                Image image = (down ? downBack : null) ?? (hover ? mouseBack : null) ?? normlBack;
                if (image != null) BackgroundImage = image;
                return;
            }
            if (!baseColor.IsEmpty) BackColor = baseColor;
            if (!mouseBaseColor.IsEmpty) FlatAppearance.MouseOverBackColor = mouseBaseColor;
            if (!downBaseColor.IsEmpty) FlatAppearance.MouseDownBackColor = downBaseColor;
            bool border = !borderColor.IsEmpty && borderColor.A == 255;
            if (border) FlatAppearance.BorderColor = borderColor;
            FlatAppearance.BorderSize = border ? 1 : 0;
        }

        protected override void OnMouseEnter(EventArgs e) { hover = true; Restyle(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = false; Restyle(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { down = true; Restyle(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { down = false; Restyle(); base.OnMouseUp(e); }
    }
}
