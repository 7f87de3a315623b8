namespace SelnoDex.Controls
{
    partial class GalvaraMenuStrip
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.skinPictureBoxPrint = new CCWin.SkinControl.SkinPictureBox();
            this.skinPictureBoxUpload = new CCWin.SkinControl.SkinPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxUpload)).BeginInit();
            this.SuspendLayout();
            // 
            // skinPictureBoxPrint
            // 
            this.skinPictureBoxPrint.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBoxPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinPictureBoxPrint.Image = global::SelnoDex.Properties.Resources.selectprint;
            this.skinPictureBoxPrint.Location = new System.Drawing.Point(144, 28);
            this.skinPictureBoxPrint.Name = "skinPictureBoxPrint";
            this.skinPictureBoxPrint.Size = new System.Drawing.Size(64, 72);
            this.skinPictureBoxPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.skinPictureBoxPrint.TabIndex = 3;
            this.skinPictureBoxPrint.TabStop = false;
            // 
            // skinPictureBoxUpload
            // 
            this.skinPictureBoxUpload.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBoxUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinPictureBoxUpload.Image = global::SelnoDex.Properties.Resources.selectupload;
            this.skinPictureBoxUpload.Location = new System.Drawing.Point(29, 28);
            this.skinPictureBoxUpload.Name = "skinPictureBoxUpload";
            this.skinPictureBoxUpload.Size = new System.Drawing.Size(49, 69);
            this.skinPictureBoxUpload.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.skinPictureBoxUpload.TabIndex = 2;
            this.skinPictureBoxUpload.TabStop = false;
            // 
            // GalvaraMenuStrip
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::SelnoDex.Properties.Resources.menu;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(252, 120);
            this.Controls.Add(this.skinPictureBoxPrint);
            this.Controls.Add(this.skinPictureBoxUpload);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "GalvaraMenuStrip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxUpload)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public CCWin.SkinControl.SkinPictureBox skinPictureBoxPrint;
        public CCWin.SkinControl.SkinPictureBox skinPictureBoxUpload;
    }
}
