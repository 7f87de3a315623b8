using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using Telerik.WinControls.UI;
using SelnoDex.Core.Common;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Providers.DataProviders;

namespace SelnoDex.Forms.Common
{
    /// <summary>
    /// 移出目录: moves bills of a directory (image paths) to the root, an auxiliary folder, another
    /// directory or a document. For a directory that is not saved yet (IsNew) the bills are not
    /// stored, so they are inserted into the target instead.
    /// </summary>
    public class SelectAuxiliaryFormForDirectory : CCSkinMain
    {
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinLabel skinLabelTitle;
        private RadDropDownList radDropDownListTarget;
        private CCWin.SkinControl.SkinButton skinButtonSave;
        private readonly CustomerInfoEx _customer;
        private readonly PeriodInfo _period;
        private readonly GalvaRaDirectoryInfo _directory;
        private readonly List<string> _files;

        /// <summary>
        /// 目录尚未保存
        /// </summary>
        public bool IsNew { get; set; }

        public SelectAuxiliaryFormForDirectory(CustomerInfoEx customer, PeriodInfo period, GalvaRaDirectoryInfo directory, List<string> files)
        {
            InitializeComponent();
            this.Icon = CommonUtil.LogoIcon;
            CommonUtil.SetButtonStyle(skinButtonSave);
            _customer = customer;
            _period = period;
            _directory = directory;
            _files = files;
            AddTarget("根目录", null);
            foreach (var aux in DataProvider.SelectAuxiliaries(customer, period))
            {
                AddTarget("辅助核算：" + aux.Name, aux);
            }
            foreach (var dir in DataProvider.SelectDirectory(customer, period))
            {
                if (directory == null || dir.Id != directory.Id)
                {
                    AddTarget("目录：" + dir.Name, dir);
                }
            }
            foreach (var doc in DataProvider.SelectDocuments(customer, period))
            {
                AddTarget("单据：" + doc.Name, doc);
            }
            radDropDownListTarget.SelectedIndex = 0;
            skinButtonSave.Click += SkinButtonSave_Click;
        }

        private void AddTarget(string text, object target)
        {
            radDropDownListTarget.Items.Add(new RadListDataItem() { Text = text, Tag = target });
        }

        private void SkinButtonSave_Click(object sender, EventArgs e)
        {
            var item = radDropDownListTarget.SelectedItem;
            if (item == null)
            {
                return;
            }
            var aux = item.Tag as AuxiliaryInfo;
            var document = item.Tag as DocumentInfo;
            var directory = item.Tag as GalvaRaDirectoryInfo;
            if (!IsNew)
            {
                DataProvider.ChangeLocation(_files, aux, document, directory);
            }
            else if (directory != null)
            {
                DataProvider.InsertBillsFromFile(_customer, _period, directory, _files);
            }
            else
            {
                DataProvider.InsertBillsFromFile(_customer, _period, aux, document, _files);
            }
            if (document != null)
            {
                DataProvider.UpdateDocumentInfoTotalCountAuto(document);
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
            this.radDropDownListTarget = new Telerik.WinControls.UI.RadDropDownList();
            this.skinButtonSave = new CCWin.SkinControl.SkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListTarget)).BeginInit();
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
            this.skinLabelTitle.Text = "移出到";
            this.skinLabelTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // radDropDownListTarget
            // 
            this.radDropDownListTarget.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListTarget.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.radDropDownListTarget.Location = new Point(130, 87);
            this.radDropDownListTarget.Name = "radDropDownListTarget";
            this.radDropDownListTarget.Size = new Size(200, 26);
            this.radDropDownListTarget.TabIndex = 1;
            this.radDropDownListTarget.ThemeName = "Windows8";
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
            // SelectAuxiliaryFormForDirectory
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
            this.Controls.Add(this.radDropDownListTarget);
            this.Controls.Add(this.skinLabelTitle);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectAuxiliaryFormForDirectory";
            this.Shadow = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "移出目录";
            this.TitleColor = Color.White;
            this.TitleOffset = new Point(10, 0);
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListTarget)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
