/*
 * Collects a single document number in a modal dialog. The confirm button, which is also the Enter
 * key's accept button, trims the typed text. If nothing is left, it shows a toast and leaves the
 * dialog open; otherwise it returns OK, and callers read Number afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CCWin.SkinClass;

using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;

namespace SelnoDex.Forms.CreateNewBill
{
    public class DocumentReuploadDialog : CCWin.CCSkinMain
    {
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinLabel skinLabelTitle;
        private CCWin.SkinControl.SkinButton skinButtonSave;
        private CCWin.SkinControl.SkinTextBox skinTextBoxValue;
        private CCWin.SkinControl.SkinButton skinButtonUserList;

        public string Number { get; private set; }

        public DocumentReuploadDialog()
        {
            InitializeComponent();
            skinButtonSave.Click += SkinButtonSave_Click;
            this.Icon = CommonUtil.LogoIcon;
            // Overrides the designer's Multiline = true so the number is entered on one line.
            skinTextBoxValue.Multiline = false;
            CommonUtil.SetButtonStyle(skinButtonSave);
        }

        private void SkinButtonSave_Click(object sender, EventArgs e)
        {
            // Number is assigned before the check, so after a rejected click it holds an empty
            // string rather than null.
            Number = skinTextBoxValue.Text.Trim();
            if (string.IsNullOrEmpty(Number))
            {
                DialogHelper.ShowToast(this, "单据编号不能为空.");
                return;
            }

            // Setting DialogResult closes a form shown with ShowDialog and hands OK back to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentReuploadDialog));
            this.skinLabelTitle = new CCWin.SkinControl.SkinLabel();
            this.skinButtonSave = new CCWin.SkinControl.SkinButton();
            this.skinTextBoxValue = new CCWin.SkinControl.SkinTextBox();
            this.skinButtonUserList = new CCWin.SkinControl.SkinButton();
            this.skinTextBoxValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinLabelTitle
            // 
            this.skinLabelTitle.BackColor = Color.Transparent;
            this.skinLabelTitle.BorderColor = Color.White;
            this.skinLabelTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelTitle.Location = new Point(58, 116);
            this.skinLabelTitle.Name = "skinLabelTitle";
            this.skinLabelTitle.Padding = new Padding(0, 0, 3, 0);
            this.skinLabelTitle.Size = new Size(39, 21);
            this.skinLabelTitle.TabIndex = 0;
            this.skinLabelTitle.Text = "编号";
            this.skinLabelTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // skinButtonSave
            // 
            this.skinButtonSave.BackColor = Color.FromArgb(215, 51, 0);
            this.skinButtonSave.BaseColor = Color.FromArgb(215, 51, 0);
            this.skinButtonSave.ControlState = ControlState.Normal;
            this.skinButtonSave.Cursor = Cursors.Hand;
            this.skinButtonSave.DownBack = Properties.Resources.login_back;
            this.skinButtonSave.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonSave.Font = new Font("微软雅黑", 12F);
            this.skinButtonSave.ForeColor = Color.White;
            this.skinButtonSave.GlowColor = Color.FromArgb(215, 51, 0);
            this.skinButtonSave.Location = new Point(175, 184);
            this.skinButtonSave.MouseBack = Properties.Resources.login_back;
            this.skinButtonSave.Name = "skinButtonSave";
            this.skinButtonSave.NormlBack = Properties.Resources.login_norml;
            this.skinButtonSave.RoundStyle = RoundStyle.All;
            this.skinButtonSave.Size = new Size(90, 38);
            this.skinButtonSave.TabIndex = 3;
            this.skinButtonSave.Text = "确  定";
            this.skinButtonSave.UseVisualStyleBackColor = false;
            // 
            // skinTextBoxValue
            // 
            this.skinTextBoxValue.BackColor = Color.Transparent;
            this.skinTextBoxValue.Controls.Add(this.skinButtonUserList);
            this.skinTextBoxValue.DownBack = null;
            this.skinTextBoxValue.Icon = null;
            this.skinTextBoxValue.IconIsButton = false;
            this.skinTextBoxValue.IconMouseState = ControlState.Normal;
            this.skinTextBoxValue.IsPasswordChat = '\0';
            this.skinTextBoxValue.IsSystemPasswordChar = false;
            this.skinTextBoxValue.Lines = new string[0];
            this.skinTextBoxValue.Location = new Point(104, 111);
            this.skinTextBoxValue.Margin = new Padding(0);
            this.skinTextBoxValue.MaxLength = 32767;
            this.skinTextBoxValue.MinimumSize = new Size(28, 28);
            this.skinTextBoxValue.MouseBack = null;
            this.skinTextBoxValue.MouseState = ControlState.Normal;
            this.skinTextBoxValue.Multiline = true;
            this.skinTextBoxValue.Name = "skinTextBoxValue";
            this.skinTextBoxValue.NormlBack = null;
            this.skinTextBoxValue.Padding = new Padding(5, 5, 28, 5);
            this.skinTextBoxValue.ReadOnly = false;
            this.skinTextBoxValue.ScrollBars = ScrollBars.None;
            this.skinTextBoxValue.Size = new Size(278, 30);
            // 
            // skinTextBoxValue.BaseText
            // 
            this.skinTextBoxValue.SkinTxt.BorderStyle = BorderStyle.None;
            this.skinTextBoxValue.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBoxValue.SkinTxt.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.skinTextBoxValue.SkinTxt.ForeColor = Color.FromArgb(89, 87, 87);
            this.skinTextBoxValue.SkinTxt.Location = new Point(5, 5);
            this.skinTextBoxValue.SkinTxt.Multiline = true;
            this.skinTextBoxValue.SkinTxt.Name = "BaseText";
            this.skinTextBoxValue.SkinTxt.Size = new Size(245, 20);
            this.skinTextBoxValue.SkinTxt.TabIndex = 0;
            this.skinTextBoxValue.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBoxValue.SkinTxt.WaterText = "";
            this.skinTextBoxValue.SkinTxt.WordWrap = false;
            this.skinTextBoxValue.TabIndex = 46;
            this.skinTextBoxValue.TabStop = true;
            this.skinTextBoxValue.TextAlign = HorizontalAlignment.Left;
            this.skinTextBoxValue.WaterColor = Color.FromArgb(127, 127, 127);
            this.skinTextBoxValue.WaterText = "";
            this.skinTextBoxValue.WordWrap = false;
            // 
            // skinButtonUserList
            // 
            this.skinButtonUserList.BackColor = Color.White;
            this.skinButtonUserList.BackgroundImageLayout = ImageLayout.None;
            this.skinButtonUserList.BaseColor = Color.FromArgb(24, 21, 26);
            this.skinButtonUserList.ControlState = ControlState.Normal;
            this.skinButtonUserList.Cursor = Cursors.Default;
            this.skinButtonUserList.DownBack = ((Image)(resources.GetObject("skinButtonUserList.DownBack")));
            this.skinButtonUserList.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonUserList.IsEnabledDraw = false;
            this.skinButtonUserList.Location = new Point(235, 3);
            this.skinButtonUserList.Margin = new Padding(0);
            this.skinButtonUserList.MouseBack = ((Image)(resources.GetObject("skinButtonUserList.MouseBack")));
            this.skinButtonUserList.Name = "skinButtonUserList";
            this.skinButtonUserList.NormlBack = ((Image)(resources.GetObject("skinButtonUserList.NormlBack")));
            this.skinButtonUserList.Size = new Size(22, 24);
            this.skinButtonUserList.TabIndex = 36;
            this.skinButtonUserList.UseVisualStyleBackColor = false;
            // 
            // DocumentReuploadDialog
            // 
            this.AcceptButton = this.skinButtonSave;
            this.AutoScaleDimensions = new SizeF(10F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = Properties.Resources.mainback;
            this.BorderColor = Color.FromArgb(95, 132, 205);
            this.CaptionFont = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.CaptionHeight = 50;
            this.ClientSize = new Size(440, 266);
            this.CloseBoxSize = new Size(30, 30);
            this.CloseDownBack = ((Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((Image)(resources.GetObject("$this.CloseNormlBack")));
            this.ControlBoxOffset = new Point(8, 8);
            this.Controls.Add(this.skinTextBoxValue);
            this.Controls.Add(this.skinButtonSave);
            this.Controls.Add(this.skinLabelTitle);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentReuploadDialog";
            this.Shadow = false;
            this.ShowDrawIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单据重传";
            this.TitleColor = Color.White;
            this.TitleOffset = new Point(10, 0);
            this.TopMost = true;
            this.skinTextBoxValue.ResumeLayout(false);
            this.skinTextBoxValue.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
