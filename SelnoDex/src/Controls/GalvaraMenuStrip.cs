/*
 * A borderless, topmost form showing the upload and print pictures over a menu background, with a
 * settable list of strings.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SelnoDex.Properties;

namespace SelnoDex.Controls
{
    public partial class GalvaraMenuStrip : Form
    {
        private List<string> _items = new List<string>();
        public List<string> Items { get => _items; set { this._items = value; Invalidate();  } }

        public GalvaraMenuStrip()
        {
            InitializeComponent();
        }

    }
}
