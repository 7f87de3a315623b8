/*
 * Lets the user pick a default scanner from the source names of the owner's Twain object. The
 * choice is stored as the "DefaultScanner" app setting, keyed to the executing assembly's
 * location. The constructor fills the dropdown and preselects the saved name. Save writes the
 * setting and closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using Telerik.WinControls.UI;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Forms.Main;

namespace SelnoDex.Forms.Common
{
    /// <summary>
    /// 扫描设置: lists the scanner sources of the main window's TWAIN instance and saves the chosen
    /// one as the "DefaultScanner" app setting, which scanning reads.
    /// </summary>
    public class ScannerSettingForm : CCSkinMain
    {
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinLabel skinLabelTitle;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListScanner;
        private CCWin.SkinControl.SkinButton skinButtonSave;

        /// <summary>
        /// Needs the main window because the scanner list comes from its Twain object, which this
        /// form may initialise.
        /// </summary>
        public ScannerSettingForm(MainForm owner)
        {
            InitializeComponent();
            this.Icon = CommonUtil.LogoIcon;
            CommonUtil.SetButtonStyle(skinButtonSave);
            skinButtonSave.Click += SkinButtonSave_Click;
            // InitScanner is tried once. If Twain is still null afterwards, the dropdown stays
            // empty and Save only shows the not-connected toast.
            if (owner.Twain == null)
            {
                owner.InitScanner();
            }
            if (owner.Twain == null)
            {
                return;
            }
            // Read before the loop so that each source name can be compared against the saved
            // choice.
            var current = CommonUtil.GetAppSettingKeyValue(System.Reflection.Assembly.GetExecutingAssembly().Location, "DefaultScanner");
            foreach (var name in owner.Twain.SourceNames)
            {
                radDropDownListScanner.Items.Add(new RadListDataItem() { Text = name });
                // The first source is selected as a fallback, and a later source equal to the
                // saved name moves the selection to itself. For sources A, B, C with "B" saved,
                // the selection ends on B; with nothing matching it stays on A.
                if (name == current || radDropDownListScanner.SelectedIndex < 0)
                {
                    radDropDownListScanner.SelectedIndex = radDropDownListScanner.Items.Count - 1;
                }
            }
        }

        private void SkinButtonSave_Click(object sender, EventArgs e)
        {
            // The selection is null only when no sources were listed.
            if (radDropDownListScanner.SelectedItem == null)
            {
                DialogHelper.ShowToast(this, "未连接到扫描仪！");
                return;
            }
            CommonUtil.SaveAppSettingKeyValue(System.Reflection.Assembly.GetExecutingAssembly().Location, "DefaultScanner", radDropDownListScanner.SelectedItem.Text);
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
            this.skinLabelTitle = new CCWin.SkinControl.SkinLabel();
            this.radDropDownListScanner = new Telerik.WinControls.UI.RadDropDownList();
            this.skinButtonSave = new CCWin.SkinControl.SkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListScanner)).BeginInit();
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
            this.skinLabelTitle.Text = "扫描仪";
            this.skinLabelTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // radDropDownListScanner
            // 
            this.radDropDownListScanner.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListScanner.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.radDropDownListScanner.Location = new Point(130, 87);
            this.radDropDownListScanner.Name = "radDropDownListScanner";
            this.radDropDownListScanner.Size = new Size(200, 26);
            this.radDropDownListScanner.TabIndex = 1;
            this.radDropDownListScanner.ThemeName = "Windows8";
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
            // ScannerSettingForm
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
            this.Controls.Add(this.radDropDownListScanner);
            this.Controls.Add(this.skinLabelTitle);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScannerSettingForm";
            this.Shadow = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "扫描设置";
            this.TitleColor = Color.White;
            this.TitleOffset = new Point(10, 0);
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListScanner)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
