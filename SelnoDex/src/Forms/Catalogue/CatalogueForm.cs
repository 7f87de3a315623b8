/*
 * Shows a modal picker of catalogue lists and reports which entry the user chose. Load turns each
 * CatalogueInfo into a caption label in the top strip (splitContainer1.Panel1) and a
 * CatalogueControl stacked in the scrolling panel below (splitContainer2.Panel1), keeping the
 * CatalogueInfo in the control's Tag. Clicking a caption calls ChangeCaption, which pairs the
 * label with its list through the title held in the label's Tag and scrolls that list into view.
 * The next button copies the selection out of the controls into the public selected fields and
 * closes with DialogResult.OK, so callers read those fields after ShowDialog returns OK.
 */
using SelnoDex.Core.Common;
using System;
using System.Collections.Generic;
using SelnoDex.Data.Catalogue;
using SelnoDex.Core.Controls;
using System.Drawing;
using System.Windows.Forms;
using SelnoDex.Core.Extensions;
using SelnoDex.Core.Dialogs;
using CCWin.SkinControl;

namespace SelnoDex.Forms.Catalogue
{
    /// <summary>
    /// 单据新建目录
    /// </summary>
    public partial class CatalogueForm : CCWin.CCSkinMain
    {
        /// <summary>
        /// 当前选择的标题
        /// </summary>
        public string selectedTitle;

        /// <summary>
        /// 当前选择的子项
        /// </summary>
        public string selectedItem;

        /// <summary>
        /// 当前选择的付款方式
        /// </summary>
        public string selectedPayMode;

        /// <summary>
        /// 当前选择付款子项
        /// </summary>
        public string selectedPayModeSubItem;

        /// <summary>
        /// 当前选择的目录
        /// </summary>
        public CatalogueInfo selectedCatalogueInfo;

        /// <summary>
        /// 当前选择的目录类别
        /// </summary>
        public CatalogueKind selectedCatalogueKind;

        /// <summary>
        /// 当前选择的子项
        /// </summary>
        public CatalogueItemInfo selectedCatalogueItemInfo;

        /// <summary>
        /// 当前选择的目录表
        /// </summary>
        public CatalogueControl catalogueControl;

        /// <summary>
        /// 目录列表数据
        /// </summary>
        private readonly List<CatalogueInfo> catalogueList;

        /// <summary>
        /// This constructor leaves catalogueList null, and CatalogueForm_Load enumerates it, so a
        /// form that will be shown needs the list constructor.
        /// </summary>
        public CatalogueForm()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because buttonSave only exists once the designer
            // code has created it.
            CommonUtil.SetButtonStyle(this.buttonSave);
        }

        /// <summary>
        /// 使用目录列表数据创建窗体
        /// </summary>
        /// <param name="list">目前列表数据</param>
        public CatalogueForm(List<CatalogueInfo> list)
            : this()
        {
            // The list is kept by reference, so entries added through a list's new button go into
            // these same CatalogueInfo.Items collections.
            this.catalogueList = list;
        }

        /// <summary>
        /// 加载时执行
        /// </summary>
        private void CatalogueForm_Load(object sender, EventArgs e)
        {
            foreach (var item in this.catalogueList)
            {
                // A project list with no entries gets neither a caption nor a control.
                if (item.Title == "项目" && item.Items.Count == 0)
                {
                    continue;
                }

                // Captions and controls are created in step. The label's Tag and the control's
                // Title both hold item.Title, which is how ChangeCaption pairs them.
                CreateCaption(item.Caption, item.Title);
                // No handler is passed, so the new button starts hidden. It is set from
                // AllowNewItem below, and the handler is wired here so the lambda can capture both
                // item and catalogue.
                var catalogue = CreateCatalogue(null, item.ToolTip);
                catalogue.Title = item.Title;
                catalogue.ShowPayMode = item.PayMode != null;
                catalogue.PayMode = item.PayMode;
                catalogue.Items.AddRange(item.Items.Select(i => i.Name).ToList());
                catalogue.ShowNewButton = item.AllowNewItem;
                // buttonSave_Click casts Tag back to CatalogueInfo to look up the chosen entry.
                catalogue.Tag = item;
                if (catalogue.ShowNewButton)
                {
                    catalogue.NewItemEvent += (a, b) =>
                    {
                        CreateCatalogueItemForm f = new CreateCatalogueItemForm(item);
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            // Adding to both keeps the data and the shown names in step, so the
                            // name lookups in buttonSave_Click can find the new entry.
                            item.Items.Add(f.ItemInfo);
                            catalogue.Items.Add(f.ItemInfo.Name);
                        }
                    };
                }
            }
            // Opens with the caption whose text is 单据 highlighted and its list scrolled into view.
            // If no caption has that text, no caption is highlighted.
            this.ChangeCaption("单据");
        }

        /// <summary>
        /// 按钮顶部按钮位置
        /// </summary>
        private void UpdateLocation()
        {
            // Restacks the lists top to bottom with no gaps, in the order they sit in the panel's
            // Controls collection.
            int top = 0;
            foreach (CatalogueControl item in this.splitContainer2.Panel1.Controls)
            {
                item.Top = top;
                top += item.Height;
            }
        }

        /// <summary>
        /// 创建标题
        /// </summary>
        private GalvaraLabel CreateCaption(string caption, string title)
        {
            // The first caption starts 30 pixels in. Each later one starts at the right edge of
            // the last label added, so captions sit edge to edge and their 20-pixel side padding
            // spaces them.
            var left = 30;
            var panel = this.splitContainer1.Panel1;
            if (panel.Controls.Count > 0)
            {
                left = panel.Controls[panel.Controls.Count - 1].Right;
            }
            GalvaraLabel label = new GalvaraLabel();
            label.Text = caption;
            label.Tag = title;
            label.Click += Caption_Click;
            label.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            label.Cursor = Cursors.Hand;
            label.TextAlign = ContentAlignment.TopCenter;
            label.AutoSize = true;
            label.Padding = new Padding(20, 6, 20, 8);
            label.BorderColor = Color.FromArgb(95, 132, 205);
            label.BorderWidth = 2;
            label.Radius = 14;
            label.ShowBorder = false;
            label.Left = left;
            // Centres the label vertically in the caption strip.
            label.Top = (panel.Height - label.Height) / 2;
            this.splitContainer1.Panel1.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// 标题被选中
        /// </summary>
        private void Caption_Click(object sender, EventArgs e)
        {
            var label = (GalvaraLabel)sender;
            this.ChangeCaption(label.Text);
        }

        /// <summary>
        /// 修改标题
        /// </summary>
        private void ChangeCaption(string text)
        {
            var panel = this.splitContainer2.Panel1;
            string tag = null;
            // The cast needs this panel to hold only GalvaraLabel controls. Lists in the other
            // panel must likewise all be CatalogueControl.
            foreach (GalvaraLabel lab in this.splitContainer1.Panel1.Controls)
            {
                // Matches on the visible caption text, then takes the title from the label's Tag.
                // The list is found by that title, not by the caption.
                if (lab.Text == text)
                {
                    lab.ShowBorder = true;
                    lab.ForeColor = lab.BorderColor;
                    tag = lab.Tag?.ToString();
                }
                else
                {
                    lab.ShowBorder = false;
                    lab.ForeColor = Color.Black;
                }
            }
            // top sums the heights of the lists above the match; once control is set, later
            // heights are no longer added. For example, lists of height 120 and 90 before the
            // match give top 210, the scroll offset of the match.
            int top = 0;
            CatalogueControl control = null;
            foreach (CatalogueControl item in panel.Controls)
            {
                if (item.Title == tag)
                {
                    control = item;
                }
                if (control == null)
                {
                    top += item.Height;
                }
                item.BackColor = Color.White;
            }
            if (control != null)
            {
                // Setting the offset puts the chosen list at the top of the view;
                // ScrollControlIntoView then makes sure it is visible.
                panel.VerticalScroll.Value = top;
                panel.ScrollControlIntoView(control);
                // Every list was reset to white above, so only the chosen one is shaded.
                control.BackColor = Color.FromArgb(248, 248, 248);
            }
        }

        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="newHandler">新建事件</param>
        /// <param name="toolTip">提示内容</param>
        public CatalogueControl CreateCatalogue(EventHandler<EventArgs> newHandler = null, string toolTip = null)
        {
            var panel = this.splitContainer2.Panel1;
            // New lists go under the existing ones, so top is the sum of their heights.
            int top = 0;
            foreach (Control item in panel.Controls)
            {
                top += item.Height;
            }
            CatalogueControl control = new CatalogueControl();
            control.GroupName = "CatalogueForm";
            control.Left = 1;
            // Leaves one pixel on each side, for example 871 wide in an 873-wide panel.
            control.Width = panel.Width - 2;
            control.Top = top;
            control.Tooltip = toolTip;
            control.ShowNewButton = newHandler != null;
            if (newHandler != null)
            {
                control.NewItemEvent += newHandler;
            }
            panel.Controls.Add(control);
            top += control.Height;
            // Once the stacked heights pass SplitterDistance, the height of the upper panel, every
            // list is narrowed to the panel width minus 18 to leave room for the vertical
            // scrollbar (855 in an 873-wide panel).
            if (top > this.splitContainer2.SplitterDistance)
            {
                foreach (CatalogueControl item in this.splitContainer2.Panel1.Controls)
                {
                    item.Width = panel.Width - 18;
                }
            }
            return control;
        }

        /// <summary>
        /// 下一步事件
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Every list with a selection is read in turn and overwrites the fields, so if several
            // lists have a selection, the last one in the panel wins.
            foreach (var item in this.splitContainer2.Panel1.Controls)
            {
                if (item is CatalogueControl cata && !string.IsNullOrEmpty(cata.SelectedItem))
                {
                    var info = (CatalogueInfo)cata.Tag;
                    this.selectedItem = cata.SelectedItem;
                    // A name ending in ... is treated as shortened. The three dots are cut, and
                    // the first entry whose name starts with the rest is used, so "Office..."
                    // picks the first entry beginning with "Office". With no such entry,
                    // selectedItem becomes null.
                    if (this.selectedItem.EndsWith("..."))
                    {
                        var subItem = this.selectedItem.Substring(0, this.selectedItem.Length - 3);
                        this.selectedItem = info.Items.Find(i => i.Name.StartsWith(subItem))?.Name;
                    }
                    this.selectedPayMode = cata.SelectedPayMode;
                    this.selectedPayModeSubItem = cata.SelectedPayModeSubItem;
                    this.selectedTitle = cata.Title;
                    this.selectedCatalogueKind = info.CatalogueKind;
                    this.selectedCatalogueInfo = info;
                    // Exact name lookup, which gives null if no entry has that name.
                    this.selectedCatalogueItemInfo = info.Items.Find(i => i.Name == this.selectedItem);
                    this.catalogueControl = cata;
                }
            }
            // With no selection in any list, or a shortened name that matched nothing, the form
            // stays open and shows a toast.
            if (string.IsNullOrEmpty(this.selectedItem))
            {
                DialogHelper.ShowToast(this, "请先选择目录类型");
                return;
            }
            // Setting DialogResult closes a form shown with ShowDialog and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
