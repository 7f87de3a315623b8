/*
 * A skinned modal prompt with a title, one or two left-aligned message lines and up to two
 * buttons, where the first button confirms and the second declines. The five-string constructor
 * wires both buttons, and each click handler sets DialogResult, which closes a form shown with
 * ShowDialog and reports OK or Cancel. The three-string constructor sets text and a handler only
 * on the confirm button, leaving the second button with its designer settings. Cancel is set as
 * the starting result so any other way of closing also reads as a decline.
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
    public class DialogFormFonts : CCSkinMain
    {
        public DialogFormFonts(string title, string messageFirst, string messageSecond, string buttonName, string SecondbuttonName)
        {
            InitializeComponent();
            _title = title;
            skinLabelTitle.Text = title;
            radLabelInfoOne.Text = messageFirst;
            radLabelInfoTwo.Text = messageSecond;
            skinButtonOk.Text = buttonName;
            skinButtonOk.Click += new EventHandler(SkinButtonOk_Click);
            CommonUtil.SetButtonStyle(skinButtonOk);
            // The second button is styled by the same helper as the first, so both look alike.
            cancelButton.Text = SecondbuttonName;
            cancelButton.Click += new EventHandler(CancelButton_Click);
            CommonUtil.SetButtonStyle(cancelButton);
            DialogResult = DialogResult.Cancel;
        }
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Setting Cancel explicitly still closes the modal form, even though Cancel was
            // already the starting value.
            DialogResult = DialogResult.Cancel;
        }

        private void SkinButtonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private readonly string _title;
        /// <summary>
        /// Only the first message and the confirm button receive text here.
        /// </summary>
        public DialogFormFonts(string title, string messageFirst, string buttonName)
        {
            InitializeComponent();
            _title = title;
            skinLabelTitle.Text = title;
            radLabelInfoOne.Text = messageFirst;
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
            // InitializeComponent in this class never creates components, so this check keeps
            // Dispose from touching a null container.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogFormFonts));
            this.radLabelInfoTwo = new Telerik.WinControls.UI.RadLabel();
            this.radLabelInfoOne = new Telerik.WinControls.UI.RadLabel();
            this.skinLabelTitle = new CCWin.SkinControl.SkinLabel();
            this.cancelButton = new CCWin.SkinControl.SkinButton();
            this.skinButtonOk = new CCWin.SkinControl.SkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelInfoTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelInfoOne)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabelInfoTwo
            // 
            this.radLabelInfoTwo.AutoSize = false;
            this.radLabelInfoTwo.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radLabelInfoTwo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(45)))), ((int)(((byte)(33)))));
            this.radLabelInfoTwo.Location = new System.Drawing.Point(56, 170);
            this.radLabelInfoTwo.Name = "radLabelInfoTwo";
            this.radLabelInfoTwo.Size = new System.Drawing.Size(380, 50);
            this.radLabelInfoTwo.TabIndex = 10;
            this.radLabelInfoTwo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radLabelInfoOne
            // 
            this.radLabelInfoOne.AutoSize = false;
            this.radLabelInfoOne.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radLabelInfoOne.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radLabelInfoOne.Location = new System.Drawing.Point(56, 101);
            this.radLabelInfoOne.Name = "radLabelInfoOne";
            this.radLabelInfoOne.Size = new System.Drawing.Size(380, 52);
            this.radLabelInfoOne.TabIndex = 9;
            this.radLabelInfoOne.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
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
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.cancelButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.cancelButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelButton.DownBack = global::SelnoDex.Core.Properties.Resources.Blue_btnDown;
            this.cancelButton.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.cancelButton.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.cancelButton.ForeColor = System.Drawing.Color.White;
            this.cancelButton.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.cancelButton.Location = new System.Drawing.Point(272, 307);
            this.cancelButton.MouseBack = global::SelnoDex.Core.Properties.Resources.Blue_btnDown;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.NormlBack = global::SelnoDex.Core.Properties.Resources.Blue_btnNormal;
            this.cancelButton.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cancelButton.Size = new System.Drawing.Size(90, 34);
            this.cancelButton.TabIndex = 12;
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // skinButtonOk
            // 
            this.skinButtonOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.skinButtonOk.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.skinButtonOk.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonOk.DownBack = global::SelnoDex.Core.Properties.Resources.Blue_btnDown;
            this.skinButtonOk.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonOk.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.skinButtonOk.ForeColor = System.Drawing.Color.White;
            this.skinButtonOk.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(51)))), ((int)(((byte)(0)))));
            this.skinButtonOk.Location = new System.Drawing.Point(139, 307);
            this.skinButtonOk.MouseBack = global::SelnoDex.Core.Properties.Resources.Blue_btnDown;
            this.skinButtonOk.Name = "skinButtonOk";
            this.skinButtonOk.NormlBack = global::SelnoDex.Core.Properties.Resources.Blue_btnNormal;
            this.skinButtonOk.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinButtonOk.Size = new System.Drawing.Size(90, 34);
            this.skinButtonOk.TabIndex = 8;
            this.skinButtonOk.UseVisualStyleBackColor = false;
            // 
            // DialogFormFonts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::SelnoDex.Core.Properties.Resources.tipsback;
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
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.skinLabelTitle);
            this.Controls.Add(this.radLabelInfoTwo);
            this.Controls.Add(this.radLabelInfoOne);
            this.Controls.Add(this.skinButtonOk);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.EffectCaption = CCWin.TitleType.None;
            this.EffectWidth = 0;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(73)))), ((int)(((byte)(93)))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogFormFonts";
            this.Radius = 0;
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
        private SkinLabel skinLabelTitle;
        /// <summary>
        /// Placed to the right of the confirm button on the same row, with both buttons 90 by 34.
        /// </summary>
        private SkinButton cancelButton;
        private SkinButton skinButtonOk;
    }

}
