/*
 * A skinned modal message box that shows a title, one or two message lines and a single confirm
 * button, filling the controls built by InitializeComponent with text supplied by the caller. The
 * form's result starts as Cancel and only the button's click handler changes it to OK, so a caller
 * of ShowDialog can tell a confirm from any other way of closing.
 */
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using SelnoDex.Core.Common;
using SelnoDex.Core.Properties;

namespace SelnoDex.Core.Dialogs
{
    public class DialogForm : CCSkinMain
    {
        /// <summary>
        /// Fills both message labels; the second label uses a smaller reddish font under the first.
        /// </summary>
        public DialogForm(string title, string messageFirst,string messageSecond, string buttonName)
        {
            InitializeComponent();
            _title = title;
            skinLabelTitle.Text = title;
            radLabelInfoOne.Text =messageFirst;
            radLabelInfoTwo.Text = messageSecond;
            skinButtonOk.Text = buttonName;
            skinButtonOk.Click += new EventHandler(SkinButtonOk_Click);
            CommonUtil.SetButtonStyle(skinButtonOk);
            // Set after InitializeComponent, so closing by the close box or keyboard still reports
            // Cancel.
            DialogResult = DialogResult.Cancel;
        }
        
        private void SkinButtonOk_Click(object sender, EventArgs e)
        {
            // Assigning DialogResult on a form shown with ShowDialog closes it and returns OK to
            // the caller.
            DialogResult = DialogResult.OK;
        }

        private readonly string _title;
        /// <summary>
        /// Same as the four-string constructor except the second label's text is not assigned.
        /// </summary>
        public DialogForm( string title, string messageFirst, string buttonName)
        {
            InitializeComponent();
            _title = title;
            skinLabelTitle.Text = title;
            radLabelInfoOne.Text =messageFirst;
            skinButtonOk.Text = buttonName;
            skinButtonOk.Click += new EventHandler(SkinButtonOk_Click);
            CommonUtil.SetButtonStyle(skinButtonOk);
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-owned components only on explicit disposal, before the base form
            // cleans up.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogForm));
            this.radLabelInfoTwo = new Telerik.WinControls.UI.RadLabel();
            this.radLabelInfoOne = new Telerik.WinControls.UI.RadLabel();
            skinButtonOk = new CCWin.SkinControl.SkinButton();
            this.skinLabelTitle = new CCWin.SkinControl.SkinLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelInfoTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelInfoOne)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabelInfoTwo
            // 
            this.radLabelInfoTwo.AutoSize = false;
            this.radLabelInfoTwo.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radLabelInfoTwo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(45)))), ((int)(((byte)(33)))));
            this.radLabelInfoTwo.Location = new System.Drawing.Point(56, 218);
            this.radLabelInfoTwo.Name = "radLabelInfoTwo";
            this.radLabelInfoTwo.Size = new System.Drawing.Size(380, 27);
            this.radLabelInfoTwo.TabIndex = 10;
            this.radLabelInfoTwo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radLabelInfoOne
            // 
            this.radLabelInfoOne.AutoSize = false;
            this.radLabelInfoOne.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radLabelInfoOne.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radLabelInfoOne.Location = new System.Drawing.Point(56, 101);
            this.radLabelInfoOne.Name = "radLabelInfoOne";
            this.radLabelInfoOne.Size = new System.Drawing.Size(380, 116);
            this.radLabelInfoOne.TabIndex = 9;
            this.radLabelInfoOne.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinButtonOk
            // 
            skinButtonOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            skinButtonOk.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            skinButtonOk.ControlState = CCWin.SkinClass.ControlState.Normal;
            skinButtonOk.Cursor = System.Windows.Forms.Cursors.Hand;
            skinButtonOk.DownBack = global::SelnoDex.Core.Properties.Resources.Blue_btnDown;
            skinButtonOk.DrawType = CCWin.SkinControl.DrawStyle.Img;
            skinButtonOk.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            skinButtonOk.ForeColor = System.Drawing.Color.White;
            skinButtonOk.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            skinButtonOk.Location = new System.Drawing.Point(201, 307);
            skinButtonOk.MouseBack = global::SelnoDex.Core.Properties.Resources.Blue_btnDown;
            skinButtonOk.Name = "skinButtonOk";
            skinButtonOk.NormlBack = global::SelnoDex.Core.Properties.Resources.Blue_btnNormal;
            skinButtonOk.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            skinButtonOk.Size = new System.Drawing.Size(90, 34);
            skinButtonOk.TabIndex = 8;
            skinButtonOk.UseVisualStyleBackColor = false;
            // 
            // skinLabelTitle
            // 
            this.skinLabelTitle.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelTitle.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelTitle.BorderColor = System.Drawing.Color.White;
            this.skinLabelTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelTitle.Location = new System.Drawing.Point(154, 20);
            this.skinLabelTitle.Name = "skinLabelTitle";
            this.skinLabelTitle.Size = new System.Drawing.Size(192, 35);
            this.skinLabelTitle.TabIndex = 11;
            this.skinLabelTitle.Text = "提示信息";
            this.skinLabelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::SelnoDex.Core.Properties.Resources.tc_pic;
            this.BackRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(73)))), ((int)(((byte)(93)))));
            this.CanResize = false;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CaptionHeight = 40;
            this.ClientSize = new System.Drawing.Size(500, 381);
            this.CloseBoxSize = new System.Drawing.Size(30, 30);
            this.CloseDownBack = SelnoDex.Core.Properties.Resources.CloseDownBack;
            this.CloseMouseBack = SelnoDex.Core.Properties.Resources.closeMouse;
            this.CloseNormlBack = SelnoDex.Core.Properties.Resources.CloseNormlBack;
            this.ControlBoxOffset = new System.Drawing.Point(8, 8);
            this.Controls.Add(this.skinLabelTitle);
            this.Controls.Add(this.radLabelInfoTwo);
            this.Controls.Add(this.radLabelInfoOne);
            this.Controls.Add(skinButtonOk);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.EffectCaption = CCWin.TitleType.None;
            this.EffectWidth = 0;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(73)))), ((int)(((byte)(93)))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogForm";
            this.Radius = 12;
            this.ShadowRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.ShadowWidth = 1;
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(10, 0);
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.radLabelInfoTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelInfoOne)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components;
        private RadLabel radLabelInfoTwo;
        private RadLabel radLabelInfoOne;
        private SkinButton skinButtonOk;
        private SkinLabel skinLabelTitle;
    }

}
