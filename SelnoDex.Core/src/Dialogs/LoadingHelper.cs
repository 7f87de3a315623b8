using System;
using System.Drawing;
using System.Windows.Forms;
using SelnoDex.Core.Properties;

namespace SelnoDex.Core.Dialogs
{
    /// <summary>
    /// 加载中提示。窗体在程序的界面线程上显示，任何线程都可显示或关闭；
    /// 已显示时再显示、未显示时关闭都不做任何事。
    /// </summary>
    public static class LoadingHelper
    {
        private static readonly object Sync = new object();
        private static Form _form;

        public static void ShowLoadingScreen()
        {
            lock (Sync)
            {
                if (_form != null)
                {
                    return;
                }
                var form = _form = CreateForm();
                // A close that came before the handle existed is picked up once the form loads.
                form.Load += (sender, e) =>
                {
                    lock (Sync)
                    {
                        if (_form != form)
                        {
                            Close(form);
                        }
                    }
                };
                // Shown on the program's UI thread (its first form's): Mono's X11 driver shares one
                // hover timer among all threads and dies when windows run on a second UI thread.
                Application.OpenForms[0].BeginInvoke(new Action(form.Show));
            }
        }

        public static void CloseForm()
        {
            lock (Sync)
            {
                var form = _form;
                _form = null;
                if (form != null && form.IsHandleCreated)
                {
                    Close(form);
                }
            }
        }

        /// <summary>
        /// Posts the close to the form's own thread. Both CloseForm and the Load handler may post
        /// one, so a form already closed is skipped.
        /// </summary>
        private static void Close(Form form)
        {
            form.BeginInvoke(new Action(() =>
            {
                if (!form.IsDisposed)
                {
                    form.Close();
                }
            }));
        }

        private static Form CreateForm()
        {
            var picture = new PictureBox
            {
                Image = Resources.loading,
                SizeMode = PictureBoxSizeMode.CenterImage,
                Dock = DockStyle.Fill,
                BackColor = Color.White
            };
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                ShowInTaskbar = false,
                TopMost = true,
                BackColor = Color.White,
                Size = new Size(120, 120)
            };
            form.Controls.Add(picture);
            return form;
        }
    }
}
