namespace SelnoDex.Forms
{
    partial class UpLoadForm
    {
        private System.ComponentModel.IContainer components = null;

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
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpLoadForm));
            this.skinToolTip1 = new CCWin.SkinToolTip(this.components);
            this.labelClearRecords = new System.Windows.Forms.Label();
            this.labelReUpLoad = new System.Windows.Forms.Label();
            this.radGridViewFileList = new Telerik.WinControls.UI.RadGridView();
            this.labelCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewFileList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewFileList.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // skinToolTip1
            // 
            this.skinToolTip1.AutoPopDelay = 5000;
            this.skinToolTip1.BackColor2 = System.Drawing.Color.White;
            this.skinToolTip1.Border = System.Drawing.Color.Silver;
            this.skinToolTip1.InitialDelay = 500;
            this.skinToolTip1.OwnerDraw = true;
            this.skinToolTip1.ReshowDelay = 800;
            this.skinToolTip1.TipFore = System.Drawing.Color.Black;
            // 
            // labelClearRecords
            // 
            this.labelClearRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelClearRecords.AutoSize = true;
            this.labelClearRecords.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelClearRecords.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelClearRecords.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.labelClearRecords.Image = global::SelnoDex.Properties.Resources.clear;
            this.labelClearRecords.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelClearRecords.Location = new System.Drawing.Point(505, 54);
            this.labelClearRecords.Name = "labelClearRecords";
            this.labelClearRecords.Size = new System.Drawing.Size(81, 20);
            this.labelClearRecords.TabIndex = 7;
            this.labelClearRecords.Text = "    清除记录";
            this.labelClearRecords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.skinToolTip1.SetToolTip(this.labelClearRecords, "清除上传记录");
            // 
            // labelReUpLoad
            // 
            this.labelReUpLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelReUpLoad.AutoSize = true;
            this.labelReUpLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelReUpLoad.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelReUpLoad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.labelReUpLoad.Image = global::SelnoDex.Properties.Resources.reload;
            this.labelReUpLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelReUpLoad.Location = new System.Drawing.Point(353, 51);
            this.labelReUpLoad.Name = "labelReUpLoad";
            this.labelReUpLoad.Padding = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.labelReUpLoad.Size = new System.Drawing.Size(145, 26);
            this.labelReUpLoad.TabIndex = 6;
            this.labelReUpLoad.Text = "    重新上传失败票据";
            this.labelReUpLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.skinToolTip1.SetToolTip(this.labelReUpLoad, "重新上传所有失败的票据");
            // 
            // radGridViewFileList
            // 
            this.radGridViewFileList.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radGridViewFileList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radGridViewFileList.Location = new System.Drawing.Point(0, 84);
            // 
            // 
            // 
            this.radGridViewFileList.MasterTemplate.AllowAddNewRow = false;
            this.radGridViewFileList.MasterTemplate.AllowCellContextMenu = false;
            this.radGridViewFileList.MasterTemplate.AllowColumnChooser = false;
            this.radGridViewFileList.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGridViewFileList.MasterTemplate.AllowColumnReorder = false;
            this.radGridViewFileList.MasterTemplate.AllowDeleteRow = false;
            this.radGridViewFileList.MasterTemplate.AllowEditRow = false;
            this.radGridViewFileList.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.radGridViewFileList.MasterTemplate.AllowRowResize = false;
            this.radGridViewFileList.MasterTemplate.ClipboardCopyMode = Telerik.WinControls.UI.GridViewClipboardCopyMode.Disable;
            this.radGridViewFileList.MasterTemplate.ClipboardCutMode = Telerik.WinControls.UI.GridViewClipboardCutMode.Disable;
            this.radGridViewFileList.MasterTemplate.ClipboardPasteMode = Telerik.WinControls.UI.GridViewClipboardPasteMode.Disable;
            gridViewTextBoxColumn1.HeaderText = "票据";
            gridViewTextBoxColumn1.Name = "fileName";
            gridViewTextBoxColumn1.Width = 250;
            gridViewTextBoxColumn2.FormatString = "{0}KB";
            gridViewTextBoxColumn2.HeaderText = "大小";
            gridViewTextBoxColumn2.Name = "fileSize";
            gridViewTextBoxColumn2.Width = 80;
            gridViewTextBoxColumn3.HeaderText = "上传结果";
            gridViewTextBoxColumn3.Name = "resut";
            gridViewTextBoxColumn3.Width = 265;
            this.radGridViewFileList.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
            this.radGridViewFileList.MasterTemplate.EnableAlternatingRowColor = true;
            this.radGridViewFileList.MasterTemplate.EnableGrouping = false;
            this.radGridViewFileList.MasterTemplate.EnableSorting = false;
            this.radGridViewFileList.MasterTemplate.HorizontalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            this.radGridViewFileList.MasterTemplate.ShowColumnHeaders = false;
            this.radGridViewFileList.MasterTemplate.ShowFilteringRow = false;
            this.radGridViewFileList.MasterTemplate.ShowRowHeaderColumn = false;
            this.radGridViewFileList.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGridViewFileList.Name = "radGridViewFileList";
            this.radGridViewFileList.ReadOnly = true;
            this.radGridViewFileList.ShowGroupPanel = false;
            this.radGridViewFileList.ShowGroupPanelScrollbars = false;
            this.radGridViewFileList.ShowNoDataText = false;
            this.radGridViewFileList.Size = new System.Drawing.Size(600, 326);
            this.radGridViewFileList.TabIndex = 3;
            this.radGridViewFileList.ThemeName = "Windows8-Galvara";
            this.radGridViewFileList.CreateCell += new Telerik.WinControls.UI.GridViewCreateCellEventHandler(this.radGridViewFileList_CreateCell);
            this.radGridViewFileList.RowsChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.radGridViewFileList_RowsChanged);
            this.radGridViewFileList.ToolTipTextNeeded += new Telerik.WinControls.ToolTipTextNeededEventHandler(this.radGridViewFileList_ToolTipTextNeeded);
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelCount.Location = new System.Drawing.Point(7, 54);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(81, 20);
            this.labelCount.TabIndex = 5;
            this.labelCount.Text = "共 0 张票据";
            this.labelCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UpLoadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CanResize = false;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(246)))));
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(246)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 40;
            this.ClientSize = new System.Drawing.Size(600, 410);
            this.CloseBoxSize = new System.Drawing.Size(30, 30);
            this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
            this.ControlBoxOffset = new System.Drawing.Point(8, 8);
            this.Controls.Add(this.labelClearRecords);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.labelReUpLoad);
            this.Controls.Add(this.radGridViewFileList);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.EffectWidth = 0;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpLoadForm";
            this.Radius = 0;
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "上传列表";
            this.TitleOffset = new System.Drawing.Point(10, 0);
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewFileList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGridViewFileList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CCWin.SkinToolTip skinToolTip1;
        private Telerik.WinControls.UI.RadGridView radGridViewFileList;
        private System.Windows.Forms.Label labelClearRecords;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.Label labelReUpLoad;
    }
}
