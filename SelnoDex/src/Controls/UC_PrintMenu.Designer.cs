namespace SelnoDex.Controls
{
    partial class UC_PrintMenu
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.skinPictureBoxUpload = new CCWin.SkinControl.SkinPictureBox();
            this.skinPictureBoxPrint = new CCWin.SkinControl.SkinPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxUpload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // skinPictureBoxUpload
            // 
            this.skinPictureBoxUpload.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBoxUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinPictureBoxUpload.Image = global::SelnoDex.Properties.Resources.selectupload;
            this.skinPictureBoxUpload.Location = new System.Drawing.Point(34, 29);
            this.skinPictureBoxUpload.Name = "skinPictureBoxUpload";
            this.skinPictureBoxUpload.Size = new System.Drawing.Size(49, 69);
            this.skinPictureBoxUpload.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.skinPictureBoxUpload.TabIndex = 0;
            this.skinPictureBoxUpload.TabStop = false;
            // 
            // skinPictureBoxPrint
            // 
            this.skinPictureBoxPrint.BackColor = System.Drawing.Color.Transparent;
            this.skinPictureBoxPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinPictureBoxPrint.Image = global::SelnoDex.Properties.Resources.selectprint;
            this.skinPictureBoxPrint.Location = new System.Drawing.Point(148, 29);
            this.skinPictureBoxPrint.Name = "skinPictureBoxPrint";
            this.skinPictureBoxPrint.Size = new System.Drawing.Size(64, 72);
            this.skinPictureBoxPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.skinPictureBoxPrint.TabIndex = 1;
            this.skinPictureBoxPrint.TabStop = false;
            // 
            // UC_PrintMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = global::SelnoDex.Properties.Resources.menu;
            this.Controls.Add(this.skinPictureBoxPrint);
            this.Controls.Add(this.skinPictureBoxUpload);
            this.Name = "UC_PrintMenu";
            this.Size = new System.Drawing.Size(250, 123);
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxUpload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBoxPrint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public CCWin.SkinControl.SkinPictureBox skinPictureBoxUpload;
        public CCWin.SkinControl.SkinPictureBox skinPictureBoxPrint;
    }
}
