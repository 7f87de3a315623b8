/*
 * Forwards clicks on its upload and print pictures as uploadClick and printClick, sent from this
 * control with the original event arguments.
 */
using System;
using System.Windows.Forms;

namespace SelnoDex.Controls
{
    public partial class UC_PrintMenu : UserControl
    {
        public event EventHandler uploadClick;
        public event EventHandler printClick;

        public UC_PrintMenu()
        {
            InitializeComponent();
            skinPictureBoxUpload.Click += SkinPictureBoxUpload_Click;
            skinPictureBoxPrint.Click += SkinPictureBoxPrint_Click;
        }

        private void SkinPictureBoxPrint_Click(object sender, EventArgs e)
        {
            printClick?.Invoke(this, e);
        }

        private void SkinPictureBoxUpload_Click(object sender, EventArgs e)
        {
            uploadClick?.Invoke(this, e);
        }
    }
}
