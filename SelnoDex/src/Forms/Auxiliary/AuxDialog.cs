/*
 * A modal add dialog that creates one auxiliary accounting item for the current customer. The
 * caller opens it through a ShowDialog overload. The type-based overload stores AuxiliaryType,
 * which the two-field overload reads for its Attribute list and the save handler reads for its Id.
 * The one-field overload hides the dropdown row. On save, the typed text and the chosen attribute
 * go to GalvaraApi.AddAuxiliaryItem, and the created item is exposed through AuxiliaryItem once
 * DialogResult is OK.
 */
using System;
using System.Windows.Forms;
using SelnoDex.API;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Properties;
using SelnoDex.Providers;

namespace SelnoDex.Forms.Auxiliary
{
	public class AuxDialog : CCWin.CCSkinMain
	{
		private System.ComponentModel.IContainer components;
		private CCWin.SkinControl.SkinLabel skinLabelTitle;
		private CCWin.SkinControl.SkinButton skinButtonSave;
		private CCWin.SkinControl.SkinLabel skinLabelTitle2;
		private Telerik.WinControls.UI.RadDropDownList radDropDownList;
		private CCWin.SkinControl.SkinTextBox skinTextBoxValue;
		private CCWin.SkinControl.SkinButton skinButtonUserList;
		private CCWin.SkinControl.SkinLabel skinLabel1;
		public string Value
		{
			get
			{
				return skinTextBoxValue.Text;
			}
		}

		/// <summary>
		/// Uses the null-conditional, so this returns null rather than throwing when no item is
		/// selected.
		/// </summary>
		public string Value2
		{
			get
			{
				return radDropDownList.SelectedItem?.ToString();
			}
		}

		public AuxiliaryType AuxiliaryType
		{
			get;
			set;
		}

		/// <summary>
		/// Assigned only by a successful save, so it stays null when the dialog is closed any other
		/// way.
		/// </summary>
		public AuxiliaryItem AuxiliaryItem
		{
			get;
			set;
		}

		public AuxDialog()
		{
			this.InitializeComponent();
			this.skinButtonSave.Click += new System.EventHandler(this.SkinButtonSave_Click);
			base.Icon = CommonUtil.LogoIcon;
			// Must follow InitializeComponent, which sets Multiline to true; this call overrides
			// that.
			this.skinTextBoxValue.Multiline = false;
			CommonUtil.SetButtonStyle(this.skinButtonSave);
		}

		public DialogResult ShowDialog(AuxiliaryType auxType)
		{
			// Stored before either overload runs because later steps read it.
			this.AuxiliaryType = auxType;
			// Only the department type, matched by its exact name, gets the second expense-type
			// field.
			if (auxType.Name == "部门")
			{
				return this.ShowDialog("部门", "费用类型");
			}
			return this.ShowDialog(auxType.Name);
		}

		public DialogResult ShowDialog(string title)
		{
			this.skinLabelTitle.Text = title;
			this.skinLabelTitle2.Visible = false;
			this.radDropDownList.Visible = false;
			// The dropdown row is hidden, so the single field moves down 20 px. Each call moves it
			// again on the same instance.
			this.skinLabelTitle.Top += 20;
			this.skinTextBoxValue.Top += 20;
			return base.ShowDialog();
		}

		public DialogResult ShowDialog(string title1, string title2)
		{
			this.skinLabelTitle.Text = title1;
			this.skinLabelTitle2.Text = title2;
			// Clearing first keeps a reused instance from listing earlier attributes twice.
			this.radDropDownList.Items.Clear();
			// Reads AuxiliaryType, so that property must be set before this overload is called.
			string[] attribute = this.AuxiliaryType.Attribute.ToArray();
			for (int i = 0; i < attribute.Length; i++)
			{
				string text = attribute[i];
				this.radDropDownList.Items.Add(new Telerik.WinControls.UI.RadListDataItem(text)
				{
					Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point),
					TextAlignment = System.Drawing.ContentAlignment.MiddleLeft
				});
			}
			// With no attributes nothing is selected, and save then does nothing.
			if (this.radDropDownList.Items.Count > 0)
			{
				this.radDropDownList.SelectedIndex = 0;
			}
			return base.ShowDialog();
		}

		private void SkinButtonSave_Click(object sender, EventArgs e)
		{
			// While the dropdown is shown a selection is required. Otherwise Value2 is null and is
			// sent as such.
			if (this.radDropDownList.Visible && this.radDropDownList.SelectedIndex == -1)
			{
				return;
			}
			// Without a current customer, save silently does nothing.
			if (Global.Customer == null)
			{
				return;
			}
			string value = this.Value;
			string value2 = this.Value2;
			Core.Entities.Result<AuxiliaryItem> result = GalvaraApi.AddAuxiliaryItem(Global.Customer.Id, value, this.AuxiliaryType.Id, value2);
			// Only code "0" counts as success. A null result gets a generic message and the dialog
			// stays open.
			if (result == null || result.Code != "0")
			{
				// A non-null failure shows the server's Msg text rather than the fixed message.
				DialogHelper.Prompt((result == null) ? "添加辅助核算条目失败！" : result.Msg);
				return;
			}
			this.AuxiliaryItem = result.Data;
			// Setting DialogResult closes the modal dialog.
			base.DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. In one-field mode the label moves from y=157 to 177 and the text box
		/// from 152 to 172, closer to the hidden dropdown's row at 199.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(AuxDialog));
			this.skinLabelTitle = new CCWin.SkinControl.SkinLabel();
			this.skinButtonSave = new CCWin.SkinControl.SkinButton();
			this.skinLabelTitle2 = new CCWin.SkinControl.SkinLabel();
			this.radDropDownList = new Telerik.WinControls.UI.RadDropDownList();
			this.skinTextBoxValue = new CCWin.SkinControl.SkinTextBox();
			this.skinButtonUserList = new CCWin.SkinControl.SkinButton();
			this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
			((System.ComponentModel.ISupportInitialize)this.radDropDownList).BeginInit();
			this.skinTextBoxValue.SuspendLayout();
			base.SuspendLayout();
			this.skinLabelTitle.BackColor = System.Drawing.Color.Transparent;
			this.skinLabelTitle.BorderColor = System.Drawing.Color.White;
			this.skinLabelTitle.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.skinLabelTitle.Location = new System.Drawing.Point(8, 157);
			this.skinLabelTitle.Name = "skinLabelTitle";
			this.skinLabelTitle.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.skinLabelTitle.Size = new System.Drawing.Size(127, 21);
			this.skinLabelTitle.TabIndex = 0;
			this.skinLabelTitle.Text = "部门";
			this.skinLabelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.skinButtonSave.BackColor = System.Drawing.Color.FromArgb(9, 140, 188);
			this.skinButtonSave.BaseColor = System.Drawing.Color.FromArgb(9, 140, 188);
			this.skinButtonSave.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.skinButtonSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.skinButtonSave.DownBack = Resources.login_back;
			this.skinButtonSave.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.skinButtonSave.Font = new System.Drawing.Font("微软雅黑", 15f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.skinButtonSave.ForeColor = System.Drawing.Color.White;
			this.skinButtonSave.GlowColor = System.Drawing.Color.FromArgb(9, 140, 188);
			this.skinButtonSave.Location = new System.Drawing.Point(205, 293);
			this.skinButtonSave.MouseBack = Resources.login_back;
			this.skinButtonSave.Name = "skinButtonSave";
			this.skinButtonSave.NormlBack = Resources.login_norml;
			this.skinButtonSave.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			this.skinButtonSave.Size = new System.Drawing.Size(90, 37);
			this.skinButtonSave.TabIndex = 3;
			this.skinButtonSave.Text = "保存";
			this.skinButtonSave.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.skinButtonSave.UseVisualStyleBackColor = false;
			this.skinLabelTitle2.BackColor = System.Drawing.Color.Transparent;
			this.skinLabelTitle2.BorderColor = System.Drawing.Color.White;
			this.skinLabelTitle2.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.skinLabelTitle2.Location = new System.Drawing.Point(8, 203);
			this.skinLabelTitle2.Name = "skinLabelTitle2";
			this.skinLabelTitle2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.skinLabelTitle2.Size = new System.Drawing.Size(127, 21);
			this.skinLabelTitle2.TabIndex = 4;
			this.skinLabelTitle2.Text = "核算类型";
			this.skinLabelTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.radDropDownList.AutoSize = false;
			this.radDropDownList.AutoSizeItems = true;
			this.radDropDownList.DefaultItemsCountInDropDown = 12;
			this.radDropDownList.DropDownHeight = 80;
			this.radDropDownList.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.radDropDownList.EnableMouseWheel = false;
			this.radDropDownList.FitItemsToSize = false;
			this.radDropDownList.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.radDropDownList.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
			this.radDropDownList.Location = new System.Drawing.Point(142, 199);
			this.radDropDownList.Name = "radDropDownList";
			this.radDropDownList.Size = new System.Drawing.Size(298, 30);
			this.radDropDownList.TabIndex = 11;
			this.radDropDownList.ThemeName = "Windows8";
			((Telerik.WinControls.UI.RadDropDownListElement)this.radDropDownList.GetChildAt(0)).DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			((Telerik.WinControls.UI.RadDropDownListElement)this.radDropDownList.GetChildAt(0)).Alignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.skinTextBoxValue.BackColor = System.Drawing.Color.Transparent;
			this.skinTextBoxValue.Controls.Add(this.skinButtonUserList);
			this.skinTextBoxValue.DownBack = null;
			this.skinTextBoxValue.Icon = null;
			this.skinTextBoxValue.IconIsButton = false;
			this.skinTextBoxValue.IconMouseState = CCWin.SkinClass.ControlState.Normal;
			this.skinTextBoxValue.IsPasswordChat = '\0';
			this.skinTextBoxValue.IsSystemPasswordChar = false;
			this.skinTextBoxValue.Lines = new string[0];
			this.skinTextBoxValue.Location = new System.Drawing.Point(142, 152);
			this.skinTextBoxValue.Margin = new System.Windows.Forms.Padding(0);
			this.skinTextBoxValue.MaxLength = 32767;
			this.skinTextBoxValue.MinimumSize = new System.Drawing.Size(28, 28);
			this.skinTextBoxValue.MouseBack = null;
			this.skinTextBoxValue.MouseState = CCWin.SkinClass.ControlState.Normal;
			this.skinTextBoxValue.Multiline = true;
			this.skinTextBoxValue.Name = "skinTextBoxValue";
			this.skinTextBoxValue.NormlBack = null;
			this.skinTextBoxValue.Padding = new System.Windows.Forms.Padding(5, 5, 28, 5);
			this.skinTextBoxValue.ReadOnly = false;
			this.skinTextBoxValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.skinTextBoxValue.Size = new System.Drawing.Size(298, 30);
			this.skinTextBoxValue.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.skinTextBoxValue.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skinTextBoxValue.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.skinTextBoxValue.SkinTxt.ForeColor = System.Drawing.Color.FromArgb(89, 87, 87);
			this.skinTextBoxValue.SkinTxt.Location = new System.Drawing.Point(5, 5);
			this.skinTextBoxValue.SkinTxt.Multiline = true;
			this.skinTextBoxValue.SkinTxt.Name = "BaseText";
			this.skinTextBoxValue.SkinTxt.Size = new System.Drawing.Size(265, 20);
			this.skinTextBoxValue.SkinTxt.TabIndex = 0;
			this.skinTextBoxValue.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.skinTextBoxValue.SkinTxt.WaterText = "";
			this.skinTextBoxValue.SkinTxt.WordWrap = false;
			this.skinTextBoxValue.TabIndex = 46;
			this.skinTextBoxValue.TabStop = true;
			this.skinTextBoxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.skinTextBoxValue.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this.skinTextBoxValue.WaterText = "";
			this.skinTextBoxValue.WordWrap = false;
			this.skinButtonUserList.BackColor = System.Drawing.Color.White;
			this.skinButtonUserList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.skinButtonUserList.BaseColor = System.Drawing.Color.FromArgb(24, 21, 26);
			this.skinButtonUserList.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.skinButtonUserList.Cursor = System.Windows.Forms.Cursors.Default;
			this.skinButtonUserList.DownBack = (System.Drawing.Image)componentResourceManager.GetObject("skinButtonUserList.DownBack");
			this.skinButtonUserList.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.skinButtonUserList.IsEnabledDraw = false;
			this.skinButtonUserList.Location = new System.Drawing.Point(235, 3);
			this.skinButtonUserList.Margin = new System.Windows.Forms.Padding(0);
			this.skinButtonUserList.MouseBack = (System.Drawing.Image)componentResourceManager.GetObject("skinButtonUserList.MouseBack");
			this.skinButtonUserList.Name = "skinButtonUserList";
			this.skinButtonUserList.NormlBack = (System.Drawing.Image)componentResourceManager.GetObject("skinButtonUserList.NormlBack");
			this.skinButtonUserList.Size = new System.Drawing.Size(22, 24);
			this.skinButtonUserList.TabIndex = 36;
			this.skinButtonUserList.UseVisualStyleBackColor = false;
			this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
			this.skinLabel1.BorderColor = System.Drawing.Color.White;
			this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 15f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.skinLabel1.ForeColor = System.Drawing.Color.White;
			this.skinLabel1.Location = new System.Drawing.Point(154, 22);
			this.skinLabel1.Name = "skinLabel1";
			this.skinLabel1.Size = new System.Drawing.Size(192, 35);
			this.skinLabel1.TabIndex = 47;
			this.skinLabel1.Text = "新增";
			this.skinLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			base.AutoScaleDimensions = new System.Drawing.SizeF(10f, 21f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = Resources.tipsback;
			base.BorderColor = System.Drawing.Color.FromArgb(60, 73, 93);
			base.CaptionFont = new System.Drawing.Font("微软雅黑", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			base.CaptionHeight = 50;
			base.ClientSize = new System.Drawing.Size(500, 380);
			base.CloseBoxSize = new System.Drawing.Size(30, 30);
			base.CloseDownBack = (System.Drawing.Image)componentResourceManager.GetObject("$this.CloseDownBack");
			base.CloseMouseBack = (System.Drawing.Image)componentResourceManager.GetObject("$this.CloseMouseBack");
			base.CloseNormlBack = (System.Drawing.Image)componentResourceManager.GetObject("$this.CloseNormlBack");
			base.ControlBoxOffset = new System.Drawing.Point(8, 8);
			base.Controls.Add(this.skinLabel1);
			base.Controls.Add(this.skinTextBoxValue);
			base.Controls.Add(this.radDropDownList);
			base.Controls.Add(this.skinLabelTitle2);
			base.Controls.Add(this.skinButtonSave);
			base.Controls.Add(this.skinLabelTitle);
			base.EffectCaption = CCWin.TitleType.Logo;
			this.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Margin = new System.Windows.Forms.Padding(5);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "AuxDialog";
			base.Radius = 10;
			base.ShowDrawIcon = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "";
			base.TitleColor = System.Drawing.Color.White;
			base.TitleOffset = new System.Drawing.Point(10, 0);
			base.TopMost = true;
			((System.ComponentModel.ISupportInitialize)this.radDropDownList).EndInit();
			this.skinTextBoxValue.ResumeLayout(false);
			this.skinTextBoxValue.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
