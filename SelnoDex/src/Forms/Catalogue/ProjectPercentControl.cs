/*
 * Lets the user split 100 percent across projects, as one default row or as several percentage
 * rows followed by an add icon. The two constructors and Create build the starting layout. The add
 * icon and the row buttons then switch between the two modes and renumber the rows. Every change
 * runs UpdateItems, which rebuilds Projects and RemainProjects so that each row offers only its
 * own choice plus the projects no other row holds. The last row cannot be edited and takes
 * whatever is left of 100 percent; GetResult reads the final split.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SelnoDex.Core.Controls;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.Document;
using SelnoDex.Extensions;
using SelnoDex.Forms.Auxiliary;
using SelnoDex.Properties;

namespace SelnoDex.Forms.Catalogue
{
	public class ProjectPercentControl : FlowLayoutPanel
	{
		/// <summary>
		/// Designer container; released in Dispose.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Single-project row shown while only one project is chosen; it stands for 100 percent and
		/// is swapped out for percentage rows when a second project is added.
		/// </summary>
		private CatalogueItemControl catalogueItemDefault;
		private PictureBox pictureBoxAdd;

		public event EventHandler<EventArgs> CloseEvent;

		public AuxiliaryType AuxiliaryType { get; set; }

		/// <summary>
		/// ProjectItems and RemainProjects are filled from auxiliary.Data here, so projects later
		/// added to AuxiliaryType.Data are not in ProjectItems.
		/// </summary>
		public ProjectPercentControl(AuxiliaryType auxiliary) : this()
		{
			AuxiliaryType = auxiliary;
			ProjectItems.AddRange(auxiliary.Data);

			RemainProjects.AddRange(auxiliary.Data);

			catalogueItemDefault.Items = RemainProjects.Cast<object>().ToList();

			catalogueItemDefault.AddButtonClick += CatalogueItemDefault_AddButtonClick;
		}

		public List<AuxiliaryItem> ProjectItems { get; } = new List<AuxiliaryItem>();

		public List<ProjectInfo> Projects { get; } = new List<ProjectInfo>();

		public List<AuxiliaryItem> RemainProjects { get; } = new List<AuxiliaryItem>();

		public ProjectPercentControl()
		{
			InitializeComponent();

			this.Width = 280;
			this.FlowDirection = FlowDirection.TopDown;
			this.WrapContents = false;
			this.Padding = new Padding(0);
			
			// Centres the add icon horizontally; for example a 121-pixel picture in the 280-pixel
			// panel gets a left margin of (280-121)/2 = 79.
			var margin = (Width - pictureBoxAdd.Width) / 2;
			pictureBoxAdd.Margin = new Padding(margin, 0, 0, 5);
			
			pictureBoxAdd.Click += LabelAdd_Click;

			// The designer adds the icon before the default row; removing and re-adding it moves
			// it to the end, so in the top-down flow it sits below the rows.
			Controls.Remove(pictureBoxAdd);
			this.Controls.Add(pictureBoxAdd);

			catalogueItemDefault.CloseButtonClick += CatalogueItemDefault_CloseButtonClick;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			var graphics = e.Graphics;
			// Dotted light-grey rounded border drawn one pixel inside the bounds so the right and
			// bottom edges stay visible.
			var path = DrawHelper.DrawRoundRect(0, 0, Width - 1, Height - 1, 1);
			Pen pen = new Pen(Color.FromArgb(224, 224, 224));
			pen.DashStyle = DashStyle.Dot;
			graphics.DrawPath(pen, path);
		}

		/// <summary>
		/// A new percentage row, titled after the rows already shown, listing every project and
		/// wired to this control's handlers.
		/// </summary>
		private CatalogueItemControl2 CreateRow(float percentage)
		{
			var item = new CatalogueItemControl2();
			item.Title = GetTitle();
			item.Padding = new Padding(0);
			item.Percentage = percentage;

			item.Items = ProjectItems.Cast<object>().ToList();

			item.CloseButtonClick += CatalogueItemControl_CloseButtonClick;
			item.PercentageChanged += CatalogueItemControl_PercentageChanged;
			item.SelectItemChanged += CatalogueItemControl_SelectItemChanged;
			item.AddButtonClick += CatalogueItemControl_AddButtonClick;
			return item;
		}

		/// <summary>
		/// In default mode the first click turns the default row into a 100 percent row that keeps
		/// its selection, then every click appends a 0 percent row. The icon is moved behind the
		/// new row so it stays last.
		/// </summary>
		private void LabelAdd_Click(object sender, EventArgs e)
		{
			if (OnlyOne())
			{
				var itemDefault = CreateRow(100.00f);
				if (catalogueItemDefault.SelectedItem != null)
				{
					itemDefault.SelectedItem = catalogueItemDefault.SelectedItem;
				}

				Controls.Remove(catalogueItemDefault);
				Controls.Add(itemDefault);
				ChangeAddIcon(false);
			}

			var item = CreateRow(0.00f);

			Controls.Remove(pictureBoxAdd);
			this.Controls.Add(item);
			this.Controls.Add(pictureBoxAdd);

			UpdateItems();
			UpdateLastItem();
		}

		private void CatalogueItemControl_CloseButtonClick(object sender, EventArgs e)
		{
			CatalogueItemControl2 catalogueItemCtrl = (CatalogueItemControl2)sender;

			Controls.Remove(catalogueItemCtrl);

			// Counts the remaining rows and renumbers their titles in order. Afterwards, i = 1
			// means no row is left, and i = 2 means exactly one is left.
			int i = 1;
			CatalogueItemControl2 ctrl = null;

			foreach (var r in Controls)
			{
				var catalogueItem = (r as CatalogueItemControl2);
				if (catalogueItem != null)
				{
					if (catalogueItem != catalogueItemCtrl)
					{
						ctrl = catalogueItem;
					}
					catalogueItem.Title = GetTitle(i++);
				}
			}

			if (i == 1)
			{
				CloseEvent?.Invoke(this, new EventArgs());
			}
			else if (i == 2)
			{
				// With one row left it is the first child, so it is removed and the default row
				// takes over its selection, returning to single-project mode.
				this.Controls.RemoveAt(0);
				if (ctrl != null)
				{
					catalogueItemDefault.SelectedItem = ctrl.SelectedItem;
				}

				Controls.Remove(pictureBoxAdd);
				Controls.Add(catalogueItemDefault);
				this.Controls.Add(pictureBoxAdd);

				ChangeAddIcon(true);
			}

			UpdateItems();
			UpdateLastItem();
		}

		private void CatalogueItemDefault_CloseButtonClick(object sender, EventArgs e)
		{
			CloseEvent?.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// Keeps the total at 100 by adjusting the last row other than the edited one. For example,
		/// with rows 50/30/20 and row two set to 60, the sum without the last row is 110. The
		/// remainder of -10 pulls row two back to 50 and sets the last row to 0.
		/// </summary>
		private void CatalogueItemControl_PercentageChanged(object sender, EventArgs e)
		{
			var currentItem = (CatalogueItemControl2)sender;
			CatalogueItemControl2 lastItem = null;
			foreach (var r in Controls)
			{
				var catalogueItem = (r as CatalogueItemControl2);
				if (catalogueItem != null)
				{
					if (catalogueItem != currentItem)
					{
						lastItem = catalogueItem;
					}
				}
			}

			float percentage = 0;
			foreach (var r in Controls)
			{
				var catalogueItem = (r as CatalogueItemControl2);
				if (catalogueItem != null)
				{
					if (catalogueItem != lastItem)
					{
						percentage += catalogueItem.Percentage;
					}
				}
			}

			if (lastItem != null)
			{
				float remainder = 100 - percentage;
				if (remainder >= 0)
				{
					lastItem.textBoxPercent.Text = remainder.ToString("F2");
					lastItem.Percentage = remainder;
				}
				else
				{
					currentItem.textBoxPercent.Text = (currentItem.Percentage + remainder).ToString("F2");
					currentItem.Percentage = currentItem.Percentage + remainder;

					lastItem.textBoxPercent.Text = 0.00.ToString("F2");
					lastItem.Percentage = 0.00F;
				}
			}
		}

		private void CatalogueItemControl_AddButtonClick(object sender, EventArgs e)
		{
			var catalogueItemCtrl = (CatalogueItemControl2)sender;

			// Runs UpdateItems even when the dialog is cancelled; a new item is appended to
			// AuxiliaryType.Data and selected in the clicked row.
			AuxDialog auxDialog = new AuxDialog();
			if (auxDialog.ShowDialog(AuxiliaryType) == DialogResult.OK)
			{
				var prject = auxDialog.AuxiliaryItem;
				if (prject == null)
				{
					return;
				}
				AuxiliaryType.Data.Add(prject);
				catalogueItemCtrl.SelectedItem = prject;
			}
			UpdateItems();
		}

		private void CatalogueItemDefault_AddButtonClick(object sender, EventArgs e)
		{
			var catalogueItemCtrl = (CatalogueItemControl)sender;

			AuxDialog auxDialog = new AuxDialog();
			if (auxDialog.ShowDialog(AuxiliaryType) == DialogResult.OK)
			{
				var prject = auxDialog.AuxiliaryItem;
				if (prject == null)
				{
					return;
				}
				AuxiliaryType.Data.Add(prject);
				catalogueItemCtrl.SelectedItem = prject;
			}
			UpdateItems();
		}

		private void CatalogueItemControl_SelectItemChanged(object sender, EventArgs e)
		{
			UpdateItems();
		}

		/// <summary>
		/// True as soon as any child casts to CatalogueItemControl, which in practice means the
		/// default row is shown.
		/// </summary>
		private bool OnlyOne()
		{
			foreach (var r in Controls)
			{
				var catalogueItem = (r as CatalogueItemControl);
				if (catalogueItem != null)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The title number is one more than the count of percentage rows already present; the new
		/// row is not yet added when this runs.
		/// </summary>
		private string GetTitle()
		{
			int n = 1;

			foreach (var r in this.Controls)
			{
				var catalogueItem = (r as CatalogueItemControl2);
				if (catalogueItem != null)
				{
					n++;
				}
			}

			return GetTitle(n);
		}

		private string GetTitle(int n)
		{
			// The ToChinese text has trailing '零' trimmed, and a leading '一' is dropped when the
			// text starts with "一十".
			var s = n.ToChinese().TrimEnd('零');
			if (s.StartsWith("一十"))
			{
				s = s.TrimStart('一');
			}

			return "项目" + s;
		}

		/// <summary>
		/// The icon with text is shown in default mode and the plain icon in multi-row mode; it is
		/// re-centred for the new image width.
		/// </summary>
		private void ChangeAddIcon(bool isFirst)
		{
			pictureBoxAdd.Image = isFirst ? Resources.add_blue_text : Resources.add_blue;
			int margin = (Width - pictureBoxAdd.Image.Width) / 2;
			pictureBoxAdd.Margin = new Padding(margin, 0, 0, 5);
		}

		private void UpdateItems()
		{
			// Projects keeps only rows with a selection. RemainProjects is ProjectItems minus
			// those ids, and each row then lists its own selection first, followed by the
			// remaining projects.
			Projects.Clear();
			foreach (var r in Controls)
			{
				var catalogueItem = (r as CatalogueItemControl2);
				if (catalogueItem != null)
				{
					if (catalogueItem.SelectedItem != null)
					{
						var item = (AuxiliaryItem)catalogueItem.SelectedItem;
						var itemNew = new ProjectInfo();
						itemNew.Id = item.Id;
						itemNew.Name = item.Name;
						itemNew.Percentage = catalogueItem.Percentage;
						itemNew.Item = item;
						Projects.Add(itemNew);
					}
				}
			}

			RemainProjects.Clear();
			foreach (var r in ProjectItems)
			{
				bool exist = false;
				foreach (var m in Projects)
				{
					if (r.Id == m.Id)
					{
						exist = true;
						break;
					}
				}
				if (!exist)
				{
					RemainProjects.Add(r);
				}
			}

			foreach (var r in Controls)
			{
				var catalogueItem = (r as CatalogueItemControl2);
				if (catalogueItem != null)
				{
					List<object> items = new List<object>();
					AuxiliaryItem item = catalogueItem.SelectedItem as AuxiliaryItem;
					if (item != null)
					{
						items.Add(item);
					}
					items.AddRange(RemainProjects.Cast<object>());
					catalogueItem.Items = items;
				}
			}
		}

		/// <summary>
		/// Every row becomes editable except the last, which is the one the percentage handler
		/// fills with the remainder.
		/// </summary>
		private void UpdateLastItem()
		{
			CatalogueItemControl2 itemLast = null;
			foreach (var r in Controls)
			{
				var catalogueItem = (r as CatalogueItemControl2);
				if (catalogueItem != null)
				{
					catalogueItem.PercentageEditable = true;
					itemLast = catalogueItem;
				}
			}

			if(itemLast != null)
			{
				itemLast.PercentageEditable = false;
			}
		}

		public List<ProjectInfo> GetResult()
		{
			// In multi-row mode rows without a selected project are left out.
			if (!OnlyOne())
			{
				var catalogueItems = new List<ProjectInfo>();
				foreach (var r in Controls)
				{
					var catalogueItem = (r as CatalogueItemControl2);
					if (catalogueItem != null)
					{
						var item = catalogueItem.SelectedItem as AuxiliaryItem;
						if (item == null)
						{
							continue;
						}
						var itemNew = new ProjectInfo();
						itemNew.Id = item.Id;
						itemNew.Name = item.Name;
						itemNew.Percentage = catalogueItem.Percentage;
						itemNew.Item = item;
						catalogueItems.Add(itemNew);
					}
				}
				return catalogueItems;
			}
			else
			{
				// In default mode the result is null when nothing is selected, otherwise a single
				// entry at 100 percent.
				if (catalogueItemDefault.SelectedItem == null)
				{
					return null; 
				}
				var item = (AuxiliaryItem)catalogueItemDefault.SelectedItem;
				var catalogueItems = new List<ProjectInfo>();
				var itemNew = new ProjectInfo();
				itemNew.Id = item.Id;
				itemNew.Name = item.Name;
				itemNew.Percentage = 100.00f;
				itemNew.Item = item;
				catalogueItems.Add(itemNew);
				return catalogueItems;
			}
		}

		/// <summary>
		/// Returns null when either argument is null or the list is empty. A single entry goes into
		/// the default row; several entries become percentage rows taking the given percentages
		/// without rebalancing.
		/// </summary>
		public static ProjectPercentControl Create(AuxiliaryType auxiliaryType, List<ProjectInfo> projectInfos)
		{
			if (projectInfos == null || projectInfos.Count == 0 || auxiliaryType == null)
			{
				return null;
			}

			var ctrl = new ProjectPercentControl(auxiliaryType);
			if (projectInfos.Count == 1)
			{
				var projectInfo = projectInfos[0];
				ctrl.catalogueItemDefault.SelectedItem = projectInfo.Item;
			}
			else
			{
				ctrl.Controls.Remove(ctrl.catalogueItemDefault);
				ctrl.Controls.Remove(ctrl.pictureBoxAdd);

				foreach (var projectInfo in projectInfos)
				{
					// Rows are made like those of the add button; the add button and the last-row
					// lock are restored after the loop.
					var item = ctrl.CreateRow(projectInfo.Percentage);
					item.SelectedItem = projectInfo.Item;
					ctrl.Controls.Add(item);
				}

				ctrl.Controls.Add(ctrl.pictureBoxAdd);
				ctrl.ChangeAddIcon(false);
				ctrl.UpdateItems();
				ctrl.UpdateLastItem();
			}
			return ctrl;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup. Both children start at fixed sizes, and the panel auto-sizes, with a
		/// minimum of 280 by 80.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ProjectPercentControl));
			this.pictureBoxAdd = new PictureBox();
			this.catalogueItemDefault = new CatalogueItemControl();
			((ISupportInitialize)(this.pictureBoxAdd)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxAdd
			// 
			this.pictureBoxAdd.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.pictureBoxAdd.Cursor = Cursors.Hand;
			this.pictureBoxAdd.Image = Resources.add_blue_text;
			this.pictureBoxAdd.Location = new Point(0, 0);
			this.pictureBoxAdd.Margin = new Padding(0);
			this.pictureBoxAdd.Name = "pictureBoxAdd";
			this.pictureBoxAdd.Size = new Size(121, 17);
			this.pictureBoxAdd.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBoxAdd.TabIndex = 1;
			this.pictureBoxAdd.TabStop = false;
			// 
			// catalogueItemDefault
			// 
			this.catalogueItemDefault.BackColor = Color.Transparent;
			this.catalogueItemDefault.Items = new List<object>();
			this.catalogueItemDefault.Location = new Point(3, 20);
			this.catalogueItemDefault.Name = "catalogueItemDefault";
			this.catalogueItemDefault.SelectedItem = null;
			this.catalogueItemDefault.ShowAddButton = true;
			this.catalogueItemDefault.ShowCloseButton = true;
			this.catalogueItemDefault.Size = new Size(300, 45);
			this.catalogueItemDefault.TabIndex = 0;
			this.catalogueItemDefault.Title = " 项 目";
			// 
			// ProjectPercentControl
			// 
			this.AutoSize = true;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.pictureBoxAdd);
			this.Controls.Add(this.catalogueItemDefault);
			this.MinimumSize = new Size(280, 80);
			this.Size = new Size(280, 80);
			((ISupportInitialize)(this.pictureBoxAdd)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
