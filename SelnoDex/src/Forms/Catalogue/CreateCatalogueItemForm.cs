/*
 * A small dialog that asks for a name and creates a custom catalogue on the server for the current
 * customer and period. Save trims the name and calls the API. On failure it shows the server's
 * message, or a default one, and the dialog stays open. On success it stores a CatalogueItemInfo
 * built from the name and the returned data, then sets DialogResult to OK. When the dialog is
 * shown modally, that closes it, and the caller can read ItemInfo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using SelnoDex.API;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.Catalogue;
using SelnoDex.Providers;

namespace SelnoDex.Forms.Catalogue
{
    /// <summary>
    /// 新增自定义目录：在服务端为当前客户和会计期间创建目录，返回新的目录项
    /// </summary>
    public class CreateCatalogueItemForm : CCSkinMain
    {
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinLabel skinLabelTitle;
        private CCWin.SkinControl.SkinTextBox skinTextBoxName;
        private CCWin.SkinControl.SkinButton skinButtonSave;

        /// <summary>
        /// 新建的目录项
        /// </summary>
        public CatalogueItemInfo ItemInfo { get; private set; }

        public CreateCatalogueItemForm(CatalogueInfo catalogue)
        {
            InitializeComponent();
            this.Icon = CommonUtil.LogoIcon;
            CommonUtil.SetButtonStyle(skinButtonSave);
            // The window title is taken from the parent catalogue and replaces the designer's
            // default text.
            this.Text = "新增" + catalogue.Title;
            skinButtonSave.Click += SkinButtonSave_Click;
        }

        private void SkinButtonSave_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only entry becomes an empty string; only the server's reply
            // decides whether it is accepted.
            string name = skinTextBoxName.Text.Trim();
            // The server answers with the new folder's path.
            var result = GalvaraApi.Catalogue.CreateCustomeCatalogue(Global.Customer.Id, Global.Period.ToString(), name);
            if (result.IsFailed())
            {
                // If the server returns no message, a generic retry prompt is shown instead.
                DialogHelper.ShowToast(this, string.IsNullOrEmpty(result.Msg) ? "新增目录失败，请稍后重试！" : result.Msg);
                return;
            }
            ItemInfo = new CatalogueItemInfo(name, null, result.Data);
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

        /// <summary>
        /// Making skinButtonSave the AcceptButton lets Enter trigger save; the name box accepts at
        /// most 50 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skinLabelTitle = new CCWin.SkinControl.SkinLabel();
            this.skinTextBoxName = new CCWin.SkinControl.SkinTextBox();
            this.skinButtonSave = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // skinLabelTitle
            // 
            this.skinLabelTitle.BackColor = Color.Transparent;
            this.skinLabelTitle.BorderColor = Color.White;
            this.skinLabelTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skinLabelTitle.Location = new Point(20, 90);
            this.skinLabelTitle.Name = "skinLabelTitle";
            this.skinLabelTitle.Size = new Size(100, 21);
            this.skinLabelTitle.TabIndex = 0;
            this.skinLabelTitle.Text = "目录名称";
            this.skinLabelTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // skinTextBoxName
            // 
            this.skinTextBoxName.BackColor = Color.Transparent;
            this.skinTextBoxName.Location = new Point(130, 86);
            this.skinTextBoxName.MaxLength = 50;
            this.skinTextBoxName.Name = "skinTextBoxName";
            this.skinTextBoxName.Padding = new Padding(5);
            this.skinTextBoxName.Size = new Size(220, 30);
            this.skinTextBoxName.SkinTxt.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.skinTextBoxName.SkinTxt.ForeColor = Color.FromArgb(89, 87, 87);
            this.skinTextBoxName.TabIndex = 1;
            this.skinTextBoxName.WaterText = "请输入目录名称";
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
            this.skinButtonSave.Text = "保  存";
            this.skinButtonSave.UseVisualStyleBackColor = false;
            // 
            // CreateCatalogueItemForm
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
            this.Controls.Add(this.skinTextBoxName);
            this.Controls.Add(this.skinLabelTitle);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateCatalogueItemForm";
            this.Shadow = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "新增目录";
            this.TitleColor = Color.White;
            this.TitleOffset = new Point(10, 0);
            this.ResumeLayout(false);
        }
    }
}
