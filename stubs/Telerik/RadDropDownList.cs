// Stand-in for Telerik UI for WinForms: the drop-down list, on a plain ComboBox that lists
// RadListDataItem objects and draws their text and image.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public class RadListDataItem : RadItem
    {
        private bool selected;

        public RadListDataItem()
        {
        }

        public RadListDataItem(string text)
        {
            Text = text;
        }

        /// <summary>
        /// Height and TextWrap are only stored here. Every row keeps the combo box's fixed height
        /// and long text ends in an ellipsis, while Telerik uses these values to size and wrap the
        /// item.
        /// </summary>
        public int Height { get; set; }
        public bool TextWrap { get; set; }

        public int Index
        {
            get { return List?.Items.IndexOf(this) ?? -1; }
        }

        /// <summary>
        /// Setting true selects the item, at once or when it is added to a list.
        /// </summary>
        public bool Selected
        {
            get { return List != null ? List.SelectedItem == this : selected; }
            set
            {
                selected = value;
                if (value && List != null) List.SelectedIndex = Index;
            }
        }

        internal RadDropDownList List
        {
            get { return Owner as RadDropDownList; }
        }

        public override string ToString()
        {
            return Text;
        }
    }

    public class RadListDataItemCollection : Collection<RadListDataItem>
    {
        private readonly RadDropDownList owner;

        internal RadListDataItemCollection(RadDropDownList owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The index of the first item with this text, or -1.
        /// </summary>
        public int IndexOf(string text)
        {
            for (var i = 0; i < Count; i++)
            {
                if (this[i].Text == text) return i;
            }
            return -1;
        }

        protected override void InsertItem(int index, RadListDataItem item)
        {
            var wasSelected = item.Selected;
            item.Owner = owner;
            base.InsertItem(index, item);
            owner.ItemsChanged(() => owner.Combo.Items.Insert(index, item));
            if (wasSelected) owner.SelectedIndex = index;
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            owner.ItemsChanged(() => owner.Combo.Items.RemoveAt(index));
        }

        protected override void SetItem(int index, RadListDataItem item)
        {
            this[index].Owner = null;
            item.Owner = owner;
            base.SetItem(index, item);
            owner.ItemsChanged(() => owner.Combo.Items[index] = item);
        }

        protected override void ClearItems()
        {
            foreach (var item in this) item.Owner = null;
            base.ClearItems();
            owner.ItemsChanged(() => owner.Combo.Items.Clear());
        }
    }

    public class RadDropDownListElement : RadElement
    {
        private readonly RadDropDownList owner;

        internal RadDropDownListElement(RadDropDownList owner)
        {
            this.owner = owner;
        }

        public RadDropDownStyle DropDownStyle
        {
            get { return owner.DropDownStyle; }
            set { owner.DropDownStyle = value; }
        }
    }

    /// <summary>
    /// Keeps its own selected item and raises SelectedIndexChanged once each time it changes,
    /// whether set in code or picked in the list. Text is the selected item's text; setting it
    /// selects the first item with that text, and a text no item has changes nothing.
    /// </summary>
    public class RadDropDownList : RadControl
    {
        internal readonly ComboBox Combo;
        private RadListDataItem selectedItem;
        private bool syncing;

        public RadDropDownList()
        {
            Combo = new ComboBox
            {
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList,
                DrawMode = DrawMode.OwnerDrawFixed
            };
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (!syncing) SelectedIndex = Combo.SelectedIndex;
            };
            // PopupOpening is raised with new arguments and a handler's Cancel is ignored, so the
            // list still opens. In Telerik, setting Cancel keeps the popup closed.
            Combo.DropDown += (s, e) => PopupOpening?.Invoke(this, new CancelEventArgs());
            Combo.DrawItem += Combo_DrawItem;
            Controls.Add(Combo);
            Items = new RadListDataItemCollection(this);
            MainElement = new RadDropDownListElement(this);
        }

        public bool AutoSizeItems { get; set; }
        /// <summary>
        /// EnableMouseWheel is only stored, so the combo box still changes its selection on the
        /// wheel. Telerik ignores the wheel when this is false.
        /// </summary>
        public bool EnableMouseWheel { get; set; }
        public bool FitItemsToSize { get; set; }
        /// <summary>
        /// ShowImageInEditorArea is only stored, and the closed list always draws the selected
        /// item's image. Telerik leaves the image out when this is false.
        /// </summary>
        public bool ShowImageInEditorArea { get; set; }
        public RadDropDownStyle DropDownStyle { get; set; }
        public RadListDataItemCollection Items { get; }

        public int DefaultItemsCountInDropDown
        {
            get { return Combo.MaxDropDownItems; }
            set { Combo.MaxDropDownItems = value; }
        }

        public int DropDownHeight
        {
            get { return Combo.DropDownHeight; }
            set { Combo.DropDownHeight = value; }
        }

        public event CancelEventHandler PopupOpening;
        public event PositionChangedEventHandler SelectedIndexChanged;

        public RadListDataItem SelectedItem
        {
            get { return selectedItem; }
        }

        public int SelectedIndex
        {
            get { return selectedItem == null ? -1 : Items.IndexOf(selectedItem); }
            set
            {
                var item = value >= 0 && value < Items.Count ? Items[value] : null;
                Sync(() => Combo.SelectedIndex = item == null ? -1 : value);
                if (item == selectedItem) return;
                selectedItem = item;
                // These event arguments carry no position here, unlike Telerik, whose
                // PositionChangedEventArgs gives the new index.
                SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs());
            }
        }

        public override string Text
        {
            get { return selectedItem?.Text ?? string.Empty; }
            set
            {
                var index = Items.IndexOf(value);
                if (index >= 0) SelectedIndex = index;
            }
        }

        private void Sync(Action change)
        {
            syncing = true;
            try
            {
                change();
            }
            finally
            {
                syncing = false;
            }
        }

        /// <summary>
        /// Mirrors a change of Items in the combo box; losing the selected item selects nothing.
        /// </summary>
        internal void ItemsChanged(Action comboChange)
        {
            Sync(comboChange);
            SelectedIndex = SelectedIndex;
        }

        private void Combo_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || e.Index >= Items.Count) return;
            var item = Items[e.Index];
            var bounds = e.Bounds;
            var image = item.Image;
            var imageWidth = image == null ? 0 : Math.Min(image.Width, bounds.Height);
            var text = new Rectangle(bounds.X + 2, bounds.Y, bounds.Width - imageWidth - 6, bounds.Height);
            if (image != null)
            {
                var x = item.TextImageRelation == TextImageRelation.TextBeforeImage
                    ? Math.Min(bounds.X + 4 + TextRenderer.MeasureText(item.Text, item.Font ?? e.Font).Width, bounds.Right - imageWidth)
                    : bounds.X + 2;
                if (item.TextImageRelation != TextImageRelation.TextBeforeImage) text.X += imageWidth + 4;
                e.Graphics.DrawImage(image, new Rectangle(x, bounds.Y + (bounds.Height - imageWidth) / 2, imageWidth, imageWidth));
            }
            TextRenderer.DrawText(e.Graphics, item.Text, item.Font ?? e.Font, text, e.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        protected override void OnContentChanged()
        {
            Combo.Invalidate();
        }
    }
}
