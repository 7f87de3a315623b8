namespace SelnoDex.Core.Dialogs
{
    partial class NetworkCheckForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkCheckForm));
            this.labelResult = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelSystemType = new System.Windows.Forms.Label();
            this.labelSystemTime = new System.Windows.Forms.Label();
            this.labelDaiLi = new System.Windows.Forms.Label();
            this.pictureBoxBill = new System.Windows.Forms.PictureBox();
            this.pictureBoxUpadte = new System.Windows.Forms.PictureBox();
            this.pictureBoxLogin = new System.Windows.Forms.PictureBox();
            this.labelSystemVersion = new System.Windows.Forms.Label();
            this.pictureBoxLocal = new System.Windows.Forms.PictureBox();
            this.pictureBoxPrint = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpadte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLocal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelResult.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.labelResult.Location = new System.Drawing.Point(124, 475);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(0, 20);
            this.labelResult.TabIndex = 13;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelVersion.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.labelVersion.Location = new System.Drawing.Point(199, 123);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(0, 20);
            this.labelVersion.TabIndex = 15;
            // 
            // labelSystemType
            // 
            this.labelSystemType.AutoSize = true;
            this.labelSystemType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSystemType.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.labelSystemType.Location = new System.Drawing.Point(199, 150);
            this.labelSystemType.Name = "labelSystemType";
            this.labelSystemType.Size = new System.Drawing.Size(0, 20);
            this.labelSystemType.TabIndex = 16;
            // 
            // labelSystemTime
            // 
            this.labelSystemTime.AutoSize = true;
            this.labelSystemTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSystemTime.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.labelSystemTime.Location = new System.Drawing.Point(199, 204);
            this.labelSystemTime.Name = "labelSystemTime";
            this.labelSystemTime.Size = new System.Drawing.Size(0, 20);
            this.labelSystemTime.TabIndex = 17;
            // 
            // labelDaiLi
            // 
            this.labelDaiLi.AutoSize = true;
            this.labelDaiLi.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelDaiLi.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.labelDaiLi.Location = new System.Drawing.Point(199, 231);
            this.labelDaiLi.Name = "labelDaiLi";
            this.labelDaiLi.Size = new System.Drawing.Size(0, 20);
            this.labelDaiLi.TabIndex = 18;
            // 
            // pictureBoxBill
            // 
            this.pictureBoxBill.Image = global::SelnoDex.Core.Properties.Resources.loading;
            this.pictureBoxBill.Location = new System.Drawing.Point(195, 354);
            this.pictureBoxBill.Name = "pictureBoxBill";
            this.pictureBoxBill.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxBill.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxBill.TabIndex = 20;
            this.pictureBoxBill.TabStop = false;
            // 
            // pictureBoxUpadte
            // 
            this.pictureBoxUpadte.Image = global::SelnoDex.Core.Properties.Resources.loading;
            this.pictureBoxUpadte.Location = new System.Drawing.Point(195, 381);
            this.pictureBoxUpadte.Name = "pictureBoxUpadte";
            this.pictureBoxUpadte.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxUpadte.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxUpadte.TabIndex = 21;
            this.pictureBoxUpadte.TabStop = false;
            // 
            // pictureBoxLogin
            // 
            this.pictureBoxLogin.Image = global::SelnoDex.Core.Properties.Resources.loading;
            this.pictureBoxLogin.Location = new System.Drawing.Point(195, 327);
            this.pictureBoxLogin.Name = "pictureBoxLogin";
            this.pictureBoxLogin.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLogin.TabIndex = 19;
            this.pictureBoxLogin.TabStop = false;
            // 
            // labelSystemVersion
            // 
            this.labelSystemVersion.AutoSize = true;
            this.labelSystemVersion.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelSystemVersion.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
            this.labelSystemVersion.Location = new System.Drawing.Point(199, 177);
            this.labelSystemVersion.Name = "labelSystemVersion";
            this.labelSystemVersion.Size = new System.Drawing.Size(0, 20);
            this.labelSystemVersion.TabIndex = 23;
            // 
            // pictureBoxLocal
            // 
            this.pictureBoxLocal.Image = global::SelnoDex.Core.Properties.Resources.loading;
            this.pictureBoxLocal.Location = new System.Drawing.Point(195, 300);
            this.pictureBoxLocal.Name = "pictureBoxLocal";
            this.pictureBoxLocal.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxLocal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxLocal.TabIndex = 25;
            this.pictureBoxLocal.TabStop = false;
            // 
            // pictureBoxPrint
            // 
            this.pictureBoxPrint.Image = global::SelnoDex.Core.Properties.Resources.loading;
            this.pictureBoxPrint.Location = new System.Drawing.Point(195, 410);
            this.pictureBoxPrint.Name = "pictureBoxPrint";
            this.pictureBoxPrint.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxPrint.TabIndex = 27;
            this.pictureBoxPrint.TabStop = false;
            // 
            // NetworkCheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::SelnoDex.Core.Properties.Resources.netcheck;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 50;
            this.ClientSize = new System.Drawing.Size(580, 521);
            this.CloseBoxSize = new System.Drawing.Size(32, 32);
            this.CloseDownBack = global::SelnoDex.Core.Properties.Resources.CloseDownBack;
            this.CloseMouseBack = global::SelnoDex.Core.Properties.Resources.CloseMouseBack;
            this.CloseNormlBack = global::SelnoDex.Core.Properties.Resources.CloseNormlBack;
            this.ControlBoxOffset = new System.Drawing.Point(6, 10);
            this.Controls.Add(this.pictureBoxPrint);
            this.Controls.Add(this.pictureBoxLocal);
            this.Controls.Add(this.labelSystemVersion);
            this.Controls.Add(this.pictureBoxUpadte);
            this.Controls.Add(this.pictureBoxBill);
            this.Controls.Add(this.pictureBoxLogin);
            this.Controls.Add(this.labelDaiLi);
            this.Controls.Add(this.labelSystemTime);
            this.Controls.Add(this.labelSystemType);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelResult);
            this.EffectCaption = CCWin.TitleType.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaxDownBack = global::SelnoDex.Core.Properties.Resources.MaxDownBack;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(580, 521);
            this.MaxMouseBack = global::SelnoDex.Core.Properties.Resources.MaxMouseBack;
            this.MaxNormlBack = global::SelnoDex.Core.Properties.Resources.MaxNormlBack;
            this.MaxSize = new System.Drawing.Size(32, 32);
            this.MiniDownBack = global::SelnoDex.Core.Properties.Resources.MiniDownBack;
            this.MinimizeBox = false;
            this.MiniMouseBack = global::SelnoDex.Core.Properties.Resources.MiniMouseBack;
            this.MinimumSize = new System.Drawing.Size(464, 487);
            this.MiniNormlBack = global::SelnoDex.Core.Properties.Resources.MiniNormlBack;
            this.MiniSize = new System.Drawing.Size(32, 32);
            this.Name = "NetworkCheckForm";
            this.Radius = 12;
            this.RestoreDownBack = global::SelnoDex.Core.Properties.Resources.RestoreDownBack;
            this.RestoreMouseBack = global::SelnoDex.Core.Properties.Resources.RestoreMouseBack;
            this.RestoreNormlBack = global::SelnoDex.Core.Properties.Resources.RestoreNormlBack;
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.SkinOpacity = 8D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(16, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpadte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLocal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelSystemType;
        private System.Windows.Forms.Label labelSystemTime;
        private System.Windows.Forms.Label labelDaiLi;
        private System.Windows.Forms.PictureBox pictureBoxBill;
        private System.Windows.Forms.PictureBox pictureBoxUpadte;
        private System.Windows.Forms.PictureBox pictureBoxLogin;
        private System.Windows.Forms.Label labelSystemVersion;
        private System.Windows.Forms.PictureBox pictureBoxLocal;
        private System.Windows.Forms.PictureBox pictureBoxPrint;
    }
}
