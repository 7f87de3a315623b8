namespace SelnoDex.Controls
{
    partial class SearchBox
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchBox));
            this.skinTextBoxSearch = new CCWin.SkinControl.SkinTextBox();
            this.SuspendLayout();
            // 
            // skinTextBoxSearch
            // 
            this.skinTextBoxSearch.BackColor = System.Drawing.Color.Transparent;
            this.skinTextBoxSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTextBoxSearch.DownBack = null;
            this.skinTextBoxSearch.Icon = ((System.Drawing.Image)(resources.GetObject("skinTextBoxSearch.Icon")));
            this.skinTextBoxSearch.IconIsButton = true;
            this.skinTextBoxSearch.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxSearch.IsPasswordChat = '\0';
            this.skinTextBoxSearch.IsSystemPasswordChar = false;
            this.skinTextBoxSearch.Lines = new string[0];
            this.skinTextBoxSearch.Location = new System.Drawing.Point(0, 0);
            this.skinTextBoxSearch.Margin = new System.Windows.Forms.Padding(0);
            this.skinTextBoxSearch.MaxLength = 32767;
            this.skinTextBoxSearch.MinimumSize = new System.Drawing.Size(0, 28);
            this.skinTextBoxSearch.MouseBack = ((System.Drawing.Bitmap)(resources.GetObject("skinTextBoxSearch.MouseBack")));
            this.skinTextBoxSearch.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxSearch.Multiline = true;
            this.skinTextBoxSearch.Name = "skinTextBoxSearch";
            this.skinTextBoxSearch.NormlBack = null;
            this.skinTextBoxSearch.Padding = new System.Windows.Forms.Padding(5, 5, 51, 5);
            this.skinTextBoxSearch.ReadOnly = false;
            this.skinTextBoxSearch.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.skinTextBoxSearch.Size = new System.Drawing.Size(245, 30);
            // 
            // 
            // 
            this.skinTextBoxSearch.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTextBoxSearch.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTextBoxSearch.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinTextBoxSearch.SkinTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinTextBoxSearch.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.skinTextBoxSearch.SkinTxt.Multiline = true;
            this.skinTextBoxSearch.SkinTxt.Name = "BaseText";
            this.skinTextBoxSearch.SkinTxt.Size = new System.Drawing.Size(189, 20);
            this.skinTextBoxSearch.SkinTxt.TabIndex = 0;
            this.skinTextBoxSearch.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBoxSearch.SkinTxt.WaterText = "请输入需要检索的关键字";
            this.skinTextBoxSearch.SkinTxt.WordWrap = false;
            this.skinTextBoxSearch.TabIndex = 10004;
            this.skinTextBoxSearch.TabStop = true;
            this.skinTextBoxSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.skinTextBoxSearch.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBoxSearch.WaterText = "请输入需要检索的关键字";
            this.skinTextBoxSearch.WordWrap = false;
            // 
            // SearchBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.skinTextBoxSearch);
            this.Name = "SearchBox";
            this.Size = new System.Drawing.Size(245, 30);
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinTextBox skinTextBoxSearch;
    }
}
