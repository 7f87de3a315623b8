namespace SelnoDex.Forms;

partial class LoadBillsErrorForm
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
        Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
        Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
        Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadBillsErrorForm));
        this.skinButtonOK = new CCWin.SkinControl.SkinButton();
        this.labelMessage = new System.Windows.Forms.Label();
        this.skinButtonSwitch = new CCWin.SkinControl.SkinButton();
        this.skinLine = new CCWin.SkinControl.SkinLine();
        this.radGridView = new Telerik.WinControls.UI.RadGridView();
        ((System.ComponentModel.ISupportInitialize)(this.radGridView)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radGridView.MasterTemplate)).BeginInit();
        this.SuspendLayout();
        // 
        // skinButtonOK
        // 
        this.skinButtonOK.BackColor = System.Drawing.Color.FromArgb(95, 132, 205);
        this.skinButtonOK.BaseColor = System.Drawing.Color.FromArgb(95, 132, 205);
        this.skinButtonOK.ControlState = CCWin.SkinClass.ControlState.Normal;
        this.skinButtonOK.Cursor = System.Windows.Forms.Cursors.Hand;
        this.skinButtonOK.DownBack = global::SelnoDex.Properties.Resources.login_back;
        this.skinButtonOK.DrawType = CCWin.SkinControl.DrawStyle.Img;
        this.skinButtonOK.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.skinButtonOK.ForeColor = System.Drawing.Color.White;
        this.skinButtonOK.GlowColor = System.Drawing.Color.FromArgb(95, 132, 205);
        this.skinButtonOK.Location = new System.Drawing.Point(195, 205);
        this.skinButtonOK.Margin = new System.Windows.Forms.Padding(2);
        this.skinButtonOK.MouseBack = global::SelnoDex.Properties.Resources.login_back;
        this.skinButtonOK.Name = "skinButtonOK";
        this.skinButtonOK.NormlBack = global::SelnoDex.Properties.Resources.login_norml;
        this.skinButtonOK.RoundStyle = CCWin.SkinClass.RoundStyle.All;
        this.skinButtonOK.Size = new System.Drawing.Size(90, 34);
        this.skinButtonOK.TabIndex = 3;
        this.skinButtonOK.Text = "确定";
        this.skinButtonOK.UseVisualStyleBackColor = false;
        // 
        // labelMessage
        // 
        this.labelMessage.AutoSize = true;
        this.labelMessage.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.labelMessage.Location = new System.Drawing.Point(158, 80);
        this.labelMessage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.labelMessage.Name = "labelMessage";
        this.labelMessage.Size = new System.Drawing.Size(164, 27);
        this.labelMessage.TabIndex = 4;
        this.labelMessage.Text = "有0张票据未添加";
        this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // skinButtonSwitch
        // 
        this.skinButtonSwitch.BackColor = System.Drawing.Color.Transparent;
        this.skinButtonSwitch.BackgroundImage = global::SelnoDex.Properties.Resources.LoadBillsError1;
        this.skinButtonSwitch.BaseColor = System.Drawing.Color.White;
        this.skinButtonSwitch.BorderColor = System.Drawing.Color.Transparent;
        this.skinButtonSwitch.ControlState = CCWin.SkinClass.ControlState.Normal;
        this.skinButtonSwitch.Cursor = System.Windows.Forms.Cursors.Hand;
        this.skinButtonSwitch.DownBack = global::SelnoDex.Properties.Resources.LoadBillsError1;
        this.skinButtonSwitch.DownBaseColor = System.Drawing.Color.White;
        this.skinButtonSwitch.DrawType = CCWin.SkinControl.DrawStyle.Img;
        this.skinButtonSwitch.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.skinButtonSwitch.ForeColor = System.Drawing.Color.White;
        this.skinButtonSwitch.Location = new System.Drawing.Point(172, 128);
        this.skinButtonSwitch.Margin = new System.Windows.Forms.Padding(0);
        this.skinButtonSwitch.MouseBack = global::SelnoDex.Properties.Resources.LoadBillsError1;
        this.skinButtonSwitch.MouseBaseColor = System.Drawing.Color.White;
        this.skinButtonSwitch.Name = "skinButtonSwitch";
        this.skinButtonSwitch.NormlBack = global::SelnoDex.Properties.Resources.LoadBillsError1;
        this.skinButtonSwitch.RoundStyle = CCWin.SkinClass.RoundStyle.All;
        this.skinButtonSwitch.Size = new System.Drawing.Size(136, 34);
        this.skinButtonSwitch.TabIndex = 5;
        this.skinButtonSwitch.UseVisualStyleBackColor = false;
        // 
        // skinLine
        // 
        this.skinLine.BackColor = System.Drawing.Color.Transparent;
        this.skinLine.ForeColor = System.Drawing.Color.FromArgb(240, 240, 240);
        this.skinLine.LineColor = System.Drawing.Color.FromArgb(240, 240, 240);
        this.skinLine.LineHeight = 1;
        this.skinLine.Location = new System.Drawing.Point(0, 142);
        this.skinLine.Name = "skinLine";
        this.skinLine.Size = new System.Drawing.Size(478, 10);
        this.skinLine.TabIndex = 6;
        this.skinLine.Text = "skinLine1";
        this.skinLine.Visible = false;
        // 
        // radGridView
        // 
        this.radGridView.EnableAnalytics = false;
        this.radGridView.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.radGridView.Location = new System.Drawing.Point(1, 172);
        this.radGridView.Margin = new System.Windows.Forms.Padding(0);
        // 
        // 
        // 
        this.radGridView.MasterTemplate.AllowAddNewRow = false;
        this.radGridView.MasterTemplate.AllowCellContextMenu = false;
        this.radGridView.MasterTemplate.AllowColumnChooser = false;
        this.radGridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
        this.radGridView.MasterTemplate.AllowColumnReorder = false;
        this.radGridView.MasterTemplate.AllowColumnResize = false;
        this.radGridView.MasterTemplate.AllowDeleteRow = false;
        this.radGridView.MasterTemplate.AllowDragToGroup = false;
        this.radGridView.MasterTemplate.AllowEditRow = false;
        this.radGridView.MasterTemplate.AllowRowHeaderContextMenu = false;
        this.radGridView.MasterTemplate.AllowRowResize = false;
        this.radGridView.MasterTemplate.ClipboardPasteMode = Telerik.WinControls.UI.GridViewClipboardPasteMode.Disable;
        gridViewTextBoxColumn1.HeaderText = "文件名称";
        gridViewTextBoxColumn1.Name = "fileName";
        gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        gridViewTextBoxColumn1.Width = 325;
        gridViewTextBoxColumn2.HeaderText = "错误原因";
        gridViewTextBoxColumn2.Name = "message";
        gridViewTextBoxColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        gridViewTextBoxColumn2.Width = 134;
        this.radGridView.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
        gridViewTextBoxColumn1,
        gridViewTextBoxColumn2});
        this.radGridView.MasterTemplate.EnableGrouping = false;
        this.radGridView.MasterTemplate.EnableSorting = false;
        this.radGridView.MasterTemplate.HorizontalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
        this.radGridView.MasterTemplate.ShowFilteringRow = false;
        this.radGridView.MasterTemplate.ShowRowHeaderColumn = false;
        this.radGridView.MasterTemplate.VerticalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysShow;
        this.radGridView.MasterTemplate.ViewDefinition = tableViewDefinition1;
        this.radGridView.Name = "radGridView";
        this.radGridView.ShowGroupPanel = false;
        this.radGridView.ShowGroupPanelScrollbars = false;
        this.radGridView.ShowNoDataText = false;
        this.radGridView.Size = new System.Drawing.Size(478, 278);
        this.radGridView.TabIndex = 7;
        this.radGridView.ThemeName = "Windows8-Galvara";
        this.radGridView.Visible = false;
        // 
        // LoadBillsErrorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.BorderColor = System.Drawing.Color.FromArgb(95, 132, 205);
        this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(95, 132, 205);
        this.CaptionBackColorTop = System.Drawing.Color.FromArgb(95, 132, 205);
        this.CaptionFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        this.CaptionHeight = 40;
        this.ClientSize = new System.Drawing.Size(480, 265);
        this.CloseBoxSize = new System.Drawing.Size(30, 30);
        this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
        this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
        this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
        this.ControlBoxOffset = new System.Drawing.Point(8, 8);
        this.Controls.Add(this.skinButtonSwitch);
        this.Controls.Add(this.labelMessage);
        this.Controls.Add(this.skinButtonOK);
        this.Controls.Add(this.skinLine);
        this.Controls.Add(this.radGridView);
        this.EffectCaption = CCWin.TitleType.Title;
        this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "LoadBillsErrorForm";
        this.RoundStyle = CCWin.SkinClass.RoundStyle.Top;
        this.ShowDrawIcon = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "错误提示";
        this.TitleColor = System.Drawing.Color.White;
        this.TitleOffset = new System.Drawing.Point(10, 0);
        this.TopMost = true;
        ((System.ComponentModel.ISupportInitialize)(this.radGridView.MasterTemplate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radGridView)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private CCWin.SkinControl.SkinButton skinButtonOK;
    private System.Windows.Forms.Label labelMessage;
    private CCWin.SkinControl.SkinButton skinButtonSwitch;
    private CCWin.SkinControl.SkinLine skinLine;
    private Telerik.WinControls.UI.RadGridView radGridView;
}
