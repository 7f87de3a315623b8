namespace SelnoDex.Forms.CreateBillLawyer
{
    partial class EmployeeDialog
    {
        /// <summary>
        /// 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeDialog));
            this.skinLabelTitle = new CCWin.SkinControl.SkinLabel();
            this.skinButtonSave = new CCWin.SkinControl.SkinButton();
            this.skinTextBoxValue = new CCWin.SkinControl.SkinTextBox();
            this.skinButtonUserList = new CCWin.SkinControl.SkinButton();
            this.skinTextBoxValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinLabelTitle
            // 
            this.skinLabelTitle.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelTitle.BorderColor = System.Drawing.Color.White;
            this.skinLabelTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelTitle.Location = new System.Drawing.Point(34, 116);
            this.skinLabelTitle.Name = "skinLabelTitle";
            this.skinLabelTitle.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.skinLabelTitle.Size = new System.Drawing.Size(127, 21);
            this.skinLabelTitle.TabIndex = 0;
            this.skinLabelTitle.Text = "名称";
            this.skinLabelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // skinButtonSave
            // 
            this.skinButtonSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.skinButtonSave.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.skinButtonSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonSave.DownBack = ((System.Drawing.Image)(resources.GetObject("skinButtonSave.DownBack")));
            this.skinButtonSave.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonSave.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonSave.ForeColor = System.Drawing.Color.White;
            this.skinButtonSave.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.skinButtonSave.Location = new System.Drawing.Point(175, 184);
            this.skinButtonSave.MouseBack = ((System.Drawing.Image)(resources.GetObject("skinButtonSave.MouseBack")));
            this.skinButtonSave.Name = "skinButtonSave";
            this.skinButtonSave.NormlBack = ((System.Drawing.Image)(resources.GetObject("skinButtonSave.NormlBack")));
            this.skinButtonSave.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinButtonSave.Size = new System.Drawing.Size(90, 38);
            this.skinButtonSave.TabIndex = 3;
            this.skinButtonSave.Text = "保存";
            this.skinButtonSave.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.skinButtonSave.UseVisualStyleBackColor = false;
            // 
            // skinTextBoxValue
            // 
            this.skinTextBoxValue.BackColor = System.Drawing.Color.Transparent;
            this.skinTextBoxValue.Controls.Add(this.skinButtonUserList);
            this.skinTextBoxValue.DownBack = null;
            this.skinTextBoxValue.Icon = null;
            this.skinTextBoxValue.IconIsButton = false;
            this.skinTextBoxValue.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxValue.IsPasswordChat = '\0';
            this.skinTextBoxValue.IsSystemPasswordChar = false;
            this.skinTextBoxValue.Lines = new string[0];
            this.skinTextBoxValue.Location = new System.Drawing.Point(168, 111);
            this.skinTextBoxValue.Margin = new System.Windows.Forms.Padding(0);
            this.skinTextBoxValue.MaxLength = 32767;
            this.skinTextBoxValue.MinimumSize = new System.Drawing.Size(28, 28);
            this.skinTextBoxValue.MouseBack = null;
            this.skinTextBoxValue.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxValue.Multiline = true;
            this.skinTextBoxValue.Name = "skinTextBoxValue";
            this.skinTextBoxValue.NormlBack = null;
            this.skinTextBoxValue.Padding = new System.Windows.Forms.Padding(5, 5, 28, 5);
            this.skinTextBoxValue.ReadOnly = false;
            this.skinTextBoxValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.skinTextBoxValue.Size = new System.Drawing.Size(185, 30);
            // 
            // 
            // 
            this.skinTextBoxValue.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTextBoxValue.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinTextBoxValue.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinTextBoxValue.SkinTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinTextBoxValue.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.skinTextBoxValue.SkinTxt.Multiline = true;
            this.skinTextBoxValue.SkinTxt.Name = "BaseText";
            this.skinTextBoxValue.SkinTxt.Size = new System.Drawing.Size(152, 20);
            this.skinTextBoxValue.SkinTxt.TabIndex = 0;
            this.skinTextBoxValue.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBoxValue.SkinTxt.WaterText = "";
            this.skinTextBoxValue.SkinTxt.WordWrap = false;
            this.skinTextBoxValue.TabIndex = 46;
            this.skinTextBoxValue.TabStop = true;
            this.skinTextBoxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.skinTextBoxValue.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.skinTextBoxValue.WaterText = "";
            this.skinTextBoxValue.WordWrap = false;
            // 
            // skinButtonUserList
            // 
            this.skinButtonUserList.BackColor = System.Drawing.Color.White;
            this.skinButtonUserList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinButtonUserList.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(21)))), ((int)(((byte)(26)))));
            this.skinButtonUserList.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonUserList.Cursor = System.Windows.Forms.Cursors.Default;
            this.skinButtonUserList.DownBack = ((System.Drawing.Image)(resources.GetObject("skinButtonUserList.DownBack")));
            this.skinButtonUserList.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonUserList.IsEnabledDraw = false;
            this.skinButtonUserList.Location = new System.Drawing.Point(235, 3);
            this.skinButtonUserList.Margin = new System.Windows.Forms.Padding(0);
            this.skinButtonUserList.MouseBack = ((System.Drawing.Image)(resources.GetObject("skinButtonUserList.MouseBack")));
            this.skinButtonUserList.Name = "skinButtonUserList";
            this.skinButtonUserList.NormlBack = ((System.Drawing.Image)(resources.GetObject("skinButtonUserList.NormlBack")));
            this.skinButtonUserList.Size = new System.Drawing.Size(22, 24);
            this.skinButtonUserList.TabIndex = 36;
            this.skinButtonUserList.UseVisualStyleBackColor = false;
            // 
            // EmployeeDialog
            // 
            this.AcceptButton = this.skinButtonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(73)))), ((int)(((byte)(93)))));
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(73)))), ((int)(((byte)(93)))));
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(73)))), ((int)(((byte)(93)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 50;
            this.ClientSize = new System.Drawing.Size(440, 266);
            this.CloseBoxSize = new System.Drawing.Size(30, 30);
            this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
            this.ControlBoxOffset = new System.Drawing.Point(8, 8);
            this.Controls.Add(this.skinTextBoxValue);
            this.Controls.Add(this.skinButtonSave);
            this.Controls.Add(this.skinLabelTitle);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmployeeDialog";
            this.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            this.ShowDrawIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新增";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(10, 0);
            this.TopMost = true;
            this.skinTextBoxValue.ResumeLayout(false);
            this.skinTextBoxValue.PerformLayout();
            this.ResumeLayout(false);
        }

        private CCWin.SkinControl.SkinLabel skinLabelTitle;
        private CCWin.SkinControl.SkinButton skinButtonSave;
        private CCWin.SkinControl.SkinTextBox skinTextBoxValue;
        private CCWin.SkinControl.SkinButton skinButtonUserList;
    }
}
