// Stand-in for the DevComponents.DotNetBar library: a toast is a small borderless window showing
// the text over its parent, which closes by itself after the given time.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eToastGlowColor
    {
        None
    }

    public enum eToastPosition
    {
        MiddleCenter
    }

    public static class ToastNotification
    {
        public static Color ToastBackColor { get; set; } = Color.Black;
        public static Font ToastFont { get; set; } = SystemFonts.DefaultFont;
        public static Color ToastForeColor { get; set; } = Color.White;

        /// <summary>
        /// glowColor and position are ignored in this stub, which always centres the toast without
        /// a glow, whereas DotNetBar places it by position and draws the glow colour.
        /// </summary>
        public static void Show(Control parent, string message, Image image, int timeoutInterval,
            eToastGlowColor glowColor, eToastPosition position)
        {
            var label = new Label
            {
                AutoSize = true,
                Text = message,
                Image = image,
                ImageAlign = ContentAlignment.MiddleLeft,
                Font = ToastFont,
                ForeColor = ToastForeColor,
                BackColor = ToastBackColor
            };
            var toast = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual,
                TopMost = true,
                BackColor = ToastBackColor,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink
            };
            toast.Controls.Add(label);
            Rectangle area = parent != null && parent.IsHandleCreated
                ? parent.RectangleToScreen(parent.ClientRectangle)
                : Screen.PrimaryScreen.WorkingArea;
            Size size = label.PreferredSize;
            toast.Location = new Point(area.X + (area.Width - size.Width) / 2, area.Y + (area.Height - size.Height) / 2);
            var timer = new Timer { Interval = timeoutInterval > 0 ? timeoutInterval : 1 };
            timer.Tick += (s, e) =>
            {
                timer.Dispose();
                toast.Close();
            };
            toast.FormClosed += (s, e) => toast.Dispose();
            toast.Show();
            timer.Start();
        }
    }
}
