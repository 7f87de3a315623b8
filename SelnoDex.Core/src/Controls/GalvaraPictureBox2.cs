/*
 * Extends PictureBoxEx with two child labels that serve as previous and next buttons, overlaid on
 * the left and right edges. The buttons are re-centred vertically on every resize. Clicking either
 * label raises PreviousEvent or NextEvent. ShowPic reads an image file into a separate Bitmap and
 * returns it without showing it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelnoDex.Core.Controls
{
    /// <summary>
    /// 可缩放、旋转的图片框，左右两侧带“上一张/下一张”按钮
    /// </summary>
    public class GalvaraPictureBox2 : PictureBoxEx
    {
        /// <summary>
        /// Each button is a 40×60 label with white bold text on a semi-transparent black
        /// background.
        /// </summary>
        private readonly Label _previous = CreateButton("<");
        private readonly Label _next = CreateButton(">");

        public event EventHandler PreviousEvent;

        public event EventHandler NextEvent;

        public bool ShowPreviousButton
        {
            get => _previous.Visible;
            set => _previous.Visible = value;
        }

        public bool ShowNextButton
        {
            get => _next.Visible;
            set => _next.Visible = value;
        }

        public GalvaraPictureBox2()
        {
            // The label's own sender is dropped and this control is passed instead, so handlers
            // receive the picture box.
            _previous.Click += (sender, e) => PreviousEvent?.Invoke(this, e);
            _next.Click += (sender, e) => NextEvent?.Invoke(this, e);
            Controls.Add(_previous);
            Controls.Add(_next);
        }

        private static Label CreateButton(string text)
        {
            return new Label
            {
                Text = text,
                Size = new Size(40, 60),
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("微软雅黑", 24F, FontStyle.Bold, GraphicsUnit.Pixel),
                ForeColor = Color.White,
                BackColor = Color.FromArgb(96, Color.Black),
                Cursor = Cursors.Hand
            };
        }

        /// <summary>
        /// 读取图片文件。复制成新的 Bitmap 后关闭文件，图片保存时才能写回原文件。
        /// w、h 是图片框可用的宽高，不用于读取：显示大小由赋值 Image 后的 AutoZoom 决定。
        /// </summary>
        public Image ShowPic(string path, float w, float h)
        {
            // Both the file stream and the decoded image are disposed before returning. The
            // returned Bitmap is a copy owned by the caller.
            using (var fs = new FileStream(ToAbsolutePath(path), FileMode.Open, FileAccess.Read))
            using (var image = Image.FromStream(fs))
            {
                return new Bitmap(image);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Integer centring: with Height 300 and a button height of 60, both buttons sit at y =
            // 120, and the next button's left edge is at Width - 40.
            _previous.Location = new Point(0, (Height - _previous.Height) / 2);
            _next.Location = new Point(Width - _next.Width, (Height - _next.Height) / 2);
        }
    }
}
