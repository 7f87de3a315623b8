/*
 * A picker row made of a title label, a skinned text box that shows the chosen value, a close icon
 * and a hidden drop-down panel with one clickable label per item. When the control is enabled, a
 * mouse-down on the text box or a click on its icon moves the panel into the top-level ancestor
 * over the text box and expands it. Clicking an item label puts its text and object into the text
 * box's Text and Tag, collapses the panel and raises SelectItemChanged. SelectedItem reads that
 * Tag back, and clicks on the add and close buttons are raised again with this control as sender.
 */
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelnoDex.Controls;

namespace SelnoDex.Forms.Catalogue
{
    /// <summary>
    /// 选类控件项
    /// </summary>
    public partial class CatalogueItemControl : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CatalogueItemControl()
        {
            // Must run first, because the handlers and settings below use controls it creates.
            InitializeComponent();
            textBoxValue.SkinTxt.MouseDown += new MouseEventHandler(this.SkinTxt_MouseDown);
            textBoxValue.IconClick += new EventHandler(this.TextBoxValue_IconClick);
            textBoxValue.MouseDown += new MouseEventHandler(this.SkinTxt_MouseDown);
            // The designer never adds the panel to Controls; UpdateLocation places it later. Its
            // width must be set before Items is assigned, because item labels are sized from it.
            dropDownList.Location = textBoxValue.Location;
            dropDownList.AutoSize = false;
            dropDownList.ShowAddButton = true;
            dropDownList.Width = textBoxValue.Width;
            // Raised again with this control as sender, so subscribers get the item control and
            // not the inner list.
            dropDownList.AddButtonClick += new EventHandler<EventArgs>((sender, e) => {
                AddButtonClick?.Invoke(this, e);
            });
            labelClose.Click += (sender, e) =>
            {
                CloseButtonClick?.Invoke(this, e);
            };
        }

        /// <summary>
        /// 关闭按钮点击时
        /// </summary>
        public event EventHandler<EventArgs> CloseButtonClick;

        /// <summary>
        /// 是否显示关闭按钮
        /// </summary>
        public bool ShowCloseButton {
            get {
                return labelClose.Visible;
            }
            set {
                labelClose.Visible = value;
            }
        }

        /// <summary>
        /// 下拉面板中添加按钮点击时
        /// </summary>
        public event EventHandler<EventArgs> AddButtonClick;
        /// <summary>
        /// 是否显示下拉面板上底部的 添加按钮
        /// </summary>
        public bool ShowAddButton {
            get {
                return dropDownList.ShowAddButton;
            }
            set {
                dropDownList.ShowAddButton = value;
            }
        }

        /// <summary>
        /// The list is held by reference, so changing it in place does not rebuild the labels; only
        /// assigning through Items does.
        /// </summary>
        List<object> items = new List<object>();
        /// <summary>
        /// 下拉面板中的选项<br />
        /// 不能直接修改此属性中的项，如需修改，先获取副本后操作后再赋给此属性
        /// </summary>
        public List<object> Items {
            get {
                return items;
            }
            set {
                // Assigning null clears every label and leaves Items null.
                items = value;
                dropDownList.Children.Clear();
                if (items != null) {
                    // More than three items are taken to need a scroll bar, so 17 px is reserved:
                    // with a 231 px panel, four items give 231-4-17=210 px labels and three give
                    // 227 px.
                    int scrollWidth = items.Count > 3 ? 17 : 0; // 是否有滚动条
                    int top = 1;
                    foreach (var item in items) {
                        Label label = new Label();
                        // A null item shows empty text but can still be picked, and then
                        // SelectedItem reads null.
                        label.Text = item == null ? null : item.ToString();
                        label.Tag = item;
                        label.Height = 25;
                        label.Width = dropDownList.Width - 4 - scrollWidth;
                        label.Left = 1;
                        label.Top = top;
                        // Labels are stacked 25 px apart starting at 1, giving tops of 1, 26, 51
                        // and so on.
                        top += label.Height;
                        label.Font = new Font("微软雅黑", 14, GraphicsUnit.Pixel);
                        label.ForeColor = Color.Black;
                        label.TextAlign = ContentAlignment.MiddleLeft;
                        label.Padding = new Padding(5, 0, 0, 5);
                        label.Cursor = Cursors.Hand;
                        label.MouseEnter += (a, b) => { label.BackColor = Color.FromArgb(242, 242, 242); };
                        label.MouseLeave += (a, b) => { label.BackColor = Color.White; };
                        label.Click += (a, b) => {
                            textBoxValue.Text = label.Text;
                            // Tag keeps the item object, so SelectedItem returns it rather than
                            // its display string.
                            textBoxValue.Tag = label.Tag;
                            dropDownList.UnExpand();
                            textBoxValue.Focus();
                            //触发选项改变事件
                            SelectItemChanged?.Invoke(this, new EventArgs());
                        };
                        dropDownList.Children.Add(label);
                    }
                }
            }
        }
        /// <summary>
        /// 选择项改变事件
        /// </summary>
        public event EventHandler<EventArgs> SelectItemChanged;
        /// <summary>
        /// 当前选中的项 <br />
        /// 获取此属性拿到的是当前选中的值（非显示值）
        /// </summary>
        public object SelectedItem {
            get {
                return textBoxValue.Tag;
            }
            set {
                // This does not raise SelectItemChanged, and the value does not have to be one of
                // Items.
                textBoxValue.Text = value == null ? null : value.ToString();
                textBoxValue.Tag = value;
                textBoxValue.Focus();
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title {
            get {
                return labelTitle.Text;
            }
            set {
                labelTitle.Text = value;
            }
        }
        /// <summary>
        /// 是否启用
        /// </summary>
        public new bool Enabled {
            get {
                return textBoxValue.Enabled;
            }
            set {
                textBoxValue.Enabled = value;
                // Removing the icon when disabled leaves nothing to click; the mouse handlers also
                // check Enabled.
                textBoxValue.Icon = value ? Properties.Resources.down : null;
            }
        }

        /// <summary>
        /// 字体
        /// </summary>
        public new Font Font {
            get {
                return labelTitle.Font;
            }
            set {
                // The drop-down labels keep their own fixed font.
                labelTitle.Font = textBoxValue.Font = value;
            }
        }

        private void SkinTxt_MouseDown(object sender, MouseEventArgs e) {
            // This is the new Enabled, which reads the text box's state and not the base
            // control's.
            if (!Enabled) {
                return;
            }
            UpdateLocation();
            dropDownList.Expand();
        }

       


        private void TextBoxValue_IconClick(object sender, EventArgs e) {
            if (!Enabled) {
                return;
            }
            UpdateLocation();
            dropDownList.Expand();
        }
        private void UpdateLocation() {
            // Adds the Left/Top of each ancestor below the top-level one, plus this control's own
            // position, to the text box location. Example: text box at (48,9), this control at
            // (10,100) in a panel at (20,30) on a form gives (78,139) on the form.
            dropDownList.Location = textBoxValue.Location;
            Control parent = Parent;
            while (parent != null && parent.Parent != null) {
                dropDownList.Left += parent.Left;
                dropDownList.Top += parent.Top;
                parent = parent.Parent;
            }
            if (parent != null) {
                // Moving the panel into the top-level ancestor lets it draw beyond this control's
                // 45 px height.
                parent.Controls.Add(dropDownList);
                // Keeps it drawn above the other children of that ancestor.
                dropDownList.BringToFront();
                dropDownList.Left += Left;
                dropDownList.Top += Top;
            }
        }
    }
}
