namespace SelnoDex.Forms.Common
{
    partial class ShowPicForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowPicForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.skinButtonSave = new CCWin.SkinControl.SkinButton();
            this.skinButtonReduce = new CCWin.SkinControl.SkinButton();
            this.skinButtonLeftRotate = new CCWin.SkinControl.SkinButton();
            this.skinButtonRightRotate = new CCWin.SkinControl.SkinButton();
            this.skinButtonEnlarge = new CCWin.SkinControl.SkinButton();
            this.pictureBox = new SelnoDex.Core.Controls.GalvaraPictureBox2();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pictureBox_Bill = new System.Windows.Forms.PictureBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.radListViewAtt = new SelnoDex.Controls.RadListViewEx();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemMoveOut = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Bill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListViewAtt)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 54);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.skinButtonSave);
            this.splitContainer1.Panel1.Controls.Add(this.skinButtonReduce);
            this.splitContainer1.Panel1.Controls.Add(this.skinButtonLeftRotate);
            this.splitContainer1.Panel1.Controls.Add(this.skinButtonRightRotate);
            this.splitContainer1.Panel1.Controls.Add(this.skinButtonEnlarge);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.splitter1);
            this.splitContainer1.Size = new System.Drawing.Size(900, 476);
            this.splitContainer1.SplitterDistance = 700;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // skinButtonSave
            // 
            this.skinButtonSave.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonSave.BaseColor = System.Drawing.Color.Transparent;
            this.skinButtonSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonSave.DownBack = null;
            this.skinButtonSave.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonSave.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonSave.ForeColor = System.Drawing.Color.White;
            this.skinButtonSave.Image = global::SelnoDex.Properties.Resources._14_19;
            this.skinButtonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonSave.IsDrawBorder = false;
            this.skinButtonSave.Location = new System.Drawing.Point(589, 438);
            this.skinButtonSave.MouseBack = null;
            this.skinButtonSave.MouseBaseColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.skinButtonSave.Name = "skinButtonSave";
            this.skinButtonSave.NormlBack = null;
            this.skinButtonSave.Size = new System.Drawing.Size(100, 33);
            this.skinButtonSave.TabIndex = 15;
            this.skinButtonSave.Text = "保存图片";
            this.skinButtonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonSave.UseVisualStyleBackColor = false;
            // 
            // skinButtonReduce
            // 
            this.skinButtonReduce.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonReduce.BaseColor = System.Drawing.Color.Transparent;
            this.skinButtonReduce.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonReduce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonReduce.DownBack = null;
            this.skinButtonReduce.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonReduce.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonReduce.ForeColor = System.Drawing.Color.White;
            this.skinButtonReduce.Image = global::SelnoDex.Properties.Resources._14_13;
            this.skinButtonReduce.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonReduce.IsDrawBorder = false;
            this.skinButtonReduce.Location = new System.Drawing.Point(83, 438);
            this.skinButtonReduce.MouseBack = null;
            this.skinButtonReduce.MouseBaseColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.skinButtonReduce.Name = "skinButtonReduce";
            this.skinButtonReduce.NormlBack = null;
            this.skinButtonReduce.Size = new System.Drawing.Size(70, 33);
            this.skinButtonReduce.TabIndex = 14;
            this.skinButtonReduce.Text = "缩小";
            this.skinButtonReduce.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonReduce.UseVisualStyleBackColor = false;
            // 
            // skinButtonLeftRotate
            // 
            this.skinButtonLeftRotate.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonLeftRotate.BaseColor = System.Drawing.Color.Transparent;
            this.skinButtonLeftRotate.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonLeftRotate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonLeftRotate.DownBack = null;
            this.skinButtonLeftRotate.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonLeftRotate.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonLeftRotate.ForeColor = System.Drawing.Color.White;
            this.skinButtonLeftRotate.Image = global::SelnoDex.Properties.Resources._14_15;
            this.skinButtonLeftRotate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonLeftRotate.IsDrawBorder = false;
            this.skinButtonLeftRotate.Location = new System.Drawing.Point(154, 438);
            this.skinButtonLeftRotate.MouseBack = null;
            this.skinButtonLeftRotate.MouseBaseColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.skinButtonLeftRotate.Name = "skinButtonLeftRotate";
            this.skinButtonLeftRotate.NormlBack = null;
            this.skinButtonLeftRotate.Size = new System.Drawing.Size(87, 33);
            this.skinButtonLeftRotate.TabIndex = 13;
            this.skinButtonLeftRotate.Text = "左旋转";
            this.skinButtonLeftRotate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonLeftRotate.UseVisualStyleBackColor = false;
            // 
            // skinButtonRightRotate
            // 
            this.skinButtonRightRotate.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonRightRotate.BaseColor = System.Drawing.Color.Transparent;
            this.skinButtonRightRotate.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonRightRotate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonRightRotate.DownBack = null;
            this.skinButtonRightRotate.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonRightRotate.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonRightRotate.ForeColor = System.Drawing.Color.White;
            this.skinButtonRightRotate.Image = global::SelnoDex.Properties.Resources._14_17;
            this.skinButtonRightRotate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonRightRotate.IsDrawBorder = false;
            this.skinButtonRightRotate.Location = new System.Drawing.Point(242, 438);
            this.skinButtonRightRotate.MouseBack = null;
            this.skinButtonRightRotate.MouseBaseColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.skinButtonRightRotate.Name = "skinButtonRightRotate";
            this.skinButtonRightRotate.NormlBack = null;
            this.skinButtonRightRotate.Size = new System.Drawing.Size(89, 33);
            this.skinButtonRightRotate.TabIndex = 12;
            this.skinButtonRightRotate.Text = "右旋转";
            this.skinButtonRightRotate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonRightRotate.UseVisualStyleBackColor = false;
            // 
            // skinButtonEnlarge
            // 
            this.skinButtonEnlarge.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonEnlarge.BaseColor = System.Drawing.Color.Transparent;
            this.skinButtonEnlarge.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonEnlarge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonEnlarge.DownBack = null;
            this.skinButtonEnlarge.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonEnlarge.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonEnlarge.ForeColor = System.Drawing.Color.White;
            this.skinButtonEnlarge.Image = global::SelnoDex.Properties.Resources._14_10;
            this.skinButtonEnlarge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonEnlarge.IsDrawBorder = false;
            this.skinButtonEnlarge.Location = new System.Drawing.Point(12, 438);
            this.skinButtonEnlarge.MouseBack = null;
            this.skinButtonEnlarge.MouseBaseColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.skinButtonEnlarge.Name = "skinButtonEnlarge";
            this.skinButtonEnlarge.NormlBack = null;
            this.skinButtonEnlarge.Size = new System.Drawing.Size(70, 33);
            this.skinButtonEnlarge.TabIndex = 11;
            this.skinButtonEnlarge.Text = "放大";
            this.skinButtonEnlarge.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonEnlarge.UseVisualStyleBackColor = false;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.Location = new System.Drawing.Point(1, 1);
            this.pictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox.MaxFactor = 0F;
            this.pictureBox.MinFactor = 0F;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.ShowNextButton = false;
            this.pictureBox.ShowPreviousButton = false;
            this.pictureBox.Size = new System.Drawing.Size(699, 432);
            this.pictureBox.TabIndex = 10;
            this.pictureBox.TabStop = false;
            this.pictureBox.WaitOnLoad = true;
            this.pictureBox.ZoomRatio = 1.2F;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(1, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pictureBox_Bill);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.splitContainer2.Panel2.Controls.Add(this.splitter2);
            this.splitContainer2.Panel2.Controls.Add(this.radListViewAtt);
            this.splitContainer2.Size = new System.Drawing.Size(198, 476);
            this.splitContainer2.SplitterDistance = 140;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 20;
            // 
            // pictureBox_Bill
            // 
            this.pictureBox_Bill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Bill.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Bill.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_Bill.Name = "pictureBox_Bill";
            this.pictureBox_Bill.Size = new System.Drawing.Size(196, 140);
            this.pictureBox_Bill.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Bill.TabIndex = 0;
            this.pictureBox_Bill.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.splitter2.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 0);
            this.splitter2.Margin = new System.Windows.Forms.Padding(0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(198, 1);
            this.splitter2.TabIndex = 10018;
            this.splitter2.TabStop = false;
            // 
            // radListViewAtt
            // 
            this.radListViewAtt.AllowDragDrop = true;
            this.radListViewAtt.AllowDrop = true;
            this.radListViewAtt.AllowEdit = false;
            this.radListViewAtt.BackColor = System.Drawing.Color.White;
            this.radListViewAtt.ContextMenuStrip = this.contextMenuStrip;
            this.radListViewAtt.EnableLassoSelection = true;
            this.radListViewAtt.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radListViewAtt.FullRowSelect = false;
            this.radListViewAtt.ItemSize = new System.Drawing.Size(136, 98);
            this.radListViewAtt.ItemSpacing = 18;
            this.radListViewAtt.Location = new System.Drawing.Point(0, 1);
            this.radListViewAtt.Margin = new System.Windows.Forms.Padding(0);
            this.radListViewAtt.MultiSelect = true;
            this.radListViewAtt.Name = "radListViewAtt";
            this.radListViewAtt.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 1, 120, 95);
            this.radListViewAtt.SelectLastAddedItem = false;
            this.radListViewAtt.Size = new System.Drawing.Size(196, 332);
            this.radListViewAtt.TabIndex = 10017;
            this.radListViewAtt.ThemeName = "Windows8-Galvara";
            this.radListViewAtt.ViewType = Telerik.WinControls.UI.ListViewType.IconsView;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMoveOut});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(101, 26);
            // 
            // toolStripMenuItemMoveOut
            // 
            this.toolStripMenuItemMoveOut.Name = "toolStripMenuItemMoveOut";
            this.toolStripMenuItemMoveOut.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemMoveOut.Text = "移出";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 476);
            this.splitter1.TabIndex = 19;
            this.splitter1.TabStop = false;
            // 
            // ShowPicForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(177, 177, 177);
            this.BackgroundImage = global::SelnoDex.Properties.Resources.mainback;
            this.BorderColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.BorderRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.CanResize = false;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 50;
            this.ClientSize = new System.Drawing.Size(900, 530);
            this.CloseBoxSize = new System.Drawing.Size(30, 30);
            this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
            this.ControlBoxOffset = new System.Drawing.Point(8, 12);
            this.Controls.Add(this.splitContainer1);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowPicForm";
            this.Radius = 0;
            this.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看票据";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(10, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Bill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListViewAtt)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private CCWin.SkinControl.SkinButton skinButtonSave;
        private CCWin.SkinControl.SkinButton skinButtonReduce;
        private CCWin.SkinControl.SkinButton skinButtonLeftRotate;
        private CCWin.SkinControl.SkinButton skinButtonRightRotate;
        private CCWin.SkinControl.SkinButton skinButtonEnlarge;
        private SelnoDex.Core.Controls.GalvaraPictureBox2 pictureBox;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PictureBox pictureBox_Bill;
        private SelnoDex.Controls.RadListViewEx radListViewAtt;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMoveOut;
    }
}
