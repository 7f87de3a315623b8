namespace DorsaVo
{
    partial class PinZhengPrintForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PinZhengPrintForm));
            this.skinToolTipInfo = new CCWin.SkinToolTip(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.radDropDownListWb = new Telerik.WinControls.UI.RadDropDownList();
            this.radDropDownListHssl = new Telerik.WinControls.UI.RadDropDownList();
            this.skinLabel19 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel18 = new CCWin.SkinControl.SkinLabel();
            this.radDropDownListFls = new Telerik.WinControls.UI.RadDropDownList();
            this.skinLabel16 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel15 = new CCWin.SkinControl.SkinLabel();
            this.toggle_FX = new SelnoDex.Core.Controls.ToggleBox();
            this.skinLabelModifiTemplate = new CCWin.SkinControl.SkinLabel();
            this.skinLabel13 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel14 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel12 = new CCWin.SkinControl.SkinLabel();
            this.radDropDownListPaperSize = new Telerik.WinControls.UI.RadDropDownList();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.printDocumentMaker = new SelnoDex.Core.Controls.ToggleBox();
            this.printAuditor = new SelnoDex.Core.Controls.ToggleBox();
            this.printBookkeeper = new SelnoDex.Core.Controls.ToggleBox();
            this.RefreshButton = new CCWin.SkinControl.SkinButton();
            this.printFrameLine = new SelnoDex.Core.Controls.ToggleBox();
            this.skinLabel11 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel10 = new CCWin.SkinControl.SkinLabel();
            this.radSpinEditorTopSpan = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinEditorLeftSpan = new Telerik.WinControls.UI.RadSpinEditor();
            this.radDropDownListPrinter = new Telerik.WinControls.UI.RadDropDownList();
            this.radDropDownListFontSize = new Telerik.WinControls.UI.RadDropDownList();
            this.radDropDownListFont = new Telerik.WinControls.UI.RadDropDownList();
            this.skinButtonPrint = new CCWin.SkinControl.SkinButton();
            this.skinLabel8 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel7 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
            this.skinLabelPageCount = new CCWin.SkinControl.SkinLabel();
            this.skinLabelCompanyName = new CCWin.SkinControl.SkinLabel();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.previewControlPinZheng = new FastReport.Preview.PreviewControl();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.PaperWidth = new System.Windows.Forms.TextBox();
            this.PaperHeight = new System.Windows.Forms.TextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListWb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListHssl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListPaperSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorTopSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorLeftSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFont)).BeginInit();
            this.SuspendLayout();
            // 
            // skinToolTipInfo
            // 
            this.skinToolTipInfo.AutoPopDelay = 5000;
            this.skinToolTipInfo.BackColor = System.Drawing.Color.White;
            this.skinToolTipInfo.BackColor2 = System.Drawing.Color.White;
            this.skinToolTipInfo.Border = System.Drawing.Color.Black;
            this.skinToolTipInfo.InitialDelay = 500;
            this.skinToolTipInfo.OwnerDraw = true;
            this.skinToolTipInfo.ReshowDelay = 800;
            this.skinToolTipInfo.TipFore = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.skinToolTipInfo.TitleFore = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(4, 59);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.BackgroundImage = global::DorsaVo.Properties.Resources.pinzheng_printleft;
            this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.splitContainer1.Panel1.Controls.Add(this.PaperHeight);
            this.splitContainer1.Panel1.Controls.Add(this.PaperWidth);
            this.splitContainer1.Panel1.Controls.Add(this.radDropDownListWb);
            this.splitContainer1.Panel1.Controls.Add(this.radDropDownListHssl);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel19);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel18);
            this.splitContainer1.Panel1.Controls.Add(this.radDropDownListFls);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel16);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel15);
            this.splitContainer1.Panel1.Controls.Add(this.toggle_FX);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabelModifiTemplate);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel13);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel14);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel5);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel12);
            this.splitContainer1.Panel1.Controls.Add(this.radDropDownListPaperSize);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel4);
            this.splitContainer1.Panel1.Controls.Add(this.printDocumentMaker);
            this.splitContainer1.Panel1.Controls.Add(this.printAuditor);
            this.splitContainer1.Panel1.Controls.Add(this.printBookkeeper);
            this.splitContainer1.Panel1.Controls.Add(this.RefreshButton);
            this.splitContainer1.Panel1.Controls.Add(this.printFrameLine);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel11);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel10);
            this.splitContainer1.Panel1.Controls.Add(this.radSpinEditorTopSpan);
            this.splitContainer1.Panel1.Controls.Add(this.radSpinEditorLeftSpan);
            this.splitContainer1.Panel1.Controls.Add(this.radDropDownListPrinter);
            this.splitContainer1.Panel1.Controls.Add(this.radDropDownListFontSize);
            this.splitContainer1.Panel1.Controls.Add(this.radDropDownListFont);
            this.splitContainer1.Panel1.Controls.Add(this.skinButtonPrint);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel8);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel7);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel6);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabelPageCount);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabelCompanyName);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel3);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel2);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.previewControlPinZheng);
            this.splitContainer1.Size = new System.Drawing.Size(992, 657);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // radDropDownListWb
            // 
            this.radDropDownListWb.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radDropDownListWb.DefaultItemsCountInDropDown = 12;
            this.radDropDownListWb.DropDownHeight = 155;
            this.radDropDownListWb.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListWb.EnableMouseWheel = false;
            this.radDropDownListWb.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDropDownListWb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radDropDownListWb.Location = new System.Drawing.Point(91, 492);
            this.radDropDownListWb.Margin = new System.Windows.Forms.Padding(0);
            this.radDropDownListWb.Name = "radDropDownListWb";
            this.radDropDownListWb.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.radDropDownListWb.ShowImageInEditorArea = false;
            this.radDropDownListWb.Size = new System.Drawing.Size(96, 23);
            this.radDropDownListWb.TabIndex = 93;
            this.radDropDownListWb.ThemeName = "Windows8";
            // 
            // radDropDownListHssl
            // 
            this.radDropDownListHssl.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radDropDownListHssl.DefaultItemsCountInDropDown = 12;
            this.radDropDownListHssl.DropDownHeight = 155;
            this.radDropDownListHssl.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListHssl.EnableMouseWheel = false;
            this.radDropDownListHssl.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDropDownListHssl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radDropDownListHssl.Location = new System.Drawing.Point(92, 461);
            this.radDropDownListHssl.Margin = new System.Windows.Forms.Padding(0);
            this.radDropDownListHssl.Name = "radDropDownListHssl";
            this.radDropDownListHssl.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            // 
            // 
            // 
            this.radDropDownListHssl.RootElement.ControlBounds = new System.Drawing.Rectangle(92, 461, 125, 20);
            this.radDropDownListHssl.RootElement.StretchVertically = true;
            this.radDropDownListHssl.ShowImageInEditorArea = false;
            this.radDropDownListHssl.Size = new System.Drawing.Size(95, 23);
            this.radDropDownListHssl.TabIndex = 92;
            this.radDropDownListHssl.ThemeName = "Windows8";
            // 
            // skinLabel19
            // 
            this.skinLabel19.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel19.AutoSize = true;
            this.skinLabel19.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel19.BorderColor = System.Drawing.Color.White;
            this.skinLabel19.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel19.Location = new System.Drawing.Point(38, 494);
            this.skinLabel19.Name = "skinLabel19";
            this.skinLabel19.Size = new System.Drawing.Size(51, 20);
            this.skinLabel19.TabIndex = 91;
            this.skinLabel19.Text = "外币：";
            // 
            // skinLabel18
            // 
            this.skinLabel18.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel18.AutoSize = true;
            this.skinLabel18.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel18.BorderColor = System.Drawing.Color.White;
            this.skinLabel18.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel18.Location = new System.Drawing.Point(10, 462);
            this.skinLabel18.Name = "skinLabel18";
            this.skinLabel18.Size = new System.Drawing.Size(79, 20);
            this.skinLabel18.TabIndex = 90;
            this.skinLabel18.Text = "数量核算：";
            // 
            // radDropDownListFls
            // 
            this.radDropDownListFls.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radDropDownListFls.DefaultItemsCountInDropDown = 12;
            this.radDropDownListFls.DropDownHeight = 155;
            this.radDropDownListFls.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListFls.EnableMouseWheel = false;
            this.radDropDownListFls.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDropDownListFls.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radDropDownListFls.Location = new System.Drawing.Point(92, 394);
            this.radDropDownListFls.Margin = new System.Windows.Forms.Padding(0);
            this.radDropDownListFls.Name = "radDropDownListFls";
            this.radDropDownListFls.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            // 
            // 
            // 
            this.radDropDownListFls.RootElement.ControlBounds = new System.Drawing.Rectangle(92, 394, 125, 20);
            this.radDropDownListFls.RootElement.StretchVertically = true;
            this.radDropDownListFls.ShowImageInEditorArea = false;
            this.radDropDownListFls.Size = new System.Drawing.Size(95, 23);
            this.radDropDownListFls.TabIndex = 87;
            this.radDropDownListFls.ThemeName = "Windows8";
            // 
            // skinLabel16
            // 
            this.skinLabel16.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel16.AutoSize = true;
            this.skinLabel16.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel16.BorderColor = System.Drawing.Color.White;
            this.skinLabel16.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel16.Location = new System.Drawing.Point(17, 396);
            this.skinLabel16.Name = "skinLabel16";
            this.skinLabel16.Size = new System.Drawing.Size(68, 20);
            this.skinLabel16.TabIndex = 86;
            this.skinLabel16.Text = "分录数量:";
            // 
            // skinLabel15
            // 
            this.skinLabel15.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel15.AutoSize = true;
            this.skinLabel15.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel15.BorderColor = System.Drawing.Color.White;
            this.skinLabel15.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel15.Location = new System.Drawing.Point(16, 236);
            this.skinLabel15.Name = "skinLabel15";
            this.skinLabel15.Size = new System.Drawing.Size(68, 20);
            this.skinLabel15.TabIndex = 85;
            this.skinLabel15.Text = "纸张方向:";
            // 
            // toggle_FX
            // 
            this.toggle_FX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggle_FX.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toggle_FX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toggle_FX.Location = new System.Drawing.Point(93, 233);
            this.toggle_FX.Name = "toggle_FX";
            this.toggle_FX.OffText = "纵向";
            this.toggle_FX.OnText = "横向";
            this.toggle_FX.Size = new System.Drawing.Size(112, 23);
            this.toggle_FX.Status = true;
            this.toggle_FX.TabIndex = 84;
            // 
            // skinLabelModifiTemplate
            // 
            this.skinLabelModifiTemplate.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelModifiTemplate.AutoSize = true;
            this.skinLabelModifiTemplate.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelModifiTemplate.BorderColor = System.Drawing.Color.White;
            this.skinLabelModifiTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinLabelModifiTemplate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabelModifiTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.skinLabelModifiTemplate.Location = new System.Drawing.Point(191, 635);
            this.skinLabelModifiTemplate.Name = "skinLabelModifiTemplate";
            this.skinLabelModifiTemplate.Size = new System.Drawing.Size(103, 20);
            this.skinLabelModifiTemplate.TabIndex = 83;
            this.skinLabelModifiTemplate.Text = "修改打印模板>";
            // 
            // skinLabel13
            // 
            this.skinLabel13.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel13.AutoSize = true;
            this.skinLabel13.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel13.BorderColor = System.Drawing.Color.White;
            this.skinLabel13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.skinLabel13.Location = new System.Drawing.Point(194, 330);
            this.skinLabel13.Margin = new System.Windows.Forms.Padding(0);
            this.skinLabel13.Name = "skinLabel13";
            this.skinLabel13.Size = new System.Drawing.Size(35, 20);
            this.skinLabel13.TabIndex = 82;
            this.skinLabel13.Text = "mm";
            // 
            // skinLabel14
            // 
            this.skinLabel14.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel14.AutoSize = true;
            this.skinLabel14.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel14.BorderColor = System.Drawing.Color.White;
            this.skinLabel14.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel14.Location = new System.Drawing.Point(90, 330);
            this.skinLabel14.Name = "skinLabel14";
            this.skinLabel14.Size = new System.Drawing.Size(26, 20);
            this.skinLabel14.TabIndex = 80;
            this.skinLabel14.Text = "高:";
            // 
            // skinLabel5
            // 
            this.skinLabel5.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel5.AutoSize = true;
            this.skinLabel5.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel5.BorderColor = System.Drawing.Color.White;
            this.skinLabel5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.skinLabel5.Location = new System.Drawing.Point(194, 296);
            this.skinLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new System.Drawing.Size(35, 20);
            this.skinLabel5.TabIndex = 79;
            this.skinLabel5.Text = "mm";
            // 
            // skinLabel12
            // 
            this.skinLabel12.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel12.AutoSize = true;
            this.skinLabel12.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel12.BorderColor = System.Drawing.Color.White;
            this.skinLabel12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel12.Location = new System.Drawing.Point(90, 297);
            this.skinLabel12.Name = "skinLabel12";
            this.skinLabel12.Size = new System.Drawing.Size(26, 20);
            this.skinLabel12.TabIndex = 77;
            this.skinLabel12.Text = "宽:";
            // 
            // radDropDownListPaperSize
            // 
            this.radDropDownListPaperSize.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radDropDownListPaperSize.DefaultItemsCountInDropDown = 12;
            this.radDropDownListPaperSize.DropDownHeight = 95;
            this.radDropDownListPaperSize.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListPaperSize.EnableMouseWheel = false;
            this.radDropDownListPaperSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDropDownListPaperSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radDropDownListPaperSize.Location = new System.Drawing.Point(92, 266);
            this.radDropDownListPaperSize.Margin = new System.Windows.Forms.Padding(0);
            this.radDropDownListPaperSize.Name = "radDropDownListPaperSize";
            this.radDropDownListPaperSize.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            // 
            // 
            // 
            this.radDropDownListPaperSize.RootElement.ControlBounds = new System.Drawing.Rectangle(92, 266, 125, 20);
            this.radDropDownListPaperSize.RootElement.StretchVertically = true;
            this.radDropDownListPaperSize.ShowImageInEditorArea = false;
            this.radDropDownListPaperSize.Size = new System.Drawing.Size(95, 23);
            this.radDropDownListPaperSize.TabIndex = 76;
            this.radDropDownListPaperSize.ThemeName = "Windows8";
            // 
            // skinLabel4
            // 
            this.skinLabel4.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel4.AutoSize = true;
            this.skinLabel4.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel4.BorderColor = System.Drawing.Color.White;
            this.skinLabel4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel4.Location = new System.Drawing.Point(16, 265);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new System.Drawing.Size(68, 20);
            this.skinLabel4.TabIndex = 75;
            this.skinLabel4.Text = "纸张大小:";
            // 
            // printDocumentMaker
            // 
            this.printDocumentMaker.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printDocumentMaker.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printDocumentMaker.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printDocumentMaker.Location = new System.Drawing.Point(169, 548);
            this.printDocumentMaker.Name = "printDocumentMaker";
            this.printDocumentMaker.OffText = "打印制单人";
            this.printDocumentMaker.OnText = "打印制单人";
            this.printDocumentMaker.Size = new System.Drawing.Size(112, 23);
            this.printDocumentMaker.Status = false;
            this.printDocumentMaker.TabIndex = 74;
            // 
            // printAuditor
            // 
            this.printAuditor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printAuditor.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printAuditor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printAuditor.Location = new System.Drawing.Point(45, 548);
            this.printAuditor.Name = "printAuditor";
            this.printAuditor.OffText = "打印审核人";
            this.printAuditor.OnText = "打印审核人";
            this.printAuditor.Size = new System.Drawing.Size(112, 23);
            this.printAuditor.Status = false;
            this.printAuditor.TabIndex = 73;
            // 
            // printBookkeeper
            // 
            this.printBookkeeper.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printBookkeeper.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printBookkeeper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printBookkeeper.Location = new System.Drawing.Point(169, 521);
            this.printBookkeeper.Name = "printBookkeeper";
            this.printBookkeeper.OffText = "打印记账人";
            this.printBookkeeper.OnText = "打印记账人";
            this.printBookkeeper.Size = new System.Drawing.Size(112, 23);
            this.printBookkeeper.Status = false;
            this.printBookkeeper.TabIndex = 72;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.RefreshButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.RefreshButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.RefreshButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RefreshButton.DownBack = ((System.Drawing.Image)(resources.GetObject("RefreshButton.DownBack")));
            this.RefreshButton.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.RefreshButton.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RefreshButton.ForeColor = System.Drawing.Color.White;
            this.RefreshButton.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.RefreshButton.Location = new System.Drawing.Point(49, 599);
            this.RefreshButton.MouseBack = ((System.Drawing.Image)(resources.GetObject("RefreshButton.MouseBack")));
            this.RefreshButton.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.NormlBack = ((System.Drawing.Image)(resources.GetObject("RefreshButton.NormlBack")));
            this.RefreshButton.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.RefreshButton.Size = new System.Drawing.Size(86, 34);
            this.RefreshButton.TabIndex = 71;
            this.RefreshButton.Text = "刷新";
            this.RefreshButton.UseVisualStyleBackColor = false;
            // 
            // printFrameLine
            // 
            this.printFrameLine.Cursor = System.Windows.Forms.Cursors.Hand;
            this.printFrameLine.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.printFrameLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.printFrameLine.Location = new System.Drawing.Point(46, 521);
            this.printFrameLine.Name = "printFrameLine";
            this.printFrameLine.OffText = "打印框线";
            this.printFrameLine.OnText = "打印框线";
            this.printFrameLine.Size = new System.Drawing.Size(112, 23);
            this.printFrameLine.Status = true;
            this.printFrameLine.TabIndex = 70;
            // 
            // skinLabel11
            // 
            this.skinLabel11.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel11.AutoSize = true;
            this.skinLabel11.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel11.BorderColor = System.Drawing.Color.White;
            this.skinLabel11.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.skinLabel11.Location = new System.Drawing.Point(211, 147);
            this.skinLabel11.Name = "skinLabel11";
            this.skinLabel11.Size = new System.Drawing.Size(35, 20);
            this.skinLabel11.TabIndex = 66;
            this.skinLabel11.Text = "mm";
            // 
            // skinLabel10
            // 
            this.skinLabel10.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel10.AutoSize = true;
            this.skinLabel10.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel10.BorderColor = System.Drawing.Color.White;
            this.skinLabel10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.skinLabel10.Location = new System.Drawing.Point(210, 176);
            this.skinLabel10.Name = "skinLabel10";
            this.skinLabel10.Size = new System.Drawing.Size(35, 20);
            this.skinLabel10.TabIndex = 65;
            this.skinLabel10.Text = "mm";
            // 
            // radSpinEditorTopSpan
            // 
            this.radSpinEditorTopSpan.Location = new System.Drawing.Point(92, 176);
            this.radSpinEditorTopSpan.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.radSpinEditorTopSpan.Minimum = new decimal(new int[] {
            60,
            0,
            0,
            -2147483648});
            this.radSpinEditorTopSpan.Name = "radSpinEditorTopSpan";
            this.radSpinEditorTopSpan.ShowUpDownButtons = false;
            this.radSpinEditorTopSpan.Size = new System.Drawing.Size(112, 20);
            this.radSpinEditorTopSpan.TabIndex = 64;
            this.radSpinEditorTopSpan.TabStop = false;
            this.radSpinEditorTopSpan.ThemeName = "Windows8";
            // 
            // radSpinEditorLeftSpan
            // 
            this.radSpinEditorLeftSpan.Location = new System.Drawing.Point(93, 145);
            this.radSpinEditorLeftSpan.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.radSpinEditorLeftSpan.Name = "radSpinEditorLeftSpan";
            this.radSpinEditorLeftSpan.NullableValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.radSpinEditorLeftSpan.ShowUpDownButtons = false;
            this.radSpinEditorLeftSpan.Size = new System.Drawing.Size(112, 20);
            this.radSpinEditorLeftSpan.TabIndex = 63;
            this.radSpinEditorLeftSpan.TabStop = false;
            this.radSpinEditorLeftSpan.ThemeName = "Windows8";
            this.radSpinEditorLeftSpan.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // radDropDownListPrinter
            // 
            this.radDropDownListPrinter.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radDropDownListPrinter.DefaultItemsCountInDropDown = 12;
            this.radDropDownListPrinter.DropDownHeight = 110;
            this.radDropDownListPrinter.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListPrinter.EnableMouseWheel = false;
            this.radDropDownListPrinter.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDropDownListPrinter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radDropDownListPrinter.Location = new System.Drawing.Point(89, 84);
            this.radDropDownListPrinter.Margin = new System.Windows.Forms.Padding(0);
            this.radDropDownListPrinter.Name = "radDropDownListPrinter";
            this.radDropDownListPrinter.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            // 
            // 
            // 
            this.radDropDownListPrinter.RootElement.ControlBounds = new System.Drawing.Rectangle(89, 84, 125, 20);
            this.radDropDownListPrinter.RootElement.StretchVertically = true;
            this.radDropDownListPrinter.ShowImageInEditorArea = false;
            this.radDropDownListPrinter.Size = new System.Drawing.Size(202, 23);
            this.radDropDownListPrinter.TabIndex = 62;
            this.radDropDownListPrinter.ThemeName = "Windows8";
            // 
            // radDropDownListFontSize
            // 
            this.radDropDownListFontSize.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radDropDownListFontSize.DefaultItemsCountInDropDown = 12;
            this.radDropDownListFontSize.DropDownHeight = 155;
            this.radDropDownListFontSize.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListFontSize.EnableMouseWheel = false;
            this.radDropDownListFontSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDropDownListFontSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radDropDownListFontSize.Location = new System.Drawing.Point(194, 360);
            this.radDropDownListFontSize.Margin = new System.Windows.Forms.Padding(0);
            this.radDropDownListFontSize.Name = "radDropDownListFontSize";
            this.radDropDownListFontSize.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            // 
            // 
            // 
            this.radDropDownListFontSize.RootElement.ControlBounds = new System.Drawing.Rectangle(194, 360, 125, 20);
            this.radDropDownListFontSize.RootElement.StretchVertically = true;
            this.radDropDownListFontSize.ShowImageInEditorArea = false;
            this.radDropDownListFontSize.Size = new System.Drawing.Size(96, 23);
            this.radDropDownListFontSize.TabIndex = 61;
            this.radDropDownListFontSize.ThemeName = "Windows8";
            // 
            // radDropDownListFont
            // 
            this.radDropDownListFont.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radDropDownListFont.DefaultItemsCountInDropDown = 12;
            this.radDropDownListFont.DropDownHeight = 95;
            this.radDropDownListFont.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListFont.EnableMouseWheel = false;
            this.radDropDownListFont.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radDropDownListFont.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radDropDownListFont.Location = new System.Drawing.Point(92, 362);
            this.radDropDownListFont.Margin = new System.Windows.Forms.Padding(0);
            this.radDropDownListFont.Name = "radDropDownListFont";
            this.radDropDownListFont.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            // 
            // 
            // 
            this.radDropDownListFont.RootElement.ControlBounds = new System.Drawing.Rectangle(92, 362, 125, 20);
            this.radDropDownListFont.RootElement.StretchVertically = true;
            this.radDropDownListFont.ShowImageInEditorArea = false;
            this.radDropDownListFont.Size = new System.Drawing.Size(95, 23);
            this.radDropDownListFont.TabIndex = 60;
            this.radDropDownListFont.ThemeName = "Windows8";
            // 
            // skinButtonPrint
            // 
            this.skinButtonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinButtonPrint.BackColor = System.Drawing.Color.Blue;
            this.skinButtonPrint.BaseColor = System.Drawing.Color.Blue;
            this.skinButtonPrint.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonPrint.DownBack = ((System.Drawing.Image)(resources.GetObject("skinButtonPrint.DownBack")));
            this.skinButtonPrint.DownBaseColor = System.Drawing.Color.Blue;
            this.skinButtonPrint.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonPrint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinButtonPrint.ForeColor = System.Drawing.Color.White;
            this.skinButtonPrint.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.skinButtonPrint.Location = new System.Drawing.Point(171, 600);
            this.skinButtonPrint.MouseBack = ((System.Drawing.Image)(resources.GetObject("skinButtonPrint.MouseBack")));
            this.skinButtonPrint.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.skinButtonPrint.Name = "skinButtonPrint";
            this.skinButtonPrint.NormlBack = ((System.Drawing.Image)(resources.GetObject("skinButtonPrint.NormlBack")));
            this.skinButtonPrint.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinButtonPrint.Size = new System.Drawing.Size(86, 34);
            this.skinButtonPrint.TabIndex = 59;
            this.skinButtonPrint.Text = "打印";
            this.skinButtonPrint.UseVisualStyleBackColor = false;
            // 
            // skinLabel8
            // 
            this.skinLabel8.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel8.AutoSize = true;
            this.skinLabel8.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel8.BorderColor = System.Drawing.Color.White;
            this.skinLabel8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel8.Location = new System.Drawing.Point(44, 362);
            this.skinLabel8.Name = "skinLabel8";
            this.skinLabel8.Size = new System.Drawing.Size(40, 20);
            this.skinLabel8.TabIndex = 56;
            this.skinLabel8.Text = "文字:";
            // 
            // skinLabel7
            // 
            this.skinLabel7.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel7.AutoSize = true;
            this.skinLabel7.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel7.BorderColor = System.Drawing.Color.White;
            this.skinLabel7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel7.Location = new System.Drawing.Point(17, 175);
            this.skinLabel7.Name = "skinLabel7";
            this.skinLabel7.Size = new System.Drawing.Size(68, 20);
            this.skinLabel7.TabIndex = 55;
            this.skinLabel7.Text = "上侧边距:";
            // 
            // skinLabel6
            // 
            this.skinLabel6.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel6.AutoSize = true;
            this.skinLabel6.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel6.BorderColor = System.Drawing.Color.White;
            this.skinLabel6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel6.Location = new System.Drawing.Point(19, 143);
            this.skinLabel6.Name = "skinLabel6";
            this.skinLabel6.Size = new System.Drawing.Size(68, 20);
            this.skinLabel6.TabIndex = 54;
            this.skinLabel6.Text = "左侧边距:";
            this.skinLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabelPageCount
            // 
            this.skinLabelPageCount.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelPageCount.AutoSize = true;
            this.skinLabelPageCount.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelPageCount.BorderColor = System.Drawing.Color.White;
            this.skinLabelPageCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabelPageCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.skinLabelPageCount.Location = new System.Drawing.Point(89, 60);
            this.skinLabelPageCount.Name = "skinLabelPageCount";
            this.skinLabelPageCount.Text = "0";
            this.skinLabelPageCount.Size = new System.Drawing.Size(10, 20);
            this.skinLabelPageCount.TabIndex = 53;
            this.skinLabelPageCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLabelCompanyName
            // 
            this.skinLabelCompanyName.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelCompanyName.AutoSize = true;
            this.skinLabelCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelCompanyName.BorderColor = System.Drawing.Color.White;
            this.skinLabelCompanyName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabelCompanyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.skinLabelCompanyName.Location = new System.Drawing.Point(90, 33);
            this.skinLabelCompanyName.Name = "skinLabelCompanyName";
            this.skinLabelCompanyName.Size = new System.Drawing.Size(191, 20);
            this.skinLabelCompanyName.TabIndex = 52;
            this.skinLabelCompanyName.Text = "示例公司";
            this.skinLabelCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLabel3
            // 
            this.skinLabel3.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel3.AutoSize = true;
            this.skinLabel3.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel3.BorderColor = System.Drawing.Color.White;
            this.skinLabel3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel3.Location = new System.Drawing.Point(31, 83);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new System.Drawing.Size(54, 20);
            this.skinLabel3.TabIndex = 51;
            this.skinLabel3.Text = "打印机:";
            // 
            // skinLabel2
            // 
            this.skinLabel2.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel2.BorderColor = System.Drawing.Color.White;
            this.skinLabel2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel2.Location = new System.Drawing.Point(45, 57);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(40, 20);
            this.skinLabel2.TabIndex = 50;
            this.skinLabel2.Text = "页数:";
            // 
            // skinLabel1
            // 
            this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel1.Location = new System.Drawing.Point(17, 33);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(68, 20);
            this.skinLabel1.TabIndex = 49;
            this.skinLabel1.Text = "公司名称:";
            // 
            // previewControlPinZheng
            // 
            this.previewControlPinZheng.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this.previewControlPinZheng.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewControlPinZheng.Font = new System.Drawing.Font("宋体", 9F);
            this.previewControlPinZheng.Location = new System.Drawing.Point(0, 0);
            this.previewControlPinZheng.Margin = new System.Windows.Forms.Padding(0);
            this.previewControlPinZheng.Name = "previewControlPinZheng";
            this.previewControlPinZheng.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControlPinZheng.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewControlPinZheng.SaveInitialDirectory = null;
            this.previewControlPinZheng.Size = new System.Drawing.Size(691, 657);
            this.previewControlPinZheng.TabIndex = 0;
            this.previewControlPinZheng.ToolbarVisible = false;
            this.previewControlPinZheng.UIStyle = FastReport.Utils.UIStyle.Office2013;
            // 
            // PaperWidth
            // 
            this.PaperWidth.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.PaperWidth.Location = new System.Drawing.Point(122, 300);
            this.PaperWidth.MaxLength = 6;
            this.PaperWidth.Name = "PaperWidth";
            this.PaperWidth.Size = new System.Drawing.Size(65, 22);
            this.PaperWidth.TabIndex = 94;
            this.PaperWidth.Text = "1.2";
            // 
            // PaperHeight
            // 
            this.PaperHeight.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.PaperHeight.Location = new System.Drawing.Point(122, 333);
            this.PaperHeight.MaxLength = 6;
            this.PaperHeight.Name = "PaperHeight";
            this.PaperHeight.Size = new System.Drawing.Size(65, 22);
            this.PaperHeight.TabIndex = 95;
            this.PaperHeight.Text = "1.2";
            // 
            // PinZhengPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Back = global::DorsaVo.Properties.Resources.printback;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 55;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.CloseBoxSize = new System.Drawing.Size(32, 32);
            this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
            this.ControlBoxOffset = new System.Drawing.Point(6, 10);
            this.Controls.Add(this.splitContainer1);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaxDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxDownBack")));
            this.MaxMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxMouseBack")));
            this.MaxNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxNormlBack")));
            this.MaxSize = new System.Drawing.Size(32, 32);
            this.MiniDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniDownBack")));
            this.MiniMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniMouseBack")));
            this.MinimumSize = new System.Drawing.Size(1000, 720);
            this.MiniNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniNormlBack")));
            this.MiniSize = new System.Drawing.Size(32, 32);
            this.Name = "PinZhengPrintForm";
            this.Radius = 1;
            this.RestoreDownBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreDownBack")));
            this.RestoreMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreMouseBack")));
            this.RestoreNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreNormlBack")));
            this.ShadowWidth = 1;
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.SkinOpacity = 8D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(16, 0);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListWb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListHssl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListPaperSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorTopSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorLeftSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFont)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinToolTip skinToolTipInfo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private FastReport.Preview.PreviewControl previewControlPinZheng;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private CCWin.SkinControl.SkinLabel skinLabelCompanyName;
        private CCWin.SkinControl.SkinLabel skinLabelPageCount;
        private CCWin.SkinControl.SkinLabel skinLabel7;
        private CCWin.SkinControl.SkinLabel skinLabel6;
        private CCWin.SkinControl.SkinLabel skinLabel8;
        internal CCWin.SkinControl.SkinButton skinButtonPrint;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListFont;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListPrinter;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditorTopSpan;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditorLeftSpan;
        private CCWin.SkinControl.SkinLabel skinLabel10;
        private CCWin.SkinControl.SkinLabel skinLabel11;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private SelnoDex.Core.Controls.ToggleBox printFrameLine;
        internal CCWin.SkinControl.SkinButton RefreshButton;
        private SelnoDex.Core.Controls.ToggleBox printDocumentMaker;
        private SelnoDex.Core.Controls.ToggleBox printAuditor;
        private SelnoDex.Core.Controls.ToggleBox printBookkeeper;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListPaperSize;
        private CCWin.SkinControl.SkinLabel skinLabel4;
        private CCWin.SkinControl.SkinLabel skinLabel13;
        private CCWin.SkinControl.SkinLabel skinLabel14;
        private CCWin.SkinControl.SkinLabel skinLabel5;
        private CCWin.SkinControl.SkinLabel skinLabel12;
        private CCWin.SkinControl.SkinLabel skinLabelModifiTemplate;
        private SelnoDex.Core.Controls.ToggleBox toggle_FX;
        private CCWin.SkinControl.SkinLabel skinLabel15;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListFls;
        private CCWin.SkinControl.SkinLabel skinLabel16;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListFontSize;
        private CCWin.SkinControl.SkinLabel skinLabel19;
        private CCWin.SkinControl.SkinLabel skinLabel18;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListWb;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListHssl;
        private System.Windows.Forms.TextBox PaperWidth;
        private System.Windows.Forms.TextBox PaperHeight;
    }
}
