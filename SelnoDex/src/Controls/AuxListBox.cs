/*
 * User control that lists the items of one AuxiliaryType under a title, with Add and Remove labels
 * above the list. Items are loaded from AuxiliaryType when the control loads and added through a
 * dialog. They are removed only after subscribers to ItemRemovingEvent have had the chance to
 * cancel. Each list entry keeps its data object in Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelnoDex.Common;
using SelnoDex.Data.Auxiliary;

namespace SelnoDex.Controls
{
    /// <summary>
    /// 辅助界面列表
    /// </summary>
    public partial class AuxListBox : UserControl
    {
        public AuxListBox()
        {
            InitializeComponent();

            labelAdd.MouseHover += Label_MouseHover;
            labelAdd.MouseLeave += Label_MouseLeave;
            labelAdd.Click += LabelAdd_Click;

            labelRemove.MouseHover += Label_MouseHover;
            labelRemove.MouseLeave += Label_MouseLeave;
            labelRemove.Click += LabelRemove_Click;

            // Hover colour for the labels; leaving a label restores the colour set in the
            // designer.
            ButtonHoverColor = Color.FromArgb(80, 220, 240);
        }

        public event EventHandler<CancelEventArgs<object>> ItemRemovingEvent;

        #region 属性
        
        public string Title
        {
            get => this.labelTitle.Text;
            set => this.labelTitle.Text = value;
        }

        /// <summary>
        /// Assigned in InitializeComponent; every list operation in this class goes through it.
        /// </summary>
        public CCWin.SkinControl.SkinListBox SkinListBox { get; private set; }

        /// <summary>
        /// 按钮悬停颜色
        /// </summary>
        public Color ButtonHoverColor { get; set; }

        public Color BorderColor { get; set; }

        public AuxiliaryType AuxiliaryType { get; set; }
        
        #endregion

        public object SelectedItem => this.SkinListBox.SelectedItem;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without an AuxiliaryType the list stays empty; this method reads AuxiliaryType.Data
            // only once, at load.
            if (AuxiliaryType == null) return;
            foreach (var item in AuxiliaryType.Data)
            {
                var skinItem = new CCWin.SkinControl.SkinListBoxItem(item.Name)
                {
                    Tag = item
                };
                SkinListBox.Items.Add(skinItem);
            }
        }

        private void Label_MouseHover(object sender, EventArgs e)
        {
            var label = sender as Label;
            if (label != null) label.ForeColor = ButtonHoverColor;
        }

        private void Label_MouseLeave(object sender, EventArgs e)
        {
            var label = sender as Label;
            if (label != null) label.ForeColor = Color.FromArgb(61, 200, 223);
        }

        private void LabelAdd_Click(object sender, EventArgs e)
        {
            var dialog = new Forms.Auxiliary.AuxDialog();
            // The new entry appears only when the dialog returns OK, showing dialog.Value with
            // dialog.AuxiliaryItem as its Tag.
            if (dialog.ShowDialog(this.AuxiliaryType) == DialogResult.OK)
            {
                var item = new CCWin.SkinControl.SkinListBoxItem(dialog.Value)
                {
                    Tag = dialog.AuxiliaryItem
                };
                SkinListBox.Items.Add(item);
            }
        }

        private void LabelRemove_Click(object sender, EventArgs e)
        {
            var index = SkinListBox.SelectedIndex;
            if (index == -1) return;
            var item = SkinListBox.Items[index];
            var cancelEventArgs = new CancelEventArgs<object>
            {
                Data = item.Tag
            };
            // Handlers receive the entry's Tag and can set Cancel to keep it; with no handler the
            // entry is removed.
            ItemRemovingEvent?.Invoke(this, cancelEventArgs);
            if (cancelEventArgs.Cancel) return;
            SkinListBox.Items.RemoveAt(index);
        }
    }
}
