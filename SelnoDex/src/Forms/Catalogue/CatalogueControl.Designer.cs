namespace SelnoDex.Forms.Catalogue {
    partial class CatalogueControl {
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.labelTip = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.line2 = new System.Windows.Forms.Label();
            this.panelPayMode = new System.Windows.Forms.Panel();
            this.buttonGroup = new SelnoDex.Core.Controls.GalvaraButtonGroup();
            this.labelPayModeTitle = new SelnoDex.Core.Controls.GalvaraLabel();
            this.galvaraComboBox = new SelnoDex.Core.Controls.GalvaraComboBox();
            this.labelNew = new SelnoDex.Core.Controls.GalvaraLabel();
            this.labelTitle = new SelnoDex.Core.Controls.GalvaraLabel();
            this.line = new SelnoDex.Core.Controls.GalvaraLabel();
            this.panelPayMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTip
            // 
            this.labelTip.Image = global::SelnoDex.Properties.Resources.q;
            this.labelTip.Location = new System.Drawing.Point(116, 29);
            this.labelTip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(15, 15);
            this.labelTip.TabIndex = 3;
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.line2.Location = new System.Drawing.Point(0, 79);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(873, 1);
            this.line2.TabIndex = 4;
            // 
            // panelPayMode
            // 
            this.panelPayMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPayMode.Controls.Add(this.buttonGroup);
            this.panelPayMode.Controls.Add(this.labelPayModeTitle);
            this.panelPayMode.Location = new System.Drawing.Point(573, 1);
            this.panelPayMode.Name = "panelPayMode";
            this.panelPayMode.Size = new System.Drawing.Size(300, 78);
            this.panelPayMode.TabIndex = 5;
            // 
            // buttonGroup
            // 
            this.buttonGroup.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.buttonGroup.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.buttonGroup.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.buttonGroup.HoverColor = System.Drawing.Color.White;
            this.buttonGroup.Location = new System.Drawing.Point(84, 9);
            this.buttonGroup.Name = "buttonGroup";
            this.buttonGroup.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.buttonGroup.Radius = 2;
            this.buttonGroup.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.buttonGroup.SelectedColor = System.Drawing.Color.White;
            this.buttonGroup.SelectIndex = -1;
            this.buttonGroup.ShowBorder = true;
            this.buttonGroup.Size = new System.Drawing.Size(200, 30);
            this.buttonGroup.TabIndex = 3;
            this.buttonGroup.Text = "银行|现金|第三方";
            // 
            // labelPayModeTitle
            // 
            this.labelPayModeTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPayModeTitle.AutoSize = true;
            this.labelPayModeTitle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelPayModeTitle.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.labelPayModeTitle.BorderWidth = 1;
            this.labelPayModeTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelPayModeTitle.Location = new System.Drawing.Point(2, 14);
            this.labelPayModeTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelPayModeTitle.Name = "labelPayModeTitle";
            this.labelPayModeTitle.Radius = 0;
            this.labelPayModeTitle.ShowBorder = false;
            this.labelPayModeTitle.Size = new System.Drawing.Size(74, 21);
            this.labelPayModeTitle.TabIndex = 2;
            this.labelPayModeTitle.Text = "支付方式";
            // 
            // galvaraComboBox
            // 
            this.galvaraComboBox.DisabledBackColor = System.Drawing.Color.White;
            this.galvaraComboBox.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.galvaraComboBox.DisabledForeColor = System.Drawing.Color.Black;
            this.galvaraComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.galvaraComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.galvaraComboBox.DropDownWidth = 85;
            this.galvaraComboBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.galvaraComboBox.HoverBackColor = System.Drawing.Color.White;
            this.galvaraComboBox.HoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.galvaraComboBox.HoverForeColor = System.Drawing.Color.Black;
            this.galvaraComboBox.HoverItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.galvaraComboBox.HoverItemForeColor = System.Drawing.Color.Black;
            this.galvaraComboBox.ItemHeight = 22;
            this.galvaraComboBox.Items.AddRange(new object[] {
            "支付宝",
            "微信"});
            this.galvaraComboBox.Location = new System.Drawing.Point(770, 45);
            this.galvaraComboBox.Name = "galvaraComboBox";
            this.galvaraComboBox.NormalBackColor = System.Drawing.Color.White;
            this.galvaraComboBox.NormalBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.galvaraComboBox.NormalForeColor = System.Drawing.Color.Black;
            this.galvaraComboBox.NormalItemBackColor = System.Drawing.Color.White;
            this.galvaraComboBox.NormalItemForeColor = System.Drawing.Color.Black;
            this.galvaraComboBox.PressBackColor = System.Drawing.Color.White;
            this.galvaraComboBox.PressBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.galvaraComboBox.PressForeColor = System.Drawing.Color.Black;
            this.galvaraComboBox.Size = new System.Drawing.Size(85, 28);
            this.galvaraComboBox.TabIndex = 4;
            this.galvaraComboBox.Visible = false;
            // 
            // labelNew
            // 
            this.labelNew.AutoSize = true;
            this.labelNew.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelNew.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.labelNew.BorderWidth = 1;
            this.labelNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelNew.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(161)))), ((int)(((byte)(222)))));
            this.labelNew.Location = new System.Drawing.Point(45, 53);
            this.labelNew.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNew.Name = "labelNew";
            this.labelNew.Radius = 0;
            this.labelNew.ShowBorder = false;
            this.labelNew.Size = new System.Drawing.Size(32, 17);
            this.labelNew.TabIndex = 2;
            this.labelNew.Text = "新增";
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.AutoSize = true;
            this.labelTitle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.labelTitle.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.labelTitle.BorderWidth = 1;
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelTitle.Location = new System.Drawing.Point(27, 26);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Radius = 0;
            this.labelTitle.ShowBorder = false;
            this.labelTitle.Size = new System.Drawing.Size(74, 21);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "单据目录";
            // 
            // line
            // 
            this.line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.line.BorderColor = System.Drawing.Color.Transparent;
            this.line.BorderDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.line.BorderWidth = 1;
            this.line.Location = new System.Drawing.Point(140, 10);
            this.line.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.line.Name = "line";
            this.line.Radius = 0;
            this.line.ShowBorder = false;
            this.line.Size = new System.Drawing.Size(1, 60);
            this.line.TabIndex = 0;
            // 
            // CatalogueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.galvaraComboBox);
            this.Controls.Add(this.line2);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.labelNew);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.line);
            this.Controls.Add(this.panelPayMode);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "CatalogueControl";
            this.Size = new System.Drawing.Size(873, 80);
            this.panelPayMode.ResumeLayout(false);
            this.panelPayMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SelnoDex.Core.Controls.GalvaraLabel line;
        private SelnoDex.Core.Controls.GalvaraLabel labelTitle;
        private SelnoDex.Core.Controls.GalvaraLabel labelNew;
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label line2;
        private System.Windows.Forms.Panel panelPayMode;
        private SelnoDex.Core.Controls.GalvaraLabel labelPayModeTitle;
        private Core.Controls.GalvaraButtonGroup buttonGroup;
        private Core.Controls.GalvaraComboBox galvaraComboBox;
    }
}
