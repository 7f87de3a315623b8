/*
 * Shows a modal picker of periods and records the user's choice. The constructor adds one
 * drop-down item per period, keeps the PeriodInfo in the item's Tag, and preselects the item equal
 * to Current. The button copies the selected Tag into Target and sets DialogResult to OK, which
 * ends ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using Telerik.WinControls.UI;
using SelnoDex.Core.Common;
using SelnoDex.Core.Entities;

namespace SelnoDex.Forms.Common
{
    /// <summary>
    /// 移动账期: picks the period that the selected bills move to. It only chooses; the caller
    /// moves the bills when Target differs from Current.
    /// </summary>
    public class SelectPeriodForm : CCSkinMain
    {
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinLabel skinLabelTitle;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListPeriod;
        private CCWin.SkinControl.SkinButton skinButtonSave;

        /// <summary>
        /// The period the bills are in now.
        /// </summary>
        public PeriodInfo Current { get; }

        /// <summary>
        /// The chosen period; null until the user confirms.
        /// </summary>
        public PeriodInfo Target { get; private set; }

        public SelectPeriodForm(PeriodInfo current, IEnumerable<PeriodInfo> periods)
        {
            InitializeComponent();
            this.Icon = CommonUtil.LogoIcon;
            CommonUtil.SetButtonStyle(skinButtonSave);
            Current = current;
            // Items read "yyyy年MM月" as in the main window's period list; the current one is
            // preselected.
            foreach (var period in periods)
            {
                // period.period needs at least six characters: "202403" becomes "2024年03月".
                radDropDownListPeriod.Items.Add(new RadListDataItem()
                {
                    Text = period.period.Substring(0, 4) + "年" + period.period.Substring(4, 2) + "月",
                    Tag = period
                });
                if (period.Equals(current))
                {
                    // Items.Count - 1 is the item just added; if several periods equal current,
                    // the last wins, and if none do, nothing is preselected.
                    radDropDownListPeriod.SelectedIndex = radDropDownListPeriod.Items.Count - 1;
                }
            }
            skinButtonSave.Click += SkinButtonSave_Click;
        }

        private void SkinButtonSave_Click(object sender, EventArgs e)
        {
            Target = radDropDownListPeriod.SelectedItem?.Tag as PeriodInfo;
            // With no selection, Target stays null and the dialog stays open.
            if (Target == null)
            {
                return;
            }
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
            this.radDropDownListPeriod = new Telerik.WinControls.UI.RadDropDownList();
            this.skinButtonSave = new CCWin.SkinControl.SkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListPeriod)).BeginInit();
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
            this.skinLabelTitle.Text = "目标账期";
            this.skinLabelTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // radDropDownListPeriod
            // 
            this.radDropDownListPeriod.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListPeriod.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.radDropDownListPeriod.Location = new Point(130, 87);
            this.radDropDownListPeriod.Name = "radDropDownListPeriod";
            this.radDropDownListPeriod.Size = new Size(200, 26);
            this.radDropDownListPeriod.TabIndex = 1;
            this.radDropDownListPeriod.ThemeName = "Windows8";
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
            // SelectPeriodForm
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
            this.Controls.Add(this.radDropDownListPeriod);
            this.Controls.Add(this.skinLabelTitle);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectPeriodForm";
            this.Shadow = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "移动账期";
            this.TitleColor = Color.White;
            this.TitleOffset = new Point(10, 0);
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListPeriod)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
