/*
 * Shows the company number the server holds for the current customer in a small fixed dialog. The
 * lookup runs in the Load handler: if Global.Customer is set, GalvaraApi.GetCompanyNumber is
 * called with the customer's Id and the logged-in user's CompanyId. skinLabelNumber then gets
 * either the returned number or a failure text. The OK button does nothing but close the dialog
 * with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using SelnoDex.API;
using SelnoDex.Core.Common;
using SelnoDex.Core.Extensions;
using SelnoDex.Providers;

namespace SelnoDex.Forms.Common
{
    /// <summary>
    /// 获取公司编号 (通用版 only): shows the company number the server keeps for the current
    /// customer, or the server's message when it has none.
    /// </summary>
    public class GetCompanyNumberForm : CCSkinMain
    {
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinLabel skinLabelTitle;
        private CCWin.SkinControl.SkinLabel skinLabelNumber;
        private CCWin.SkinControl.SkinButton skinButtonSave;

        public GetCompanyNumberForm()
        {
            InitializeComponent();
            this.Icon = CommonUtil.LogoIcon;
            CommonUtil.SetButtonStyle(skinButtonSave);
            skinButtonSave.Click += (sender, e) => this.DialogResult = DialogResult.OK;
            // The request is made in Load, not in the constructor, so creating the form does not
            // contact the server until it is about to be shown.
            Load += GetCompanyNumberForm_Load;
        }

        private void GetCompanyNumberForm_Load(object sender, EventArgs e)
        {
            // With no current customer no request is made and the number label keeps its empty
            // designer text.
            if (Global.Customer == null)
            {
                return;
            }
            var result = GalvaraApi.GetCompanyNumber(Global.Customer.Id, CommonUtil.LoginUserInfo.CompanyId);
            if (result.IsSuccess() && result.Data != null)
            {
                skinLabelNumber.Text = result.Data.CompanyNumber;
            }
            else
            {
                // Both an unsuccessful result and a successful one without Data end up here,
                // showing the server's message after the fixed prefix.
                skinLabelNumber.Text = "获取失败：" + result?.Msg;
            }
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
            this.skinLabelTitle = new CCWin.SkinControl.SkinLabel();
            this.skinLabelNumber = new CCWin.SkinControl.SkinLabel();
            this.skinButtonSave = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // skinLabelTitle
            // 
            this.skinLabelTitle.BackColor = Color.Transparent;
            this.skinLabelTitle.BorderColor = Color.White;
            this.skinLabelTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelTitle.Location = new Point(40, 90);
            this.skinLabelTitle.Name = "skinLabelTitle";
            this.skinLabelTitle.Size = new Size(80, 21);
            this.skinLabelTitle.TabIndex = 0;
            this.skinLabelTitle.Text = "公司编号";
            this.skinLabelTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // skinLabelNumber
            // 
            this.skinLabelNumber.BackColor = Color.Transparent;
            this.skinLabelNumber.BorderColor = Color.White;
            this.skinLabelNumber.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelNumber.ForeColor = Color.FromArgb(95, 132, 205);
            this.skinLabelNumber.Location = new Point(130, 86);
            this.skinLabelNumber.Name = "skinLabelNumber";
            this.skinLabelNumber.Size = new Size(250, 28);
            this.skinLabelNumber.TabIndex = 1;
            this.skinLabelNumber.TextAlign = ContentAlignment.MiddleLeft;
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
            this.skinButtonSave.Location = new Point(160, 150);
            this.skinButtonSave.MouseBack = Properties.Resources.login_back;
            this.skinButtonSave.Name = "skinButtonSave";
            this.skinButtonSave.NormlBack = Properties.Resources.login_norml;
            this.skinButtonSave.RoundStyle = RoundStyle.All;
            this.skinButtonSave.Size = new Size(90, 38);
            this.skinButtonSave.TabIndex = 2;
            this.skinButtonSave.Text = "确  定";
            this.skinButtonSave.UseVisualStyleBackColor = false;
            // 
            // GetCompanyNumberForm
            // 
            this.AcceptButton = this.skinButtonSave;
            this.AutoScaleDimensions = new SizeF(10F, 21F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = Properties.Resources.mainback;
            this.BorderColor = Color.FromArgb(95, 132, 205);
            this.CaptionFont = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.CaptionHeight = 50;
            this.ClientSize = new Size(410, 220);
            this.CloseBoxSize = new Size(30, 30);
            this.ControlBoxOffset = new Point(8, 8);
            this.Controls.Add(this.skinButtonSave);
            this.Controls.Add(this.skinLabelNumber);
            this.Controls.Add(this.skinLabelTitle);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetCompanyNumberForm";
            this.Shadow = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "获取公司编号";
            this.TitleColor = Color.White;
            this.TitleOffset = new Point(10, 0);
            this.ResumeLayout(false);
        }
    }
}
