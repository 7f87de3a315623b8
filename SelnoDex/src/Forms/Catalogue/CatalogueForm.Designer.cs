namespace SelnoDex.Forms.Catalogue
{
    partial class CatalogueForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CatalogueForm));
            this.buttonSave = new CCWin.SkinControl.SkinButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.object_9b8ee787_b0ae_4761_b929_b1276be0140e = new Telerik.WinControls.RootRadElement();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.BackColor = System.Drawing.Color.FromArgb(215, 51, 0);
            this.buttonSave.BaseColor = System.Drawing.Color.FromArgb(215, 51, 0);
            this.buttonSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.buttonSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSave.DownBack = SelnoDex.Properties.Resources.login_back;
            this.buttonSave.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.buttonSave.FadeGlow = false;
            this.buttonSave.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.buttonSave.ForeColor = System.Drawing.Color.White;
            this.buttonSave.GlowColor = System.Drawing.Color.FromArgb(215, 51, 0);
            this.buttonSave.IsDrawGlass = false;
            this.buttonSave.Location = new System.Drawing.Point(392, 11);
            this.buttonSave.MouseBack = SelnoDex.Properties.Resources.login_back;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.NormlBack = SelnoDex.Properties.Resources.login_norml;
            this.buttonSave.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.buttonSave.Size = new System.Drawing.Size(90, 34);
            this.buttonSave.TabIndex = 8;
            this.buttonSave.Text = "下一步";
            this.buttonSave.UseVisualStyleBackColor = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Location = new System.Drawing.Point(1, 45);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(873, 574);
            this.splitContainer1.SplitterDistance = 65;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 12;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.AutoScroll = true;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.buttonSave);
            this.splitContainer2.Size = new System.Drawing.Size(873, 508);
            this.splitContainer2.SplitterDistance = 450;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // object_9b8ee787_b0ae_4761_b929_b1276be0140e
            // 
            this.object_9b8ee787_b0ae_4761_b929_b1276be0140e.Name = "object_9b8ee787_b0ae_4761_b929_b1276be0140e";
            this.object_9b8ee787_b0ae_4761_b929_b1276be0140e.StretchHorizontally = true;
            this.object_9b8ee787_b0ae_4761_b929_b1276be0140e.StretchVertically = true;
            // 
            // CatalogueForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 73, 93);
            this.BackgroundImage = SelnoDex.Properties.Resources.mainback;
            this.BorderColor = System.Drawing.Color.FromArgb(60, 73, 93);
            this.CanResize = false;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 40;
            this.ClientSize = new System.Drawing.Size(875, 620);
            this.CloseBoxSize = new System.Drawing.Size(30, 30);
            this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
            this.ControlBoxOffset = new System.Drawing.Point(8, 8);
            this.Controls.Add(this.splitContainer1);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.EffectWidth = 0;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CatalogueForm";
            this.ShadowColor = System.Drawing.Color.FromArgb(244, 244, 246);
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建目录";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(10, 0);
            this.Load += new System.EventHandler(this.CatalogueForm_Load);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private CCWin.SkinControl.SkinButton buttonSave;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Telerik.WinControls.RootRadElement object_9b8ee787_b0ae_4761_b929_b1276be0140e;
    }
}
