namespace SelnoDex.Forms.Common
{
    partial class ShowPicForm4
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowPicForm4));
            this.pictureBox = new SelnoDex.Core.Controls.GalvaraPictureBox2();
            this.skinButtonSave = new CCWin.SkinControl.SkinButton();
            this.skinButtonReduce = new CCWin.SkinControl.SkinButton();
            this.skinButtonLeftRotate = new CCWin.SkinControl.SkinButton();
            this.skinButtonRightRotate = new CCWin.SkinControl.SkinButton();
            this.skinButtonEnlarge = new CCWin.SkinControl.SkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.Location = new System.Drawing.Point(1, 54);
            this.pictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox.MaxFactor = 0F;
            this.pictureBox.MinFactor = 0F;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.ShowNextButton = false;
            this.pictureBox.ShowPreviousButton = false;
            this.pictureBox.Size = new System.Drawing.Size(698, 432);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            this.pictureBox.WaitOnLoad = true;
            this.pictureBox.ZoomRatio = 1.2F;
            // 
            // skinButtonSave
            // 
            this.skinButtonSave.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonSave.BaseColor = System.Drawing.Color.Transparent;
            this.skinButtonSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonSave.DownBack = null;
            this.skinButtonSave.DrawType = CCWin.SkinControl.DrawStyle.Draw;
            this.skinButtonSave.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonSave.ForeColor = System.Drawing.Color.White;
            this.skinButtonSave.Image = SelnoDex.Properties.Resources._14_19;
            this.skinButtonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonSave.IsDrawBorder = false;
            this.skinButtonSave.Location = new System.Drawing.Point(589, 491);
            this.skinButtonSave.MouseBack = null;
            this.skinButtonSave.MouseBaseColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.skinButtonSave.Name = "skinButtonSave";
            this.skinButtonSave.NormlBack = null;
            this.skinButtonSave.Size = new System.Drawing.Size(100, 33);
            this.skinButtonSave.TabIndex = 9;
            this.skinButtonSave.Text = "保存图片";
            this.skinButtonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonSave.UseVisualStyleBackColor = false;
            // 
            // skinButtonReduce
            // 
            this.skinButtonReduce.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonReduce.BaseColor = System.Drawing.Color.Transparent;
            this.skinButtonReduce.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonReduce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonReduce.DownBack = null;
            this.skinButtonReduce.DrawType = CCWin.SkinControl.DrawStyle.Draw;
            this.skinButtonReduce.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonReduce.ForeColor = System.Drawing.Color.White;
            this.skinButtonReduce.Image = SelnoDex.Properties.Resources._14_13;
            this.skinButtonReduce.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonReduce.IsDrawBorder = false;
            this.skinButtonReduce.Location = new System.Drawing.Point(83, 491);
            this.skinButtonReduce.MouseBack = null;
            this.skinButtonReduce.MouseBaseColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.skinButtonReduce.Name = "skinButtonReduce";
            this.skinButtonReduce.NormlBack = null;
            this.skinButtonReduce.Size = new System.Drawing.Size(70, 33);
            this.skinButtonReduce.TabIndex = 8;
            this.skinButtonReduce.Text = "缩小";
            this.skinButtonReduce.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonReduce.UseVisualStyleBackColor = false;
            // 
            // skinButtonLeftRotate
            // 
            this.skinButtonLeftRotate.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonLeftRotate.BaseColor = System.Drawing.Color.Transparent;
            this.skinButtonLeftRotate.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonLeftRotate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonLeftRotate.DownBack = null;
            this.skinButtonLeftRotate.DrawType = CCWin.SkinControl.DrawStyle.Draw;
            this.skinButtonLeftRotate.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonLeftRotate.ForeColor = System.Drawing.Color.White;
            this.skinButtonLeftRotate.Image = SelnoDex.Properties.Resources._14_15;
            this.skinButtonLeftRotate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonLeftRotate.IsDrawBorder = false;
            this.skinButtonLeftRotate.Location = new System.Drawing.Point(154, 491);
            this.skinButtonLeftRotate.MouseBack = null;
            this.skinButtonLeftRotate.MouseBaseColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.skinButtonLeftRotate.Name = "skinButtonLeftRotate";
            this.skinButtonLeftRotate.NormlBack = null;
            this.skinButtonLeftRotate.Size = new System.Drawing.Size(87, 33);
            this.skinButtonLeftRotate.TabIndex = 7;
            this.skinButtonLeftRotate.Text = "左旋转";
            this.skinButtonLeftRotate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonLeftRotate.UseVisualStyleBackColor = false;
            // 
            // skinButtonRightRotate
            // 
            this.skinButtonRightRotate.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonRightRotate.BaseColor = System.Drawing.Color.Transparent;
            this.skinButtonRightRotate.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonRightRotate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonRightRotate.DownBack = null;
            this.skinButtonRightRotate.DrawType = CCWin.SkinControl.DrawStyle.Draw;
            this.skinButtonRightRotate.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonRightRotate.ForeColor = System.Drawing.Color.White;
            this.skinButtonRightRotate.Image = SelnoDex.Properties.Resources._14_17;
            this.skinButtonRightRotate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonRightRotate.IsDrawBorder = false;
            this.skinButtonRightRotate.Location = new System.Drawing.Point(242, 491);
            this.skinButtonRightRotate.MouseBack = null;
            this.skinButtonRightRotate.MouseBaseColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.skinButtonRightRotate.Name = "skinButtonRightRotate";
            this.skinButtonRightRotate.NormlBack = null;
            this.skinButtonRightRotate.Size = new System.Drawing.Size(89, 33);
            this.skinButtonRightRotate.TabIndex = 6;
            this.skinButtonRightRotate.Text = "右旋转";
            this.skinButtonRightRotate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonRightRotate.UseVisualStyleBackColor = false;
            // 
            // skinButtonEnlarge
            // 
            this.skinButtonEnlarge.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonEnlarge.BaseColor = System.Drawing.Color.Transparent;
            this.skinButtonEnlarge.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonEnlarge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonEnlarge.DownBack = null;
            this.skinButtonEnlarge.DrawType = CCWin.SkinControl.DrawStyle.Draw;
            this.skinButtonEnlarge.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonEnlarge.ForeColor = System.Drawing.Color.White;
            this.skinButtonEnlarge.Image = SelnoDex.Properties.Resources._14_10;
            this.skinButtonEnlarge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.skinButtonEnlarge.IsDrawBorder = false;
            this.skinButtonEnlarge.Location = new System.Drawing.Point(12, 491);
            this.skinButtonEnlarge.MouseBack = null;
            this.skinButtonEnlarge.MouseBaseColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.skinButtonEnlarge.Name = "skinButtonEnlarge";
            this.skinButtonEnlarge.NormlBack = null;
            this.skinButtonEnlarge.Size = new System.Drawing.Size(70, 33);
            this.skinButtonEnlarge.TabIndex = 5;
            this.skinButtonEnlarge.Text = "放大";
            this.skinButtonEnlarge.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButtonEnlarge.UseVisualStyleBackColor = false;
            // 
            // ShowPicForm4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(177, 177, 177);
            this.BorderColor = System.Drawing.Color.FromArgb(95, 132, 205);
            this.BorderRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.CanResize = false;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(95, 132, 205);
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 50;
            this.ClientSize = new System.Drawing.Size(700, 530);
            this.CloseBoxSize = new System.Drawing.Size(30, 30);
            this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
            this.ControlBoxOffset = new System.Drawing.Point(8, 8);
            this.Controls.Add(this.skinButtonSave);
            this.Controls.Add(this.skinButtonReduce);
            this.Controls.Add(this.skinButtonLeftRotate);
            this.Controls.Add(this.skinButtonRightRotate);
            this.Controls.Add(this.skinButtonEnlarge);
            this.Controls.Add(this.pictureBox);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowPicForm4";
            this.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看票据";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(10, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private SelnoDex.Core.Controls.GalvaraPictureBox2 pictureBox;
        private CCWin.SkinControl.SkinButton skinButtonSave;
        private CCWin.SkinControl.SkinButton skinButtonReduce;
        private CCWin.SkinControl.SkinButton skinButtonLeftRotate;
        private CCWin.SkinControl.SkinButton skinButtonRightRotate;
        private CCWin.SkinControl.SkinButton skinButtonEnlarge;
    }
}
