namespace SelnoDex.Forms.CreateBillLawyer
{
    partial class CreateNewBillForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labelBillType = new System.Windows.Forms.Label();
            this.line1 = new SelnoDex.Core.Controls.GalvaraLine();
            this.panelItems = new System.Windows.Forms.FlowLayoutPanel();
            this.catalogueItemControlLongCostType = new SelnoDex.Forms.Catalogue.CatalogueItemControlLong();
            this.labelAddCatalogueItem = new SelnoDex.Core.Controls.GalvaraLabel();
            this.dropDownList = new SelnoDex.Controls.DropDownList();
            this.line2 = new SelnoDex.Core.Controls.GalvaraLine();
            this.checkBoxUploadLater = new System.Windows.Forms.CheckBox();
            this.skinButtonSave = new CCWin.SkinControl.SkinButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.radPanelMainBill = new Telerik.WinControls.UI.RadPanel();
            this.galvaraLabel1 = new SelnoDex.Core.Controls.GalvaraLabel();
            this.labelTotalCount = new System.Windows.Forms.Label();
            this.labelSelectedCount = new System.Windows.Forms.Label();
            this.skinButtonLocalAdd = new CCWin.SkinControl.SkinButton();
            this.skinButtonScanBill = new CCWin.SkinControl.SkinButton();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.radListViewBill = new SelnoDex.Controls.RadListViewEx();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelBillsCount = new System.Windows.Forms.Label();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.radListViewAtt = new SelnoDex.Controls.RadListViewEx();
            this.labelAttachmentsCount = new System.Windows.Forms.Label();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.setDocumentMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.setAttachmentMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.leftRotationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.rightRotationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.moveOutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.reScanMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripAtt = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllMenuAtt = new System.Windows.Forms.ToolStripMenuItem();
            this.leftRotationMenuAtt = new System.Windows.Forms.ToolStripMenuItem();
            this.rightRotationMenuAtt = new System.Windows.Forms.ToolStripMenuItem();
            this.moveOutMenuAtt = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuAtt = new System.Windows.Forms.ToolStripMenuItem();
            this.skinContextMenuStripAddLocal = new CCWin.SkinControl.SkinContextMenuStrip();
            this.toolStripMenuItemJpeg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panelItems.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.contextMenuStripAtt.SuspendLayout();
            this.skinContextMenuStripAddLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanelMainBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListViewBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListViewAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.dropDownList);
            this.splitContainer1.Panel1.Controls.Add(this.panelItems);
            this.splitContainer1.Panel1.Controls.Add(this.labelBillType);
            this.splitContainer1.Panel1.Controls.Add(this.line1);
            this.splitContainer1.Panel1.Controls.Add(this.line2);
            this.splitContainer1.Panel1.Controls.Add(this.checkBoxUploadLater);
            this.splitContainer1.Panel1.Controls.Add(this.skinButtonSave);
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.splitter1);
            this.splitContainer1.Size = new System.Drawing.Size(1100, 650);
            this.splitContainer1.SplitterDistance = 360;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.IsSplitterFixed = true;
            // 
            // labelBillType
            // 
            this.labelBillType.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelBillType.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.labelBillType.Location = new System.Drawing.Point(0, 0);
            this.labelBillType.Name = "labelBillType";
            this.labelBillType.Size = new System.Drawing.Size(360, 50);
            this.labelBillType.TabIndex = 0;
            this.labelBillType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // line1
            // 
            this.line1.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.line1.Location = new System.Drawing.Point(15, 50);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(330, 2);
            this.line1.TabIndex = 0;
            // 
            // panelItems
            // 
            this.panelItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.panelItems.AutoScroll = true;
            this.panelItems.Controls.Add(this.catalogueItemControlLongCostType);
            this.panelItems.Controls.Add(this.labelAddCatalogueItem);
            this.panelItems.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.panelItems.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelItems.Location = new System.Drawing.Point(0, 60);
            this.panelItems.Name = "panelItems";
            this.panelItems.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.panelItems.Size = new System.Drawing.Size(360, 460);
            this.panelItems.TabIndex = 1;
            this.panelItems.WrapContents = false;
            // 
            // catalogueItemControlLongCostType
            // 
            this.catalogueItemControlLongCostType.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.catalogueItemControlLongCostType.Name = "catalogueItemControlLongCostType";
            this.catalogueItemControlLongCostType.ShowAddButton = false;
            this.catalogueItemControlLongCostType.ShowCloseButton = false;
            this.catalogueItemControlLongCostType.Size = new System.Drawing.Size(296, 45);
            this.catalogueItemControlLongCostType.TabIndex = 0;
            this.catalogueItemControlLongCostType.Title = "费用类型";
            // 
            // labelAddCatalogueItem
            // 
            this.labelAddCatalogueItem.BorderColor = System.Drawing.Color.FromArgb(61, 200, 223);
            this.labelAddCatalogueItem.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.labelAddCatalogueItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelAddCatalogueItem.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelAddCatalogueItem.ForeColor = System.Drawing.Color.FromArgb(61, 200, 223);
            this.labelAddCatalogueItem.Margin = new System.Windows.Forms.Padding(20, 10, 0, 0);
            this.labelAddCatalogueItem.Name = "labelAddCatalogueItem";
            this.labelAddCatalogueItem.Radius = 4;
            this.labelAddCatalogueItem.ShowBorder = true;
            this.labelAddCatalogueItem.Size = new System.Drawing.Size(276, 36);
            this.labelAddCatalogueItem.TabIndex = 1;
            this.labelAddCatalogueItem.Text = "+ 添加辅助核算";
            this.labelAddCatalogueItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dropDownList
            // 
            this.dropDownList.AutoSize = false;
            this.dropDownList.BackColor = System.Drawing.Color.FromArgb(244, 244, 224);
            this.dropDownList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dropDownList.Location = new System.Drawing.Point(20, 120);
            this.dropDownList.Margin = new System.Windows.Forms.Padding(0);
            this.dropDownList.Name = "dropDownList";
            this.dropDownList.Padding = new System.Windows.Forms.Padding(1);
            this.dropDownList.ShowAddButton = false;
            this.dropDownList.Size = new System.Drawing.Size(200, 160);
            this.dropDownList.TabIndex = 2;
            this.dropDownList.Visible = false;
            // 
            // line2
            // 
            this.line2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.line2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.line2.Location = new System.Drawing.Point(15, 530);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(330, 2);
            this.line2.TabIndex = 0;
            // 
            // checkBoxUploadLater
            // 
            this.checkBoxUploadLater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxUploadLater.AutoSize = true;
            this.checkBoxUploadLater.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxUploadLater.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.checkBoxUploadLater.Location = new System.Drawing.Point(20, 545);
            this.checkBoxUploadLater.Name = "checkBoxUploadLater";
            this.checkBoxUploadLater.TabIndex = 3;
            this.checkBoxUploadLater.Text = "稍后上传单据";
            this.checkBoxUploadLater.UseVisualStyleBackColor = true;
            this.toolTip1.SetToolTip(this.checkBoxUploadLater, "先以默认图片代替单据，稍后再上传单据原件");
            // 
            // skinButtonSave
            // 
            this.skinButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.skinButtonSave.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonSave.BaseColor = System.Drawing.Color.FromArgb(61, 200, 223);
            this.skinButtonSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonSave.DownBack = null;
            this.skinButtonSave.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonSave.ForeColor = System.Drawing.Color.White;
            this.skinButtonSave.Location = new System.Drawing.Point(130, 590);
            this.skinButtonSave.MouseBack = null;
            this.skinButtonSave.Name = "skinButtonSave";
            this.skinButtonSave.NormlBack = null;
            this.skinButtonSave.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinButtonSave.Size = new System.Drawing.Size(100, 38);
            this.skinButtonSave.TabIndex = 4;
            this.skinButtonSave.Text = "保  存";
            this.skinButtonSave.UseVisualStyleBackColor = false;
            this.skinButtonSave.Click += new System.EventHandler(this.skinButtonSave_Click);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 1);
            this.splitter1.TabStop = false;
            this.splitter1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel1.Controls.Add(this.radPanelMainBill);
            this.splitContainer2.Panel1.Controls.Add(this.galvaraLabel1);
            this.splitContainer2.Panel1.Controls.Add(this.labelTotalCount);
            this.splitContainer2.Panel1.Controls.Add(this.labelSelectedCount);
            this.splitContainer2.Panel1.Controls.Add(this.skinButtonLocalAdd);
            this.splitContainer2.Panel1.Controls.Add(this.skinButtonScanBill);
            this.splitContainer2.Panel1.Controls.Add(this.splitter2);
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(737, 650);
            this.splitContainer2.SplitterDistance = 230;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 0;
            // 
            // radPanelMainBill
            // 
            this.radPanelMainBill.AllowDrop = true;
            this.radPanelMainBill.BackgroundImage = SelnoDex.Properties.Resources.emptybill;
            this.radPanelMainBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.radPanelMainBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radPanelMainBill.Location = new System.Drawing.Point(20, 15);
            this.radPanelMainBill.Name = "radPanelMainBill";
            this.radPanelMainBill.Size = new System.Drawing.Size(380, 200);
            this.radPanelMainBill.TabIndex = 0;
            this.radPanelMainBill.ThemeName = "Windows8";
            this.toolTip1.SetToolTip(this.radPanelMainBill, "双击查看单据");
            // 
            // galvaraLabel1
            // 
            this.galvaraLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.galvaraLabel1.ForeColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.galvaraLabel1.Location = new System.Drawing.Point(420, 15);
            this.galvaraLabel1.Name = "galvaraLabel1";
            this.galvaraLabel1.Size = new System.Drawing.Size(300, 60);
            this.galvaraLabel1.TabIndex = 1;
            this.galvaraLabel1.Text = "将票据拖到左侧可设为单据，双击单据可查看大图";
            // 
            // labelTotalCount
            // 
            this.labelTotalCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTotalCount.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.labelTotalCount.Location = new System.Drawing.Point(420, 100);
            this.labelTotalCount.Name = "labelTotalCount";
            this.labelTotalCount.Size = new System.Drawing.Size(100, 25);
            this.labelTotalCount.TabIndex = 2;
            this.labelTotalCount.Text = "共：1";
            this.labelTotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSelectedCount
            // 
            this.labelSelectedCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSelectedCount.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.labelSelectedCount.Location = new System.Drawing.Point(520, 100);
            this.labelSelectedCount.Name = "labelSelectedCount";
            this.labelSelectedCount.Size = new System.Drawing.Size(120, 25);
            this.labelSelectedCount.TabIndex = 3;
            this.labelSelectedCount.Text = "已选择：0";
            this.labelSelectedCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinButtonLocalAdd
            // 
            this.skinButtonLocalAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.skinButtonLocalAdd.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonLocalAdd.BaseColor = System.Drawing.Color.FromArgb(61, 200, 223);
            this.skinButtonLocalAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonLocalAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonLocalAdd.DownBack = null;
            this.skinButtonLocalAdd.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonLocalAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonLocalAdd.ForeColor = System.Drawing.Color.White;
            this.skinButtonLocalAdd.Location = new System.Drawing.Point(420, 170);
            this.skinButtonLocalAdd.MouseBack = null;
            this.skinButtonLocalAdd.Name = "skinButtonLocalAdd";
            this.skinButtonLocalAdd.NormlBack = null;
            this.skinButtonLocalAdd.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinButtonLocalAdd.Size = new System.Drawing.Size(110, 38);
            this.skinButtonLocalAdd.TabIndex = 4;
            this.skinButtonLocalAdd.Text = "本地添加";
            this.skinButtonLocalAdd.UseVisualStyleBackColor = false;
            // 
            // skinButtonScanBill
            // 
            this.skinButtonScanBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.skinButtonScanBill.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonScanBill.BaseColor = System.Drawing.Color.FromArgb(61, 200, 223);
            this.skinButtonScanBill.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonScanBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonScanBill.DownBack = null;
            this.skinButtonScanBill.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonScanBill.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonScanBill.ForeColor = System.Drawing.Color.White;
            this.skinButtonScanBill.Location = new System.Drawing.Point(545, 170);
            this.skinButtonScanBill.MouseBack = null;
            this.skinButtonScanBill.Name = "skinButtonScanBill";
            this.skinButtonScanBill.NormlBack = null;
            this.skinButtonScanBill.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinButtonScanBill.Size = new System.Drawing.Size(110, 38);
            this.skinButtonScanBill.TabIndex = 5;
            this.skinButtonScanBill.Text = "扫描票据";
            this.skinButtonScanBill.UseVisualStyleBackColor = false;
            this.skinButtonScanBill.Click += new System.EventHandler(this.skinButtonScanBill_Click);
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1, 1);
            this.splitter2.TabStop = false;
            this.splitter2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer3.Panel1.Controls.Add(this.radListViewBill);
            this.splitContainer3.Panel1.Controls.Add(this.pictureBox2);
            this.splitContainer3.Panel1.Controls.Add(this.labelBillsCount);
            this.splitContainer3.Panel1.Controls.Add(this.splitter3);
            this.splitContainer3.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer3.Panel2.Controls.Add(this.radListViewAtt);
            this.splitContainer3.Panel2.Controls.Add(this.labelAttachmentsCount);
            this.splitContainer3.Size = new System.Drawing.Size(737, 417);
            this.splitContainer3.SplitterDistance = 260;
            this.splitContainer3.SplitterWidth = 3;
            this.splitContainer3.TabIndex = 0;
            // 
            // radListViewBill
            // 
            this.radListViewBill.AllowDragDrop = true;
            this.radListViewBill.AllowEdit = false;
            this.radListViewBill.BackColor = System.Drawing.Color.White;
            this.radListViewBill.ContextMenuStrip = this.contextMenuStrip;
            this.radListViewBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radListViewBill.EnableLassoSelection = true;
            this.radListViewBill.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radListViewBill.ItemSize = new System.Drawing.Size(130, 110);
            this.radListViewBill.ItemSpacing = 10;
            this.radListViewBill.MultiSelect = true;
            this.radListViewBill.Name = "radListViewBill";
            this.radListViewBill.SelectLastAddedItem = false;
            this.radListViewBill.TabIndex = 0;
            this.radListViewBill.ThemeName = "Windows8";
            this.radListViewBill.ViewType = Telerik.WinControls.UI.ListViewType.IconsView;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox2.Image = SelnoDex.Properties.Resources.wu;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // labelBillsCount
            // 
            this.labelBillsCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelBillsCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelBillsCount.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.labelBillsCount.Name = "labelBillsCount";
            this.labelBillsCount.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.labelBillsCount.Size = new System.Drawing.Size(737, 30);
            this.labelBillsCount.TabIndex = 2;
            this.labelBillsCount.Text = "票据：0";
            this.labelBillsCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(1, 1);
            this.splitter3.TabStop = false;
            this.splitter3.TabIndex = 0;
            // 
            // radListViewAtt
            // 
            this.radListViewAtt.AllowDragDrop = true;
            this.radListViewAtt.AllowEdit = false;
            this.radListViewAtt.BackColor = System.Drawing.Color.White;
            this.radListViewAtt.ContextMenuStrip = this.contextMenuStripAtt;
            this.radListViewAtt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radListViewAtt.EnableLassoSelection = true;
            this.radListViewAtt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radListViewAtt.ItemSize = new System.Drawing.Size(130, 110);
            this.radListViewAtt.ItemSpacing = 10;
            this.radListViewAtt.MultiSelect = true;
            this.radListViewAtt.Name = "radListViewAtt";
            this.radListViewAtt.SelectLastAddedItem = false;
            this.radListViewAtt.TabIndex = 0;
            this.radListViewAtt.ThemeName = "Windows8";
            this.radListViewAtt.ViewType = Telerik.WinControls.UI.ListViewType.IconsView;
            // 
            // labelAttachmentsCount
            // 
            this.labelAttachmentsCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAttachmentsCount.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelAttachmentsCount.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.labelAttachmentsCount.Name = "labelAttachmentsCount";
            this.labelAttachmentsCount.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.labelAttachmentsCount.Size = new System.Drawing.Size(737, 30);
            this.labelAttachmentsCount.TabIndex = 1;
            this.labelAttachmentsCount.Text = "附件：0";
            this.labelAttachmentsCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllMenu,
            this.setDocumentMenu,
            this.setAttachmentMenu,
            this.leftRotationMenu,
            this.rightRotationMenu,
            this.moveOutMenu,
            this.reScanMenu,
            this.deleteSelectedMenu});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(160, 212);
            // 
            // selectAllMenu
            // 
            this.selectAllMenu.Name = "selectAllMenu";
            this.selectAllMenu.Size = new System.Drawing.Size(159, 26);
            this.selectAllMenu.Text = "全选";
            // 
            // setDocumentMenu
            // 
            this.setDocumentMenu.Name = "setDocumentMenu";
            this.setDocumentMenu.Size = new System.Drawing.Size(159, 26);
            this.setDocumentMenu.Text = "设为单据";
            // 
            // setAttachmentMenu
            // 
            this.setAttachmentMenu.Name = "setAttachmentMenu";
            this.setAttachmentMenu.Size = new System.Drawing.Size(159, 26);
            this.setAttachmentMenu.Text = "设为附件";
            // 
            // leftRotationMenu
            // 
            this.leftRotationMenu.Name = "leftRotationMenu";
            this.leftRotationMenu.Size = new System.Drawing.Size(159, 26);
            this.leftRotationMenu.Text = "向左旋转";
            // 
            // rightRotationMenu
            // 
            this.rightRotationMenu.Name = "rightRotationMenu";
            this.rightRotationMenu.Size = new System.Drawing.Size(159, 26);
            this.rightRotationMenu.Text = "向右旋转";
            // 
            // moveOutMenu
            // 
            this.moveOutMenu.Name = "moveOutMenu";
            this.moveOutMenu.Size = new System.Drawing.Size(159, 26);
            this.moveOutMenu.Text = "移出";
            // 
            // reScanMenu
            // 
            this.reScanMenu.Name = "reScanMenu";
            this.reScanMenu.Size = new System.Drawing.Size(159, 26);
            this.reScanMenu.Text = "重新扫描";
            // 
            // deleteSelectedMenu
            // 
            this.deleteSelectedMenu.Name = "deleteSelectedMenu";
            this.deleteSelectedMenu.Size = new System.Drawing.Size(159, 26);
            this.deleteSelectedMenu.Text = "删除";
            // 
            // contextMenuStripAtt
            // 
            this.contextMenuStripAtt.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStripAtt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllMenuAtt,
            this.leftRotationMenuAtt,
            this.rightRotationMenuAtt,
            this.moveOutMenuAtt,
            this.deleteMenuAtt});
            this.contextMenuStripAtt.Name = "contextMenuStripAtt";
            this.contextMenuStripAtt.Size = new System.Drawing.Size(160, 134);
            // 
            // selectAllMenuAtt
            // 
            this.selectAllMenuAtt.Name = "selectAllMenuAtt";
            this.selectAllMenuAtt.Size = new System.Drawing.Size(159, 26);
            this.selectAllMenuAtt.Text = "全选";
            // 
            // leftRotationMenuAtt
            // 
            this.leftRotationMenuAtt.Name = "leftRotationMenuAtt";
            this.leftRotationMenuAtt.Size = new System.Drawing.Size(159, 26);
            this.leftRotationMenuAtt.Text = "向左旋转";
            // 
            // rightRotationMenuAtt
            // 
            this.rightRotationMenuAtt.Name = "rightRotationMenuAtt";
            this.rightRotationMenuAtt.Size = new System.Drawing.Size(159, 26);
            this.rightRotationMenuAtt.Text = "向右旋转";
            // 
            // moveOutMenuAtt
            // 
            this.moveOutMenuAtt.Name = "moveOutMenuAtt";
            this.moveOutMenuAtt.Size = new System.Drawing.Size(159, 26);
            this.moveOutMenuAtt.Text = "设为票据";
            // 
            // deleteMenuAtt
            // 
            this.deleteMenuAtt.Name = "deleteMenuAtt";
            this.deleteMenuAtt.Size = new System.Drawing.Size(159, 26);
            this.deleteMenuAtt.Text = "删除";
            // 
            // skinContextMenuStripAddLocal
            // 
            this.skinContextMenuStripAddLocal.Arrow = System.Drawing.Color.Black;
            this.skinContextMenuStripAddLocal.Back = System.Drawing.Color.White;
            this.skinContextMenuStripAddLocal.BackRadius = 4;
            this.skinContextMenuStripAddLocal.Base = System.Drawing.Color.White;
            this.skinContextMenuStripAddLocal.Fore = System.Drawing.Color.FromArgb(89, 87, 87);
            this.skinContextMenuStripAddLocal.HoverFore = System.Drawing.Color.White;
            this.skinContextMenuStripAddLocal.ItemHover = System.Drawing.Color.FromArgb(95, 132, 205);
            this.skinContextMenuStripAddLocal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinContextMenuStripAddLocal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemJpeg,
            this.toolStripMenuItemPdf});
            this.skinContextMenuStripAddLocal.Name = "skinContextMenuStripAddLocal";
            this.skinContextMenuStripAddLocal.Size = new System.Drawing.Size(160, 56);
            // 
            // toolStripMenuItemJpeg
            // 
            this.toolStripMenuItemJpeg.Name = "toolStripMenuItemJpeg";
            this.toolStripMenuItemJpeg.Size = new System.Drawing.Size(159, 26);
            this.toolStripMenuItemJpeg.Text = "图片（JPEG）";
            // 
            // toolStripMenuItemPdf
            // 
            this.toolStripMenuItemPdf.Name = "toolStripMenuItemPdf";
            this.toolStripMenuItemPdf.Size = new System.Drawing.Size(159, 26);
            this.toolStripMenuItemPdf.Text = "电子发票（PDF）";
            // 
            // CreateNewBillForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 50;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.CloseBoxSize = new System.Drawing.Size(30, 30);
            this.ControlBoxOffset = new System.Drawing.Point(8, 8);
            this.Controls.Add(this.splitContainer1);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateNewBillForm";
            this.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建单据";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(10, 0);
            this.Load += new System.EventHandler(this.CreateNewBillForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.panelItems.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.contextMenuStripAtt.ResumeLayout(false);
            this.skinContextMenuStripAddLocal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanelMainBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListViewBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListViewAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
