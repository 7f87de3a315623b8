namespace SelnoDex.Forms.Common
{
    partial class HistoryBillInfoForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryBillInfoForm));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.skinLabelCompany = new CCWin.SkinControl.SkinLabel();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.skinLabelYear = new CCWin.SkinControl.SkinLabel();
            this.skinPictureBoxRight = new CCWin.SkinControl.SkinPictureBox();
            this.skinPictureBoxLeft = new CCWin.SkinControl.SkinPictureBox();
            this.skinPanel2 = new CCWin.SkinControl.SkinPanel();
            this.skinToolTip1 = new CCWin.SkinToolTip(this.components);
            this.skinPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(244, 244, 246);
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 563);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(774, 1);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // skinLabelCompany
            // 
            this.skinLabelCompany.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelCompany.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelCompany.BorderColor = System.Drawing.Color.White;
            this.skinLabelCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinLabelCompany.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelCompany.Location = new System.Drawing.Point(0, 0);
            this.skinLabelCompany.Name = "skinLabelCompany";
            this.skinLabelCompany.Size = new System.Drawing.Size(774, 64);
            this.skinLabelCompany.TabIndex = 14;
            this.skinLabelCompany.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.White;
            this.skinPanel1.Controls.Add(this.skinLabelYear);
            this.skinPanel1.Controls.Add(this.skinPictureBoxRight);
            this.skinPanel1.Controls.Add(this.skinPictureBoxLeft);
            this.skinPanel1.Controls.Add(this.skinPanel2);
            this.skinPanel1.Controls.Add(this.skinLabelCompany);
            this.skinPanel1.Controls.Add(this.splitter1);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.skinPanel1.Location = new System.Drawing.Point(1, 44);
            this.skinPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(774, 564);
            this.skinPanel1.TabIndex = 2;
            // 
            // skinLabelYear
            // 
            this.skinLabelYear.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelYear.AutoSize = true;
            this.skinLabelYear.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelYear.BorderColor = System.Drawing.Color.White;
            this.skinLabelYear.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelYear.Location = new System.Drawing.Point(43, 35);
            this.skinLabelYear.Name = "skinLabelYear";
            this.skinLabelYear.Size = new System.Drawing.Size(56, 25);
            this.skinLabelYear.TabIndex = 18;
            this.skinLabelYear.Text = "1900";
            this.skinLabelYear.TextChanged += new System.EventHandler(this.skinLabelYear_TextChanged);
            // 
            // skinPictureBoxRight
            // 
            this.skinPictureBoxRight.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBoxRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinPictureBoxRight.Image = global::SelnoDex.Properties.Resources.hisright;
            this.skinPictureBoxRight.Location = new System.Drawing.Point(102, 40);
            this.skinPictureBoxRight.Name = "skinPictureBoxRight";
            this.skinPictureBoxRight.Size = new System.Drawing.Size(8, 15);
            this.skinPictureBoxRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.skinPictureBoxRight.TabIndex = 17;
            this.skinPictureBoxRight.TabStop = false;
            this.skinToolTip1.SetToolTip(this.skinPictureBoxRight, "往后一年");
            this.skinPictureBoxRight.Visible = false;
            this.skinPictureBoxRight.Click += new System.EventHandler(this.skinPictureBoxRight_Click);
            // 
            // skinPictureBoxLeft
            // 
            this.skinPictureBoxLeft.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBoxLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinPictureBoxLeft.Image = global::SelnoDex.Properties.Resources.hisleft;
            this.skinPictureBoxLeft.Location = new System.Drawing.Point(31, 40);
            this.skinPictureBoxLeft.Name = "skinPictureBoxLeft";
            this.skinPictureBoxLeft.Size = new System.Drawing.Size(8, 15);
            this.skinPictureBoxLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.skinPictureBoxLeft.TabIndex = 16;
            this.skinPictureBoxLeft.TabStop = false;
            this.skinToolTip1.SetToolTip(this.skinPictureBoxLeft, "往前一年");
            this.skinPictureBoxLeft.Visible = false;
            this.skinPictureBoxLeft.Click += new System.EventHandler(this.skinPictureBoxLeft_Click);
            // 
            // skinPanel2
            // 
            this.skinPanel2.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinPanel2.DownBack = null;
            this.skinPanel2.Location = new System.Drawing.Point(0, 64);
            this.skinPanel2.MouseBack = null;
            this.skinPanel2.Name = "skinPanel2";
            this.skinPanel2.NormlBack = null;
            this.skinPanel2.Size = new System.Drawing.Size(774, 499);
            this.skinPanel2.TabIndex = 15;
            // 
            // skinToolTip1
            // 
            this.skinToolTip1.AutoPopDelay = 5000;
            this.skinToolTip1.BackColor2 = System.Drawing.Color.White;
            this.skinToolTip1.Border = System.Drawing.Color.White;
            this.skinToolTip1.InitialDelay = 500;
            this.skinToolTip1.OwnerDraw = true;
            this.skinToolTip1.ReshowDelay = 800;
            this.skinToolTip1.TipFore = System.Drawing.Color.Black;
            this.skinToolTip1.TitleFore = System.Drawing.Color.Black;
            // 
            // HistoryBillInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.BackShade = false;
            this.BorderColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CanResize = false;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 40;
            this.ClientSize = new System.Drawing.Size(776, 610);
            this.CloseBoxSize = new System.Drawing.Size(30, 30);
            this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
            this.ControlBoxOffset = new System.Drawing.Point(8, 8);
            this.Controls.Add(this.skinPanel1);
            this.DropBack = false;
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.EffectWidth = 0;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HistoryBillInfoForm";
            this.Shadow = false;
            this.ShadowWidth = 1;
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "往期票据数量明细";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(10, 0);
            this.Load += new System.EventHandler(this.HistoryBillInfoForm_Load);
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxLeft)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Splitter splitter1;
        private CCWin.SkinControl.SkinLabel skinLabelCompany;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private CCWin.SkinControl.SkinPanel skinPanel2;
        private CCWin.SkinControl.SkinPictureBox skinPictureBoxLeft;
        private CCWin.SkinControl.SkinPictureBox skinPictureBoxRight;
        private CCWin.SkinControl.SkinLabel skinLabelYear;
        private CCWin.SkinToolTip skinToolTip1;
    }
}
