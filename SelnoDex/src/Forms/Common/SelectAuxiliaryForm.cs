/*
 * Builds a dropdown of move targets for a customer's period: optionally the root, then every
 * auxiliary, directory and document from DataProvider. The one target matching both the type and
 * the Id of the open container is left out. Each item carries its target object in Tag, and Save
 * splits that object back into the three typed arguments of the virtual MoveTo. The public
 * constructor keeps the bills and offers the root only when a container is open. The protected
 * constructor lets derived forms decide about the root, and InsertInto adds new files to whichever
 * target they receive.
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
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.Bill;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Providers.DataProviders;

namespace SelnoDex.Forms.Common
{
    /// <summary>
    /// 移动票据: moves bills of the current period to the root, an auxiliary folder, a directory or
    /// a document. The container the bills are in now is not offered. The forms that move a
    /// directory's or a document's image paths derive from it and file the bills their own way.
    /// </summary>
    public class SelectAuxiliaryForm : CCSkinMain
    {
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinLabel skinLabelTitle;
        protected Telerik.WinControls.UI.RadDropDownList radDropDownListTarget;
        protected CCWin.SkinControl.SkinButton skinButtonSave;
        /// <summary>
        /// Customer and Period are kept for InsertInto, which files new images under the same
        /// customer and period the list was built from.
        /// </summary>
        protected readonly CustomerInfoEx Customer;
        protected readonly PeriodInfo Period;
        /// <summary>
        /// Assigned only by the public constructor; a form built through the protected constructor
        /// leaves it null.
        /// </summary>
        private readonly List<BillInfo> _bills;

        /// <param name="container">The AuxiliaryInfo or GalvaRaDirectoryInfo that is open, or null at the root.</param>
        public SelectAuxiliaryForm(CustomerInfoEx customer, PeriodInfo period, object container, List<BillInfo> bills)
            : this(customer, period, container, container != null)
        {
            // The chained constructor runs first and fills the list. The root is offered only when
            // a container is open, because bills already at the root cannot be moved there.
            _bills = bills;
        }

        /// <param name="container">The AuxiliaryInfo, GalvaRaDirectoryInfo or DocumentInfo the bills are in, or null.</param>
        /// <param name="offerRoot">Whether the root is offered as a target.</param>
        protected SelectAuxiliaryForm(CustomerInfoEx customer, PeriodInfo period, object container, bool offerRoot)
        {
            InitializeComponent();
            this.Icon = CommonUtil.LogoIcon;
            CommonUtil.SetButtonStyle(skinButtonSave);
            Customer = customer;
            Period = period;
            // The root item is added first and carries a null Tag, so it becomes the default
            // selection whenever it is offered.
            if (offerRoot)
            {
                AddTarget("根目录", null);
            }
            foreach (var aux in DataProvider.SelectAuxiliaries(customer, period))
            {
                // Only an auxiliary with the container's Id is skipped. A container of another
                // type skips nothing in this loop, so with a directory of Id 5 open, an auxiliary
                // of Id 5 is still listed.
                if (!(container is AuxiliaryInfo current && current.Id == aux.Id))
                {
                    AddTarget("辅助核算：" + aux.Name, aux);
                }
            }
            foreach (var dir in DataProvider.SelectDirectory(customer, period))
            {
                // Same rule for directories: the open directory is hidden, and directories sharing
                // an Id with a container of another type stay listed.
                if (!(container is GalvaRaDirectoryInfo current && current.Id == dir.Id))
                {
                    AddTarget("目录：" + dir.Name, dir);
                }
            }
            foreach (var document in DataProvider.SelectDocuments(customer, period))
            {
                if (!(container is DocumentInfo current && current.Id == document.Id))
                {
                    AddTarget("单据：" + document.Name, document);
                }
            }
            // Selects the first item, which is the root when offered, or nothing when the list is
            // empty.
            radDropDownListTarget.SelectedIndex = radDropDownListTarget.Items.Count > 0 ? 0 : -1;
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
            // The root item carries no target, which moves the bills out of every container.
            MoveTo(item.Tag as AuxiliaryInfo, item.Tag as DocumentInfo, item.Tag as GalvaRaDirectoryInfo);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Each "as" cast yields null for the types that do not match the Tag. A tagged item
        /// therefore passes exactly one non-null argument, and the root item passes three nulls.
        /// </summary>
        protected virtual void MoveTo(AuxiliaryInfo aux, DocumentInfo document, GalvaRaDirectoryInfo directory)
        {
            DataProvider.ChangeLocation(_bills, aux, document, directory);
        }

        /// <summary>
        /// Inserts image files that are not stored yet into the chosen target.
        /// </summary>
        protected void InsertInto(List<string> files, AuxiliaryInfo aux, DocumentInfo document, GalvaRaDirectoryInfo directory)
        {
            // A non-null directory takes precedence and uses the directory overload. Otherwise aux
            // and document go to the other overload, even when both are null.
            if (directory != null)
            {
                DataProvider.InsertBillsFromFile(Customer, Period, directory, files);
            }
            else
            {
                DataProvider.InsertBillsFromFile(Customer, Period, aux, document, files);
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
            this.skinLabelTitle.Text = "移动到";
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
            // SelectAuxiliaryForm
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
            this.Name = "SelectAuxiliaryForm";
            this.Shadow = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "移动票据";
            this.TitleColor = Color.White;
            this.TitleOffset = new Point(10, 0);
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListTarget)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
