/*
 * Builds one document from a main bill image shown on a panel, a list of further bills, a list of
 * attachments and a row of auxiliary accounting selections, and saves them together. A new
 * document starts empty. An existing one is loaded in a background task, registers for upload
 * notifications, and becomes editable again only if its upload state is Normal and the load
 * succeeded. Bills come from local JPEG or PDF files read on a worker thread, or from a TWAIN
 * scanner, and each item keeps its file path in its Tag, which is the key that rotation, deletion,
 * moving and the main-bill swap use. The panel's Tag holds the main bill path; dragging an item
 * onto the panel, or using the context menu, swaps it with the previous main bill. Saving runs
 * CheckSave on the UI thread, then builds or updates the DocumentInfo in a background task and
 * closes the dialog with OK only when creation succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using log4net;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using TwainDotNet;
using TwainDotNet.WinFroms;
using SelnoDex.API;
using SelnoDex.Common;
using SelnoDex.Controls;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Entities;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.Attachment;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Common;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Extensions;
using SelnoDex.Forms.Auxiliary;
using SelnoDex.Forms.Catalogue;
using SelnoDex.Forms.Common;
using SelnoDex.Properties;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;
using SelnoDex.Providers.Operation;
using SelnoDex.Utils;
using Image = System.Drawing.Image;
using Task = SelnoDex.Common.Task;
using ListViewDataItem = Telerik.WinControls.UI.ListViewDataItem;

namespace SelnoDex.Forms.CreateNewBill
{
    public partial class CreateNewBillForm : CCSkinMain
    {
        /// <summary>
        /// Catalogue control for 员工. InitAuxiliary creates it for new documents, and its selection
        /// handler uses the chosen EmployeeInfo to drive the department control.
        /// </summary>
        private CatalogueItemControlLong EmployeeCatalogueItemControl;
        /// <summary>
        /// Catalogue control for 部门. Either InitAuxiliary sets it, or AddCatalogue sets it whenever
        /// it adds a 部门 control, so the employee handler can move the existing selection instead of
        /// adding a second control.
        /// </summary>
        private CatalogueItemControlLong DepartmentCatalogueItemControl;
        /// <summary>
        /// Project split control; null while no 项目 category is shown. AddCatalogue keeps it behind
        /// the catalogue controls, CheckSave validates its percentages, and the save stores its
        /// result.
        /// </summary>
        private ProjectPercentControl projectPercentControl;

        /// <summary>
        /// Null while creating a new document. The viewing constructor sets it, and a successful
        /// save replaces it with the saved document.
        /// </summary>
        public DocumentInfo DocumentInfo;
        private readonly CustomerInfoEx _customerInfo;
        private readonly PeriodInfo _periodInfo;
        private readonly DocumentKind _documentKind;
        /// <summary>
        /// Kind given to a newly created document. CreateNewBillForm_Load copies it from
        /// _documentKind for Reimbursement, Invoice and Borrower; any other kind leaves the enum's
        /// default value here.
        /// </summary>
        private DocumentKind _docKind;
        /// <summary>
        /// Paths picked in the last open-file dialog. LoadBillFromFiles reads them on the worker
        /// thread.
        /// </summary>
        private string[] _files;
        /// <summary>
        /// Created lazily by InitScanner on the first scan or rescan, and stays null if that
        /// creation throws.
        /// </summary>
        private Twain _twain;
        private readonly List<EmployeeInfo> _employeeList;
        private readonly List<DepartmentInfo> _departmentList;
        private readonly List<JobInfo> _jobList;
        private readonly string _title;
        private readonly bool _createNew;
        /// <summary>
        /// Set before LoadDocumentInfo starts its background load, and cleared on the UI thread
        /// when the load ends.
        /// </summary>
        private bool _isLoading;
        /// <summary>
        /// Kept current by the employee selection handler; CurrentDepartment is kept current by the
        /// department control's handlers and by EmployeeCatalogueItemControl_SelectItemChanged.
        /// </summary>
        private EmployeeInfo CurrentEmployee;
        private DepartmentInfo CurrentDepartment;

        private IContainer components;
        private SplitContainer splitContainer1;
        private Label labelBillType;
        private Splitter splitter1;
        private SplitContainer splitContainer2;
        private PictureBox pictureBox2;
        private Splitter splitter2;
        private SkinButton skinButtonLocalAdd;
        private SkinButton skinButtonScanBill;
        private SkinButton skinButtonSave;
        private RootRadElement object_d1dc3403_f008_4720_8288_596185f3d2c4;
        private ToolTip toolTip1;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem setDocumentMenu;
        private ToolStripMenuItem leftRotationMenu;
        private ToolStripMenuItem rightRotationMenu;
        private ToolStripMenuItem deleteSelectedMenu;
        private ToolStripMenuItem reScanMenu;
        private ToolStripMenuItem moveOutMenu;
        private ToolStripMenuItem selectAllMenu;
        private RadPanel radPanelMainBill;
        private RadListViewEx radListViewBill;
        private Label labelSelectedCount;
        private SplitContainer splitContainer3;
        private Splitter splitter3;
        private RadListViewEx radListViewAtt;
        private SelnoDex.Core.Controls.GalvaraLabel galvaraLabel1;
        private ContextMenuStrip contextMenuStripAtt;
        private ToolStripMenuItem selectAllMenuAtt;
        private ToolStripMenuItem leftRotationMenuAtt;
        private ToolStripMenuItem rightRotationMenuAtt;
        private ToolStripMenuItem moveOutMenuAtt;
        private ToolStripMenuItem deleteMenuAtt;
        private Label labelTotalCount;
        private Label labelBillsCount;
        private Label labelAttachmentsCount;
        private ToolStripMenuItem setAttachmentMenu;
        private CheckBox checkBoxUploadLater;
        private FlowLayoutPanel panelItems;
        private DropDownList dropDownList;
        private SelnoDex.Core.Controls.GalvaraLabel labelAddCatalogueItem;
        private SelnoDex.Core.Controls.GalvaraLine line1;
        private SelnoDex.Core.Controls.GalvaraLine line2;
        private SkinContextMenuStrip skinContextMenuStripAddLocal;
        private ToolStripMenuItem toolStripMenuItemJpeg;
        private ToolStripMenuItem toolStripMenuItemPdf;
        /// <summary>
        /// Worker thread that imports local files. FormClosing aborts it if it is still alive.
        /// </summary>
        private Thread _addLocalThread;

        /// <summary>
        /// 是否需要刷新
        /// </summary>
        public bool IsNeedRefresh { get; private set; }

        /// <summary>
        /// Names of the auxiliary categories now on screen. AddCatalogue and AddProject add a name,
        /// the close handlers remove it, the add dropdown hides names listed here, and CheckSave
        /// walks this list to build the saved auxiliaries.
        /// </summary>
        private readonly List<string> AuxiliaryList = new List<string>();
        /// <summary>
        /// Categories from the service, with 存货 removed by InitAuxiliary. Their Data items both
        /// fill the catalogue controls and resolve the selected text back to an item in CheckSave.
        /// </summary>
        private List<AuxiliaryType> AuxiliaryCache = new List<AuxiliaryType>();
        /// <summary>
        /// Cleared when the user closes the department control, so later employee changes stop
        /// setting or re-adding a department.
        /// </summary>
        private bool needDepartment = true;

        private readonly ILog _log = LogManager.GetLogger("CreateNewBillForm");
        /// <summary>
        /// Path of the bill about to become the main bill. The drag hint or the context menu sets
        /// it, and SetMainBill or the drop handler consumes it and resets it to empty.
        /// </summary>
        private string _strMainBillPath = string.Empty;
        /// <summary>
        /// Placeholder main bill used while "upload later" is checked. LoadDocumentInfo recognises
        /// such documents by comparing their ImagePath with this value.
        /// </summary>
        private readonly string defaultImage = "Images/defaultDocument.jpg";
        private string defaultImageFile = "Images/defaultDocumentFile.jpg";
        /// <summary>
        /// False while LoadBillFromFiles is running; FormClosing cancels any close in that state.
        /// </summary>
        private bool _isFinished = true;

        /// <summary>
        /// Opens the form for a new document of the given kind. DocumentInfo stays null, so
        /// InitAuxiliary builds editable employee and department controls and the save creates a
        /// new DocumentInfo.
        /// </summary>
        public CreateNewBillForm(CustomerInfoEx customerInfo, PeriodInfo periodInfo, DocumentKind documentKind)
        {
            InitializeComponent();
            // Starts as Cancel so that any close other than a successful save reports Cancel to
            // the caller; only the save task sets OK.
            DialogResult = DialogResult.Cancel;
            _createNew = true;
            Icon = CommonUtil.LogoIcon;
            _customerInfo = customerInfo;
            _periodInfo = periodInfo;
            _documentKind = documentKind;
            _title = "新建单据-" + DocumentKindExtension.GetString(documentKind);
            // Wires menus, statistics and drag-drop before any item exists, so every later list
            // change reaches these handlers.
            SetControlFunction();
            skinButtonSave.Focus();
            _employeeList = new List<EmployeeInfo>();
            _departmentList = new List<DepartmentInfo>();
            FormClosing += CreateNewBillForm_FormClosing;
            CommonUtil.SetButtonStyle(skinButtonSave);
            CommonUtil.SetButtonStyle(skinButtonLocalAdd);
            CommonUtil.SetButtonStyle(skinButtonScanBill);
            radListViewBill.ForeColor = Color.Black;
            AutoEnabled();
            AddLocalInit();
        }

        /// <summary>
        /// Opens an existing document. The kind and title come from the document, and
        /// CreateNewBillForm_Load later fills the lists through LoadDocumentInfo.
        /// </summary>
        public CreateNewBillForm(CustomerInfoEx customerInfo, PeriodInfo periodInfo, DocumentInfo documentInfo)
        {
            InitializeComponent();
            DialogResult = DialogResult.Cancel;
            _createNew = false;
            Icon = CommonUtil.LogoIcon;
            _customerInfo = customerInfo;
            _periodInfo = periodInfo;
            _documentKind = documentInfo.Kind;
            _title = "查看单据-" + DocumentKindExtension.GetString(documentInfo.Kind);
            DocumentInfo = documentInfo;
            SetControlFunction();
            skinButtonSave.Focus();
            _employeeList = new List<EmployeeInfo>();
            _departmentList = new List<DepartmentInfo>();
            FormClosing += CreateNewBillForm_FormClosing;
            CommonUtil.SetButtonStyle(skinButtonSave);
            CommonUtil.SetButtonStyle(skinButtonLocalAdd);
            CommonUtil.SetButtonStyle(skinButtonScanBill);
            radListViewBill.ForeColor = Color.Black;
            AutoEnabled();
            AddLocalInit();
        }

        /// <summary>
        /// Shows the add-category label and the upload-later checkbox. InitAuxiliary hides the
        /// label again for saved documents, and LoadDocumentInfo disables the checkbox for
        /// documents that are not Normal.
        /// </summary>
        private void AutoEnabled()
        {
            labelAddCatalogueItem.Visible = true;
            checkBoxUploadLater.Visible = true;
        }

        /// <summary>
        /// Loads the category list and builds the initial catalogue controls. A new document gets a
        /// fixed employee control and a closable department control; a saved document gets one
        /// disabled control per stored auxiliary. GetData must run first, because both lists feed
        /// these controls.
        /// </summary>
        private void InitAuxiliary()
        {
            labelAddCatalogueItem.Click += labelAddCatalogueItem_Click;
            var res = GalvaraApi.GetAuxiliaryCategoryList(Global.Customer.Id);
            if (res.IsSuccess())
            {
                AuxiliaryCache = res.Data;
                // 存货 is dropped from the cache so the add dropdown never offers it; AddCatalogue
                // and CheckSave still handle that name when it comes from a saved document.
                AuxiliaryCache.RemoveAll(i => i.Name.Trim() == "存货");
            }
            else
            {
                DialogHelper.ShowToast(this, res?.Msg ?? "获取辅助核算信息出错，请稍后重试！");
                // On failure nothing is built, and only the add label remains in the panel.
                return;
            }
            if (DocumentInfo == null)
            {
                //添加员
                var name = "员工";
                var category = AuxiliaryCache.FirstOrDefault(i => i.Name == name);
                if (category != null)
                {
                    // The employee control cannot be closed, and its items are the EmployeeInfo
                    // objects from GetData, so the selection handler can read DepartmentId from
                    // the selected item.
                    EmployeeCatalogueItemControl = AddCatalogue(category, null, false,_employeeList.Select(i => (object)i).ToList());
                    EmployeeCatalogueItemControl.SelectItemChanged += EmployeeCatalogueItemControl_SelectItemChanged;
                }
                else
                {
                    DialogHelper.ShowToast(this, "辅助核算中没有员工！");
                }
                name = "部门";
                category = AuxiliaryCache.FirstOrDefault(i => i.Name == name);
                if (category != null)
                {
                    // The department control can be closed. AddCatalogue fills it from
                    // _departmentList whatever list is passed here.
                    DepartmentCatalogueItemControl = AddCatalogue(category, null, true);
                }
                else
                {
                    DialogHelper.ShowToast(this, "辅助核算中没有部门！");
                }
            }
            else
            {
                // Saved auxiliaries are shown read-only, so no further category can be added.
                labelAddCatalogueItem.Visible = false;
                if (DocumentInfo.Auxiliaries != null)
                {
                    foreach (var aux in DocumentInfo.Auxiliaries)
                    {
                        // A throwaway type with empty Data: the control shows the stored name as
                        // its selection but offers no other choice.
                        var savedType = new AuxiliaryType
                                 {
                                     Name = aux.Category,
                                     Data = new List<AuxiliaryItem>()
                                 };
                        var item = AddCatalogue(savedType, aux.Name, false);
                        item.Enabled = false;
                    }
                }
            }
        }
        /// <summary>
        /// Records the chosen employee and, unless the user has closed the department control,
        /// selects that employee's department. The department is looked up by DepartmentId in
        /// _departmentList and may be null, which clears the department selection.
        /// </summary>
        private void EmployeeCatalogueItemControl_SelectItemChanged(object sender, EventArgs e)
        {
            var employee = CurrentEmployee = EmployeeCatalogueItemControl.SelectedItem as EmployeeInfo;
            if (employee == null || !needDepartment)
            {
                return;
            }
            var department = _departmentList.FirstOrDefault(i => i.Id == employee.DepartmentId);
            if (DepartmentCatalogueItemControl == null)
            {
                //添加部门到辅助核算区
                var name = "部门";
                var category = AuxiliaryCache.FirstOrDefault(i => i.Name == name);
                // A department control is added only when the cache holds a 部门 category with data;
                // otherwise nothing is added.
                if (category != null && category.Data != null)
                {
                    AddCatalogue(category, department);
                    CurrentDepartment = department;
                }
            }
            else
            {
                DepartmentCatalogueItemControl.SelectedItem = department;
            }
        }
        /// <summary>
        /// Opens the dropdown of categories that can still be added. The cache is fetched again
        /// only if it is null, and categories already in AuxiliaryList are left out so none can
        /// appear twice.
        /// </summary>
        private void labelAddCatalogueItem_Click(object sender, EventArgs e)
        {
            if (AuxiliaryCache == null)
            {
                var res = GalvaraApi.GetAuxiliaryCategoryList(Global.Customer.Id);
                if (res.IsFailed() || res.Data == null)
                {
                    DialogHelper.ShowToast(this, "访问服务出错，请稍后重试。");
                    return;
                }
                AuxiliaryCache = res.Data;
            }
            var filter = AuxiliaryCache.Where(i => !AuxiliaryList.Contains(i.Name)).ToList(); //过滤掉已经存在的核算项目
            ShowCatalogueItems(filter);
        }
        /// <summary>
        /// Fills the dropdown with one clickable 25-pixel label per category, stacked from top 1,
        /// so the Nth label sits at 1 + 25 × (N − 1). Clicking a label adds that category through
        /// AddCatalogue and collapses the dropdown. An empty or null list leaves the dropdown
        /// closed.
        /// </summary>
        private void ShowCatalogueItems(List<AuxiliaryType> auxList)
        {
            if (auxList == null || auxList.Count == 0)
            {
                return;
            }
            dropDownList.Children.Clear();
            // With more than three entries each label is 17 pixels narrower; for a dropdown 200
            // wide that gives 200 − 4 − 17 = 179, against 196 with three or fewer entries.
            var margin = auxList.Count > 3 ? 17 : 0;
            int top = 1;
            foreach (var item in auxList)
            {
                var label = new Label();
                label.Text = item.Name;
                label.Height = (25);
                label.Width = (dropDownList.Width - 4 - margin);
                label.Left = 1;
                label.Top = top;
                top += label.Height;
                label.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                label.ForeColor = Color.Black;
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.Padding = new Padding(5, 0, 0, 5);
                label.Cursor = Cursors.Hand;
                label.MouseEnter += (a, b) => label.BackColor = Color.FromArgb(242, 242, 242);
                label.MouseLeave += (a, b) => label.BackColor = Color.White;
                label.Click += (a, b) =>
                {
                    AddCatalogue(item);
                    dropDownList.UnExpand();
                };
                dropDownList.Children.Add(label);
            }
            // The dropdown is placed by adding the label's offset to the panel's offset, plus
            // fixed nudges of 4 and 53 pixels.
            dropDownList.Left = labelAddCatalogueItem.Location.X + panelItems.Location.X + 4;
            dropDownList.Top = labelAddCatalogueItem.Location.Y + panelItems.Location.Y + 53;
            dropDownList.Expand();
        }
        /// <summary>
        /// Creates the catalogue control for one category and places it in the flow panel, ahead of
        /// the project control and the add label. 项目 is handed to AddProject, which returns null
        /// rather than a catalogue control. The category name is recorded in AuxiliaryList so the
        /// dropdown hides it and CheckSave validates it.
        /// </summary>
        private CatalogueItemControlLong AddCatalogue(AuxiliaryType auxiliaryType,object defaultValue = null,bool showCloseButton = true,List<object> items  = null)
        {
            var name = auxiliaryType.Name;
            if (name == "项目")
            {
                return AddProject(auxiliaryType);
            }
            if (name == "部门")
            {
                // 部门 always lists the DepartmentInfo objects from GetData, replacing any list
                // passed in.
                items = _departmentList?.Select(i => (object)i).ToList();
            }
            if (items == null)
            {
                // Otherwise, when no list is given, the choices are the names (strings) of the
                // category's data items.
                items = auxiliaryType.Data?.Select(i => (object)i.Name).ToList();
            }
            var showAddButton = true;
            var catalogueItemControl = new CatalogueItemControlLong
                                       {
                                           Title = GetDisplayName(name),
                                           Items = items,
                                           Margin = new Padding(10, 0, 0, 0)
                                       };
            catalogueItemControl.CloseButtonClick += CatalogueItemControl_CloseButtonClick;
            catalogueItemControl.ShowAddButton = showAddButton;
            catalogueItemControl.ShowCloseButton = showCloseButton;
            // Tag holds the category, so the add and close handlers can recover it from the
            // sender.
            catalogueItemControl.Tag = auxiliaryType;
            if (defaultValue != null)
            {
                catalogueItemControl.SelectedItem = defaultValue;
            }
            // 存货 has no selectable data; its control is shown disabled, and CheckSave stores a
            // placeholder item for it.
            if (name == "存货")
            {
                catalogueItemControl.Enabled = false;
            }
            // Removing and re-adding keeps the FlowLayoutPanel order: catalogue controls first,
            // then the project control, then the add label last.
            panelItems.Controls.Remove(labelAddCatalogueItem);
            if (projectPercentControl != null)
            {
                panelItems.Controls.Remove(projectPercentControl);
            }
            panelItems.Controls.Add(catalogueItemControl);
            if (projectPercentControl != null)
            {
                panelItems.Controls.Add(projectPercentControl);
            }
            panelItems.Controls.Add(labelAddCatalogueItem);

            AuxiliaryList.Add(name);

            if (showAddButton)
            {
                catalogueItemControl.AddButtonClick += CatalogueItemControl_AddButtonClick;
            }
            if (showCloseButton)
            {
                catalogueItemControl.CloseButtonClick += CatalogueItemControl_CloseButtonClick1;
            }

            labelAddCatalogueItem.Top = catalogueItemControl.Bottom + 10;
            UpdateAddCatalogueButton();
            // The department control is tracked so the employee handler can move its selection.
            // Closing it clears CurrentDepartment and stops automatic department updates.
            if (name == "部门")
            {
                DepartmentCatalogueItemControl = catalogueItemControl;
                catalogueItemControl.SelectItemChanged += (sender, e) =>
                                                          {
                                                              CurrentDepartment = catalogueItemControl.SelectedItem as DepartmentInfo;
                                                          };
                catalogueItemControl.CloseButtonClick += (sender, e) =>
                                                         {
                                                             needDepartment = false;
                                                             CurrentDepartment = null;
                                                         };
            }
            return catalogueItemControl;
        }
        /// <summary>
        /// Removes the category from AuxiliaryList so it can be offered in the dropdown again.
        /// </summary>
        private void CatalogueItemControl_CloseButtonClick1(object sender, EventArgs e)
        {
            var item = (CatalogueItemControlLong)sender;
            var type = (AuxiliaryType)item.Tag;
            AuxiliaryList.Remove(type.Name);
        }
        /// <summary>
        /// Lets the user create a new item for the control's category through AuxDialog and selects
        /// it at once. Cancelling the dialog, or a null item, changes nothing.
        /// </summary>
        private void CatalogueItemControl_AddButtonClick(object sender, EventArgs e)
        {
            var item = (CatalogueItemControlLong)sender;
            var type = (AuxiliaryType)item.Tag;
            var auxDialog = new AuxDialog();
            if (auxDialog.ShowDialog(type) == DialogResult.OK)
            {
                var auxiliaryItem = auxDialog.AuxiliaryItem;
                if (auxiliaryItem == null)
                {
                    return;
                }
                if (type.Data == null)
                {
                    type.Data = new List<AuxiliaryItem>();
                }
                // Adding the item to the category's Data lets CheckSave resolve the new name to an
                // item with an Id.
                type.Data.Add(auxiliaryItem);
                item.SelectedItem = auxiliaryItem.Name;
                item.Items.Add(auxiliaryItem.Name);
                // Items is assigned to itself after the append, so the control's Items setter runs
                // again with the grown list.
                item.Items = item.Items;
            }
        }

        /// <summary>
        /// Hides and removes a closed catalogue control, shifting every control below it up by its
        /// height. For example, closing a 40-pixel control spanning 80–120 moves a control at Top
        /// 120 to 80. Bottom-anchored controls keep their place.
        /// </summary>
        private void CatalogueItemControl_CloseButtonClick(object sender, EventArgs e)
        {
            var item = (CatalogueItemControlLong)sender;
            item.Visible = false;
            foreach (Control control in panelItems.Controls)
            {
                if (control.Anchor != AnchorStyles.Bottom
                    && control.Top >= item.Bottom)
                {
                    control.Top -= item.Height;
                }
            }

            panelItems.Controls.Remove(item);
            UpdateAddCatalogueButton();

            // Titles are padded by GetDisplayName, so the spaces are stripped to recover the
            // category name stored in AuxiliaryList.
            var auxName = item.Title.Replace(" ", "");
            AuxiliaryList.Remove(auxName);
        }
        /// <summary>
        /// Pads short titles with spaces so the labels line up. Two characters get two spaces after
        /// the first ("AB" becomes "A  B"); four get two before the last ("ABCD" becomes "ABC  D");
        /// five become "ABC D E". Other lengths and null come back unchanged.
        /// </summary>
        private string GetDisplayName(string title)
        {
            if (title == null)
            {
                return title;
            }
            if (title.Length == 2)
            {
                return title.Insert(1, "  ");
            }
            if (title.Length < 4)
            {
                return title;
            }
            if (title.Length == 4)
            {
                return title.Insert(3, "  ");
            }
            if (title.Length == 5)
            {
                return title.Insert(3, " ").Insert(5, " ");
            }
            return title;
        }
        private void UpdateAddCatalogueButton()
        {
        }



        /// <summary>
        /// Puts a project split control for the category just above the add label, centred
        /// horizontally; a 260-wide control in a 300-wide panel gets Left 20. Its close event
        /// removes it, drops the name from AuxiliaryList and clears the field, so CheckSave and the
        /// save skip project data afterwards.
        /// </summary>
        private CatalogueItemControlLong AddProject(AuxiliaryType auxiliaryType)
        {
            var name = auxiliaryType.Name;
            projectPercentControl = new ProjectPercentControl(auxiliaryType);

            projectPercentControl.Top = labelAddCatalogueItem.Top - 10;
            projectPercentControl.Left = (panelItems.Width - projectPercentControl.Width) / 2;
            projectPercentControl.Tag = auxiliaryType;

            projectPercentControl.CloseEvent += (sender, e) =>
                                                {
                                                    panelItems.Controls.Remove(projectPercentControl);
                                                    AuxiliaryList.Remove(auxiliaryType.Name);
                                                    projectPercentControl = null;
                                                };

            panelItems.Controls.Remove(labelAddCatalogueItem);

            panelItems.Controls.Add(projectPercentControl);
            panelItems.Controls.Add(labelAddCatalogueItem);

            AuxiliaryList.Add(name);

            labelAddCatalogueItem.Top = projectPercentControl.Bottom + 10;
            UpdateAddCatalogueButton();
            return null;
        }
        /// <summary>
        /// Wires the bill list's selection, double-click, delete and context-menu handlers. For a
        /// saved document that has left the Normal state, the context menu is detached, so no menu
        /// action is available there.
        /// </summary>
        private void MenuInit()
        {
            if (DocumentInfo != null
                && DocumentInfo.UploadState != UploadStateEnum.Normal)
            {
                radListViewBill.ContextMenuStrip = null;
            }
                
            radListViewBill.ItemMouseDoubleClick += RadList_ItemMouseDoubleClick;
            radListViewBill.SelectedItemChanged += RadList_SelectedItemChanged;
            radListViewBill.SelectedItemsChanged += RadList_SelectedItemChanged;
            radListViewBill.MouseDown += RadList_SelectedItemChanged;
            // Both the collection and the selection events refresh the counters, so the labels
            // follow every add, remove and selection change.
            radListViewBill.Items.CollectionChanged += (sender, e) =>
            {
                Statistics();
            };
            radListViewBill.SelectedItemsChanged += (sender, e) =>
            {
                Statistics();
            };
            radListViewBill.DeleteItemsEvent += DeleteSelectedMenu_Click;
            selectAllMenu.Click += SelectAllMenu_Click;
            setAttachmentMenu.Click += SetAttachmentMenu_Click;
            leftRotationMenu.Click += LeftRotationMenu_Click;
            rightRotationMenu.Click += RightRotationMenu_Click;
            deleteSelectedMenu.Click += DeleteSelectedMenu_Click;
            reScanMenu.Click += ReScanMenu_Click;
            moveOutMenu.Click += MoveOutMenu_Click;
            setDocumentMenu.Click += SetDocumentMenu_Click;
            radPanelMainBill.MouseDoubleClick += RadPanelMainBill_MouseDoubleClick;
        }
        /// <summary>
        /// Shows only the menu entries that fit the current selection. Rotation, delete and
        /// move-out need at least one selected item; rescan needs exactly one; "set as main bill"
        /// needs exactly one selected item that is not a PDF.
        /// </summary>
        private void RadList_SelectedItemChanged(object sender, EventArgs e)
        {
            var selectCount = radListViewBill.SelectedItems.Count();
            // Select-all appears only when nothing is selected and the list is not empty; on an
            // empty list 0 equals 0, so it stays hidden.
            selectAllMenu.Visible = radListViewBill.SelectedItems.Count != radListViewBill.Items.Count && selectCount == 0;
            leftRotationMenu.Visible = selectCount > 0;
            rightRotationMenu.Visible = selectCount > 0;
            // Tags are cast to string here, so every item in this list is expected to carry a
            // path.
            if (!radListViewBill.SelectedItems.Where(d => ((string)d.Tag).ToLower().EndsWith(".pdf")).Count().Equals(0))        //如果选中的存在PDF文件，则不显示设为主票据菜单
            {
                setDocumentMenu.Visible = false;
            }
            else
            {
                setDocumentMenu.Visible = selectCount == 1;
            }
            deleteSelectedMenu.Visible = selectCount > 0;
            reScanMenu.Visible = selectCount == 1;
            moveOutMenu.Visible = selectCount > 0;
            setAttachmentMenu.Visible = selectCount > 0;
            setAttachmentMenu.Visible = true;
        }

        private void SelectAllMenu_Click(object sender, EventArgs e)
        {
            var items = radListViewBill.Items.Where(i => i.Enabled).ToList();
            radListViewBill.Select(items.ToArray());
        }

        /// <summary>
        /// Moves the selected enabled items, together with their Tags, from the bill list into the
        /// attachment list; the save later sends each list's paths separately.
        /// </summary>
        private void SetAttachmentMenu_Click(object sender, EventArgs e)
        {
            var items = radListViewBill.SelectedItems.Where(i => i.Enabled).ToList();
            foreach (var item in items)
            {
                radListViewBill.Items.Remove(item);
                radListViewAtt.Items.Add(item);
            }
        }

        private void LeftRotationMenu_Click(object sender, EventArgs e)
        {
            // A 270-degree clockwise turn, which is a quarter turn to the left.
            Rotation(RotateFlipType.Rotate270FlipNone);
        }

        private void RightRotationMenu_Click(object sender, EventArgs e)
        {
            Rotation(RotateFlipType.Rotate90FlipNone);
        }

        /// <summary>
        /// Replaces each selected enabled item's image with the result of rotating its file; items
        /// whose Tag is not a path are skipped. The list is refreshed once at the end.
        /// </summary>
        private void Rotation(RotateFlipType rotate)
        {
            foreach (var item in radListViewBill.SelectedItems.Where(i => i.Enabled && i.Tag is string))
            {
                var path = (string)item.Tag;
                item.Image = ThumbnailProvider.RotateFlip(path, rotate);
            }
            radListViewBill.Refresh();
        }

        /// <summary>
        /// After confirmation, logs and removes every selected enabled bill. The log entry has no
        /// document id while the document has not been saved yet.
        /// </summary>
        private void DeleteSelectedMenu_Click(object sender, EventArgs e)
        {
            if (DialogHelper.ShowInfo("提示", "确定删除?", "删除后无法恢复", "删除") != DialogResult.OK)
            {
                return;
            }
            foreach (var item in radListViewBill.SelectedItems.Where(i => i.Enabled).ToList())
            {
                if (_createNew)
                {
                    Operation.DeleteBill(item.Tag as string, null, "单据", "删除票据（未保存）");
                }
                else
                {
                    Operation.DeleteBill(item.Tag as string, DocumentInfo.Id, "单据", "删除票据");
                }
                radListViewBill.Items.Remove(item);
                item.Tag = null; //防止主票据被删除
            }
        }

        /// <summary>
        /// 菜单:重新扫描
        /// </summary>
        private void ReScanMenu_Click(object sender, EventArgs e)
        {
            // The rescan acts only on a selected item whose Tag is a BillInfo; otherwise it
            // returns at once.
            if (radListViewBill.SelectedItem == null
                || !(radListViewBill.SelectedItem.Tag is BillInfo))
            {
                return;
            }
            if (_twain == null)
            {
                InitScanner();
                if (_twain == null)
                {
                    DialogHelper.ShowToast(this, "未连接到扫描仪！");
                    return;
                }
            }
            var currentIndex = radListViewBill.Items.IndexOf(radListViewBill.SelectedItem);
        }

        /// <summary>
        /// Only items that carry a path can be opened.
        /// </summary>
        private void RadList_ItemMouseDoubleClick(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.Tag is string)
            {
                ShowBillInfo((string)e.Item.Tag);
            }
        }

        /// <summary>
        /// PDFs are opened in the system's default viewer through the absolute path. Images open in
        /// ShowPicForm2, which is given the bill list and the document.
        /// </summary>
        private void ShowBillInfo(string bill)
        {
            if (bill.ToLower().EndsWith(".pdf"))
            {
                Process.Start(bill.ToAbsolutePath());
                return;
            }

            var showPicForm = new ShowPicForm2(radListViewBill, DocumentInfo);
            showPicForm.ShowBillInfo(bill, this);
        }

        /// <summary>
        /// Opens the main bill in ShowPicForm3, editable only for new or Normal documents, then
        /// rebuilds the 235×150 panel thumbnail. An uploaded document gets its mark drawn again,
        /// and a changed image also refreshes the document's thumbnail.
        /// </summary>
        private void RadPanelMainBill_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var path = radPanelMainBill.Tag as string;
            if (path == null)
            {
                return;
            }
            var form = new ShowPicForm3(DocumentInfo == null || DocumentInfo.UploadState == UploadStateEnum.Normal);
            form.ShowBillInfo(path, this);
            radPanelMainBill.BackgroundImage = path.GetThumbnailImage(235, 150);
            if (DocumentInfo != null && DocumentInfo.UploadState == UploadStateEnum.Uploaded)
            {
                radPanelMainBill.BackgroundImage = radPanelMainBill.BackgroundImage.DrawMark();
            }
            if (DocumentInfo != null && form.IsChanged)
            {
                DocumentInfo.ThumbnailImage = ThumbnailProvider.GetThumbnailImage(path.ToAbsolutePath());
            }
        }

        /// <summary>
        /// Takes the selected bill as the next main bill; PDFs are ignored, because they cannot be
        /// shown as the panel image.
        /// </summary>
        private void SetDocumentMenu_Click(object sender, EventArgs e)
        {
            if (radListViewBill.SelectedItem == null)
            {
                return;
            }
            _strMainBillPath = (string)radListViewBill.SelectedItem.Tag;
            if (_strMainBillPath.ToLower().EndsWith(".pdf"))
            {
                return;
            }
            SetMainBill();
        }

        /// <summary>
        /// Hands the selected paths to SelectAuxiliaryFormFordDocument. On OK the items leave this
        /// list and IsNeedRefresh tells the caller to reload.
        /// </summary>
        private void MoveOutMenu_Click(object sender, EventArgs e)
        {
            var files = radListViewBill.SelectedItems.Select(i => i.Tag as string).ToList();
            if (files.Count == 0)
            {
                return;
            }
            var form = new SelectAuxiliaryFormFordDocument(Global.Customer, Global.Period, DocumentInfo, files);
            if (form.ShowDialog() == DialogResult.OK)
            {
                foreach (var item in radListViewBill.SelectedItems.ToList())
                {
                    radListViewBill.Items.Remove(item);
                }
                IsNeedRefresh = true;
            }
        }



        /// <summary>
        /// Updates the counter labels. The total counts one more than both lists together: 3 bills
        /// and 2 attachments show 共：6. The selection count sums both lists.
        /// </summary>
        private void Statistics()
        {
            var billCount = radListViewBill.Items.Count;
            var attachmentCount = radListViewAtt.Items.Count;
            var total = billCount + attachmentCount + 1;
            var sel = radListViewBill.SelectedItems.Count + radListViewAtt.SelectedItems.Count;
            labelTotalCount.Text = $"共：{total}";
            labelBillsCount.Text = $"票据：{billCount}";
            labelAttachmentsCount.Text = $"附件：{attachmentCount}";
            labelSelectedCount.Text = $"已选择：{sel}";
        }
        /// <summary>
        /// Wires the attachment list's counters, menu entries, double-click and selection handlers,
        /// mirroring MenuInit.
        /// </summary>
        private void MenuAttInit()
        {
            radListViewAtt.Items.CollectionChanged += (sender, e) =>
            {
                Statistics();
            };
            radListViewAtt.SelectedItemsChanged += (sender, e) =>
            {
                Statistics();
            };

            selectAllMenuAtt.Click += SelectAllMenuAtt_Click;
            leftRotationMenuAtt.Click += (sender, e) => Rotation_Att(RotateFlipType.Rotate270FlipNone);
            rightRotationMenuAtt.Click += (sender, e) => Rotation_Att(RotateFlipType.Rotate90FlipNone);
            deleteMenuAtt.Click += DeleteSelectedMenuAtt_Click;
            moveOutMenuAtt.Click += MoveOutMenuAtt_Click;
            radListViewAtt.ItemMouseDoubleClick += RadListViewAtt_ItemMouseDoubleClick;
            radListViewAtt.SelectedItemChanged += RadListViewAtt_SelectedItemChanged;
            radListViewAtt.SelectedItemsChanged += RadListViewAtt_SelectedItemChanged;
            radListViewAtt.MouseDown += RadListViewAtt_SelectedItemChanged;
        }

        /// <summary>
        /// Menu visibility for attachments follows the same rules as for bills, without rescan and
        /// main-bill entries.
        /// </summary>
        private void RadListViewAtt_SelectedItemChanged(object sender, EventArgs e)
        {
            var selectCount = radListViewAtt.SelectedItems.Count();
            selectAllMenuAtt.Visible = radListViewAtt.SelectedItems.Count != radListViewAtt.Items.Count && selectCount == 0;
            leftRotationMenuAtt.Visible = rightRotationMenuAtt.Visible = selectCount > 0;
            deleteMenuAtt.Visible = selectCount > 0;
            moveOutMenuAtt.Visible = selectCount > 0;
        }


        private void SelectAllMenuAtt_Click(object sender, EventArgs e)
        {
            var items = radListViewAtt.Items.Where(i => i.Enabled).ToList();
            radListViewAtt.Select(items.ToArray());
        }

        /// <summary>
        /// Same rotation as for bills, applied to the selected attachments.
        /// </summary>
        private void Rotation_Att(RotateFlipType rotate)
        {
            foreach (var item in radListViewAtt.SelectedItems.Where(i => i.Enabled && i.Tag is string))
            {
                var path = (string)item.Tag;
                item.Image = ThumbnailProvider.RotateFlip(path, rotate);
            }
            radListViewAtt.Refresh();
        }

        /// <summary>
        /// Same confirmed delete as for bills, applied to the selected attachments.
        /// </summary>
        private void DeleteSelectedMenuAtt_Click(object sender, EventArgs e)
        {
            if (DialogHelper.ShowInfo("提示", "确定删除?", "删除后无法恢复", "删除") != DialogResult.OK)
            {
                return;
            }
            foreach (var item in radListViewAtt.SelectedItems.Where(i => i.Enabled).ToList())
            {
                if (_createNew)
                {
                    Operation.DeleteBill(item.Tag as string, null, "单据", "删除票据（未保存）");
                }
                else
                {
                    Operation.DeleteBill(item.Tag as string, DocumentInfo.Id, "单据", "删除票据");
                }
                radListViewAtt.Items.Remove(item);
                item.Tag = null; //防止主票据被删除
            }
        }

        private void RadListViewAtt_ItemMouseDoubleClick(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.Tag is string)
            {
                var showPicForm = new ShowPicForm2(radListViewAtt, DocumentInfo);
                showPicForm.ShowBillInfo((string)e.Item.Tag, this);
            }
        }

        /// <summary>
        /// Moves the selected enabled attachments back into the bill list, reversing
        /// SetAttachmentMenu_Click.
        /// </summary>
        private void MoveOutMenuAtt_Click(object sender, EventArgs e)
        {
            var items = radListViewAtt.SelectedItems.Where(i => i.Enabled).ToList();
            foreach (var item in items)
            {
                radListViewAtt.Items.Remove(item);
                radListViewBill.Items.Add(item);
            }
        }

        /// <summary>
        /// Connects both context menus, the main-bill drag-drop and the list's visibility rule; the
        /// constructors call this before any item is added.
        /// </summary>
        private void SetControlFunction()
        {
            MenuInit();
            MenuAttInit();
            //图标图片、票据列表里的确定，千万不要轻易更改其他代码中
            InitSetMainBill();
            // The bill list is hidden whenever it is empty.
            radListViewBill.Items.CollectionChanged += Items_CollectionChanged;
        }

        /// <summary>
        /// Sets the title, label and kind, then loads employees and departments before
        /// InitAuxiliary, which builds controls from those lists. Saved documents are loaded
        /// afterwards.
        /// </summary>
        private void CreateNewBillForm_Load(object sender, EventArgs e)
        {
            Text = _title;
            switch (_documentKind)
            {
                case DocumentKind.Reimbursement:
                    _docKind = DocumentKind.Reimbursement;
                    break;
                case DocumentKind.Invoice:
                    _docKind = DocumentKind.Invoice;
                    break;
                case DocumentKind.Borrower:
                    _docKind = DocumentKind.Borrower;
                    break;
            }
            labelBillType.Text = DocumentKindExtension.GetString(_documentKind);
            GetData();
            InitAuxiliary();
            if (!_createNew)
            {
                LoadDocumentInfo(DocumentInfo);
                // Upload notifications are registered only for saved documents;
                // Uploader_Observer_Condition further requires DocumentInfo.
                Uploader.RegistObserver("document", Uploader_Observer, Uploader_Observer_Condition);
            }
            // Subscribed last, so that LoadDocumentInfo setting Checked does not run
            // SetDefaultDocument and push the stored main bill into the bill list.
            checkBoxUploadLater.CheckedChanged += CheckBoxUploadLater_CheckedChanged;
        }

        /// <summary>
        /// Shows the saved main bill and project split at once, then loads bills and attachments in
        /// a background task. The controls stay disabled until the task ends, and are enabled again
        /// only for a Normal document that loaded without error.
        /// </summary>
        private void LoadDocumentInfo(DocumentInfo documentInfo)
        {
            EnableControls(false);
            radPanelMainBill.Tag = documentInfo.ImagePath;
            radPanelMainBill.BackgroundImage = documentInfo.ImagePath.GetThumbnailImage(235, 150);
            // HeaderUploaded and Uploaded documents get the upload mark drawn on the thumbnail.
            if (documentInfo.UploadState == UploadStateEnum.HeaderUploaded || documentInfo.UploadState == UploadStateEnum.Uploaded)
            {
                radPanelMainBill.BackgroundImage = radPanelMainBill.BackgroundImage.DrawMark();
            }
            // A document saved with "upload later" keeps the placeholder path, so the checkbox is
            // restored from that comparison.
            checkBoxUploadLater.Checked = documentInfo.ImagePath == defaultImage;
            // Documents past Normal lose every editing button, so nothing can be added or saved.
            if (documentInfo.UploadState != UploadStateEnum.Normal)
            {
                skinButtonLocalAdd.Visible = false;
                skinButtonScanBill.Visible = false;
                skinButtonSave.Visible = false;
                checkBoxUploadLater.Enabled = false;
            }
            // The project split is rebuilt from the saved ProjectInfos; Create may return null,
            // and then no control is shown.
            var projectType = AuxiliaryCache.FirstOrDefault(i => i.Name.Trim() == "项目");
            if (projectType != null)
            {
                projectPercentControl = ProjectPercentControl.Create(projectType, documentInfo.ProjectInfos);
                if (projectPercentControl != null)
                {
                    projectPercentControl.Enabled = false;
                    panelItems.Controls.Add(projectPercentControl);
                }
            }
            _isLoading = true;
            Task.RunInBackground(() =>
            {
                var loadFailed = false;
                try
                {
                    foreach (var bill in DataProvider.SelectBillsByDocument(_customerInfo, _periodInfo, documentInfo))
                    {
                        DataProvider.LoadImage(bill);
                        var item = BillInfoExtension.ToListViewDataItem(bill);
                        item.Tag = bill.ImagePath;
                        // Uploaded bills show their number as the item text.
                        if (bill.State == UploadStateEnum.Uploaded)
                        {
                            item.Text = bill.Number;
                        }
                        // Each item is created on the worker thread but added on the UI thread,
                        // one item at a time.
                        ControlExtension.Invoke(this, () =>
                        {
                            radListViewBill.Items.Add(item);
                        });
                    }
                    foreach (var attachment in DataProvider.SelectAttachmentsByDocument(documentInfo))
                    {
                        DataProvider.LoadImage(attachment);
                        var item = AttachmentInfoExtension.ToListViewDataItem(attachment);
                        item.Tag = attachment.FilePath;
                        ControlExtension.Invoke(this, () =>
                        {
                            radListViewAtt.Items.Add(item);
                        });
                    }
                }
                catch (Exception ex)
                {
                    _log.Error(ex.Message);
                    loadFailed = true;
                    this.Invoke(() =>
                    {
                        DialogHelper.ShowToast(this, "加载票据或附件失败，请重新打开单据！");
                    });
                }
                finally
                {
                    // Controls are re-enabled only for Normal documents that loaded completely.
                    // Otherwise the form stays read-only.
                    if (documentInfo.UploadState == UploadStateEnum.Normal && !loadFailed)
                    {
                        EnableControls(true);
                    }
                    ControlExtension.Invoke(this, () =>
                    {
                        _isLoading = false;
                    });
                }
            });
        }

        /// <summary>
        /// Fills the employee and department lists from the service for this customer. The lists
        /// are cleared first, so repeated calls do not duplicate entries.
        /// </summary>
        private void GetData()
        {
            var employees = GalvaraApi.DocumentApi.GetEmployeeList(_customerInfo.Id);
            _employeeList.Clear();
            foreach (var employee in employees)
            {
                _employeeList.Add(employee);
            }
            var departments = GalvaraApi.DocumentApi.GetDepartmentList(_customerInfo.Id);
            _departmentList.Clear();
            foreach (var department in departments)
            {
                _departmentList.Add(department);
            }
        }

        /// <summary>
        /// Validates through CheckSave, then saves on a background task while the whole form is
        /// disabled. The task fills a new or the existing DocumentInfo, creates it with both lists'
        /// paths, logs the operation and closes the dialog with OK.
        /// </summary>
        private void skinButtonSave_Click(object sender, EventArgs e)
        {
            EmployeeInfo employee = null;
            DepartmentInfo department = null;
            List<AuxiliaryItem> auxList = null;
            if (!CheckSave(ref employee, ref department, ref auxList))
            {
                return;
            }
            // The panel image is cloned, so the task works on its own copy; the copy is disposed
            // on both the failure and the success path.
            var image = (Image)radPanelMainBill.BackgroundImage.Clone();
            var documentImagePath = (string)radPanelMainBill.Tag;
            // Unless "upload later" is checked, the main bill is copied into the image folder and
            // the copy's path is stored; otherwise the placeholder path is saved.
            if (!checkBoxUploadLater.Checked)
            {
                documentImagePath = DataProvider.CopyToImageFolder(documentImagePath);
            }
            // The form stays disabled until the background save finishes. Setting DialogResult to
            // OK on the UI thread then closes the dialog; a failed save enables the form again.
            Enabled = false;
            Task.Run(() =>
            {
                var document = DocumentInfo ?? new DocumentInfo
                               {
                                   Id = Guid.NewGuid().ToString("N"),
                                   Number = string.Empty,
                                   Kind = _docKind,
                                   UploadState = UploadStateEnum.Normal,
                                   Customer = _customerInfo,
                                   Period = _periodInfo
                               };
                // CheckSave has already guaranteed a non-null employee; the department may be
                // null.
                document.ManagerId = employee.Id;
                document.Manager = employee.Name;
                document.DepartmentId = department?.Id;
                document.Department = department?.Name;
                document.ImagePath = documentImagePath;
                document.ThumbnailImage = ThumbnailProvider.GetThumbnailImage(image);
                document.Md5 = Md5Helper.ComputeImageMd5(image);
                // TotalCount counts the bill and attachment items only.
                document.TotalCount = radListViewBill.Items.Count + radListViewAtt.Items.Count;
                document.Auxiliaries = auxList;
                document.ProjectInfos = projectPercentControl?.GetResult();
                document.Name = document.Text;
                // Only new documents get a generated suffix appended to the name.
                if (DocumentInfo == null)
                {
                    document.Name += DataProvider.GenerateNameForDocument(document);
                }
                var bills = radListViewBill.Items.Select(i => i.Tag as string).ToList();
                var attachments = radListViewAtt.Items.Select(i => i.Tag as string).ToList();
                // A null result means the creation failed: the form is re-enabled, an error toast
                // is shown and DocumentInfo stays unchanged.
                if (DataProvider.CreateDocument(document, bills, attachments) == null)
                {
                    ControlExtension.Invoke(this, () =>
                    {
                        Enabled = true;
                        DialogHelper.ShowToast(this, "保存单据失败，请稍后重试！");
                    });
                    image.Dispose();
                    return;
                }
                DocumentInfo = document;
                Operation.SaveDocument(document.Id, _createNew ? "创建单据" : "更新单据");
                ControlExtension.Invoke(this, () =>
                {
                    DialogResult = DialogResult.OK;
                });
                image.Dispose();
            });
        }

        /// <summary>
        /// Checks everything needed to save and fills the out values. Each shown category must
        /// resolve its selected text to an item in the cache. An employee is required, a main bill
        /// and at least one bill are required, and project percentages must each be non-zero and
        /// total exactly 100. It may also change the employee's department through the service.
        /// </summary>
        private bool CheckSave(ref EmployeeInfo employee, ref DepartmentInfo department, ref List<AuxiliaryItem> auxList)
        {
            auxList = new List<AuxiliaryItem>();
            foreach (var title in AuxiliaryList)
            {
                // 项目 is validated below through the project split control.
                if (title == "项目")
                {
                    continue;
                }
                // 存货 is saved as a placeholder with Id -1 and an empty name.
                if (title == "存货")
                {
                    auxList.Add(new AuxiliaryItem { Id = -1, Name = string.Empty, Category = title });
                    continue;
                }
                var type = AuxiliaryCache.FirstOrDefault(i => i.Name == title);
                if (type == null)
                {
                    DialogHelper.ShowToast(this, "未找到辅助核算类型：" + title + "。");
                    return false;
                }
                var text = GetSelectedTextInCatalogues(title);
                if (string.IsNullOrEmpty(text))
                {
                    DialogHelper.ShowToast(this, "请选择" + title + "！");
                    return false;
                }
                // The selected text is matched by name against the category's data items; an item
                // added through AuxDialog is found because it was appended to Data.
                var data = type.Data?.FirstOrDefault(i => i.Name == text);
                if (data == null || string.IsNullOrEmpty(text))
                {
                    if (title == "员工")
                    {
                        DialogHelper.ShowToast(this, "请选择员工！");
                        return false;
                    }
                    DialogHelper.ShowToast(this, "未找到辅助核算：" + text + "，请联系管理员！");
                    return false;
                }
                if (title == "员工")
                {
                    // The employee is matched by name in the loaded list; when no match exists an
                    // EmployeeInfo is built from the auxiliary item's Id and name.
                    var found = _employeeList.FirstOrDefault(i => i.Name == data.Name);
                    if (found == null)
                    {
                        found = new EmployeeInfo
                                {
                                    Id = data.Id.ToString(),
                                    Name = data.Name
                                };
                    }
                    employee = found;
                }
                else if (title == "部门")
                {
                    department = new DepartmentInfo { Id = data.Id.ToString(), Name = data.Name };
                }
                auxList.Add(new AuxiliaryItem { Id = data.Id, Name = data.Name, Category = title });
            }
            // Checked after the loop too, since the employee control may be missing from
            // AuxiliaryList.
            if (employee == null)
            {
                DialogHelper.ShowToast(this, "请选择员工！");
                return false;
            }
            // The panel's Tag is null until a main bill is chosen or the placeholder is set.
            if (radPanelMainBill.Tag == null)
            {
                DialogHelper.ShowToast(this, "请选择单据！");
                return false;
            }
            if (radListViewBill.Items.Count == 0)
            {
                DialogHelper.ShowToast(this, "请添加或扫描票据！");
                return false;
            }
            if (projectPercentControl != null)
            {
                var projects = projectPercentControl.GetResult();
                if (projects == null)
                {
                    DialogHelper.ShowToast(this, "请添加或修改项目!");
                    return false;
                }
                // The sum is compared exactly: 60 + 40 passes, 60 + 30 fails, and any 0% entry
                // fails first.
                float totalPercentage = 0f;
                foreach (var project in projects)
                {
                    if (project.Percentage == 0f)
                    {
                        DialogHelper.ShowToast(this, "项目（" + project.Name + "）的百分比不能为0%!");
                        return false;
                    }
                    totalPercentage += project.Percentage;
                }
                if (totalPercentage != 100f)
                {
                    DialogHelper.ShowToast(this, "项目百分比总和必须为100!");
                    return false;
                }
            }
            // An employee without a department (null or "0") may be given the chosen one, after
            // the user confirms. A failed request stops the save; a declined prompt lets it go on.
            if (employee.DepartmentId == null || employee.DepartmentId == "0")
            {
                if (department != null && DialogHelper.ShowInfo("提示", "是否要修改员工“" + employee.Name + "”的部门", "新部门为：" + department.Name, "确定") == DialogResult.OK)
                {
                    var res = GalvaraApi.DocumentApi.ChangeDepartment(_customerInfo, employee, department);
                    if (res.IsFailed() || res.Data == null)
                    {
                        DialogHelper.ShowToast(this, res?.Msg ?? "修改员工部门失败,请稍候重试!");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the selected item's text from the first catalogue control whose unpadded title
        /// equals the name, or null if there is no such control or no selection.
        /// </summary>
        private string GetSelectedTextInCatalogues(string name)
        {
            foreach (Control control in panelItems.Controls)
            {
                var catalogue = control as CatalogueItemControlLong;
                if (catalogue != null && catalogue.Title.Replace(" ", "") == name)
                {
                    return catalogue.SelectedItem?.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Repaints every item white and highlights the selected one, if any, in the accent colour.
        /// </summary>
        private void RadItemMouseLeave(RadListView radListView)
        {
            foreach (var item in radListView.Items)
            {
                item.BackColor = item.BorderColor = Color.White;
            }
            if (radListView.SelectedItem != null)
            {
                radListView.SelectedItem.BackColor = Color.FromArgb(61, 200, 223);
                radListView.SelectedItem.BorderColor = Color.FromArgb(61, 200, 223);
            }
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            radListViewBill.Visible = radListViewBill.Items.Count > 0;
        }

        /// <summary>
        /// Gives the hovered item a light grey background and border.
        /// </summary>
        private void ItemMouseHover(ListViewItemEventArgs e)
        {
            e.Item.BackColor = Color.FromArgb(244, 244, 244);
            e.Item.BorderColor = Color.FromArgb(244, 244, 244);
        }

        /// <summary>
        /// Builds a list item with the given text and Tag and the form's usual colours.
        /// </summary>
        private static ListViewDataItem CreateListViewDataItem(string text, object tag)
        {
            return new ListViewDataItem
                   {
                       Text = text,
                       Tag = tag,
                       ForeColor = Color.FromArgb(89, 87, 87),
                       BackColor4 = Color.White,
                       BorderColor = Color.White
                   };
        }

        /// <summary>
        /// Refuses to close while a local import is running; otherwise an import thread still alive
        /// is aborted. Errors here are only logged.
        /// </summary>
        private void CreateNewBillForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (!_isFinished)
                {
                    e.Cancel = true;
                    return;
                }
                if (_addLocalThread != null && _addLocalThread.IsAlive)
                {
                    _addLocalThread.Abort();
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Swaps the bill in _strMainBillPath with the current main bill: the new path becomes the
        /// panel image and Tag, its item leaves the list, and the old main bill, if any, returns to
        /// the list as a new item. Afterwards the form stops listening for document upload
        /// notifications.
        /// </summary>
        private void SetMainBill()
        {
            try
            {
                // Leaving "upload later" clears the Tag first, so the placeholder image is not
                // pushed into the bill list.
                if (checkBoxUploadLater.Checked)
                {
                    checkBoxUploadLater.Checked = false;
                    radPanelMainBill.Tag = null;
                }
                var oldPath = string.Empty;
                if (radPanelMainBill.Tag != null)
                {
                    oldPath = radPanelMainBill.Tag as string;
                }
                if (!string.IsNullOrEmpty(_strMainBillPath))
                {
                    radPanelMainBill.BackgroundImage = _strMainBillPath.GetThumbnailImage(235, 150);
                    radPanelMainBill.Tag = _strMainBillPath;
                    // The selected item is the one the menu acted on, so removing it takes the new
                    // main bill out of the list.
                    radListViewBill.Items.Remove(radListViewBill.SelectedItem);
                    if (!string.IsNullOrEmpty(oldPath))
                    {
                        var item = new ListViewDataItem
                                   {
                                       Image = oldPath.GetThumbnailImage(),
                                       ImageAlignment = ContentAlignment.MiddleCenter,
                                       TextAlignment = ContentAlignment.BottomCenter,
                                       TextImageRelation = TextImageRelation.ImageAboveText,
                                       Tag = oldPath
                                   };
                        radListViewBill.Items.Add(item);
                    }
                    _strMainBillPath = string.Empty;
                }
                Uploader.UnRegistObserver("document");
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Enables dragging a bill onto the main-bill panel: the drag hint records the dragged
        /// path, the mouse-down handler starts the drag, and the panel validates and accepts the
        /// drop.
        /// </summary>
        private void InitSetMainBill()
        {
            radListViewBill.ListViewElement.DragDropService.PreviewDragHint += DragDropService_PreviewDragHint;
            radListViewBill.ItemMouseDown += RadListViewBill_ItemMouseDown;
            radPanelMainBill.DragEnter += RadPanelMainBill_DragEnter;
            radPanelMainBill.DragDrop += RadPanelMainBill_DragDrop;
        }

        /// <summary>
        /// Performs the same swap as SetMainBill for a dropped path, using a 380×200 thumbnail. The
        /// dragged item is found by comparing its Tag with the path, and a drop with no matching
        /// item still sets the panel.
        /// </summary>
        private void RadPanelMainBill_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (checkBoxUploadLater.Checked)
                {
                    checkBoxUploadLater.Checked = false;
                    radPanelMainBill.Tag = null;
                }
                var oldPath = string.Empty;
                if (radPanelMainBill.Tag != null)
                {
                    oldPath = radPanelMainBill.Tag as string;
                }
                // The text payload is the path string built in RadListViewBill_ItemMouseDown;
                // DragEnter has already refused multi-item and PDF drags.
                _strMainBillPath = e.Data.GetData("Text").ToString();
                if (!string.IsNullOrEmpty(_strMainBillPath))
                {
                    radPanelMainBill.BackgroundImage = _strMainBillPath.GetThumbnailImage(380, 200);
                    radPanelMainBill.Tag = _strMainBillPath;
                    var dragged = radListViewBill.Items.FirstOrDefault(i => _strMainBillPath.Equals(i.Tag));
                    if (dragged != null)
                    {
                        radListViewBill.Items.Remove(dragged);
                    }
                    if (!string.IsNullOrEmpty(oldPath))
                    {
                        var item = new ListViewDataItem
                                   {
                                       Image = oldPath.GetThumbnailImage(),
                                       ImageAlignment = ContentAlignment.MiddleCenter,
                                       TextAlignment = ContentAlignment.BottomCenter,
                                       TextImageRelation = TextImageRelation.ImageAboveText,
                                       Tag = oldPath
                                   };
                        radListViewBill.Items.Add(item);
                    }
                    _strMainBillPath = string.Empty;
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Accepts only a single non-PDF path: "a.jpg" gets Move, while "a.jpg|b.jpg", an empty
        /// text or "x.PDF" gets None.
        /// </summary>
        private void RadPanelMainBill_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("Text"))
            {
                var text = e.Data.GetData("Text").ToString();
                if (string.IsNullOrEmpty(text) || text.Contains("|") || text.ToLower().EndsWith(".pdf"))
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                e.Effect = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// A single left click starts a drag of all selected paths joined by "|", for new or Normal
        /// documents only.
        /// </summary>
        private void RadListViewBill_ItemMouseDown(object sender, ListViewItemMouseEventArgs e)
        {
            if (e.OriginalEventArgs.Button == MouseButtons.Left && e.OriginalEventArgs.Clicks == 1)
            {
                if (DocumentInfo == null || DocumentInfo.UploadState == UploadStateEnum.Normal)
                {
                    // Clicking an unselected item first makes it the only selection, so the drag
                    // carries that item.
                    if (!radListViewBill.SelectedItems.Contains(e.Item))
                    {
                        radListViewBill.SelectedItem = e.Item;
                    }
                    var paths = string.Join("|", radListViewBill.SelectedItems.Select(i => i.Tag as string).ToArray());
                    radListViewBill.DoDragDrop(paths, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Records the dragged item's path while the drag hint is shown.
        /// </summary>
        private void DragDropService_PreviewDragHint(object sender, PreviewDragHintEventArgs e)
        {
            var item = ((ListViewDragDropService)sender).DraggedItem;
            _strMainBillPath = item.Tag.ToString();
        }

        /// <summary>
        /// Checking "upload later" swaps in the placeholder through SetDefaultDocument. Unchecking
        /// shows the empty-bill image and clears the Tag, so CheckSave again asks for a main bill;
        /// the placeholder is not added to the list.
        /// </summary>
        private void CheckBoxUploadLater_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUploadLater.Checked)
            {
                SetDefaultDocument();
                return;
            }
            radPanelMainBill.BackgroundImage = Resources.emptybill;
            radPanelMainBill.Tag = null;
        }

        /// <summary>
        /// Returns the current main bill, if any, to the bill list and shows the placeholder image;
        /// its path becomes the panel Tag, so CheckSave passes and the save keeps the placeholder
        /// path.
        /// </summary>
        private void SetDefaultDocument()
        {
            var oldPath = radPanelMainBill.Tag as string;
            if (oldPath != null)
            {
                var item = new ListViewDataItem
                           {
                               Image = oldPath.GetThumbnailImage(),
                               ImageAlignment = ContentAlignment.MiddleCenter,
                               TextAlignment = ContentAlignment.BottomCenter,
                               TextImageRelation = TextImageRelation.ImageAboveText,
                               Tag = oldPath
                           };
                radListViewBill.Items.Add(item);
            }
            radPanelMainBill.BackgroundImage = defaultImage.GetThumbnailImage(235, 150);
            radPanelMainBill.Tag = defaultImage;
        }

        /// <summary>
        /// Upload notifications for the document on screen. The document's own state locks the
        /// form once it leaves Normal; uploaded bills and attachments get the mark and their
        /// number. Items are matched by the path in their Tag.
        /// </summary>
        private void Uploader_Observer(UploadableBase uploadable)
        {
            UiHelper.ShowDocumentUpload(this, DocumentInfo, radListViewBill, radListViewAtt, skinButtonSave, uploadable);
        }

        /// <summary>
        /// Notifications are handled only while a customer, a period and a loaded document are all
        /// present.
        /// </summary>
        private bool Uploader_Observer_Condition(UploadableBase uploadable)
        {
            return Global.Customer != null && Global.Period != null && DocumentInfo != null;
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
        /// The add button opens a menu; its JPEG and PDF entries each start a file import.
        /// </summary>
        private void AddLocalInit()
        {
            skinButtonLocalAdd.Click += skinButtonLocalAdd_Click;
            toolStripMenuItemJpeg.Click += ToolStripMenuItemJpeg_Click;
            toolStripMenuItemPdf.Click += ToolStripMenuItemPdf_Click;
        }

        /// <summary>
        /// Lets the user pick several PDFs and imports them on a background thread. Choosing no
        /// file, or cancelling, leaves the form unchanged.
        /// </summary>
        private void ToolStripMenuItemPdf_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog
                         {
                             Multiselect = true,
                             Title = "请选择电子发票PDF文件",
                             Filter = "pdf文件(*.pdf)|*.pdf"
                         };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _files = dialog.FileNames;
                if (_files.Length == 0)
                {
                    return;
                }
                // The controls stay disabled until LoadBillFromFiles re-enables them in its
                // finally block.
                EnableControls(false);
                _addLocalThread = new Thread(LoadBillFromFiles)
                                  {
                                      IsBackground = true,
                                      Priority = ThreadPriority.Highest
                                  };
                _addLocalThread.Start();
            }
        }

        /// <summary>
        /// Same import as the PDF entry, with the image file filter from the resources.
        /// </summary>
        private void ToolStripMenuItemJpeg_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog
                         {
                             Multiselect = true,
                             Title = Resources.fileDialogTitle,
                             Filter = Resources.fileDialogFilter
                         };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _files = dialog.FileNames;
                if (_files.Length == 0)
                {
                    return;
                }
                EnableControls(false);
                _addLocalThread = new Thread(LoadBillFromFiles)
                                  {
                                      IsBackground = true,
                                      Priority = ThreadPriority.Highest
                                  };
                _addLocalThread.Start();
            }
        }

        /// <summary>
        /// Shows the JPEG/PDF menu anchored at the button's top-left corner.
        /// </summary>
        private void skinButtonLocalAdd_Click(object sender, EventArgs e)
        {
            skinContextMenuStripAddLocal.Show(skinButtonLocalAdd, new Point(0, 0));
        }

        /// <summary>
        /// Imports each chosen file on the worker thread. A missing file is skipped silently; a
        /// file over 1,048,576 bytes (1 MiB) is rejected; a file whose MD5 already exists for this
        /// customer and period is rejected. Accepted files become list items on the UI thread and
        /// are logged. Rejections are shown together at the end.
        /// </summary>
        private void LoadBillFromFiles()
        {
            _isFinished = false;
            var errors = new List<LoadBillErrorInfo>();
            try
            {
                foreach (var file in _files)
                {
                    var fileName = Path.GetFileName(file);
                    if (!File.Exists(file))
                    {
                        continue;
                    }
                    var fileInfo = new FileInfo(file.ToAbsolutePath());
                    // The limit is inclusive: exactly 1,048,576 bytes passes and 1,048,577 is
                    // refused.
                    if (fileInfo.Length > 1048576L)
                    {
                        errors.Add(new LoadBillErrorInfo(fileName, "文件过大"));
                        continue;
                    }
                    var md5 = Md5Helper.ComputeFileMd5(file.ToAbsolutePath());
                    if (DataProvider.Exsit(_customerInfo, _periodInfo, md5))
                    {
                        errors.Add(new LoadBillErrorInfo(fileName, "文件已存在"));
                        continue;
                    }
                    var bill = BillInfo.FromFile(_customerInfo, _periodInfo, file);
                    // BeginInvoke queues the add without waiting; the item's Tag is the original
                    // file path, not the bill's ImagePath.
                    this.BeginInvoke(() =>
                    {
                        var item = BillInfoExtension.ToListViewDataItem(bill);
                        item.Tag = file;
                        radListViewBill.Items.Add(item);
                    });
                    // The log entry carries the document id only for saved documents.
                    if (_createNew)
                    {
                        Operation.AddBill(bill.ImagePath, null, "单据", "添加票据（未保存）");
                    }
                    else
                    {
                        Operation.AddBill(bill.ImagePath, DocumentInfo.Id, "单据", "添加票据");
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining files, but the finally block still reports
                // errors and re-enables the form.
                _log.ErrorFormat("添加本地票据出现错误：" + ex.Message);
            }
            finally
            {
                if (errors.Count > 0)
                {
                    LoadBillsErrorForm.Show(errors);
                }
                EnableControls(true);
                _isFinished = true;
            }
        }

        /// <summary>
        /// Adds a scanned image as a bill item; a call from another thread re-enters itself on the
        /// UI thread through Invoke.
        /// </summary>
        private void AddNewItem(string file)
        {
            if (InvokeRequired)
            {
                Invoke(new AddNewItemDelegate(AddNewItem), file);
                return;
            }
            var item = new ListViewDataItem
                       {
                           Image = file.GetThumbnailImage(),
                           ImageAlignment = ContentAlignment.MiddleCenter,
                           TextAlignment = ContentAlignment.BottomCenter,
                           TextImageRelation = TextImageRelation.ImageAboveText,
                           Tag = file
                       };
            radListViewBill.Items.Add(item);
            radListViewBill.Refresh();
        }

        /// <summary>
        /// Toggles the editing buttons and list drag-drop together; a call from a worker thread is
        /// marshalled to the UI thread first.
        /// </summary>
        private void EnableControls(bool enable)
        {
            if (InvokeRequired)
            {
                Invoke(new EnableControlsDelegate(EnableControls), enable);
                return;
            }
            checkBoxUploadLater.Enabled = enable;
            skinButtonSave.Enabled = enable;
            skinButtonLocalAdd.Enabled = enable;
            skinButtonScanBill.Enabled = enable;
            radListViewBill.AllowDragDrop = enable;
        }

        private void skinButtonScanBill_Click(object sender, EventArgs e)
        {
            StartScan();
        }

        /// <summary>
        /// Creates the scanner on first use, selects the source named by the DefaultScanner setting
        /// in the application config, and starts a feeder scan without the TWAIN dialog. Images
        /// arrive through Twain_TransferImage; a missing scanner or setting only shows a toast.
        /// </summary>
        private void StartScan()
        {
            try
            {
                if (_twain == null)
                {
                    InitScanner();
                }
                if (_twain == null)
                {
                    DialogHelper.ShowToast(this, "未连接到扫描仪！");
                    return;
                }
                var scanner = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "DefaultScanner");
                if (string.IsNullOrEmpty(scanner))
                {
                    DialogHelper.ShowToast(this, "未配置扫描仪！");
                    return;
                }
                _twain.SetScanSource(scanner);
                // Simplex feeder scan at the colour-photocopier resolution over the full page,
                // transferring every page, with only the progress indicator shown.
                var settings = new ScanSettings
                               {
                                   UseDocumentFeeder = true,
                                   ShowTwainUI = false,
                                   ShowProgressIndicatorUI = true,
                                   UseDuplex = false,
                                   Resolution = ResolutionSettings.ColourPhotocopier,
                                   Area = null,
                                   ShouldTransferAllPages = true
                               };
                _twain.StartScanning(settings);
            }
            catch (Exception ex)
            {
                DialogHelper.ShowToast(this, "启动扫描仪失败");
                _log.Error("初始化扫描仪失败:" + ex.Message);
            }
        }

        /// <summary>
        /// Hooks TWAIN to this window's message loop and subscribes the transfer and completion
        /// handlers. If the constructor throws, _twain stays null and callers report that no
        /// scanner is connected.
        /// </summary>
        private void InitScanner()
        {
            try
            {
                _twain = new Twain(new WinFormsWindowMessageHook(this));
                _twain.TransferImage += Twain_TransferImage;
                _twain.ScanningComplete += Twain_ScanningComplete;
            }
            catch
            {
                DialogHelper.ShowToast(this, "初始化扫描仪失败！");
            }
        }

        private void Twain_ScanningComplete(object sender, ScanningCompleteEventArgs e)
        {
            DialogHelper.ShowToast(this, "扫描完成！");
        }

        /// <summary>
        /// Saves each transferred page as a JPEG in the temp directory under a new 32-character
        /// GUID name, disposes the image, adds the item and logs the scan. The temp directory is
        /// created on demand.
        /// </summary>
        private void Twain_TransferImage(object sender, TransferImageEventArgs e)
        {
            if (!Directory.Exists(CommonUtil.GetTempDirectory()))
            {
                Directory.CreateDirectory(CommonUtil.GetTempDirectory());
            }
            var path = Path.Combine(CommonUtil.GetTempDirectory(), Guid.NewGuid().ToString("N") + ".jpg");
            e.Image.Save(path, ImageFormat.Jpeg);
            e.Image.Dispose();
            AddNewItem(path);
            if (_createNew)
            {
                Operation.AddBill(path, null, "单据", "扫描票据（未保存）");
                return;
            }
            Operation.AddBill(path, DocumentInfo.Id, "单据", "扫描票据");
        }

        /// <summary>
        /// Delegates used by Invoke to re-run AddNewItem and EnableControls on the UI thread.
        /// </summary>
        private delegate void AddNewItemDelegate(string file);

        private delegate void EnableControlsDelegate(bool enable);
    }
}
