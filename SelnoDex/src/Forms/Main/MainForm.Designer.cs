namespace SelnoDex.Forms.Main
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTabBar = new System.Windows.Forms.Panel();
            this.skinPictureBoxTitle = new CCWin.SkinControl.SkinPictureBox();
            this.skinButtonUserDown = new CCWin.SkinControl.SkinButton();
            this.pictureBoxUpload = new CCWin.SkinControl.SkinPictureBox();
            this.skinLabelUpload = new CCWin.SkinControl.SkinLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.skinTextBoxSearch = new CCWin.SkinControl.SkinTextBox();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.skinLabelCustomerNum = new CCWin.SkinControl.SkinLabel();
            this.skinButtonUpOrDown = new CCWin.SkinControl.SkinButton();
            this.radListViewCustomer = new SelnoDex.Controls.RadListViewEx();
            this.panelCommand = new System.Windows.Forms.Panel();
            this.skinLabelCompany = new CCWin.SkinControl.SkinLabel();
            this.skinLabelPeriod = new CCWin.SkinControl.SkinLabel();
            this.radDropDownListPeriod = new Telerik.WinControls.UI.RadDropDownList();
            this.skinLabelUploadedBill = new CCWin.SkinControl.SkinLabel();
            this.skinButtonLocalImage = new CCWin.SkinControl.SkinButton();
            this.skinButtonBillScan = new CCWin.SkinControl.SkinButton();
            this.skinButtonAudit = new CCWin.SkinControl.SkinButton();
            this.skinButtonBillUpload = new CCWin.SkinControl.SkinButton();
            this.skinButton_Search = new CCWin.SkinControl.SkinButton();
            this.searchBox = new SelnoDex.Controls.SearchBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.radListViewBill = new SelnoDex.Controls.RadListViewEx();
            this.radListViewMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.leftRotationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.rightRotationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.reScanMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.movePeriodMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.moveOutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.documentReuploadSelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUploaded = new System.Windows.Forms.ToolStripMenuItem();
            this.radStatusStrip = new Telerik.WinControls.UI.RadStatusStrip();
            this.radLabelStatus = new Telerik.WinControls.UI.RadLabelElement();
            this.skinContextMenuStripUser = new CCWin.SkinControl.SkinContextMenuStrip();
            this.ToolStripMenuItemDataAsyn = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemScanSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemGetCompanyNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemLoginExit = new System.Windows.Forms.ToolStripMenuItem();
            this.skinContextMenuStripCreateBills = new CCWin.SkinControl.SkinContextMenuStrip();
            this.toolCreateReimbursement = new System.Windows.Forms.ToolStripMenuItem();
            this.toolCreatePaymentBill = new System.Windows.Forms.ToolStripMenuItem();
            this.toolCreateloanBill = new System.Windows.Forms.ToolStripMenuItem();
            this.skinContextMenuStripAddLocal = new CCWin.SkinControl.SkinContextMenuStrip();
            this.toolStripMenuItemJpeg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.skinToolTipInfo = new CCWin.SkinToolTip(this.components);
            this.imageListCustomerStatus = new System.Windows.Forms.ImageList(this.components);
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.panelTabBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpload)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.skinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListViewCustomer)).BeginInit();
            this.panelCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListViewBill)).BeginInit();
            this.radListViewMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip)).BeginInit();
            this.skinContextMenuStripUser.SuspendLayout();
            this.skinContextMenuStripCreateBills.SuspendLayout();
            this.skinContextMenuStripAddLocal.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTabBar
            // 
            this.panelTabBar.BackColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.panelTabBar.Controls.Add(this.skinPictureBoxTitle);
            this.panelTabBar.Controls.Add(this.pictureBoxUpload);
            this.panelTabBar.Controls.Add(this.skinLabelUpload);
            this.panelTabBar.Controls.Add(this.skinButtonUserDown);
            this.panelTabBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabBar.Location = new System.Drawing.Point(0, 0);
            this.panelTabBar.Margin = new System.Windows.Forms.Padding(0);
            this.panelTabBar.Name = "panelTabBar";
            this.panelTabBar.Size = new System.Drawing.Size(1200, 50);
            this.panelTabBar.TabIndex = 0;
            // 
            // skinPictureBoxTitle
            // 
            this.skinPictureBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBoxTitle.Image = global::SelnoDex.Properties.Resources.title;
            this.skinPictureBoxTitle.Location = new System.Drawing.Point(12, 9);
            this.skinPictureBoxTitle.Name = "skinPictureBoxTitle";
            this.skinPictureBoxTitle.Size = new System.Drawing.Size(180, 32);
            this.skinPictureBoxTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.skinPictureBoxTitle.TabIndex = 0;
            this.skinPictureBoxTitle.TabStop = false;
            // 
            // pictureBoxUpload
            // 
            this.pictureBoxUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxUpload.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxUpload.Image = global::SelnoDex.Properties.Resources.up;
            this.pictureBoxUpload.Location = new System.Drawing.Point(900, 13);
            this.pictureBoxUpload.Name = "pictureBoxUpload";
            this.pictureBoxUpload.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxUpload.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxUpload.TabIndex = 1;
            this.pictureBoxUpload.TabStop = false;
            this.skinToolTipInfo.SetToolTip(this.pictureBoxUpload, "上传列表");
            // 
            // skinLabelUpload
            // 
            this.skinLabelUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLabelUpload.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelUpload.AutoSize = true;
            this.skinLabelUpload.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelUpload.BorderColor = System.Drawing.Color.White;
            this.skinLabelUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinLabelUpload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelUpload.ForeColor = System.Drawing.Color.White;
            this.skinLabelUpload.Location = new System.Drawing.Point(928, 14);
            this.skinLabelUpload.Name = "skinLabelUpload";
            this.skinLabelUpload.Size = new System.Drawing.Size(65, 20);
            this.skinLabelUpload.TabIndex = 2;
            this.skinLabelUpload.Text = "上传列表";
            // 
            // skinButtonUserDown
            // 
            this.skinButtonUserDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinButtonUserDown.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonUserDown.BaseColor = System.Drawing.Color.Transparent;
            this.skinButtonUserDown.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonUserDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonUserDown.DownBack = null;
            this.skinButtonUserDown.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonUserDown.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonUserDown.ForeColor = System.Drawing.Color.White;
            this.skinButtonUserDown.Image = global::SelnoDex.Properties.Resources.down;
            this.skinButtonUserDown.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.skinButtonUserDown.Location = new System.Drawing.Point(1010, 9);
            this.skinButtonUserDown.MouseBack = null;
            this.skinButtonUserDown.Name = "skinButtonUserDown";
            this.skinButtonUserDown.NormlBack = null;
            this.skinButtonUserDown.Size = new System.Drawing.Size(180, 32);
            this.skinButtonUserDown.TabIndex = 3;
            this.skinButtonUserDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.skinButtonUserDown.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.skinButtonUserDown.UseVisualStyleBackColor = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.skinPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelCommand, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.radListViewBill, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.SetRowSpan(this.skinPanel1, 2);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1200, 620);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.White;
            this.skinPanel1.Controls.Add(this.radListViewCustomer);
            this.skinPanel1.Controls.Add(this.skinButtonUpOrDown);
            this.skinPanel1.Controls.Add(this.skinLabelCustomerNum);
            this.skinPanel1.Controls.Add(this.skinLabel1);
            this.skinPanel1.Controls.Add(this.skinTextBoxSearch);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(0, 0);
            this.skinPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(280, 620);
            this.skinPanel1.TabIndex = 0;
            // 
            // skinTextBoxSearch
            // 
            this.skinTextBoxSearch.BackColor = System.Drawing.Color.Transparent;
            this.skinTextBoxSearch.DownBack = null;
            this.skinTextBoxSearch.Icon = global::SelnoDex.Properties.Resources.q;
            this.skinTextBoxSearch.IconIsButton = true;
            this.skinTextBoxSearch.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxSearch.IsPasswordChat = '\0';
            this.skinTextBoxSearch.IsSystemPasswordChar = false;
            this.skinTextBoxSearch.Lines = new string[0];
            this.skinTextBoxSearch.Location = new System.Drawing.Point(10, 10);
            this.skinTextBoxSearch.Margin = new System.Windows.Forms.Padding(0);
            this.skinTextBoxSearch.MaxLength = 32767;
            this.skinTextBoxSearch.MinimumSize = new System.Drawing.Size(28, 28);
            this.skinTextBoxSearch.MouseBack = null;
            this.skinTextBoxSearch.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxSearch.Multiline = true;
            this.skinTextBoxSearch.Name = "skinTextBoxSearch";
            this.skinTextBoxSearch.NormlBack = null;
            this.skinTextBoxSearch.Padding = new System.Windows.Forms.Padding(5, 5, 28, 5);
            this.skinTextBoxSearch.ReadOnly = false;
            this.skinTextBoxSearch.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.skinTextBoxSearch.Size = new System.Drawing.Size(260, 30);
            // 
            // skinTextBoxSearch.BaseText
            // 
            this.skinTextBoxSearch.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTextBoxSearch.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTextBoxSearch.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinTextBoxSearch.SkinTxt.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.skinTextBoxSearch.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.skinTextBoxSearch.SkinTxt.Multiline = true;
            this.skinTextBoxSearch.SkinTxt.Name = "BaseText";
            this.skinTextBoxSearch.SkinTxt.Size = new System.Drawing.Size(227, 20);
            this.skinTextBoxSearch.SkinTxt.TabIndex = 0;
            this.skinTextBoxSearch.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.skinTextBoxSearch.SkinTxt.WaterText = "客户名称/助记码";
            this.skinTextBoxSearch.SkinTxt.WordWrap = false;
            this.skinTextBoxSearch.TabIndex = 0;
            this.skinTextBoxSearch.TabStop = true;
            this.skinTextBoxSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.skinTextBoxSearch.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.skinTextBoxSearch.WaterText = "客户名称/助记码";
            this.skinTextBoxSearch.WordWrap = false;
            // 
            // skinLabel1
            // 
            this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel1.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.skinLabel1.Location = new System.Drawing.Point(10, 50);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(51, 20);
            this.skinLabel1.TabIndex = 1;
            this.skinLabel1.Text = "客户：";
            // 
            // skinLabelCustomerNum
            // 
            this.skinLabelCustomerNum.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelCustomerNum.AutoSize = true;
            this.skinLabelCustomerNum.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelCustomerNum.BorderColor = System.Drawing.Color.White;
            this.skinLabelCustomerNum.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelCustomerNum.ForeColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.skinLabelCustomerNum.Location = new System.Drawing.Point(60, 50);
            this.skinLabelCustomerNum.Name = "skinLabelCustomerNum";
            this.skinLabelCustomerNum.Size = new System.Drawing.Size(17, 20);
            this.skinLabelCustomerNum.TabIndex = 2;
            this.skinLabelCustomerNum.Text = "0";
            // 
            // skinButtonUpOrDown
            // 
            this.skinButtonUpOrDown.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonUpOrDown.BaseColor = System.Drawing.Color.Transparent;
            this.skinButtonUpOrDown.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonUpOrDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonUpOrDown.DownBack = null;
            this.skinButtonUpOrDown.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonUpOrDown.Image = global::SelnoDex.Properties.Resources.upAnddown;
            this.skinButtonUpOrDown.Location = new System.Drawing.Point(244, 46);
            this.skinButtonUpOrDown.MouseBack = null;
            this.skinButtonUpOrDown.Name = "skinButtonUpOrDown";
            this.skinButtonUpOrDown.NormlBack = null;
            this.skinButtonUpOrDown.Size = new System.Drawing.Size(26, 26);
            this.skinButtonUpOrDown.TabIndex = 3;
            this.skinToolTipInfo.SetToolTip(this.skinButtonUpOrDown, "有票据的客户置顶");
            this.skinButtonUpOrDown.UseVisualStyleBackColor = false;
            // 
            // radListViewCustomer
            // 
            this.radListViewCustomer.AllowEdit = false;
            this.radListViewCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radListViewCustomer.BackColor = System.Drawing.Color.White;
            this.radListViewCustomer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radListViewCustomer.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.radListViewCustomer.FullRowSelect = true;
            this.radListViewCustomer.ItemSize = new System.Drawing.Size(260, 36);
            this.radListViewCustomer.Location = new System.Drawing.Point(0, 80);
            this.radListViewCustomer.Margin = new System.Windows.Forms.Padding(0);
            this.radListViewCustomer.MultiSelect = false;
            this.radListViewCustomer.Name = "radListViewCustomer";
            this.radListViewCustomer.SelectLastAddedItem = false;
            this.radListViewCustomer.Size = new System.Drawing.Size(280, 540);
            this.radListViewCustomer.TabIndex = 4;
            this.radListViewCustomer.ThemeName = "Windows8";
            this.radListViewCustomer.ViewType = Telerik.WinControls.UI.ListViewType.ListView;
            // 
            // panelCommand
            // 
            this.panelCommand.BackColor = System.Drawing.Color.White;
            this.panelCommand.Controls.Add(this.searchBox);
            this.panelCommand.Controls.Add(this.skinLabelCompany);
            this.panelCommand.Controls.Add(this.skinLabelPeriod);
            this.panelCommand.Controls.Add(this.radDropDownListPeriod);
            this.panelCommand.Controls.Add(this.skinLabelUploadedBill);
            this.panelCommand.Controls.Add(this.skinButtonLocalImage);
            this.panelCommand.Controls.Add(this.skinButtonBillScan);
            this.panelCommand.Controls.Add(this.skinButtonAudit);
            this.panelCommand.Controls.Add(this.skinButtonBillUpload);
            this.panelCommand.Controls.Add(this.skinButton_Search);
            this.panelCommand.Controls.Add(this.splitter1);
            this.panelCommand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCommand.Location = new System.Drawing.Point(280, 0);
            this.panelCommand.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommand.Name = "panelCommand";
            this.panelCommand.Size = new System.Drawing.Size(920, 110);
            this.panelCommand.TabIndex = 1;
            // 
            // skinLabelCompany
            // 
            this.skinLabelCompany.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelCompany.AutoSize = true;
            this.skinLabelCompany.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelCompany.BorderColor = System.Drawing.Color.White;
            this.skinLabelCompany.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinLabelCompany.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelCompany.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.skinLabelCompany.Location = new System.Drawing.Point(16, 12);
            this.skinLabelCompany.Name = "skinLabelCompany";
            this.skinLabelCompany.Size = new System.Drawing.Size(0, 25);
            this.skinLabelCompany.TabIndex = 0;
            // 
            // skinLabelPeriod
            // 
            this.skinLabelPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLabelPeriod.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelPeriod.AutoSize = true;
            this.skinLabelPeriod.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelPeriod.BorderColor = System.Drawing.Color.White;
            this.skinLabelPeriod.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelPeriod.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.skinLabelPeriod.Location = new System.Drawing.Point(560, 15);
            this.skinLabelPeriod.Name = "skinLabelPeriod";
            this.skinLabelPeriod.Size = new System.Drawing.Size(51, 20);
            this.skinLabelPeriod.TabIndex = 1;
            this.skinLabelPeriod.Text = "账期：";
            // 
            // radDropDownListPeriod
            // 
            this.radDropDownListPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radDropDownListPeriod.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListPeriod.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radDropDownListPeriod.Location = new System.Drawing.Point(612, 12);
            this.radDropDownListPeriod.Name = "radDropDownListPeriod";
            this.radDropDownListPeriod.Size = new System.Drawing.Size(130, 26);
            this.radDropDownListPeriod.TabIndex = 2;
            this.radDropDownListPeriod.ThemeName = "Windows8";
            // 
            // skinLabelUploadedBill
            // 
            this.skinLabelUploadedBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLabelUploadedBill.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelUploadedBill.AutoSize = true;
            this.skinLabelUploadedBill.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelUploadedBill.BorderColor = System.Drawing.Color.White;
            this.skinLabelUploadedBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinLabelUploadedBill.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelUploadedBill.ForeColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.skinLabelUploadedBill.Location = new System.Drawing.Point(760, 15);
            this.skinLabelUploadedBill.Name = "skinLabelUploadedBill";
            this.skinLabelUploadedBill.Size = new System.Drawing.Size(121, 20);
            this.skinLabelUploadedBill.TabIndex = 3;
            this.skinLabelUploadedBill.Text = "当期已上传：  张";
            this.skinToolTipInfo.SetToolTip(this.skinLabelUploadedBill, "往期票据数量明细");
            // 
            // skinButtonLocalImage
            // 
            this.skinButtonLocalImage.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonLocalImage.BaseColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.skinButtonLocalImage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonLocalImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonLocalImage.DownBack = null;
            this.skinButtonLocalImage.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonLocalImage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonLocalImage.ForeColor = System.Drawing.Color.White;
            this.skinButtonLocalImage.Image = global::SelnoDex.Properties.Resources.addLocal;
            this.skinButtonLocalImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonLocalImage.Location = new System.Drawing.Point(16, 56);
            this.skinButtonLocalImage.MouseBack = null;
            this.skinButtonLocalImage.Name = "skinButtonLocalImage";
            this.skinButtonLocalImage.NormlBack = null;
            this.skinButtonLocalImage.Size = new System.Drawing.Size(130, 36);
            this.skinButtonLocalImage.TabIndex = 4;
            this.skinButtonLocalImage.Text = "添加本地票据";
            this.skinButtonLocalImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonLocalImage.UseVisualStyleBackColor = false;
            // 
            // skinButtonBillScan
            // 
            this.skinButtonBillScan.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonBillScan.BaseColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.skinButtonBillScan.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonBillScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonBillScan.DownBack = null;
            this.skinButtonBillScan.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonBillScan.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonBillScan.ForeColor = System.Drawing.Color.White;
            this.skinButtonBillScan.Image = global::SelnoDex.Properties.Resources.scanBill;
            this.skinButtonBillScan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonBillScan.Location = new System.Drawing.Point(160, 56);
            this.skinButtonBillScan.MouseBack = null;
            this.skinButtonBillScan.Name = "skinButtonBillScan";
            this.skinButtonBillScan.NormlBack = null;
            this.skinButtonBillScan.Size = new System.Drawing.Size(110, 36);
            this.skinButtonBillScan.TabIndex = 5;
            this.skinButtonBillScan.Text = "扫描票据";
            this.skinButtonBillScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonBillScan.UseVisualStyleBackColor = false;
            // 
            // skinButtonAudit
            // 
            this.skinButtonAudit.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonAudit.BaseColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.skinButtonAudit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonAudit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonAudit.DownBack = null;
            this.skinButtonAudit.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonAudit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonAudit.ForeColor = System.Drawing.Color.White;
            this.skinButtonAudit.Image = global::SelnoDex.Properties.Resources.createNew;
            this.skinButtonAudit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonAudit.Location = new System.Drawing.Point(284, 56);
            this.skinButtonAudit.MouseBack = null;
            this.skinButtonAudit.Name = "skinButtonAudit";
            this.skinButtonAudit.NormlBack = null;
            this.skinButtonAudit.Size = new System.Drawing.Size(110, 36);
            this.skinButtonAudit.TabIndex = 6;
            this.skinButtonAudit.Text = "新建目录";
            this.skinButtonAudit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonAudit.UseVisualStyleBackColor = false;
            // 
            // skinButtonBillUpload
            // 
            this.skinButtonBillUpload.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonBillUpload.BaseColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.skinButtonBillUpload.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonBillUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonBillUpload.DownBack = null;
            this.skinButtonBillUpload.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonBillUpload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonBillUpload.ForeColor = System.Drawing.Color.White;
            this.skinButtonBillUpload.Image = global::SelnoDex.Properties.Resources.uploadBill;
            this.skinButtonBillUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonBillUpload.Location = new System.Drawing.Point(408, 56);
            this.skinButtonBillUpload.MouseBack = null;
            this.skinButtonBillUpload.Name = "skinButtonBillUpload";
            this.skinButtonBillUpload.NormlBack = null;
            this.skinButtonBillUpload.Size = new System.Drawing.Size(110, 36);
            this.skinButtonBillUpload.TabIndex = 7;
            this.skinButtonBillUpload.Text = "上传票据";
            this.skinButtonBillUpload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonBillUpload.UseVisualStyleBackColor = false;
            // 
            // skinButton_Search
            // 
            this.skinButton_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinButton_Search.BackColor = System.Drawing.Color.Transparent;
            this.skinButton_Search.BaseColor = System.Drawing.Color.Transparent;
            this.skinButton_Search.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton_Search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButton_Search.DownBack = null;
            this.skinButton_Search.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButton_Search.Image = global::SelnoDex.Properties.Resources.search_btn;
            this.skinButton_Search.Location = new System.Drawing.Point(874, 59);
            this.skinButton_Search.MouseBack = null;
            this.skinButton_Search.Name = "skinButton_Search";
            this.skinButton_Search.NormlBack = null;
            this.skinButton_Search.Size = new System.Drawing.Size(30, 30);
            this.skinButton_Search.TabIndex = 8;
            this.skinToolTipInfo.SetToolTip(this.skinButton_Search, "搜索票据");
            this.skinButton_Search.UseVisualStyleBackColor = false;
            // 
            // searchBox
            // 
            this.searchBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBox.Location = new System.Drawing.Point(624, 59);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(245, 30);
            this.searchBox.TabIndex = 9;
            this.searchBox.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 109);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(920, 1);
            this.splitter1.TabIndex = 10;
            this.splitter1.TabStop = false;
            // 
            // radListViewBill
            // 
            this.radListViewBill.AllowDragDrop = true;
            this.radListViewBill.AllowDrop = true;
            this.radListViewBill.AllowEdit = false;
            this.radListViewBill.BackColor = System.Drawing.Color.White;
            this.radListViewBill.ContextMenuStrip = this.radListViewMenuStrip;
            this.radListViewBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radListViewBill.EnableLassoSelection = true;
            this.radListViewBill.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radListViewBill.FullRowSelect = false;
            this.radListViewBill.ItemSize = new System.Drawing.Size(160, 130);
            this.radListViewBill.ItemSpacing = 18;
            this.radListViewBill.Location = new System.Drawing.Point(280, 110);
            this.radListViewBill.Margin = new System.Windows.Forms.Padding(0);
            this.radListViewBill.MultiSelect = true;
            this.radListViewBill.Name = "radListViewBill";
            this.radListViewBill.SelectLastAddedItem = false;
            this.radListViewBill.Size = new System.Drawing.Size(920, 510);
            this.radListViewBill.TabIndex = 2;
            this.radListViewBill.ThemeName = "Windows8";
            this.radListViewBill.ViewType = Telerik.WinControls.UI.ListViewType.IconsView;
            this.radListViewBill.SelectedItemsChanged += new System.EventHandler(this.UpdateSelectedBillsCount);
            // 
            // radListViewMenuStrip
            // 
            this.radListViewMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshMenu,
            this.selectAllMenu,
            this.leftRotationMenu,
            this.rightRotationMenu,
            this.reScanMenu,
            this.movePeriodMenu,
            this.moveOutMenu,
            this.documentReuploadSelectedMenu,
            this.deleteSelectedMenu,
            this.deleteUploaded});
            this.radListViewMenuStrip.Name = "radListViewMenuStrip";
            this.radListViewMenuStrip.Size = new System.Drawing.Size(161, 224);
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
            this.selectAllMenu.ShortcutKeyDisplayString = "Ctrl+A";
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
            // reScanMenu
            // 
            this.reScanMenu.Name = "reScanMenu";
            this.reScanMenu.Size = new System.Drawing.Size(160, 22);
            this.reScanMenu.Text = "重新扫描";
            // 
            // movePeriodMenu
            // 
            this.movePeriodMenu.Name = "movePeriodMenu";
            this.movePeriodMenu.Size = new System.Drawing.Size(160, 22);
            this.movePeriodMenu.Text = "移动到其他账期";
            // 
            // moveOutMenu
            // 
            this.moveOutMenu.Name = "moveOutMenu";
            this.moveOutMenu.Size = new System.Drawing.Size(160, 22);
            this.moveOutMenu.Text = "移动到...";
            // 
            // documentReuploadSelectedMenu
            // 
            this.documentReuploadSelectedMenu.Name = "documentReuploadSelectedMenu";
            this.documentReuploadSelectedMenu.Size = new System.Drawing.Size(160, 22);
            this.documentReuploadSelectedMenu.Text = "单据重传";
            // 
            // deleteSelectedMenu
            // 
            this.deleteSelectedMenu.Name = "deleteSelectedMenu";
            this.deleteSelectedMenu.ShortcutKeyDisplayString = "Delete";
            this.deleteSelectedMenu.Size = new System.Drawing.Size(160, 22);
            this.deleteSelectedMenu.Text = "删除";
            // 
            // deleteUploaded
            // 
            this.deleteUploaded.Name = "deleteUploaded";
            this.deleteUploaded.Size = new System.Drawing.Size(160, 22);
            this.deleteUploaded.Text = "清除已完成";
            // 
            // radStatusStrip
            // 
            this.radStatusStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radStatusStrip.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelStatus});
            this.radStatusStrip.Location = new System.Drawing.Point(0, 670);
            this.radStatusStrip.Name = "radStatusStrip";
            this.radStatusStrip.Size = new System.Drawing.Size(1200, 30);
            this.radStatusStrip.TabIndex = 2;
            this.radStatusStrip.ThemeName = "Windows8";
            // 
            // radLabelStatus
            // 
            this.radLabelStatus.Name = "radLabelStatus";
            this.radLabelStatus.Text = "共 0 张  已选择 0 张";
            // 
            // skinContextMenuStripUser
            // 
            this.skinContextMenuStripUser.Arrow = System.Drawing.Color.Black;
            this.skinContextMenuStripUser.Back = System.Drawing.Color.White;
            this.skinContextMenuStripUser.BackRadius = 4;
            this.skinContextMenuStripUser.Base = System.Drawing.Color.White;
            this.skinContextMenuStripUser.Fore = System.Drawing.Color.FromArgb(89, 87, 87);
            this.skinContextMenuStripUser.HoverFore = System.Drawing.Color.White;
            this.skinContextMenuStripUser.ItemHover = System.Drawing.Color.FromArgb(95, 132, 205);
            this.skinContextMenuStripUser.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDataAsyn,
            this.ToolStripMenuItemScanSettings,
            this.ToolStripMenuItemConnect,
            this.ToolStripMenuItemGetCompanyNumber,
            this.ToolStripMenuItemLoginExit});
            this.skinContextMenuStripUser.Name = "skinContextMenuStripUser";
            this.skinContextMenuStripUser.Size = new System.Drawing.Size(180, 143);
            // 
            // ToolStripMenuItemDataAsyn
            // 
            this.ToolStripMenuItemDataAsyn.Name = "ToolStripMenuItemDataAsyn";
            this.ToolStripMenuItemDataAsyn.Size = new System.Drawing.Size(179, 28);
            this.ToolStripMenuItemDataAsyn.Text = "数据同步";
            // 
            // ToolStripMenuItemScanSettings
            // 
            this.ToolStripMenuItemScanSettings.Name = "ToolStripMenuItemScanSettings";
            this.ToolStripMenuItemScanSettings.Size = new System.Drawing.Size(179, 28);
            this.ToolStripMenuItemScanSettings.Text = "扫描设置";
            // 
            // ToolStripMenuItemConnect
            // 
            this.ToolStripMenuItemConnect.Name = "ToolStripMenuItemConnect";
            this.ToolStripMenuItemConnect.Size = new System.Drawing.Size(179, 28);
            this.ToolStripMenuItemConnect.Text = "网络检测";
            // 
            // ToolStripMenuItemGetCompanyNumber
            // 
            this.ToolStripMenuItemGetCompanyNumber.Name = "ToolStripMenuItemGetCompanyNumber";
            this.ToolStripMenuItemGetCompanyNumber.Size = new System.Drawing.Size(179, 28);
            this.ToolStripMenuItemGetCompanyNumber.Text = "获取公司编号";
            // 
            // ToolStripMenuItemLoginExit
            // 
            this.ToolStripMenuItemLoginExit.Name = "ToolStripMenuItemLoginExit";
            this.ToolStripMenuItemLoginExit.Size = new System.Drawing.Size(179, 28);
            this.ToolStripMenuItemLoginExit.Text = "退出登录";
            // 
            // skinContextMenuStripCreateBills
            // 
            this.skinContextMenuStripCreateBills.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolCreateReimbursement,
            this.toolCreatePaymentBill,
            this.toolCreateloanBill});
            this.skinContextMenuStripCreateBills.Name = "skinContextMenuStripCreateBills";
            this.skinContextMenuStripCreateBills.Size = new System.Drawing.Size(130, 88);
            // 
            // toolCreateReimbursement
            // 
            this.toolCreateReimbursement.Name = "toolCreateReimbursement";
            this.toolCreateReimbursement.Size = new System.Drawing.Size(129, 28);
            this.toolCreateReimbursement.Text = "报销单";
            // 
            // toolCreatePaymentBill
            // 
            this.toolCreatePaymentBill.Name = "toolCreatePaymentBill";
            this.toolCreatePaymentBill.Size = new System.Drawing.Size(129, 28);
            this.toolCreatePaymentBill.Text = "请款单";
            // 
            // toolCreateloanBill
            // 
            this.toolCreateloanBill.Name = "toolCreateloanBill";
            this.toolCreateloanBill.Size = new System.Drawing.Size(129, 28);
            this.toolCreateloanBill.Text = "借款单";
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
            // skinToolTipInfo
            // 
            this.skinToolTipInfo.AutoPopDelay = 5000;
            this.skinToolTipInfo.BackColor2 = System.Drawing.Color.White;
            this.skinToolTipInfo.Border = System.Drawing.Color.Silver;
            this.skinToolTipInfo.InitialDelay = 500;
            this.skinToolTipInfo.OwnerDraw = true;
            this.skinToolTipInfo.ReshowDelay = 800;
            this.skinToolTipInfo.TipFore = System.Drawing.Color.Black;
            // 
            // imageListCustomerStatus
            // 
            this.imageListCustomerStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListCustomerStatus.ImageSize = new System.Drawing.Size(10, 10);
            this.imageListCustomerStatus.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.BorderColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 30;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.CloseBoxSize = new System.Drawing.Size(30, 30);
            this.ControlBoxOffset = new System.Drawing.Point(8, 8);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.radStatusStrip);
            this.Controls.Add(this.panelTabBar);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.EffectWidth = 0;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.Name = "MainForm";
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "星帆客户端";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(10, 0);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.panelTabBar.ResumeLayout(false);
            this.panelTabBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpload)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radListViewCustomer)).EndInit();
            this.panelCommand.ResumeLayout(false);
            this.panelCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListViewBill)).EndInit();
            this.radListViewMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip)).EndInit();
            this.skinContextMenuStripUser.ResumeLayout(false);
            this.skinContextMenuStripCreateBills.ResumeLayout(false);
            this.skinContextMenuStripAddLocal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelTabBar;
        private System.Windows.Forms.Panel panelCommand;
        private Telerik.WinControls.UI.RadLabelElement radLabelStatus;
        private CCWin.SkinControl.SkinLabel skinLabelUploadedBill;
        private CCWin.SkinControl.SkinLabel skinLabelUpload;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private System.Windows.Forms.ImageList imageListCustomerStatus;
        private CCWin.SkinControl.SkinButton skinButtonUpOrDown;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinLabel skinLabelCustomerNum;
        private CCWin.SkinControl.SkinButton skinButtonUserDown;
        private CCWin.SkinToolTip skinToolTipInfo;
        internal CCWin.SkinControl.SkinButton skinButtonAudit;
        internal CCWin.SkinControl.SkinButton skinButtonBillUpload;
        internal CCWin.SkinControl.SkinButton skinButtonBillScan;
        internal CCWin.SkinControl.SkinButton skinButtonLocalImage;
        private CCWin.SkinControl.SkinContextMenuStrip skinContextMenuStripUser;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDataAsyn;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemScanSettings;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemLoginExit;
        internal System.Windows.Forms.ContextMenuStrip radListViewMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem refreshMenu;
        internal System.Windows.Forms.ToolStripMenuItem selectAllMenu;
        internal System.Windows.Forms.ToolStripMenuItem leftRotationMenu;
        internal System.Windows.Forms.ToolStripMenuItem rightRotationMenu;
        internal System.Windows.Forms.ToolStripMenuItem deleteSelectedMenu;
        internal System.Windows.Forms.ToolStripMenuItem movePeriodMenu;
        private CCWin.SkinControl.SkinLabel skinLabelPeriod;
        internal CCWin.SkinControl.SkinLabel skinLabelCompany;
        internal System.Windows.Forms.ToolStripMenuItem reScanMenu;
        private System.Windows.Forms.Splitter splitter1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private CCWin.SkinControl.SkinTextBox skinTextBoxSearch;
        internal System.Windows.Forms.ToolStripMenuItem moveOutMenu;
        internal System.Windows.Forms.ToolStripMenuItem deleteUploaded;
        public CCWin.SkinControl.SkinPictureBox pictureBoxUpload;
        private CCWin.SkinControl.SkinContextMenuStrip skinContextMenuStripCreateBills;
        private System.Windows.Forms.ToolStripMenuItem toolCreateReimbursement;
        private System.Windows.Forms.ToolStripMenuItem toolCreatePaymentBill;
        private System.Windows.Forms.ToolStripMenuItem toolCreateloanBill;
        private System.Windows.Forms.ToolStripMenuItem documentReuploadSelectedMenu;
        internal CCWin.SkinControl.SkinButton skinButton_Search;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip;
        private SelnoDex.Controls.RadListViewEx radListViewBill;
        private SelnoDex.Controls.RadListViewEx radListViewCustomer;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListPeriod;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemConnect;
        private CCWin.SkinControl.SkinContextMenuStrip skinContextMenuStripAddLocal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemJpeg;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPdf;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemGetCompanyNumber;
        private CCWin.SkinControl.SkinPictureBox skinPictureBoxTitle;
        private SelnoDex.Controls.SearchBox searchBox;
    }
}
