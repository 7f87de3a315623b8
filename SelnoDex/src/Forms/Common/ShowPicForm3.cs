using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SelnoDex.Forms.Common
{
    /// <summary>
    /// Viewer for a document's main image alone: zoom and rotate, and save when allowed. IsChanged
    /// tells the caller that the image file was rewritten.
    /// </summary>
    public class ShowPicForm3 : ShowPicForm4
    {
        private readonly RadListView _list;
        private readonly bool _allowEdit;

        public ShowPicForm3(bool allowEdit)
            : this(new RadListView(), allowEdit)
        {
        }

        private ShowPicForm3(RadListView list, bool allowEdit)
            : base(list, null)
        {
            _list = list;
            _allowEdit = allowEdit;
        }

        public bool IsChanged
        {
            get { return DialogResult == DialogResult.OK; }
        }

        public new void ShowBillInfo(string bill, IWin32Window owner)
        {
            _list.Items.Add(new ListViewDataItem { Tag = bill });
            base.ShowBillInfo(bill, owner);
        }

        public override bool AllowEdit(string file)
        {
            return Controls["skinButtonSave"].Visible = _allowEdit;
        }
    }
}
