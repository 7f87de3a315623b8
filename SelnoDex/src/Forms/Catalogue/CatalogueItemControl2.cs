/*
 * A selection row that pairs a title label with a text box opening a drop-down list of items, plus
 * a two-decimal percentage box and a close label. Setting Items builds one clickable label per
 * item inside the drop-down, and clicking one stores that item in the text box, where SelectedItem
 * reads it back. Pressing on the text box or its icon moves the drop-down into the top-level
 * ancestor, so it draws above sibling controls. Percentage text is checked on Enter or focus loss
 * by AdjustPercentage, which raises PercentageChanged. The close and add clicks are re-raised with
 * this control as sender.
 */
using System;
using System.Drawing;
namespace SelnoDex.Forms.Catalogue
{
    public class CatalogueItemControl2 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Last accepted percentage; AdjustPercentage only accepts typed values from 0 to 100, but
        /// the Percentage setter stores any value first.
        /// </summary>
        private float _percentage;
        /// <summary>
        /// Replacing the list through Items rebuilds the drop-down; changing this list in place
        /// does not.
        /// </summary>
        private System.Collections.Generic.List<object> items = new System.Collections.Generic.List<object>();

        private bool percentageEditable = true;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label labelTitle;

        internal CCWin.SkinControl.SkinTextBox textBoxValue;

        private System.Windows.Forms.Label labelClose;

        private SelnoDex.Controls.DropDownList dropDownList;

        internal System.Windows.Forms.TextBox textBoxPercent;

        private SelnoDex.Core.Controls.GalvaraLabel labelPercent;

        public event EventHandler<System.EventArgs> CloseButtonClick;

        public event EventHandler<System.EventArgs> AddButtonClick;

        public event EventHandler<System.EventArgs> SelectItemChanged;

        public event System.EventHandler PercentageChanged;

        public bool ShowCloseButton
        {
            get
            {
                return this.labelClose.Visible;
            }
            set
            {
                this.labelClose.Visible = value;
            }
        }

        public bool ShowAddButton
        {
            get
            {
                return this.dropDownList.ShowAddButton;
            }
            set
            {
                this.dropDownList.ShowAddButton = value;
            }
        }

        public System.Collections.Generic.List<object> Items
        {
            get
            {
                return this.items;
            }
            set
            {
                this.items = value;
                // Old labels are removed before any null check, so assigning null leaves an empty
                // drop-down.
                this.dropDownList.Children.Clear();
                if (this.items != null)
                {
                    // Lists of more than three items reserve 17 pixels for a scroll bar; with a
                    // 160-pixel drop-down and five items each label is 160 - 4 - 17 = 139 wide.
                    int scrollWidth = this.items.Count > 3 ? 17 : 0;
                    // Labels are 25 pixels tall and stacked from y = 1, so the third item sits at
                    // y = 51.
                    int top = 1;
                    foreach (object item in this.items)
                    {
                        System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                        label.Text = item != null ? item.ToString() : null;
                        label.Tag = item;
                        label.Height = 25;
                        label.Width = this.dropDownList.Width - 4 - scrollWidth;
                        label.Left = 1;
                        label.Top = top;
                        top += label.Height;
                        label.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                        label.ForeColor = Color.Black;
                        label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        label.Padding = new System.Windows.Forms.Padding(5, 0, 0, 5);
                        label.Cursor = System.Windows.Forms.Cursors.Hand;
                        // Each loop pass declares its own label, so these handlers change only the
                        // label they were attached to.
                        label.MouseEnter += (a, b) => label.BackColor = Color.FromArgb(242, 242, 242);
                        label.MouseLeave += (a, b) => label.BackColor = Color.White;
                        label.Click += (a, b) =>
                        {
                            this.textBoxValue.Text = label.Text;
                            // The Tag keeps the original object, so SelectedItem returns the item
                            // itself rather than its string.
                            this.textBoxValue.Tag = label.Tag;
                            this.dropDownList.UnExpand();
                            this.textBoxValue.Focus();
                            if (this.SelectItemChanged != null)
                                this.SelectItemChanged(this, new System.EventArgs());
                        };
                        this.dropDownList.Children.Add(label);
                    }
                }
            }
        }

        /// <summary>
        /// Backed by the text box Tag, so typing into the box changes the text but not this value;
        /// setting it does not raise SelectItemChanged.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return this.textBoxValue.Tag;
            }
            set
            {
                this.textBoxValue.Text = value != null ? value.ToString() : null;
                this.textBoxValue.Tag = value;
                this.textBoxValue.Focus();
            }
        }

        public string Title
        {
            get
            {
                return this.labelTitle.Text;
            }
            set
            {
                this.labelTitle.Text = value;
            }
        }

        /// <summary>
        /// Declared without override, so it hides the base Enabled and affects only the text box;
        /// the drop-down arrow icon is shown only while enabled.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.textBoxValue.Enabled;
            }
            set
            {
                this.textBoxValue.Enabled = value;
                this.textBoxValue.Icon = value ? SelnoDex.Properties.Resources.down : null;
            }
        }

        public System.Drawing.Font Font
        {
            get
            {
                return this.labelTitle.Font;
            }
            set
            {
                this.labelTitle.Font = this.textBoxValue.Font = value;
            }
        }

        /// <summary>
        /// The setter rounds through the text box: 12.345 becomes "12.35", which reparses as a
        /// different value, so the field becomes 12.35 and PercentageChanged fires; 150 reparses
        /// unchanged and is kept without an event.
        /// </summary>
        public float Percentage
        {
            get
            {
                return this._percentage;
            }
            set
            {
                this._percentage = value;
                this.textBoxPercent.Text = value.ToString("F2");
                this.AdjustPercentage();
                this.Invalidate();
            }
        }

        public bool PercentageEditable
        {
            get
            {
                return this.percentageEditable;
            }
            set
            {
                this.percentageEditable = value;
                this.textBoxPercent.ReadOnly = !value;
                if (value)
                {
                    this.textBoxPercent.BackColor = Color.White;
                    this.labelPercent.BackColor = Color.White;
                }
                else
                {
                    this.textBoxPercent.BackColor = Color.LightGray;
                    this.labelPercent.BackColor = Color.LightGray;
                }
            }
        }

        public CatalogueItemControl2()
        {
            this.InitializeComponent();
            // Both the inner text field and the outer box open the list, so a press anywhere on
            // the box works.
            this.textBoxValue.SkinTxt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SkinTxt_MouseDown);
            this.textBoxValue.IconClick += new System.EventHandler(this.TextBoxValue_IconClick);
            this.textBoxValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SkinTxt_MouseDown);
            this.dropDownList.Location = this.textBoxValue.Location;
            this.dropDownList.AutoSize = false;
            this.dropDownList.ShowAddButton = true;
            // Item label widths in Items are computed from this width, so it must match before
            // items are assigned.
            this.dropDownList.Width = this.textBoxValue.Width;
            this.dropDownList.AddButtonClick += (sender, e) =>
            {
                if (this.AddButtonClick != null)
                    this.AddButtonClick(this, e);
            };
            this.labelClose.Click += (sender, e) =>
            {
                if (this.CloseButtonClick != null)
                    this.CloseButtonClick(this, e);
            };
            this.textBoxPercent.LostFocus += new System.EventHandler(this.TextBoxPercent_LostFocus);
            this.textBoxPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxPercent_KeyDown);
        }

        private void SkinTxt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Refers to this control's own Enabled property, which reflects only the text box.
            if (!this.Enabled)
                return;
            this.UpdateLocation();
            this.dropDownList.Expand();
        }

        private void TextBoxValue_IconClick(object sender, System.EventArgs e)
        {
            if (!this.Enabled)
                return;
            this.UpdateLocation();
            this.dropDownList.Expand();
        }

        /// <summary>
        /// Converts the text box position into the top-level control's client coordinates. Example:
        /// text box at (48, 9), this control at (10, 20) inside a panel at (100, 50) on a form
        /// gives (158, 79). The loop adds every ancestor's offset except the top-level one, which
        /// becomes the drop-down's parent.
        /// </summary>
        private void UpdateLocation()
        {
            this.dropDownList.Location = this.textBoxValue.Location;
            System.Windows.Forms.Control control = this.Parent;
            for (; control != null && control.Parent != null; control = control.Parent)
            {
                this.dropDownList.Left += control.Left;
                this.dropDownList.Top += control.Top;
            }
            // With no parent the drop-down stays at the text box position and is not re-parented.
            if (control == null)
                return;
            // Adding it to the top-level control removes it from any earlier parent, so its bounds
            // are no longer clipped by this control.
            control.Controls.Add(this.dropDownList);
            this.dropDownList.BringToFront();
            this.dropDownList.Left += this.Left;
            this.dropDownList.Top += this.Top;
        }

        private void TextBoxPercent_LostFocus(object sender, System.EventArgs e)
        {
            this.AdjustPercentage();
        }

        private void TextBoxPercent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Enter commits typed text; other keys just edit it.
            if (e.KeyCode != System.Windows.Forms.Keys.Return)
                return;
            this.AdjustPercentage();
        }

        /// <summary>
        /// Equal parsed values return early with no event. Out-of-range or unparseable text, such
        /// as "abc" or "150", is replaced by the stored value and still raises PercentageChanged,
        /// as does any accepted new value.
        /// </summary>
        private void AdjustPercentage()
        {
            float result;
            if (float.TryParse(this.textBoxPercent.Text, out result))
            {
                if (this._percentage == result)
                    return;
                if (result <= 100f && result >= 0f)
                    this._percentage = result;
            }
            this.textBoxPercent.Text = this._percentage.ToString("F2");
            if (this.PercentageChanged == null)
                return;
            this.PercentageChanged(this, new System.EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The drop-down is created hidden and not added to this control's Controls; UpdateLocation
        /// parents it on first expansion.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxValue = new CCWin.SkinControl.SkinTextBox();
            this.labelClose = new System.Windows.Forms.Label();
            this.textBoxPercent = new System.Windows.Forms.TextBox();
            this.labelPercent = new SelnoDex.Core.Controls.GalvaraLabel();
            this.dropDownList = new SelnoDex.Controls.DropDownList();
            this.SuspendLayout();
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 9f);
            this.labelTitle.ForeColor = System.Drawing.Color.Black;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(45, 45);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "项 目";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.textBoxValue.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.textBoxValue.DownBack = null;
            this.textBoxValue.Icon = SelnoDex.Properties.Resources.aio_setting_normal;
            this.textBoxValue.IconIsButton = false;
            this.textBoxValue.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBoxValue.IsPasswordChat = '\0';
            this.textBoxValue.IsSystemPasswordChar = false;
            this.textBoxValue.Lines = new string[0];
            this.textBoxValue.Location = new System.Drawing.Point(48, 9);
            this.textBoxValue.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxValue.MaxLength = 32767;
            this.textBoxValue.MinimumSize = new System.Drawing.Size(28, 28);
            this.textBoxValue.MouseBack = null;
            this.textBoxValue.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBoxValue.Multiline = false;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.NormlBack = null;
            this.textBoxValue.Padding = new System.Windows.Forms.Padding(5, 5, 28, 5);
            this.textBoxValue.ReadOnly = false;
            this.textBoxValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxValue.Size = new System.Drawing.Size(160, 28);
            this.textBoxValue.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxValue.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxValue.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.textBoxValue.SkinTxt.Name = "BaseText";
            this.textBoxValue.SkinTxt.Size = new System.Drawing.Size(127, 16);
            this.textBoxValue.SkinTxt.TabIndex = 0;
            this.textBoxValue.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.textBoxValue.SkinTxt.WaterText = "";
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxValue.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.textBoxValue.WaterText = "";
            this.textBoxValue.WordWrap = true;
            this.labelClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelClose.Image = SelnoDex.Properties.Resources.del;
            this.labelClose.Location = new System.Drawing.Point(271, 15);
            this.labelClose.Name = "labelClose";
            this.labelClose.Size = new System.Drawing.Size(17, 17);
            this.labelClose.TabIndex = 2;
            this.labelClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.textBoxPercent.BackColor = Color.White;
            this.textBoxPercent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPercent.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxPercent.Location = new System.Drawing.Point(212, 13);
            this.textBoxPercent.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxPercent.Name = "textBoxPercent";
            this.textBoxPercent.Size = new System.Drawing.Size(35, 19);
            this.textBoxPercent.TabIndex = 3;
            this.labelPercent.BackColor = Color.White;
            this.labelPercent.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labelPercent.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.labelPercent.BorderWidth = 1;
            this.labelPercent.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, (byte) 134);
            this.labelPercent.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelPercent.Location = new System.Drawing.Point(209, 9);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Radius = 0;
            this.labelPercent.ShowBorder = true;
            this.labelPercent.Size = new System.Drawing.Size(55, 28);
            this.labelPercent.TabIndex = 4;
            this.labelPercent.Text = "%";
            this.labelPercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dropDownList.BackColor = System.Drawing.Color.FromArgb(244, 244, 224);
            this.dropDownList.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, (byte) 134);
            this.dropDownList.Location = new System.Drawing.Point(15, 6);
            this.dropDownList.Margin = new System.Windows.Forms.Padding(0);
            this.dropDownList.Name = "dropDownList";
            this.dropDownList.Padding = new System.Windows.Forms.Padding(1);
            this.dropDownList.ShowAddButton = false;
            this.dropDownList.Size = new System.Drawing.Size(140, 160);
            this.dropDownList.TabIndex = 10031;
            this.dropDownList.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.textBoxPercent);
            this.Controls.Add(this.labelClose);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelPercent);
            this.Name = "CatalogueItemControl2";
            this.Size = new System.Drawing.Size(292, 45);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
