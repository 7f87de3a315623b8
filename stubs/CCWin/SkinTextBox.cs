// Stand-in for the CCWin (CSkin) library: the skinned text box, a container around a TextBox
// (SkinTxt) that shows a cue text while empty, with an optional clickable icon on the right.
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class WaterTextBox : TextBox
    {
        private string waterText = "";
        private Color waterColor = Color.Gray;

        public string WaterText { get => waterText; set { waterText = value ?? ""; Invalidate(); } }
        public Color WaterColor { get => waterColor; set { waterColor = value; Invalidate(); } }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT: draw the cue text over the empty box.
            if (m.Msg == 0x000F && TextLength == 0 && !Focused && waterText.Length > 0)
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, waterText, Font, ClientRectangle, waterColor,
                        TextFormatFlags.Left | TextFormatFlags.Top);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
    }

    public class SkinTextBox : UserControl
    {
        private readonly PictureBox iconBox = new PictureBox { Dock = DockStyle.Right, Width = 24, Visible = false, SizeMode = PictureBoxSizeMode.CenterImage, Cursor = Cursors.Hand };

        public SkinTextBox()
        {
            SkinTxt = new WaterTextBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };
            Controls.Add(SkinTxt);
            Controls.Add(iconBox);
            iconBox.Click += (s, e) => IconClick?.Invoke(this, e);
        }

        public WaterTextBox SkinTxt { get; }

        public event EventHandler IconClick;

        public override string Text { get => SkinTxt.Text; set => SkinTxt.Text = value; }

        public Image Icon
        {
            get => iconBox.Image;
            set { iconBox.Image = value; iconBox.Visible = value != null; }
        }

        public char IsPasswordChat { get => SkinTxt.PasswordChar; set => SkinTxt.PasswordChar = value; }
        public bool IsSystemPasswordChar { get => SkinTxt.UseSystemPasswordChar; set => SkinTxt.UseSystemPasswordChar = value; }
        public string[] Lines { get => SkinTxt.Lines; set => SkinTxt.Lines = value; }
        public int MaxLength { get => SkinTxt.MaxLength; set => SkinTxt.MaxLength = value; }
        public bool Multiline { get => SkinTxt.Multiline; set => SkinTxt.Multiline = value; }
        public bool ReadOnly { get => SkinTxt.ReadOnly; set => SkinTxt.ReadOnly = value; }
        public ScrollBars ScrollBars { get => SkinTxt.ScrollBars; set => SkinTxt.ScrollBars = value; }
        public HorizontalAlignment TextAlign { get => SkinTxt.TextAlign; set => SkinTxt.TextAlign = value; }
        public bool WordWrap { get => SkinTxt.WordWrap; set => SkinTxt.WordWrap = value; }
        public string WaterText { get => SkinTxt.WaterText; set => SkinTxt.WaterText = value; }
        public Color WaterColor { get => SkinTxt.WaterColor; set => SkinTxt.WaterColor = value; }

        /// <summary>
        /// These images and states are only stored in this stub and nothing is drawn from them,
        /// unlike CSkin, which paints the box's frame from NormlBack, MouseBack and DownBack by
        /// mouse state.
        /// </summary>
        public Image DownBack { get; set; }
        public Image MouseBack { get; set; }
        public Image NormlBack { get; set; }
        public bool IconIsButton { get; set; }
        public ControlState IconMouseState { get; set; }
        public ControlState MouseState { get; set; }
        public StopStates StopState { get; set; }

        public override bool Focused => base.Focused || SkinTxt.Focused;

        // Focusing the box focuses the text inside it.
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            SkinTxt.Focus();
        }
    }
}
