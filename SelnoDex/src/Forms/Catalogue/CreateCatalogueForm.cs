/*
 * Provides a dialog that creates or edits a catalogue directory, which pairs a set of
 * auxiliary-accounting selections with a list of bill images. The constructor fetches the
 * auxiliary categories and adds fixed selectors based on its title and item arguments, then
 * removes types from the cache so the add menu cannot offer them. On Load, edit mode reloads the
 * categories, rebuilds locked selectors from the directory's stored ids, registers an upload
 * observer and reloads the bills. New mode loads employee, department and job data instead. Images
 * arrive through JPEG or PDF import on background threads, or through TWAIN scanning. Edit mode
 * writes each image through at once, while new mode keeps the images in the list until
 * SaveDirectory writes the directory and every bill in one transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using Telerik.WinControls.UI;
using SelnoDex.API;
using SelnoDex.Common;
using SelnoDex.Controls;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Core.Controls;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Entities;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Catalogue;
using SelnoDex.Data.Common;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.Data.Document;
using SelnoDex.Extensions;
using SelnoDex.Forms.Auxiliary;
using SelnoDex.Forms.Common;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;
using SelnoDex.Providers.Operation;
using SelnoDex.Properties;
using Action = SelnoDex.Common.Action;
using Func = SelnoDex.Common.Func<SelnoDex.Data.Common.UploadableBase, bool>;

namespace SelnoDex.Forms.Catalogue
{
    public partial class CreateCatalogueForm : CCSkinMain
    {
        /// <summary>
        /// Records exceptions from the import loops, the scanner start and the save, which the user
        /// otherwise sees only as a toast or not at all.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger("CreateCatalogueForm");

        /// <summary>
        /// 扫描仪
        /// </summary>
        private TwainDotNet.Twain _twain;

        public string FolderName { get; set; }

        public string PayModeSubItem { get; set; }

        public CatalogueKind CatalogueKind;

        /// <summary>
        /// The directory being created or edited. It must be assigned before the form loads,
        /// because edit-mode Load, ReLoad and SaveDirectory dereference it without a null check.
        /// Its Customer, Period and Id drive the data-provider calls in edit mode, and
        /// SaveDirectory fills its Auxiliaries, Name and TotalCount.
        /// </summary>
        public GalvaRaDirectoryInfo DirectoryInfo;
        /// <summary>
        /// Switches between two modes. When true, images live only in the list view until
        /// SaveDirectory runs. When false, each import, scan and delete is written to the data
        /// provider straight away and TotalCount is adjusted.
        /// </summary>
        public bool IsNew;
        /// <summary>
        /// Set to true only after deletes in edit mode and after moves out. Nothing in this form
        /// reads it.
        /// </summary>
        public bool IsNeedRefresh;

        /// <summary>
        /// Names of the auxiliary types that currently have a selector on the panel. AddCatalogue
        /// adds a name, the close handler removes it, and the add menu leaves out every listed name
        /// so a type cannot be shown twice.
        /// </summary>
        private readonly List<string> _auxiliaryList = new List<string>();
        /// <summary>
        /// These three lists are filled by GetData in new mode. The employee selection handler
        /// reads them to fill in the department and job selectors automatically.
        /// </summary>
        private List<DepartmentInfo> _departmentList;
        private List<EmployeeInfo> _employeeList;
        /// <summary>
        /// Because this field is readonly, GetData clears and refills the list instead of replacing
        /// it.
        /// </summary>
        private readonly List<JobInfo> _jobList;

        /// <summary>
        /// Auxiliary categories from the server. The constructor removes entries to narrow the add
        /// menu, and edit-mode Load replaces the list with a fresh copy that has nothing removed.
        /// Items created through AuxDialog are appended to a cached type's Data, so that
        /// SaveDirectory can later resolve their ids.
        /// </summary>
        private List<AuxiliaryType> _auxiliaryCache = new List<AuxiliaryType>();
        /// <summary>
        /// MD5 hashes of the files imported during this session. It is checked before the slower
        /// provider lookup. A hash is added only after its file has been fully accepted, so a file
        /// that failed can be picked again. It is written from the background import threads.
        /// </summary>
        private readonly List<string> _md5List = new List<string>();

        /// <summary>
        /// ReLoading is true while ReLoad is running.
        /// </summary>
        public bool ReLoading;
        /// <summary>
        /// Set by OnClosing so that an ReLoad loop still running stops at its next bill.
        /// </summary>
        private bool ReLoadingCancel;
        /// <summary>
        /// In edit mode, holds the paths of scanned pages until Twain_ScanningComplete inserts them
        /// in one batch.
        /// </summary>
        private readonly List<string> billListDelay = new List<string>();

        private IContainer components;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Splitter splitter1;
        private Splitter splitter2;
        internal SkinButton buttonSave;
        internal SkinButton buttonBillScan;
        internal SkinButton buttonLocalImage;
        private Label labelTotalCount;
        private Label labelSelectedCount;
        private RadListView radListView;
        private DropDownList dropDownList;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem selectAllMenu;
        private ToolStripMenuItem leftRotationMenu;
        private ToolStripMenuItem rightRotationMenu;
        private ToolStripMenuItem deleteSelectedMenu;
        private ToolStripMenuItem moveOutMenu;
        private GalvaraLabel labelAddCatalogueItem;
        private ToolStripMenuItem refreshMenu;
        private ToolStripMenuItem deleteUploaded;
        private SkinContextMenuStrip skinContextMenuStripAddLocal;
        private ToolStripMenuItem toolStripMenuItemJpeg;
        private ToolStripMenuItem toolStripMenuItemPdf;

        /// <summary>
        /// Wires the buttons, the menu and Load. Statistics is attached to both selection changes
        /// and item-collection changes, so the count labels follow either kind of change.
        /// </summary>
        public CreateCatalogueForm()
        {
            InitializeComponent();
            CommonUtil.SetButtonStyle(buttonLocalImage);
            CommonUtil.SetButtonStyle(buttonBillScan);
            CommonUtil.SetButtonStyle(buttonSave);
            buttonLocalImage.Click += ButtonLocalImage_Click;
            toolStripMenuItemJpeg.Click += ToolStripMenuItemJpeg_Click;
            toolStripMenuItemPdf.Click += ToolStripMenuItemPdf_Click;
            buttonBillScan.Click += ButtonBillScan_Click;
            buttonSave.Click += ButtonSave_Click;
            MenuInit();
            Load += CreateCatalogueForm_Load;
            // Both handlers call Statistics, so the count labels are refreshed whether the
            // selection changes or items are added or removed.
            radListView.SelectedItemsChanged += (sender, e) => { Statistics(); };
            radListView.Items.CollectionChanged += (sender, e) => { Statistics(); };
            _departmentList = new List<DepartmentInfo>();
            _employeeList = new List<EmployeeInfo>();
            _jobList = new List<JobInfo>();
        }

        /// <summary>
        /// Chains to this() so that the panel, the add label and the handlers already exist before
        /// AddCatalogue places any preset selector.
        /// </summary>
        public CreateCatalogueForm(string folderName,string payModeSubItem=null, string title = null, string item = null, string payModelItem = null):this()
        {
            FolderName = folderName;
            PayModeSubItem = payModeSubItem;
            // If the category fetch fails, the constructor stops here. The cache is then left as
            // the initial empty list, the title keeps its default, and no preset selectors are
            // added.
            var result = GalvaraApi.GetAuxiliaryCategoryList(Global.Customer.Id);
            if (result.IsSuccess())
            {
                _auxiliaryCache = result.Data;
            }
            else
            {
                DialogHelper.ShowToast(this, result?.Msg ?? "获取辅助核算信息出错，请稍后重试！");
                return;
            }

            Text = "新建目录 - " + folderName;

            // A pay-mode sub item adds the "第三方支付" selector preset to that value. The selector has
            // no close button, so the user cannot remove it.
            if (!string.IsNullOrEmpty(payModeSubItem))
            {
                var paymode = _auxiliaryCache.FirstOrDefault(i => i.Name == "第三方支付");
                if (paymode != null)
                {
                    AddCatalogue(paymode, payModeSubItem, false);
                }
                else
                {
                    DialogHelper.ShowToast(this, "辅助核算中没有第三方支付！");
                }
            }
            // For "库存目录", the "存货" selector is the only preset, and the add label is hidden so no
            // other types can be added. For every other title, "存货" is removed from the cache, so
            // it can never be added by hand.
            if (title == "库存目录")
            {
                var inventoryAux = _auxiliaryCache.FirstOrDefault(i => i.Name == "存货");
                if (inventoryAux != null)
                {
                    AddCatalogue(inventoryAux, null, false);
                }
                else
                {
                    DialogHelper.ShowToast(this, "辅助核算中没有存货！");
                }
                labelAddCatalogueItem.Visible = false;
            }
            else
            {
                _auxiliaryCache.RemoveAll(i => i.Name == "存货");
            }

            // Example: with title "往来目录" and item "客户", the cache loses "存货" (removed earlier) and
            // "客户", but "供应商" stays selectable. With item "往来混扫", both of those types are removed.
            if (title == "往来目录")
            {
                if (item == "客户" || item == "供应商")
                {
                    _auxiliaryCache.RemoveAll(i => i.Name == item);
                }
            }

            if (title == "往来目录" && item == "往来混扫")
            {
                _auxiliaryCache.RemoveAll(i => i.Name == "客户");
                _auxiliaryCache.RemoveAll(i => i.Name == "供应商");
            }


            


            // A bank or cash pay mode removes the third-party payment type from the add menu.
            if (payModelItem == "银行" || payModelItem == "现金")
            {
                _auxiliaryCache.RemoveAll(i => i.Name == "第三方支付");
            }

            // For "项目", the project selector is preset to item and disabled so its value is fixed.
            // The type is then removed from the cache. The selector is added only when the type
            // has a Data list.
            if (title == "项目")
            {
                var projectAux = _auxiliaryCache.FirstOrDefault(i => i.Name == "项目");
                if (projectAux != null && projectAux.Data != null)
                {
                    var projectControl = AddCatalogue(projectAux, item, false);
                    projectControl.Enabled = false;
                }
                else
                {
                    DialogHelper.ShowToast(this, "辅助核算没有项目信息，请稍后重试！");
                }

                _auxiliaryCache.RemoveAll(i => i.Name == "项目");
            }

            // When the app type contains "律师版" and the folder is "主营业务收入", an empty "收入类型"
            // selector is preset without a close button. If that type is missing, nothing is added
            // and no toast is shown.
            if (GalvaraApiHelper.AppType.Contains("律师版"))
            {
                if (folderName == "主营业务收入")
                {
                    var aux = _auxiliaryCache.FirstOrDefault(i => i.Name == "收入类型");
                    if (aux != null)
                    {
                        AddCatalogue(aux, null, false);
                    }
                }
            }
        }

        /// <summary>
        /// Edit mode hides Save and the add label, then rebuilds one disabled selector for each
        /// stored auxiliary id. This needs a fresh category list, because the ids have to be mapped
        /// back to types and item names. New mode only loads the employee data, and both modes
        /// write an operation log entry.
        /// </summary>
        private void CreateCatalogueForm_Load(object sender, EventArgs e)
        {
            if (!IsNew)
            {
                //编辑
                buttonSave.Visible = false;
                // With Save hidden, the local-image button moves into the scan button's place and
                // the scan button moves into Save's place, so no gap is left.
                buttonLocalImage.Left = buttonBillScan.Left;
                buttonBillScan.Left = buttonSave.Left;
                labelAddCatalogueItem.Visible = false;

                Text = DirectoryInfo.Name;
                var result = GalvaraApi.GetAuxiliaryCategoryList(Global.Customer.Id);
                if (result.IsSuccess())
                {
                    _auxiliaryCache = result.Data;
                }
                else
                {
                    DialogHelper.ShowToast(this, result?.Msg ?? "获取辅助核算信息出错，请稍后重试！");
                    return;
                }

                if (DirectoryInfo.Auxiliaries != null)
                {
                    //添加辅助核算选项
                    foreach (string auxiliaryId in DirectoryInfo.Auxiliaries)
                    {
                        string itemName=null;
                        // Ids that no longer resolve produce a toast and are skipped, so the
                        // remaining selectors are still built.
                        var type = FindAuxiliaryType(auxiliaryId, ref itemName);
                        if (type == null)
                        {
                            DialogHelper.ShowToast(this, "未获取到指定的辅助核算信息，请确认是否已删除！");
                            continue;
                        }
                        var item = AddCatalogue(type, itemName, false);
                        item.Enabled = false;
                    }
                }

                // The "directory" key matches the UnRegistObserver call in OnClosing. ReLoad is
                // posted with BeginInvoke so it runs after Load returns, once the form can show
                // progress.
                Uploader.RegistObserver("directory", Uploader_Observer, Uploader_Observer_Condition);
                ControlExtension.BeginInvoke(this, new Action(ReLoad));
            }
            //新建目录
            if (IsNew)
            {
                Operation.Log("新建目录", null, "目录");
                // A failure here is only traced. The three lists then stay empty, and selecting an
                // employee does not change the department or job selectors.
                try
                {
                    GetData();
                }
                catch (Exception exception)
                {
                    Trace.Write(exception);
                }
            }
            else
            {
                Operation.Log("打开目录", DirectoryInfo.Id, "目录");
            }
        }

        /// <summary>
        /// 显示员工部门职位信息
        /// </summary>
        private void GetData()
        {
            List<EmployeeInfo> employeeList = null;
            List<DepartmentInfo> departmentList = null;
            List<JobInfo> jobList = null;
            GalvaraApi.DocumentApi.GetDocumentInfo(Global.Customer.Id, ref employeeList, ref departmentList, ref jobList);
            this._employeeList.Clear();
            foreach (var employeeInfo in employeeList)
            {
                this._employeeList.Add(employeeInfo);
            }

            this._departmentList.Clear();
            foreach (var departmentInfo in departmentList)
            {
                this._departmentList.Add(departmentInfo);
            }

            this._jobList.Clear();
            foreach (var jobInfo in jobList)
            {
                this._jobList.Add(jobInfo);
            }
        }

        /// <summary>
        /// Maps a stored id back to its type and puts the item's name in value. The id "-1" is the
        /// marker SaveDirectory writes for "存货" and matches that type by name, leaving value
        /// untouched. Otherwise the first type, in cache order, whose Data holds an item whose Id
        /// string equals id wins. Example: id "12" with 部门 holding {Id 12, Name "财务部"} returns 部门
        /// and sets value to "财务部". A null cache or no match returns null.
        /// </summary>
        private AuxiliaryType FindAuxiliaryType(string id, ref string value)
        {
            if (_auxiliaryCache == null)
            {
                return null;
            }

            foreach (var type in _auxiliaryCache)
            {
                if (type.Name == "存货" && id == "-1")
                {
                    return type;
                }
                if (type.Data != null)
                {
                    var item = type.Data.FirstOrDefault(i => i.Id.ToString() == id);
                    if (item != null)
                    {
                        value = item.Name;
                        return type;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Fetches the categories only when the cache is null. It then offers only the types that
        /// do not already have a selector.
        /// </summary>
        private void LabelAddCatalogueItem_Click(object sender, EventArgs e)
        {
            if (_auxiliaryCache == null)
            {
                var result = GalvaraApi.GetAuxiliaryCategoryList(Global.Customer.Id);
                if (result.IsFailed() || result.Data == null)
                {
                    DialogHelper.ShowToast(this, "访问服务出错，请稍后重试。");
                    return;
                }
                _auxiliaryCache = result.Data;
            }

            var auxList = _auxiliaryCache.Where(i => !_auxiliaryList.Contains(i.Name)).ToList();

            ShowCatalogueItems(auxList);
        }

        /// <summary>
        /// Builds one 25-pixel clickable label per type, stacked from y = 1. It reserves 17 pixels
        /// of width when there are more than three types. Example: four types in a 200-pixel list
        /// give labels 179 pixels wide at tops 1, 26, 51 and 76. An empty or null list returns
        /// without opening the drop-down.
        /// </summary>
        private void ShowCatalogueItems(List<AuxiliaryType> auxList)
        {
            if (auxList == null || auxList.Count == 0)
            {
                return;
            }

            dropDownList.Children.Clear();

            var scrollWidth = auxList.Count > 3 ? 17 : 0;
            var y = 1;
            foreach (AuxiliaryType item in auxList)
            {
                var label = new Label();
                label.Text = item.Name;
                label.Height = 25;
                label.Width = dropDownList.Width - 4 - scrollWidth;
                label.Left = 1;
                label.Top = y;
                y += label.Height;
                label.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                label.ForeColor = Color.Black;
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.Padding = new Padding(5, 0, 0, 5);
                label.Cursor = Cursors.Hand;
                label.MouseEnter += (a, b) => { label.BackColor = Color.FromArgb(242, 242, 242); };
                label.MouseLeave += (a, b) => { label.BackColor = Color.White; };
                // Since C# 5, each foreach iteration captures its own item, so each label adds the
                // type it displays.
                label.Click += (a, b) =>
                {
                    AddCatalogue(item);
                    dropDownList.UnExpand();
                };
                dropDownList.Children.Add(label);
            }
            dropDownList.Location = labelAddCatalogueItem.Location;
            dropDownList.Expand();
        }

        /// <summary>
        /// Creates a selector for the type. Its choices are the names in the type's Data, or null
        /// when Data is null. Tag holds the AuxiliaryType, which the save and employee handlers
        /// read back. Every selector is placed 10 pixels above the add label, which then moves 10
        /// pixels below the new selector, so selectors stack downward. Example: with the label at
        /// Top 100 and a 40-pixel selector, the selector's Top is 90 and the label moves to 140.
        /// </summary>
        private CatalogueItemControlLong AddCatalogue(AuxiliaryType auxiliaryType, string defaultValue = null, bool showCloseButton = true)
        {
            string title = auxiliaryType.Name;
            var items = auxiliaryType.Data?.Select(i => i.Name).ToList<object>();
            const bool showAddButton = true;
            var catalogueItem = new CatalogueItemControlLong();
            catalogueItem.Title = GetDisplayName(title);
            catalogueItem.Items = items;
            catalogueItem.Top = labelAddCatalogueItem.Top - 10;
            catalogueItem.Left = (splitContainer1.Panel1.Width - catalogueItem.Width) / 2;
            // This layout close handler is always attached. The handler that removes the name from
            // the list is attached further down, and only when a close button is shown.
            catalogueItem.CloseButtonClick += CatalogueItemControl_CloseButtonClick;
            catalogueItem.ShowAddButton = showAddButton;
            catalogueItem.ShowCloseButton = showCloseButton;
            catalogueItem.Tag = auxiliaryType;
            if (!string.IsNullOrEmpty(defaultValue))
            {
                catalogueItem.SelectedItem = defaultValue;
            }
            // The "存货" selector never carries a value. SaveDirectory writes "-1" for it instead of
            // a selected id.
            if (title == "存货")
            {
                catalogueItem.Enabled = false;
            }
            _auxiliaryList.Add(title);

            if (showAddButton)
            {
                catalogueItem.AddButtonClick += CatalogueItemControl_AddButtonClick;
            }

            if (showCloseButton)
            {
                catalogueItem.CloseButtonClick += CatalogueItemControl_CloseButtonClick1;
            }

            //选择员工
            if (title == "员工")
            {
                catalogueItem.SelectItemChanged += EmployeeCatalogueItemControl_SelectItemChanged;
            }

            splitContainer1.Panel1.Controls.Add(catalogueItem);
            labelAddCatalogueItem.Top = catalogueItem.Bottom + 10;

            return catalogueItem;
        }

        /// <summary>
        /// 员工改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EmployeeCatalogueItemControl_SelectItemChanged(object sender, EventArgs e)
        {
            try
            {
                var employeeCatalogueItemControl = (CatalogueItemControlLong)sender;
                var employeeName = employeeCatalogueItemControl.SelectedItem as string;
                var employee = _employeeList.FirstOrDefault(i => i.Name == employeeName);
                if (employee == null)
                {
                    return;
                }
                var department = _departmentList.FirstOrDefault(i => i.Id == employee.DepartmentId);
                var job = _jobList.FirstOrDefault(i => i.Id == employee.JobId);

                //查找部门控件 查找职位 控件
                foreach (var control in splitContainer1.Panel1.Controls)
                {
                    var catalogueItemControl = control as CatalogueItemControlLong;
                    var auxiliaryType = catalogueItemControl?.Tag as AuxiliaryType;
                    if (auxiliaryType != null)
                    {
                        if (auxiliaryType.Name == "部门")
                        {
                            catalogueItemControl.SelectedItem = department.Name;
                        }
                        else if (auxiliaryType.Name == "职位")
                        {
                            catalogueItemControl.SelectedItem = job.Name;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Trace.Write(exception);
            }
        }


        /// <summary>
        /// Removes the type's name from the shown list so that the add menu offers the type again.
        /// </summary>
        private void CatalogueItemControl_CloseButtonClick1(object sender, EventArgs e)
        {
            var control = (CatalogueItemControlLong) sender;
            var type = (AuxiliaryType) control.Tag;
            _auxiliaryList.Remove(type.Name);
        }

        /// <summary>
        /// AuxDialog creates a new item. The item is appended to the cached type's Data, because
        /// SaveDirectory resolves the selected name against Data to get an id. The new name is
        /// selected and added to the choices. Items is then assigned back to itself, which passes
        /// the grown list through the property setter.
        /// </summary>
        private void CatalogueItemControl_AddButtonClick(object sender, EventArgs e)
        {
            var control = (CatalogueItemControlLong) sender;
            var type = (AuxiliaryType) control.Tag;
            var auxDialog = new AuxDialog();
            if (auxDialog.ShowDialog(type) == DialogResult.OK)
            {
                var item = auxDialog.AuxiliaryItem;
                if (item == null)
                {
                    return;
                }
                if (type.Data == null)
                {
                    type.Data = new List<AuxiliaryItem>();
                }
                type.Data.Add(item);
                control.SelectedItem = item.Name;
                control.Items.Add(item.Name);
                control.Items = control.Items;
            }
        }

        /// <summary>
        /// Hides the selector, then lifts every control that is not anchored to the bottom and
        /// starts at or below the selector's bottom, including the add label, by the selector's
        /// height. Finally it removes the selector. Example: a selector at Top 90 with Height 40
        /// has Bottom 130, so a label at 140 moves up to 100.
        /// </summary>
        private void CatalogueItemControl_CloseButtonClick(object sender, EventArgs e)
        {
            CatalogueItemControlLong control = (CatalogueItemControlLong) sender;
            control.Visible = false;
            foreach (Control other in splitContainer1.Panel1.Controls)
            {
                if (other.Anchor != AnchorStyles.Bottom)
                {
                    if (other.Top >= control.Bottom)
                    {
                        other.Top -= control.Height;
                    }
                }
            }
            splitContainer1.Panel1.Controls.Remove(control);
        }

        /// <summary>
        /// Pads short titles so they spread across the title width. With two characters, two spaces
        /// go after the first character ("部门" becomes "部  门"). With four characters, two spaces go
        /// before the last one. With five characters, "ABCDE" becomes "ABC DE" and then "ABC D E".
        /// Null and other lengths are returned unchanged.
        /// </summary>
        private string GetDisplayName(string title)
        {
            if (title == null)
            {
                return title;
            }
            switch (title.Length)
            {
                case 2:
                    return title.Insert(1, "  ");
                case 4:
                    return title.Insert(3, "  ");
                case 5:
                    return title.Insert(3, " ").Insert(5, " ");
                default:
                    return title;
            }
        }

        private void ButtonLocalImage_Click(object sender, EventArgs e)
        {
            skinContextMenuStripAddLocal.Show(buttonLocalImage, new Point(0, 0));
        }

        /// <summary>
        /// Imports the chosen PDFs on a background thread with the buttons disabled. Each file is
        /// skipped if it is missing and rejected if it is larger than 1 MiB (exactly 1048576 bytes
        /// passes). It is also rejected if its MD5 is already in this session or in the provider
        /// for the global customer and period. Accepted files are copied to the image folder. In
        /// edit mode the bill is inserted and TotalCount is raised on the UI thread. A thumbnail is
        /// then added. An exception skips only that one file.
        /// </summary>
        private void ToolStripMenuItemPdf_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog
            {
                Multiselect = true,
                Title = "请选择电子发票PDF文件",
                Filter = @"pdf文件(*.pdf)|*.pdf"
            };
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string[] fileList = fileDialog.FileNames;
                if (fileList.Length == 0)
                {
                    return;
                }
                EnableControls(false);
                Task.RunInBackground(() =>
                {
                    List<LoadBillErrorInfo> failList = new List<LoadBillErrorInfo>();
                    foreach (string file in fileList)
                    {
                        try
                        {
                            string fileName = System.IO.Path.GetFileName(file);
                            if (!File.Exists(file))
                            {
                                continue;
                            }
                            FileInfo fileInfo = new FileInfo(file);
                            const long fileSize = 1048576;
                            if (fileInfo.Length > fileSize)
                            {
                                failList.Add(new LoadBillErrorInfo(fileName, "文件过大"));
                                continue;
                            }
                            var fileMd5 = Md5Helper.ComputeFileMd5(file);
                            bool contain = _md5List.Contains(fileMd5);
                            if (!contain)
                            {
                                contain = DataProvider.Exsit(Global.Customer, Global.Period, fileMd5);
                            }
                            if (contain)
                            {
                                failList.Add(new LoadBillErrorInfo(fileName, "文件已存在"));
                                continue;
                            }
                            var imageFile=DataProvider.CopyToImageFolder(file);
                            if (!IsNew)
                            {
                                DataProvider.InsertBillFromFile(DirectoryInfo.Customer, DirectoryInfo.Period, DirectoryInfo, imageFile);
                                ControlExtension.Invoke(this, new Action(() =>
                                {
                                    DirectoryInfo.TotalCount += 1;
                                }));
                            }
                            // The thumbnail is built on the worker thread, and only the list
                            // insertion is marshalled to the UI thread.
                            var item=CreateListViewDataItem(imageFile);
                            ControlExtension.Invoke(this, new Action(() =>
                            {
                                radListView.Items.Add(item);
                            }));
                            _md5List.Add(fileMd5);
                            //操作日志
                            if (IsNew)
                            {
                                Operation.AddBill(imageFile, null, "目录", "添加电子发票（未保存）");
                            }
                            else
                            {
                                Operation.AddBill(imageFile, DirectoryInfo.Id, "目录", "添加电子发票");
                            }
                        }
                        catch (Exception exception)
                        {
                            Logger.Error(exception);
                        }
                    }
                    // EnableControls marshals itself to the UI thread. Failures are collected for
                    // the whole batch and shown together, once, after the loop.
                    EnableControls(true);
                    if (failList.Count > 0)
                    {
                        LoadBillsErrorForm.Show(failList);
                    }
                });
            }
        }

        /// <summary>
        /// Runs the same per-file pipeline as the PDF import: existence, size, MD5 duplicate check,
        /// copy, write-through in edit mode, thumbnail and log. Only the dialog title, the filter
        /// and the log text differ.
        /// </summary>
        private void ToolStripMenuItemJpeg_Click(object sender, EventArgs e)
        {

            OpenFileDialog fileDialog = new OpenFileDialog
            {
                Multiselect = true,
                Title = Resources.fileDialogTitle,
                Filter = Resources.fileDialogFilter
            };
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                string[] fileList = fileDialog.FileNames;
                if (fileList.Length == 0)
                {
                    return;
                }
                EnableControls(false);
                Task.RunInBackground(() =>
                {
                    List<LoadBillErrorInfo> failList = new List<LoadBillErrorInfo>();
                    foreach (string file in fileList)
                    {
                        try
                        {
                            string fileName = System.IO.Path.GetFileName(file);
                            if (!File.Exists(file))
                            {
                                continue;
                            }
                            FileInfo fileInfo = new FileInfo(file);
                            const long fileSize = 1048576;
                            if (fileInfo.Length >  fileSize)
                            {
                                failList.Add(new LoadBillErrorInfo(fileName, "文件过大"));
                                continue;
                            }
                            var fileMd5 = Md5Helper.ComputeFileMd5(file);
                            bool contain = _md5List.Contains(fileMd5);
                            if (!contain)
                            {
                                contain = DataProvider.Exsit(Global.Customer, Global.Period, fileMd5);
                            }
                            if (contain)
                            {
                                failList.Add(new LoadBillErrorInfo(fileName, "文件已存在"));
                                continue;
                            }
                            var imageFile = DataProvider.CopyToImageFolder(file);
                            if (!IsNew)
                            {
                                DataProvider.InsertBillFromFile(DirectoryInfo.Customer, DirectoryInfo.Period, DirectoryInfo, imageFile);
                                ControlExtension.Invoke(this, new Action(() =>
                                {
                                    DirectoryInfo.TotalCount += 1;
                                }));
                            }
                            var item = CreateListViewDataItem(imageFile);
                            ControlExtension.Invoke(this, new Action(() =>
                            {
                                radListView.Items.Add(item);
                            }));
                            _md5List.Add(fileMd5);

                            //操作日志
                            if (IsNew)
                            {
                                Operation.AddBill(imageFile, null, "目录", "添加票据（未保存）");
                            }
                            else
                            {
                                Operation.AddBill(imageFile, DirectoryInfo.Id, "目录", "添加票据");
                            }

                        }
                        catch (Exception exception)
                        {
                            Logger.Error(exception);
                        }
                    }
                    EnableControls(true);
                    if (failList.Count > 0)
                    {
                        LoadBillsErrorForm.Show(failList);
                    }
                });
            }
        }

        /// <summary>
        /// 开始扫描
        /// </summary>
        private void ButtonBillScan_Click(object sender, EventArgs e)
        {
            StartScan();
        }

        /// <summary>
        /// Creates the TWAIN object on first use and stops with a toast if it is still null. The
        /// source is the "DefaultScanner" app setting read from the executing assembly's config,
        /// and an empty value stops with a toast. The scan uses the document feeder, single-sided,
        /// with no driver UI but a progress indicator, and transfers all pages. Pages arrive
        /// through Twain_TransferImage, and Twain_ScanningComplete follows. Any exception is shown
        /// as a toast and logged.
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
                var scannerName = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location,
                    "DefaultScanner");
                if (string.IsNullOrEmpty(scannerName))
                {
                    DialogHelper.ShowToast(this, "未配置扫描仪！");
                    return;
                }
                _twain.SetScanSource(scannerName);
                TwainDotNet.ScanSettings scanSettings = new TwainDotNet.ScanSettings
                {
                    UseDocumentFeeder = true,
                    ShowTwainUI = false,
                    ShowProgressIndicatorUI = true,
                    UseDuplex = false,
                    Resolution = TwainDotNet.ResolutionSettings.ColourPhotocopier,
                    Area = null,
                    ShouldTransferAllPages = true,
                };
                _twain.StartScanning(scanSettings);
            }
            catch (Exception e)
            {
                DialogHelper.ShowToast(this, "启动扫描仪失败");
                Logger.Error("初始化扫描仪失败:" + e.Message);
            }
        }

        /// <summary>
        /// 初始化扫描仪
        /// </summary>
        private void InitScanner()
        {
            try
            {
                // The message hook ties TWAIN's window messages to this form's window. If
                // construction throws, _twain keeps its null value and StartScan reports that no
                // scanner is connected.
                _twain = new TwainDotNet.Twain(new TwainDotNet.WinFroms.WinFormsWindowMessageHook(this));
                _twain.TransferImage += Twain_TransferImage;
                _twain.ScanningComplete += Twain_ScanningComplete;
            }
            catch
            {
                DialogHelper.ShowToast(this, "初始化扫描仪失败！");
            }

        }

        /// <summary>
        /// In edit mode, writes all queued page paths in one provider call. TotalCount is raised
        /// and the queue cleared only when the call returns true. Otherwise the paths stay queued
        /// and go out with the next scan's batch. In new mode the queue is always empty.
        /// </summary>
        private void Twain_ScanningComplete(object sender, TwainDotNet.ScanningCompleteEventArgs e)
        {
            if (!IsNew)
            {
                if (DataProvider.InsertBillsFromFile(DirectoryInfo.Customer, DirectoryInfo.Period, DirectoryInfo, billListDelay))
                {
                    ControlExtension.Invoke(this, new Action(() =>
                    {
                        DirectoryInfo.TotalCount += billListDelay.Count;
                    }));
                    billListDelay.Clear();
                }
            }
            DialogHelper.ShowToast(this, "扫描完成！");
        }

        /// <summary>
        /// Saves each page to the image folder and builds its thumbnail, then disposes the page
        /// bitmap, which neither of those steps needs afterwards. Edit mode queues the path instead
        /// of inserting it per page.
        /// </summary>
        private void Twain_TransferImage(object sender, TwainDotNet.TransferImageEventArgs e)
        {
            var path = DataProvider.CopyToImageFolder(e.Image);
            var item = CreateListViewDataItem(path);
            e.Image.Dispose();
            if (!IsNew)
            {
                billListDelay.Add(path);
            }
            ControlExtension.Invoke(this, new Action(() =>
            {
                radListView.Items.Add(item);
            }));
            if (IsNew)
            {
                Operation.AddBill(path, null, "目录", "扫描票据（未保存）");
            }
            else
            {
                Operation.AddBill(path, DirectoryInfo.Id, "目录", "扫描票据");
            }
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            SaveDirectory();
        }


        /// <summary>
        /// 保存目录
        /// </summary>
        private void SaveDirectory()
        {
            //进行辅助核算数据的判断
            DirectoryInfo.Auxiliaries = new List<string>();
            foreach (Control control in splitContainer1.Panel1.Controls)
            {
                CatalogueItemControlLong catalogueItemControl = control as CatalogueItemControlLong;
                if (catalogueItemControl != null)
                {
                    AuxiliaryType type = catalogueItemControl.Tag as AuxiliaryType;
                    if (type != null)
                    {
                        if (type.Name == "存货")
                        {
                            DirectoryInfo.Auxiliaries.Add("-1");
                            continue;
                        }
                        var selectItem = catalogueItemControl.SelectedItem;
                        if (selectItem == null)
                        {
                            DialogHelper.ShowToast(this, "请选择" + type.Name + "！");
                            return;
                        }
                        var item = (type.Data).FirstOrDefault(i => ((object) i.Name).Equals(selectItem));
                        if (item == null)
                        {
                            DialogHelper.ShowToast(this, $"未找到辅助核算项：{type.Name}-{selectItem}，请刷新后重试！");
                            return;
                        }
                        DirectoryInfo.Auxiliaries.Add(item.Id.ToString());
                    }
                }
            }

            // The name is saved first because the += below appends a provider-generated suffix.
            // Restoring it on failure stops a retry from appending a second suffix.
            var originalName = DirectoryInfo.Name;
            var trans = DataProvider.BeginTransaction();
            try
            {
                DirectoryInfo.Name += DataProvider.GenerateNameForDirectory(DirectoryInfo);
                // Inside the transaction, TotalCount is set to the list count, the directory is
                // inserted, and then each item with a non-empty image path is inserted as a bill
                // under the global customer and period.
                DirectoryInfo.TotalCount = radListView.Items.Count;
                DataProvider.InsertDirectory(DirectoryInfo);
                foreach (ListViewDataItem billItem in radListView.Items)
                {
                    var image = billItem.Tag as string;
                    if (!string.IsNullOrEmpty(image))
                    {
                        DataProvider.InsertBillFromFile(Global.Customer, Global.Period, DirectoryInfo, image);
                    }
                }
                // OK is set before Commit. If anything throws, the catch rolls back and sets
                // DialogResult to None, which keeps the form open for another try.
                DialogResult = DialogResult.OK;
                trans.Commit();
                Operation.SaveDirectory(DirectoryInfo.Id, IsNew ? "创建目录" : "更新目录");
            }
            catch (Exception e)
            {
                trans.Rollback();
                DirectoryInfo.Name = originalName;
                DialogResult = DialogResult.None;
                Logger.Error(e);
                DialogHelper.ShowToast(this, "保存目录失败，请稍后重试！");
            }
        }


        /// <summary>
        /// RadList_SelectedItemChanged is attached to two selection events and to MouseDown, so
        /// menu visibility is recomputed on every press in the list as well as on selection
        /// changes.
        /// </summary>
        private void MenuInit()
        {
            refreshMenu.Click += RefreshMenu_Click;
            selectAllMenu.Click += SelectAllMenu_Click;
            leftRotationMenu.Click += LeftRotationMenu_Click;
            rightRotationMenu.Click += RightRotationMenu_Click;
            deleteSelectedMenu.Click += DeleteSelectedMenu_Click;
            deleteUploaded.Click += DeleteUploaded_Click;
            moveOutMenu.Click += MoveOutMenu_Click;
            radListView.SelectedItemChanged += RadList_SelectedItemChanged;
            radListView.SelectedItemsChanged += RadList_SelectedItemChanged;
            radListView.MouseDown += RadList_SelectedItemChanged;
            radListView.ItemRemoved += RadListView_ItemRemoved;
            radListView.ItemMouseDoubleClick += RadListView_ItemMouseDoubleClick;
        }

        /// <summary>
        /// With nothing selected, Refresh is shown, and Select All is shown only when the list has
        /// items. With any selection, rotate, delete and move out are shown instead. Example: five
        /// items with none selected show Refresh and Select All, while two selected show the four
        /// item actions. Delete Uploaded is hidden every time this runs.
        /// </summary>
        private void RadList_SelectedItemChanged(object sender, EventArgs e)
        {
            var selectedCount = radListView.SelectedItems.Count();
            refreshMenu.Visible = selectedCount == 0;
            //全选
            selectAllMenu.Visible = radListView.SelectedItems.Count != radListView.Items.Count && selectedCount == 0;
            //左转
            leftRotationMenu.Visible = selectedCount > 0;
            //右转
            rightRotationMenu.Visible = selectedCount > 0;
            //删除选中
            deleteSelectedMenu.Visible = selectedCount > 0;
            //删除已完成
            deleteUploaded.Visible = false;
            //移出目录
            moveOutMenu.Visible = selectedCount > 0;
        }

        private void RefreshMenu_Click(object sender, EventArgs e)
        {
            ReLoad();
        }

        /// <summary>
        /// Rebuilds the list from the provider for the directory's customer and period, with the
        /// import and scan buttons disabled. Each bill's image is loaded and its path becomes the
        /// item's Tag. DoEvents after each item keeps the window responsive, which also lets
        /// OnClosing set ReLoadingCancel and stop the loop early.
        /// </summary>
        public void ReLoad()
        {
            ReLoading = true;
            ReLoadingCancel = false;
            buttonLocalImage.Enabled = false;
            buttonBillScan.Enabled = false;
            radListView.Items.Clear();
            var list = DataProvider.SelectBillsByDirectory(DirectoryInfo.Customer, DirectoryInfo.Period, DirectoryInfo);
            foreach (var billInfo in list)
            {
                if (ReLoadingCancel)
                {
                    break;
                }
                DataProvider.LoadImage(billInfo);
                var item = billInfo.ToListViewDataItem();
                item.Tag = billInfo.ImagePath;
                radListView.Items.Add(item);
                Application.DoEvents();
            }
            buttonLocalImage.Enabled = true;
            buttonBillScan.Enabled = true;
            ReLoading = false;
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void SelectAllMenu_Click(object sender, EventArgs e)
        {
            // The selection is cleared first, so every item ends up selected exactly once.
            radListView.SelectedItems.Clear();
            radListView.Select(radListView.Items.ToArray());
        }

        /// <summary>
        /// 逆时针旋转
        /// </summary>
        private void LeftRotationMenu_Click(object sender, EventArgs e)
        {
            Rotation(RotateFlipType.Rotate270FlipNone);
        }

        /// <summary>
        /// 顺时针旋转
        /// </summary>
        private void RightRotationMenu_Click(object sender, EventArgs e)
        {
            Rotation(RotateFlipType.Rotate90FlipNone);
        }

        /// <summary>
        /// Rotates only enabled selected items whose Tag is a path. Rotate270 turns them
        /// counter-clockwise and Rotate90 clockwise. ThumbnailProvider.RotateFlip works on the
        /// absolute path, and its returned image replaces the thumbnail. Refresh redraws the list
        /// afterwards.
        /// </summary>
        private void Rotation(RotateFlipType rotate)
        {
            foreach (var item in radListView.SelectedItems.Where(i => i.Enabled && i.Tag is string))
            {
                var file = (string) item.Tag;
                item.Image = ThumbnailProvider.RotateFlip(file.ToAbsolutePath(), rotate, true);
            }
            radListView.Refresh();
        }

        private void DeleteSelectedMenu_Click(object sender, EventArgs e)
        {
            //删除选中
            if (DialogHelper.ShowInfo("提示", "确定删除?", "删除后无法恢复", "删除") != DialogResult.OK)
            {
                return;
            }
            // Only enabled items are deleted. Each removal raises ItemRemoved, which in edit mode
            // deletes that bill and lowers TotalCount. Edit mode then also passes the same image
            // paths to DeleteBillByImages in one call.
            var items = radListView.SelectedItems.Where(i => i.Enabled).ToList();
            foreach (var item in items)
            {
                radListView.Items.Remove(item);
            }
            if (!IsNew)
            {
                var imageFiles = items.Select(i => i.Tag as string).ToArray();
                DataProvider.DeleteBillByImages(DirectoryInfo.Customer.Id, DirectoryInfo.Period.ToString(), imageFiles);
                IsNeedRefresh = true;
            }
        }

        /// <summary>
        /// Runs for every item removed from the list, except during MoveOutMenu_Click, which
        /// detaches it. Edit mode deletes the bill by its image path and decrements TotalCount.
        /// Both modes log the removal, marking it as saved or unsaved.
        /// </summary>
        private void RadListView_ItemRemoved(object sender, ListViewItemEventArgs e)
        {
            if (!IsNew)
            {
                var file = e.Item.Tag?.ToString();
                if (string.IsNullOrEmpty(file))
                {
                    return;
                }
                DataProvider.DeleteBillByImage(DirectoryInfo.Customer.Id, DirectoryInfo.Period.ToString(), file);
                ControlExtension.Invoke(this, new Action(() =>
                {
                    DirectoryInfo.TotalCount--;
                }));
            }
            Operation.Log("删除", e.Item.Tag?.ToString(), "票据", DirectoryInfo?.Id, "目录",
                "删除选中的票据"+ (IsNew ? "(未保存)" : "已保存"));
        }

        /// <summary>
        /// 删除保存成功的
        /// </summary>
        private void DeleteUploaded_Click(object sender, EventArgs e)
        {
            // Clears data for the global customer and period, then rebuilds the list from the
            // provider.
            DataProvider.Clear(Global.Customer, Global.Period);
            ReLoad();
            Operation.Log("删除已完成", DirectoryInfo?.Id, "目录",
                null, null,"删除已完成");
        }

        /// <summary>
        /// 移出目录
        /// </summary>
        private void MoveOutMenu_Click(object sender, EventArgs e)
        {
            // Selected paths go to the move dialog together with the current mode. The items are
            // removed only when the dialog returns OK.
            List<string> imageFiles = radListView.SelectedItems.Select(i => i.Tag as string).ToList();
            if (imageFiles.Count == 0)
            {
                return;
            }
            var form = new SelectAuxiliaryFormForDirectory(Global.Customer, Global.Period, DirectoryInfo, imageFiles) { IsNew = IsNew };
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The selection is copied to a list first, because removing items changes
                // SelectedItems during the loop.
                var items = radListView.SelectedItems.ToList();
                // The moved bills are not deleted: ItemRemoved is unhooked while they leave the list.
                radListView.ItemRemoved -= RadListView_ItemRemoved;
                foreach (ListViewDataItem viewDataItem in items)
                {
                    radListView.Items.Remove(viewDataItem);
                }
                radListView.ItemRemoved += RadListView_ItemRemoved;
                // Set in both modes after a successful move.
                IsNeedRefresh = true;
            }
        }

        /// <summary>
        /// 查看图片
        /// </summary>
        private void RadListView_ItemMouseDoubleClick(object sender, ListViewItemEventArgs e)
        {
            // PDFs open in the shell's default handler through Process.Start with their absolute
            // path. Other images open in ShowPicForm4, which receives the whole list view and the
            // directory.
            var file = e.Item.Tag as string;
            if (string.IsNullOrEmpty(file))
            {
                return;
            }
            if (file.ToLower().EndsWith(".pdf"))
            {
                Process.Start(file.ToAbsolutePath());
                return;
            }
            ShowPicForm4 showPicForm = new ShowPicForm4(radListView, DirectoryInfo);
            showPicForm.ShowBillInfo(file, this);
        }

        private void Statistics()
        {
            // Example: five items with two selected show "共：5" and "已选择：2".
            labelTotalCount.Text = @"共：" + (radListView.Items.Count);
            labelSelectedCount.Text = @"已选择：" + (radListView.SelectedItems.Count);
        }

        private void EnableControls(bool enable)
        {
            // The import threads call this method, so when invoked off the UI thread it re-enters
            // itself through Invoke.
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(EnableControls), new object[] { enable });
            }
            else
            {
                buttonLocalImage.Enabled = enable;
                buttonBillScan.Enabled = enable;
                buttonSave.Enabled = enable;
            }
        }

        /// <summary>
        /// The file path in Tag is the key that rotation, deletion, saving, viewing and the upload
        /// observer use. The number becomes the text only when it is non-empty, and no call shown
        /// here passes one.
        /// </summary>
        private ListViewDataItem CreateListViewDataItem(string file, string number = null)
        {
            var item = new ListViewDataItem();
            item.Image = ThumbnailProvider.GetThumbnailImage(file);
            if (!string.IsNullOrEmpty(number))
            {
                item.Text = number;
            }
            item.Tag = file;
            item.ImageAlignment = ContentAlignment.BottomCenter;
            item.TextAlignment = ContentAlignment.TopCenter;
            item.TextImageRelation = TextImageRelation.ImageAboveText;

            return item;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The cancel flag is set first, so an ReLoad still running stops at its next item. The
            // observer is unregistered under the same key used in Load. The log marks the
            // directory as unsaved when DirectoryInfo is null.
            ReLoadingCancel = true;
            Uploader.UnRegistObserver("directory");
            base.OnClosing(e);
            Operation.Log("关闭目录", DirectoryInfo?.Id, "目录", null, null, DirectoryInfo == null ? "未保存":"已保存");
        }

        /// <summary>
        /// For a bill of the current global customer and period whose state is Uploaded, finds the
        /// list item whose Tag equals the bill's image path and that has a thumbnail. On the UI
        /// thread it draws a mark on that thumbnail and shows the bill number. Only the first match
        /// is updated.
        /// </summary>
        private void Uploader_Observer(UploadableBase uploadable)
        {
            if (uploadable is UploadableBillInfo)
            {
                var billInfo = ((UploadableBillInfo) uploadable).Bill;
                if (Global.Customer.Id != billInfo.Customer.Id
                    || Global.Period != billInfo.Period)
                {
                    return;
                }
                foreach (var billItem in radListView.Items)
                {
                    var file = billItem.Tag as string;
                    if (billInfo.ImagePath == file && billItem.Image != null && billInfo.State == UploadStateEnum.Uploaded)
                    {
                        ControlExtension.BeginInvoke(this, new Action(() =>
                        {
                            billItem.Image = billItem.Image.DrawMark();
                            billItem.Text = billInfo.Number;
                        }));
                        break;
                    }
                }
            }
        }

        private bool Uploader_Observer_Condition(UploadableBase uploadable)
        {
            // The observer runs only in edit mode with a directory, customer and period set, and
            // only for bill uploads.
            return !IsNew && DirectoryInfo != null && Global.Customer != null && Global.Period != null &&
                   uploadable is UploadableBillInfo;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then lets the base
            // form release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
