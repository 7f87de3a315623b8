namespace SelnoDex.Controls
{
    partial class AuxListBox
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.labelRemove = new System.Windows.Forms.Label();
            this.labelAdd = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.SkinListBox = new SelnoDex.Controls.SkinListBoxEx();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.Color.White;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(1, 1);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 244);
            this.splitContainer.Panel1.Controls.Add(this.labelRemove);
            this.splitContainer.Panel1.Controls.Add(this.labelAdd);
            this.splitContainer.Panel1.Controls.Add(this.labelTitle);
            this.splitContainer.Panel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel2.Controls.Add(this.SkinListBox);
            this.splitContainer.Size = new System.Drawing.Size(216, 332);
            this.splitContainer.SplitterDistance = 34;
            this.splitContainer.SplitterWidth = 2;
            this.splitContainer.TabIndex = 0;
            // 
            // labelRemove
            // 
            this.labelRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelRemove.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelRemove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(200)))), ((int)(((byte)(223)))));
            this.labelRemove.Location = new System.Drawing.Point(175, 9);
            this.labelRemove.Margin = new System.Windows.Forms.Padding(0);
            this.labelRemove.Name = "labelRemove";
            this.labelRemove.Size = new System.Drawing.Size(32, 20);
            this.labelRemove.TabIndex = 5;
            this.labelRemove.Text = "删除";
            // 
            // labelAdd
            // 
            this.labelAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(200)))), ((int)(((byte)(223)))));
            this.labelAdd.Location = new System.Drawing.Point(142, 8);
            this.labelAdd.Margin = new System.Windows.Forms.Padding(0);
            this.labelAdd.Name = "labelAdd";
            this.labelAdd.Size = new System.Drawing.Size(32, 20);
            this.labelAdd.TabIndex = 4;
            this.labelAdd.Text = "添加";
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labelTitle.Location = new System.Drawing.Point(9, 6);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(37, 20);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.Text = "客户";
            // 
            // SkinListBox
            // 
            this.SkinListBox.Back = null;
            this.SkinListBox.BackColor = System.Drawing.Color.White;
            this.SkinListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SkinListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SkinListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.SkinListBox.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.SkinListBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.SkinListBox.FormattingEnabled = true;
            this.SkinListBox.ImageVisble = false;
            this.SkinListBox.ItemBorderVisble = false;
            this.SkinListBox.ItemGlassVisble = false;
            this.SkinListBox.ItemHeight = 28;
            this.SkinListBox.Location = new System.Drawing.Point(0, 0);
            this.SkinListBox.Margin = new System.Windows.Forms.Padding(0);
            this.SkinListBox.MouseColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(200)))), ((int)(((byte)(223)))));
            this.SkinListBox.Name = "SkinListBox";
            this.SkinListBox.Radius = 4;
            this.SkinListBox.RowBackColor2 = System.Drawing.Color.White;
            this.SkinListBox.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(200)))), ((int)(((byte)(223)))));
            this.SkinListBox.Size = new System.Drawing.Size(216, 296);
            this.SkinListBox.TabIndex = 0;
            // 
            // AuxListBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.splitContainer);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(8, 19, 8, 19);
            this.Name = "AuxListBox";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(218, 334);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Label labelRemove;
        private System.Windows.Forms.Label labelAdd;
        private System.Windows.Forms.Label labelTitle;
    }
}
