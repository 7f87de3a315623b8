/*
 * A labelled pick-list: a skinned text box, a close label and a drop-down list of clickable labels
 * built from Items. Mouse down on the box rebuilds the full list, places it below the box in the
 * topmost container and expands it; typing refilters it by substring; clicking an entry writes its
 * text and object into the box's Text and Tag and raises SelectItemChanged. On focus loss the
 * trimmed text must equal some item's string or the box is cleared, so Tag holds the selection.
 * Items, Tag and the list's children are the shared state, and the list belongs to no container
 * until UpdateLocation first adds it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelnoDex.Forms.Catalogue
{
    public partial class CatalogueItemControlLong : UserControl
    {
        /// <summary>
        /// Backing store for Items; entries are shown and matched by their ToString(), and the
        /// object itself is what ends up in Tag.
        /// </summary>
        List<object> items = new List<object>();
        public CatalogueItemControlLong()
        {
            InitializeComponent();
            // Both the inner text box and the skinned wrapper open the list on mouse down, so a
            // press on the padding around the text works like a press on the text.
            textBoxValue.SkinTxt.MouseDown += SkinTxt_MouseDown;
            textBoxValue.IconClick += TextBoxValue_IconClick;
            textBoxValue.SkinTxt.TextChanged += SkinTxt_TextChanged;
            textBoxValue.MouseDown += SkinTxt_MouseDown;
            textBoxValue.SkinTxt.LostFocus += TextBoxValue_LostFocus;
            // The list starts at the box's local position and width, and ShowAddButton is forced
            // on here over the designer's false; UpdateLocation moves the list later.
            dropDownList.Location = textBoxValue.Location;
            dropDownList.AutoSize = false;
            dropDownList.ShowAddButton = true;
            dropDownList.Width = textBoxValue.Width;
            // The add and close clicks are re-raised with this control as sender, so subscribers
            // never see the inner controls.
            dropDownList.AddButtonClick += (sender, e) =>
            {
                this.AddButtonClick?.Invoke(this, e);
            };
            this.labelClose.Click += (sender, e) =>
            {
                this.CloseButtonClick?.Invoke(this, e);
            };
        }

        /// <summary>
        /// Trimmed text is compared with each item's string exactly (ordinal, case-sensitive). On a
        /// match whose string differs from the current Tag's, Tag takes that item and
        /// SelectItemChanged fires: Tag "Card", text " Cash ", item "Cash" gives Tag = the Cash
        /// object and one event. With duplicate strings the first match wins, because later ones
        /// already equal Tag's string.
        /// </summary>
        private void TextBoxValue_LostFocus(object sender, EventArgs e) {
            string value = textBoxValue.Text.Trim();
            bool matched = false;
            foreach (var item in items) {
                if (item.ToString().Equals(value)) {
                    matched = true;
                    if (!Equals(textBoxValue.Tag?.ToString(), value)) {
                        textBoxValue.Tag = item;
                        this.SelectItemChanged?.Invoke(this, new EventArgs());
                    }
                }
            }
            // No match clears text and Tag without raising SelectItemChanged; the TextChanged
            // handler is detached around the clear so emptying the box does not rebuild and reopen
            // the list.
            if (!matched) {
                textBoxValue.SkinTxt.TextChanged -= SkinTxt_TextChanged;
                textBoxValue.Text = string.Empty;
                textBoxValue.Tag = null;
                textBoxValue.SkinTxt.TextChanged += SkinTxt_TextChanged;
            }
        }

        /// <summary>
        /// Rebuilds the list on every edit: empty or whitespace text lists every item, other text
        /// keeps only items whose string contains it (ordinal, case-sensitive). The list is
        /// collapsed and expanded again to show the new children but is not repositioned, so it
        /// opens where UpdateLocation last put it.
        /// </summary>
        private void SkinTxt_TextChanged(object sender, EventArgs e) {
            string text = textBoxValue.Text.Trim();
            if (string.IsNullOrEmpty(text)) {
                dropDownList.Children.Clear();
                // Labels stack 25 pixels apart from top 1 (the third at 51) and are 4 pixels
                // narrower than the list, plus 17 more when there are over three items: width 226
                // gives 205, otherwise 222.
                int wid = items.Count > 3 ? 17 : 0;
                int top = 1;
                foreach (var item in items) {
                    Label label = new Label();
                    label.Text = item?.ToString();
                    label.Tag = item;
                    label.Height = 25;
                    label.Width = dropDownList.Width - 4-wid;
                    label.Left = 1;
                    label.Top = top;
                    top = top + label.Height;
                    label.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    label.ForeColor = System.Drawing.Color.Black;
                    label.TextAlign = ContentAlignment.MiddleLeft;
                    label.Padding = new Padding(5,0,0,5);
                    label.Cursor = System.Windows.Forms.Cursors.Hand;
                    label.MouseEnter += (a, b) =>
                {
                    label.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
                };
                    label.MouseLeave += (a, b) =>
                    {
                        label.BackColor = Color.White;
                    };
                    // Text is set before UnExpand because setting it fires TextChanged, which
                    // refilters and reopens the list; Tag is set afterwards so that rebuild cannot
                    // disturb it. As Text now equals the item's string, the next LostFocus finds a
                    // match and keeps this Tag without a second event.
                    label.Click += (a, b) =>
                    {
                        textBoxValue.Text = label.Text;
                        textBoxValue.Tag = label.Tag;
                        dropDownList.UnExpand();
                        textBoxValue.Focus();
                        this.SelectItemChanged?.Invoke(this, new EventArgs());
                    };
                    dropDownList.Children.Add(label);
                }
            } else {
                dropDownList.Children.Clear();
                // The width reduction follows the total item count, not the number of matches.
                int wid = items.Count > 3 ? 17 : 0;
                int top = 1;
                foreach (var item in items) {
                    if (item.ToString().Contains(text)) {
                        Label label = new Label();
                        label.Text = item?.ToString();
                        label.Tag = item;
                        label.Height = 25;
                        label.Width = dropDownList.Width - 4-wid;
                        label.Left = 1;
                        label.Top = top;
                        top = top + label.Height;
                        label.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                        label.ForeColor = System.Drawing.Color.Black;
                        label.TextAlign = ContentAlignment.MiddleLeft;
                        label.Padding = new Padding(5, 0, 0, 5);
                        label.Cursor = System.Windows.Forms.Cursors.Hand;
                        label.MouseEnter += (a, b) =>
                        {
                            label.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
                        };
                        label.MouseLeave += (a, b) =>
                        {
                            label.BackColor = Color.White;
                        };
                        label.Click += (a, b) =>
                        {
                            textBoxValue.Text = label.Text;
                            textBoxValue.Tag = label.Tag;
                            dropDownList.UnExpand();
                            textBoxValue.Focus();
                            this.SelectItemChanged?.Invoke(this, new EventArgs());
                        };
                        dropDownList.Children.Add(label);
                    }
                }
            }
            dropDownList.UnExpand();
            dropDownList.Expand();
        }

        /// <summary>
        /// this.Enabled is the hiding property below, so this reads the text box's state. A press
        /// always lists every item whatever is typed, then positions and expands the list.
        /// </summary>
        private void SkinTxt_MouseDown(object sender, MouseEventArgs e) {
            if (!this.Enabled) {
                return;
            }
            dropDownList.Children.Clear();
            int wid = items.Count > 3 ? 17 : 0;
            int top = 1;
            foreach (var item in items) {
                Label label = new Label();
                label.Text = item?.ToString();
                label.Tag = item;
                label.Height = 25;
                label.Width = dropDownList.Width - 4 - wid;
                label.Left = 1;
                label.Top = top;
                top = top + label.Height;
                label.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                label.ForeColor = System.Drawing.Color.Black;
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.Padding = new Padding(5, 0, 0, 5);
                label.Cursor = System.Windows.Forms.Cursors.Hand;
                label.MouseEnter += (a, b) =>
                {
                    label.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
                };
                label.MouseLeave += (a, b) =>
                {
                    label.BackColor = Color.White;
                };
                label.Click += (a, b) =>
                {
                    textBoxValue.Text = label.Text;
                    textBoxValue.Tag = label.Tag;
                    dropDownList.UnExpand();
                    textBoxValue.Focus();
                    this.SelectItemChanged?.Invoke(this, new EventArgs());
                };
                dropDownList.Children.Add(label);
            }
            UpdateLocation();
            dropDownList.Expand();
        }

        /// <summary>
        /// Shows the list as it stands, without rebuilding, so it may still be filtered by the last
        /// typed text.
        /// </summary>
        private void TextBoxValue_IconClick(object sender, EventArgs e) {
            if (!this.Enabled) {
                return;
            }
            UpdateLocation();
            dropDownList.Expand();
        }

        /// <summary>
        /// Converts the point just below the box into client coordinates of the topmost ancestor
        /// and reparents the list there, so it can extend past this 45-pixel-high control. Example:
        /// box at (48,9), height 28 gives (48,37); with this at (10,100) in a panel at (20,30) on a
        /// form, the panel adds (20,30), the form ends the loop, then this adds (10,100), giving
        /// (78,167).
        /// </summary>
        void UpdateLocation() {
            dropDownList.Location = new Point(textBoxValue.Location.X, textBoxValue.Location.Y + textBoxValue.Height);
            Control ancestor = this.Parent;
            // The loop stops before the ancestor with no parent, whose own offset must not count
            // because the list becomes its child.
            while (ancestor != null && ancestor.Parent != null) {
                dropDownList.Left = dropDownList.Left + ancestor.Left;
                dropDownList.Top = dropDownList.Top + ancestor.Top;
                ancestor = ancestor.Parent;
            }
            // With no parent, the list keeps the local offset and is added to no container.
            if (ancestor != null) {
                ancestor.Controls.Add(dropDownList);
                // BringToFront keeps the list above the ancestor's other children, which could
                // otherwise cover it.
                dropDownList.BringToFront();
                dropDownList.Left = dropDownList.Left + this.Left;
                dropDownList.Top = dropDownList.Top + this.Top;
            }
        }

        /// <summary>
        /// 获取或设置关闭按钮的可见性。
        /// </summary>
        public bool ShowCloseButton {
            get {
                return this.labelClose.Visible;
            }
            set {
                this.labelClose.Visible = value;
            }
        }

        /// <summary>
        /// 获取或设置添加按钮的可见性。
        /// </summary>
        public bool ShowAddButton {
            get {
                return dropDownList.ShowAddButton;
            }
            set {
                // Passes through to the list; the constructor has already set it to true.
                dropDownList.ShowAddButton = value;
            }
        }

        /// <summary>
        /// 获取或设置下拉列表的项。
        /// </summary>
        public List<object> Items {
            get {
                return items;
            }
            set {
                // Holds the caller's list, not a copy. Later edits to it affect filtering and the
                // focus check, but the labels are rebuilt only on the next text change or mouse
                // down. Null is kept as an empty list, so the handlers and the add button's
                // callers never meet a null list.
                items = value ?? new List<object>();
                // Labels are rebuilt at once so an icon click shows the new items. Text and Tag
                // are left as they are, and if the text matches no new item, the next focus loss
                // clears them.
                dropDownList.Children.Clear();
                if (items != null) {
                    int wid = items.Count > 3 ? 17 : 0;
                    int top = 1;
                    foreach (var item in items) {
                        Label label = new Label();
                        label.Text = item?.ToString();
                        label.Tag = item;
                        label.Height = 25;
                        label.Width = dropDownList.Width - 4-wid;
                        label.Left = 1;
                        label.Top = top;
                        top = top + label.Height;
                        label.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                        label.ForeColor = System.Drawing.Color.Black;
                        label.TextAlign = ContentAlignment.MiddleLeft;
                        label.Padding = new Padding(5, 0, 0, 5);
                        label.Cursor = System.Windows.Forms.Cursors.Hand;
                        label.MouseEnter += (a, b) =>
                        {
                            label.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
                        };
                        label.MouseLeave += (a, b) =>
                        {
                            label.BackColor = Color.White;
                        };
                        label.Click += (a,b)=> {
                            textBoxValue.Text = label.Text;
                            textBoxValue.Tag = label.Tag;
                            dropDownList.UnExpand();
                            textBoxValue.Focus();
                            this.SelectItemChanged?.Invoke(this, new EventArgs());
                        };
                        dropDownList.Children.Add(label);
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置下拉列表所选定的项。
        /// </summary>
        public object SelectedItem {
            get {
                // The selected item lives in Tag. A click, this setter, or a focus loss changes it;
                // typing alone does not.
                return this.textBoxValue.Tag;
            }
            set {
                // Text is assigned before Tag, so the TextChanged rebuild sees the new text.
                // Unlike a click, this raises no SelectItemChanged; null clears the selection.
                this.textBoxValue.Text = value?.ToString();
                this.textBoxValue.Tag = value;
            }
        }

        /// <summary>
        /// 关闭按钮点击时发生
        /// </summary>
        [Category("Configure")]
        public event EventHandler<EventArgs> CloseButtonClick;

        /// <summary>
        /// 添加按钮点击时发生
        /// </summary>
        [Category("Configure")]
        public event EventHandler<EventArgs> AddButtonClick;

        /// <summary>
        /// 所选定的项改变时发生
        /// </summary>
        [Category("Configure")]
        public event EventHandler<EventArgs> SelectItemChanged;

        /// <summary>
        /// 下拉列表的标题。
        /// </summary>
        public string Title {
            get {
                return labelTitle.Text;
            }
            set {
                labelTitle.Text = value;
            }
        }

        public new bool Enabled {
            get {
                return textBoxValue.Enabled;
            }
            set {
                // Hides Control.Enabled: only the text box is disabled, and the close label stays
                // clickable. The drop-down icon appears only while enabled; the designer's icon
                // remains until this is first set.
                textBoxValue.Enabled = value;
                if (value) {
                    textBoxValue.Icon = Properties.Resources.down;
                } else {
                    textBoxValue.Icon = null;
                }
            }
        }

        /// <summary>
        /// 下拉列表的字体。
        /// </summary>
        public new Font Font {
            get {
                return labelTitle.Font;
            }
            set {
                // The getter reads the title's font; the setter assigns title and text box
                // together, while list labels keep their own fixed 14-pixel font.
                this.labelTitle.Font = this.textBoxValue.Font = value;
            }
        }
    }
}
