namespace SelnoDex.Forms.Catalogue
{
    partial class CatalogueItemControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxValue = new CCWin.SkinControl.SkinTextBox();
            this.labelClose = new System.Windows.Forms.Label();
            this.dropDownList = new SelnoDex.Controls.DropDownList();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.labelTitle.ForeColor = System.Drawing.Color.Black;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(45, 45);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "第三方 支 付";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxValue
            // 
            this.textBoxValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.textBoxValue.DownBack = null;
            this.textBoxValue.Icon = global::SelnoDex.Properties.Resources.aio_setting_normal;
            this.textBoxValue.IconIsButton = false;
            this.textBoxValue.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBoxValue.IsPasswordChat = '\0';
            this.textBoxValue.IsSystemPasswordChar = false;
            this.textBoxValue.Lines = new string[0];
            this.textBoxValue.Location = new System.Drawing.Point(48, 9);
            this.textBoxValue.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxValue.MaxLength = 32767;
            this.textBoxValue.MinimumSize = new System.Drawing.Size(28, 28);
            this.textBoxValue.MouseBack = null;
            this.textBoxValue.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.textBoxValue.Multiline = false;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.NormlBack = null;
            this.textBoxValue.Padding = new System.Windows.Forms.Padding(5, 5, 28, 5);
            this.textBoxValue.ReadOnly = false;
            this.textBoxValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.textBoxValue.Size = new System.Drawing.Size(231, 28);
            // 
            // 
            // 
            this.textBoxValue.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxValue.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxValue.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.textBoxValue.SkinTxt.Name = "BaseText";
            this.textBoxValue.SkinTxt.Size = new System.Drawing.Size(154, 16);
            this.textBoxValue.SkinTxt.TabIndex = 0;
            this.textBoxValue.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.textBoxValue.SkinTxt.WaterText = "";
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxValue.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.textBoxValue.WaterText = "";
            this.textBoxValue.WordWrap = true;
            // 
            // labelClose
            // 
            this.labelClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelClose.Image = global::SelnoDex.Properties.Resources.del;
            this.labelClose.Location = new System.Drawing.Point(282, 15);
            this.labelClose.Name = "labelClose";
            this.labelClose.Size = new System.Drawing.Size(17, 17);
            this.labelClose.TabIndex = 2;
            this.labelClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dropDownList
            // 
            this.dropDownList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(224)))));
            this.dropDownList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.dropDownList.Location = new System.Drawing.Point(15, 6);
            this.dropDownList.Margin = new System.Windows.Forms.Padding(0);
            this.dropDownList.Name = "dropDownList";
            this.dropDownList.Padding = new System.Windows.Forms.Padding(1);
            this.dropDownList.ShowAddButton = false;
            this.dropDownList.Size = new System.Drawing.Size(140, 160);
            this.dropDownList.TabIndex = 10031;
            this.dropDownList.Visible = false;
            // 
            // CatalogueItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelClose);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.labelTitle);
            this.Name = "CatalogueItemControl";
            this.Size = new System.Drawing.Size(298, 45);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        internal CCWin.SkinControl.SkinTextBox textBoxValue;
        private System.Windows.Forms.Label labelClose;
        private SelnoDex.Controls.DropDownList dropDownList;
    }
}
