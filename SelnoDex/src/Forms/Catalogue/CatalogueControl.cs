/*
 * A header bar that shows a title and lays out one radio button per string added through Items,
 * with an optional pay-mode panel on the right. Controls sharing a GroupName register in the
 * static ControlCache when created and leave it on dispose or finalization. Clicking a radio
 * button, or picking a pay mode, walks every control in the group, unchecks their other radio
 * buttons and clears their selection state. Only one control in a group therefore holds a selected
 * item, pay mode and sub-item at a time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SelnoDex.Core.Extensions;
using SelnoDex.Properties;
using System.Drawing.Text;
using System.Collections;
using SelnoDex.Core.Controls;

namespace SelnoDex.Forms.Catalogue {
    public partial class CatalogueControl : UserControl {

        /// <summary>
        /// Hides List.Add and List.AddRange with new, so a radio button is created only when the
        /// call is made through an ItemCollection reference; calls through a List&lt;string&gt;
        /// reference store the string without one.
        /// </summary>
        public class ItemCollection : List<string> {
            public CatalogueControl Control { get; }

            public ItemCollection(CatalogueControl control) {
                this.Control = control;
            }

            public new void Add(string item) {
                base.Add(item);
                this.Control.AddRadioButton(item);
            }

            public new void AddRange(IEnumerable<string> collection) {
                base.AddRange(collection);
                foreach (string item in collection) {
                    this.Control.AddRadioButton(item);
                }
            }
        }

        /// <summary>
        /// Maps a GroupName to the controls in that group; shared by every instance and read when
        /// selection has to be cleared across the group.
        /// </summary>
        public static Dictionary<string, List<CatalogueControl>> ControlCache = new Dictionary<string, List<CatalogueControl>>();

        public event EventHandler<EventArgs> NewItemEvent;

        private bool _showPayMode;

        public string Title {
            get {
                return this.labelTitle.Text;
            }
            set {
                this.labelTitle.Text = value;
                // Centres the title in the space left of the divider, less the tip icon: with
                // line.Left 140, labelTip.Width 15 and a 74 px title, Left = (140 - 15 - 74) / 2 =
                // 25.
                labelTitle.Left = (line.Left - labelTip.Width - labelTitle.Width) / 2;
            }
        }

        public bool ShowNewButton {
            get {
                return this.labelNew.Visible;
            }
            set {
                this.labelNew.Visible = value;
            }
        }

        public string Tooltip {
            get {
                return this.toolTip1.GetToolTip(this.labelTip);
            }
            set {
                // An empty or null tooltip hides the help icon rather than showing it with no
                // text.
                labelTip.Visible = !string.IsNullOrEmpty(value);
                this.toolTip1.SetToolTip(this.labelTip, value);
                this.toolTip1.InitialDelay = 20;
            }
        }

        public ItemCollection Items {
            get;
        }

        public string SelectedItem {
            get;
            private set;
        }

        public bool ShowPayMode {
            get {
                return this._showPayMode;
            }
            set {
                this._showPayMode = value;
                this.panelPayMode.Visible = value;
                this.Invalidate();
            }
        }

        public string SelectedPayMode {
            get;
            private set;
        }

        public string SelectedPayModeSubItem { get; private set; }

        public string GroupName { get; set; }

        public Data.Catalogue.PayMode PayMode { get; internal set; } = new Data.Catalogue.PayMode();

        public CatalogueControl() {
            this.InitializeComponent();
            // Created after InitializeComponent, because adding an item places a radio button and
            // reads the designer's line and labels for layout.
            this.Items = new ItemCollection(this);
            this.labelNew.Click += labelNew_Click;
            this.labelNew.MouseDown += LabelNew_MouseDown;
            this.labelNew.MouseUp += LabelNew_MouseUp;
            this.buttonGroup.ItemSelected += ButtonGroup_ItemSelected;
            this.galvaraComboBox.SelectedIndexChanged += GalvaraComboBox_SelectedIndexChanged;
            this.Disposed += CatalogueControl_Disposed;
        }

        private void CatalogueControl_Disposed(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(GroupName) && ControlCache.ContainsKey(GroupName)) {
                ControlCache[GroupName].Remove(this);
            }
        }

        /// <summary>
        /// Also removes the control from the group in the finalizer, for controls that are never
        /// disposed.
        /// </summary>
        ~CatalogueControl() {
            if (string.IsNullOrEmpty(GroupName) || !(ControlCache.ContainsKey(GroupName))) {
                return;
            }
            ControlCache[GroupName].Remove(this);
        }

        /// <summary>
        /// Each radio button is 145 px wide; text is shortened to fit 125 px, and when it is, a
        /// tooltip carries the full string. Layout is recomputed after every addition.
        /// </summary>
        private void AddRadioButton(string text) {
            RadioButton rbtn = new RadioButton();
            rbtn.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            rbtn.Cursor = Cursors.Hand;
            rbtn.Width = 145;

            string displayText = text;
            bool isShortened = GetShortText(ref displayText, rbtn.Font, rbtn.Width - 20);
            if (isShortened) {
                ToolTip toolTip = new ToolTip();
                toolTip.SetToolTip(rbtn, text);
                toolTip.InitialDelay = 20;
            }
            rbtn.Text = displayText;
            rbtn.Click += Button_Click;
            this.Controls.Add(rbtn);
            this.UpdateRadioButtons();
        }

        private void Button_Click(object sender, EventArgs e) {
            // Stores the button's displayed text, so a shortened item yields a value ending in
            // "...".
            this.SelectedItem = ((RadioButton)sender).Text;
            if (string.IsNullOrEmpty(GroupName) || !ControlCache.ContainsKey(GroupName)) {
                return;
            }
            // Every control in the group, this one included, has all its radio buttons except the
            // clicked one unchecked; the other controls also lose their pay-mode choice and
            // selected values.
            foreach (var cc in ControlCache[GroupName]) {
                foreach (Control item in cc.Controls) {
                    RadioButton rb = item as RadioButton;
                    if (rb != null && rb != sender) {
                        rb.Checked = false;
                    }
                }
                if (cc != this) {
                    cc.buttonGroup.SelectIndex = -1;
                    cc.galvaraComboBox.Visible = false;
                    cc.SelectedItem = null;
                    cc.SelectedPayMode = null;
                    cc.SelectedPayModeSubItem = null;
                }
            }
        }

        private void UpdateRadioButtons() {
            panelPayMode.Visible = this.ShowPayMode;
            int width = this.Width - line.Left - 1;

            if (ShowPayMode) {
                width -= 300;
            }

            int itemWidth = 145;
            int itemHeight = 40;

            int colCount = 0;
            int startY = 0;

            // Three columns fit beside the 300 px pay-mode panel, five without it.
            if (ShowPayMode) {
                colCount = 3;
            } else {
                colCount = 5;
            }

            int count = 0;
            foreach (object o in Controls) {
                if (o is RadioButton) {
                    count++;
                }
            }

            // Up to one row is centred vertically: with Height 80, startY = (80 - 40) / 2 = 20.
            // Two rows start at 0 and fill the designer height. More rows grow the control: 11
            // items in 5 columns give 40 * (10 / 5 + 1) = 120, and the divider, bottom line and
            // labels move to match.
            if (count <= colCount) {
                startY = (Height - itemHeight) / 2;
            } else if (count > colCount * 2) {
                this.Height = itemHeight * ((count - 1) / colCount + 1);
                this.line.Height = this.Height - 20;
                this.line2.Top = this.Height - 1;

                labelTitle.Top = (this.Height - labelTitle.Height) / 2;
                labelTip.Top = (this.Height - labelTip.Height) / 2;

                labelNew.Top = labelTitle.Top + labelTitle.Height + 2;
            }

            int i = 0;
            foreach (Control control in this.Controls) {
                if (control is RadioButton) {
                    int col = i % colCount;
                    int row = i / colCount;
                    // Positions run in Controls order: with line.Left 140, column 0 is at 156 and
                    // column 1 at 301; each button is centred inside its 40 px row.
                    control.Left = line.Left + 1 + col * itemWidth + 15;
                    control.Top = startY + row * itemHeight + (itemHeight - control.Height) / 2;
                    i++;
                }
            }
        }

        /// <summary>
        /// Returns false with text unchanged when it already fits. Otherwise it drops characters
        /// from the end until the prefix plus "..." fits, writes that back and returns true. If
        /// even one character plus "..." is too wide, it returns false and text stays whole.
        /// </summary>
        private bool GetShortText(ref string text, Font font, int width) {
            Graphics g = this.CreateGraphics();
            if (g.MeasureString(text, font).Width < width) {
                return false;
            }
            for (int i = text.Length; i > 0; i--) {
                string temp = text.Substring(0, i) + "...";
                if (g.MeasureString(temp, font).Width < width) {
                    text = temp;
                    return true;
                }
            }
            return false;
        }

        private void labelNew_Click(object sender, EventArgs e) {
            this.NewItemEvent?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// MouseDown and MouseUp shift the label down and back by one pixel to show a press.
        /// </summary>
        private void LabelNew_MouseUp(object sender, MouseEventArgs e) {
            labelNew.Top -= 1;
        }

        private void LabelNew_MouseDown(object sender, MouseEventArgs e) {
            labelNew.Top += 1;
        }

        private void ButtonGroup_ItemSelected(object sender, ItemSelectedEventArgs e) {
            List<string> PayModeList = null;
            // Indexes 0, 1 and 2 follow the order of the button group's "|"-separated segments,
            // and the stored names match those segments.
            if (e.Index == 0) {
                PayModeList = this.PayMode.Bank;
                this.SelectedPayMode = "银行";
            } else if (e.Index == 1) {
                PayModeList = this.PayMode.Cash;
                this.SelectedPayMode = "现金";
            } else if (e.Index == 2) {
                PayModeList = this.PayMode.ThirdParty;
                this.SelectedPayMode = "第三方";
            }

            // The sub-item list is shown only when the chosen pay mode has entries.
            this.galvaraComboBox.Visible = PayModeList != null && PayModeList.Count > 0;
            if (PayModeList != null) {
                if (e.Index == 2) {
                    // The third segment aligns the list's right edge with the group's: 573 + 284 -
                    // 85 = 772. Other segments start at one third of the width per index: index 1
                    // gives 573 + 84 + 66 = 723.
                    this.galvaraComboBox.Left = panelPayMode.Left + this.buttonGroup.Right - this.galvaraComboBox.Width;
                } else {
                    this.galvaraComboBox.Left = panelPayMode.Left + this.buttonGroup.Left + this.buttonGroup.Width / 3 * e.Index;
                }
                this.galvaraComboBox.Items.Clear();
                PayModeList.ForEach(item => this.galvaraComboBox.Items.Add(item));
                if (PayModeList.Count > 0) {
                    // Setting the text preselects the first entry; SelectedPayModeSubItem is
                    // updated only through the SelectedIndexChanged handler.
                    this.galvaraComboBox.Text = PayModeList[0];
                    this.galvaraComboBox.Focus();
                }
            }

            SelectFirstOrCurrentRadioButton();
        }

        /// <summary>
        /// Moves the group's selection to this control: any checked radio button in other controls
        /// is unchecked and their state cleared. If that happened, or this control has none
        /// checked, its first radio button is checked and becomes SelectedItem; otherwise its
        /// current choice is kept.
        /// </summary>
        private void SelectFirstOrCurrentRadioButton() {
            if (string.IsNullOrEmpty(GroupName) || !(ControlCache.ContainsKey(GroupName))) {
                return;
            }
            bool selectFirst = false;
            List<CatalogueControl> controlList = ControlCache[GroupName];
            foreach (var cc in controlList) {
                foreach (Control item in cc.Controls) {
                    RadioButton rb = item as RadioButton;
                    if (rb != null && cc != this && rb.Checked) {
                        rb.Checked = false;
                        selectFirst = true;
                    }
                }
                if (cc != this) {
                    cc.buttonGroup.SelectIndex = -1;
                    cc.galvaraComboBox.Visible = false;
                    cc.SelectedItem = null;
                    cc.SelectedPayMode = null;
                    cc.SelectedPayModeSubItem = null;
                }
            }

            if (!selectFirst) {
                selectFirst = true;
                foreach (Control control in Controls) {
                    RadioButton rb = control as RadioButton;
                    if (rb != null && rb.Checked) {
                        selectFirst = false;
                        break;
                    }
                }
            }

            if (selectFirst) {
                foreach (Control control in Controls) {
                    RadioButton rb = control as RadioButton;
                    if (rb != null) {
                        this.SelectedItem = rb.Text;
                        rb.Checked = true;
                        break;
                    }
                }
            }
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();
            // Registration happens only here, so a GroupName assigned after the control is created
            // never joins the cache.
            if (!string.IsNullOrEmpty(GroupName)) {
                ControlCache.AddIfNotExist(GroupName, new List<CatalogueControl>());
                ControlCache[GroupName].Add(this);
            }
        }

        private void GalvaraComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.SelectedPayModeSubItem = this.galvaraComboBox.Text;
            // Returns focus to the button group after a sub-item is picked.
            this.buttonGroup.Focus();
        }
    }
}
