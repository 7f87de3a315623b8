namespace SelnoDex.Forms.Catalogue
{
    partial class CreateCatalogueForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.labelAddCatalogueItem = new SelnoDex.Core.Controls.GalvaraLabel();
            this.dropDownList = new SelnoDex.Controls.DropDownList();
            this.radListView = new Telerik.WinControls.UI.RadListView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.leftRotationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.rightRotationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.moveOutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUploaded = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTotalCount = new System.Windows.Forms.Label();
            this.labelSelectedCount = new System.Windows.Forms.Label();
            this.buttonLocalImage = new CCWin.SkinControl.SkinButton();
            this.buttonBillScan = new CCWin.SkinControl.SkinButton();
            this.buttonSave = new CCWin.SkinControl.SkinButton();
            this.skinContextMenuStripAddLocal = new CCWin.SkinControl.SkinContextMenuStrip();
            this.toolStripMenuItemJpeg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListView)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.skinContextMenuStripAddLocal.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(1, 41);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
                        // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.dropDownList);
            this.splitContainer1.Panel1.Controls.Add(this.labelAddCatalogueItem);
            this.splitContainer1.Panel1.Controls.Add(this.splitter1);
            this.splitContainer1.Panel1.Font = new System.Drawing.Font("微软雅黑", 9F);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1008, 628);
            this.splitContainer1.SplitterDistance = 360;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(359, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 628);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // labelAddCatalogueItem
            // 
            this.labelAddCatalogueItem.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.labelAddCatalogueItem.BorderWidth = 1;
            this.labelAddCatalogueItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelAddCatalogueItem.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelAddCatalogueItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.labelAddCatalogueItem.Location = new System.Drawing.Point(32, 30);
            this.labelAddCatalogueItem.Name = "labelAddCatalogueItem";
            this.labelAddCatalogueItem.Radius = 14;
            this.labelAddCatalogueItem.ShowBorder = true;
            this.labelAddCatalogueItem.Size = new System.Drawing.Size(296, 32);
            this.labelAddCatalogueItem.TabIndex = 1;
            this.labelAddCatalogueItem.Text = "+ 添加辅助核算";
            this.labelAddCatalogueItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelAddCatalogueItem.Click += new System.EventHandler(this.LabelAddCatalogueItem_Click);
            // 
            // dropDownList
            // 
            this.dropDownList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(224)))));
            this.dropDownList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dropDownList.Location = new System.Drawing.Point(32, 30);
            this.dropDownList.Margin = new System.Windows.Forms.Padding(0);
            this.dropDownList.Name = "dropDownList";
            this.dropDownList.Padding = new System.Windows.Forms.Padding(1);
            this.dropDownList.ShowAddButton = false;
            this.dropDownList.Size = new System.Drawing.Size(296, 160);
            this.dropDownList.TabIndex = 10031;
            this.dropDownList.Visible = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.radListView);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitter2);
            this.splitContainer2.Panel2.Controls.Add(this.labelTotalCount);
            this.splitContainer2.Panel2.Controls.Add(this.labelSelectedCount);
            this.splitContainer2.Panel2.Controls.Add(this.buttonLocalImage);
            this.splitContainer2.Panel2.Controls.Add(this.buttonBillScan);
            this.splitContainer2.Panel2.Controls.Add(this.buttonSave);
            this.splitContainer2.Size = new System.Drawing.Size(647, 628);
            this.splitContainer2.SplitterDistance = 565;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // radListView
            // 
            this.radListView.AllowEdit = false;
            this.radListView.BackColor = System.Drawing.Color.White;
            this.radListView.ContextMenuStrip = this.contextMenuStrip;
            this.radListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radListView.EnableLassoSelection = true;
            this.radListView.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radListView.FullRowSelect = false;
            this.radListView.ItemSize = new System.Drawing.Size(160, 130);
            this.radListView.ItemSpacing = 18;
            this.radListView.Location = new System.Drawing.Point(0, 0);
            this.radListView.Margin = new System.Windows.Forms.Padding(0);
            this.radListView.MultiSelect = true;
            this.radListView.Name = "radListView";
            this.radListView.SelectLastAddedItem = false;
            this.radListView.Size = new System.Drawing.Size(647, 565);
            this.radListView.TabIndex = 0;
            this.radListView.ThemeName = "Windows8";
            this.radListView.ViewType = Telerik.WinControls.UI.ListViewType.IconsView;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshMenu,
            this.selectAllMenu,
            this.leftRotationMenu,
            this.rightRotationMenu,
            this.moveOutMenu,
            this.deleteSelectedMenu,
            this.deleteUploaded});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(161, 158);
            // 
            // refreshMenu
            // 
            this.refreshMenu.Name = "refreshMenu";
            this.refreshMenu.Size = new System.Drawing.Size(160, 22);
            this.refreshMenu.Text = "刷新";
            // 
            // selectAllMenu
            // 
            this.selectAllMenu.Name = "selectAllMenu";
            this.selectAllMenu.Size = new System.Drawing.Size(160, 22);
            this.selectAllMenu.Text = "全选";
            // 
            // leftRotationMenu
            // 
            this.leftRotationMenu.Name = "leftRotationMenu";
            this.leftRotationMenu.Size = new System.Drawing.Size(160, 22);
            this.leftRotationMenu.Text = "向左旋转";
            // 
            // rightRotationMenu
            // 
            this.rightRotationMenu.Name = "rightRotationMenu";
            this.rightRotationMenu.Size = new System.Drawing.Size(160, 22);
            this.rightRotationMenu.Text = "向右旋转";
            // 
            // moveOutMenu
            // 
            this.moveOutMenu.Name = "moveOutMenu";
            this.moveOutMenu.Size = new System.Drawing.Size(160, 22);
            this.moveOutMenu.Text = "移出目录";
            // 
            // deleteSelectedMenu
            // 
            this.deleteSelectedMenu.Name = "deleteSelectedMenu";
            this.deleteSelectedMenu.Size = new System.Drawing.Size(160, 22);
            this.deleteSelectedMenu.Text = "删除";
            // 
            // deleteUploaded
            // 
            this.deleteUploaded.Name = "deleteUploaded";
            this.deleteUploaded.Size = new System.Drawing.Size(160, 22);
            this.deleteUploaded.Text = "清除已完成";
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Enabled = false;
            this.splitter2.Location = new System.Drawing.Point(0, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(647, 1);
            this.splitter2.TabIndex = 0;
            this.splitter2.TabStop = false;
            // 
            // labelTotalCount
            // 
            this.labelTotalCount.AutoSize = true;
            this.labelTotalCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelTotalCount.Location = new System.Drawing.Point(20, 21);
            this.labelTotalCount.Name = "labelTotalCount";
            this.labelTotalCount.Size = new System.Drawing.Size(48, 20);
            this.labelTotalCount.TabIndex = 1;
            this.labelTotalCount.Text = "共：0";
            // 
            // labelSelectedCount
            // 
            this.labelSelectedCount.AutoSize = true;
            this.labelSelectedCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSelectedCount.Location = new System.Drawing.Point(100, 21);
            this.labelSelectedCount.Name = "labelSelectedCount";
            this.labelSelectedCount.Size = new System.Drawing.Size(76, 20);
            this.labelSelectedCount.TabIndex = 2;
            this.labelSelectedCount.Text = "已选择：0";
            // 
            // buttonLocalImage
            // 
            this.buttonLocalImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLocalImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.buttonLocalImage.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.buttonLocalImage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonLocalImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonLocalImage.DownBack = SelnoDex.Properties.Resources.login_back;
            this.buttonLocalImage.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.buttonLocalImage.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.buttonLocalImage.ForeColor = System.Drawing.Color.White;
            this.buttonLocalImage.Location = new System.Drawing.Point(337, 14);
            this.buttonLocalImage.MouseBack = SelnoDex.Properties.Resources.login_back;
            this.buttonLocalImage.Name = "buttonLocalImage";
            this.buttonLocalImage.NormlBack = SelnoDex.Properties.Resources.login_norml;
            this.buttonLocalImage.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.buttonLocalImage.Size = new System.Drawing.Size(90, 34);
            this.buttonLocalImage.TabIndex = 3;
            this.buttonLocalImage.Text = "本地添加";
            this.buttonLocalImage.UseVisualStyleBackColor = false;
            // 
            // buttonBillScan
            // 
            this.buttonBillScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBillScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.buttonBillScan.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.buttonBillScan.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonBillScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBillScan.DownBack = SelnoDex.Properties.Resources.login_back;
            this.buttonBillScan.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.buttonBillScan.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.buttonBillScan.ForeColor = System.Drawing.Color.White;
            this.buttonBillScan.Location = new System.Drawing.Point(437, 14);
            this.buttonBillScan.MouseBack = SelnoDex.Properties.Resources.login_back;
            this.buttonBillScan.Name = "buttonBillScan";
            this.buttonBillScan.NormlBack = SelnoDex.Properties.Resources.login_norml;
            this.buttonBillScan.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.buttonBillScan.Size = new System.Drawing.Size(90, 34);
            this.buttonBillScan.TabIndex = 4;
            this.buttonBillScan.Text = "扫描";
            this.buttonBillScan.UseVisualStyleBackColor = false;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.buttonSave.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.buttonSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSave.DownBack = SelnoDex.Properties.Resources.login_back;
            this.buttonSave.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.buttonSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.Location = new System.Drawing.Point(537, 14);
            this.buttonSave.MouseBack = SelnoDex.Properties.Resources.login_back;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.NormlBack = SelnoDex.Properties.Resources.login_norml;
            this.buttonSave.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.buttonSave.Size = new System.Drawing.Size(90, 34);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = false;
            // 
            // skinContextMenuStripAddLocal
            // 
            this.skinContextMenuStripAddLocal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemJpeg,
            this.toolStripMenuItemPdf});
            this.skinContextMenuStripAddLocal.Name = "skinContextMenuStripAddLocal";
            this.skinContextMenuStripAddLocal.Size = new System.Drawing.Size(130, 60);
            // 
            // toolStripMenuItemJpeg
            // 
            this.toolStripMenuItemJpeg.Name = "toolStripMenuItemJpeg";
            this.toolStripMenuItemJpeg.Size = new System.Drawing.Size(129, 28);
            this.toolStripMenuItemJpeg.Text = "图片";
            // 
            // toolStripMenuItemPdf
            // 
            this.toolStripMenuItemPdf.Name = "toolStripMenuItemPdf";
            this.toolStripMenuItemPdf.Size = new System.Drawing.Size(129, 28);
            this.toolStripMenuItemPdf.Text = "电子发票(PDF)";
            // 
            // CreateCatalogueForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(73)))), ((int)(((byte)(93)))));
            this.BackgroundImage = SelnoDex.Properties.Resources.mainback;
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(73)))), ((int)(((byte)(93)))));
            this.CanResize = false;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 40;
            this.ClientSize = new System.Drawing.Size(1010, 670);
            this.CloseBoxSize = new System.Drawing.Size(30, 30);
            this.ControlBoxOffset = new System.Drawing.Point(8, 8);
            this.Controls.Add(this.splitContainer1);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.EffectWidth = 0;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateCatalogueForm";
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建目录";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(10, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radListView)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.skinContextMenuStripAddLocal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
