/*
 * Windows Forms dialog that builds a new expense document or shows an existing one: a main
 * document image, a list of bill images, a list of attachment images, auxiliary accounting
 * selections, a cost type and an optional project percentage split. Images come from local JPEG or
 * PDF files loaded on a worker thread, from a TWAIN scanner, or from dragging a bill onto the main
 * panel, which swaps it with the current main image. Catalogue controls for auxiliary types live
 * in panelItems, and their titles are kept in AuxiliaryList, which CheckSave walks to validate and
 * collect the selections. Saving validates on the UI thread, then writes through
 * DataProvider.CreateDocument on a background task and closes the dialog with DialogResult.OK. For
 * an existing document, the Load handler fills both lists in the background and registers for
 * upload notifications.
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
using SelnoDex.Core.Controls;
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
using DataProvider = SelnoDex.Providers.DataProviders.DataProvider;

namespace SelnoDex.Forms.CreateBillLawyer
{
    public partial class CreateNewBillForm : CCSkinMain
    {
        private readonly log4net.ILog _log = LogManager.GetLogger("CreateNewBillForm");
        /// <summary>
        /// Null while a new document is unsaved. It is set by the second constructor or after a
        /// successful save, and many handlers test it together with UploadState to decide whether
        /// editing is allowed.
        /// </summary>
        public DocumentInfo DocumentInfo;
        /// <summary>
        /// Set when bills were moved out to another document, so the caller can reload its view
        /// after the dialog closes.
        /// </summary>
        public bool IsNeedRefresh { get; private set; }

        private readonly CustomerInfoEx _customerInfo;
        private readonly PeriodInfo _periodInfo;
        private readonly DocumentKind _documentKind;

        /// <summary>
        /// Copied from _documentKind in Load only for Reimbursement, Invoice and Borrower. Any
        /// other kind leaves the enum's default value here, and that value becomes the Kind of a
        /// newly created document.
        /// </summary>
        private DocumentKind _docKind;

        /// <summary>
        /// Path of the bill that is about to become the main document image. The drag hint or the
        /// set-as-document menu fills it, and it is reset to empty after each swap.
        /// </summary>
        private string _strMainBillPath = string.Empty;
        /// <summary>
        /// Placeholder image shown when the upload-later box is checked. A saved document whose
        /// ImagePath equals this string reopens with the box checked, and save does not copy it
        /// into the image folder.
        /// </summary>
        private readonly string defaultImage = "Images/defaultDocument.jpg";
        private string defaultImageFile = "Images/defaultDocumentFile.jpg";
        /// <summary>
        /// False only while LoadBillFromFiles runs; FormClosing cancels any close attempt during
        /// that time.
        /// </summary>
        private bool _isFinished = true;

        /// <summary>
        /// File names chosen in the last open-file dialog, read later by the worker thread in
        /// LoadBillFromFiles.
        /// </summary>
        private string[] _files;

        /// <summary>
        /// Created on first use by InitScanner; stays null if the TWAIN setup throws.
        /// </summary>
        private Twain _twain;
        /// <summary>
        /// Titles of the auxiliary catalogues currently on the panel, in the order they were added.
        /// CheckSave validates them in this order, and labelAddCatalogueItem_Click leaves out any
        /// type already listed here.
        /// </summary>
        private readonly List<string> AuxiliaryList = new List<string>();
        /// <summary>
        /// Auxiliary types fetched from the server in InitAuxiliary, with the inventory type
        /// removed. CheckSave looks up each selection here by name.
        /// </summary>
        private List<AuxiliaryType> AuxiliaryCache = new List<AuxiliaryType>();
        /// <summary>
        /// GetData clears and refills these three lists in place rather than replacing them, which
        /// keeps them usable as readonly fields.
        /// </summary>
        private readonly List<EmployeeInfo> _employeeList;
        private readonly List<DepartmentInfo> _departmentList;
        private readonly List<JobInfo> _jobList;

        private readonly string _title;
        /// <summary>
        /// True only for the first constructor. It selects the unsaved wording and a null document
        /// id in every Operation log call, and it decides whether Load fills the form from an
        /// existing document.
        /// </summary>
        private readonly bool _createNew;

        private bool _isLoading;

        /// <summary>
        /// Latest selections, copied from the employee, department and job catalogues by their
        /// change handlers.
        /// </summary>
        private EmployeeInfo CurrentEmployee = null;
        private DepartmentInfo CurrentDepartment = null;
        private JobInfo CurrentJobInfo = null;
        /// <summary>
        /// Cleared when the user closes the department or job catalogue; after that, picking an
        /// employee no longer fills department and job automatically.
        /// </summary>
        private bool needDepartment = true;

        /// <summary>
        /// Worker thread running LoadBillFromFiles; FormClosing aborts it if it is still alive.
        /// </summary>
        private Thread _addLocalThread;
        private CatalogueItemControlLong EmployeeCatalogueItemControl;
        private CatalogueItemControlLong DepartmentCatalogueItemControl;
        private CatalogueItemControlLong JobCatalogueItemControl;
        private CatalogueItemControlLong CostTypeCatalogueItemControl;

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
        private GalvaraLabel galvaraLabel1;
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
        private SelnoDex.Controls.DropDownList dropDownList;
        private GalvaraLabel labelAddCatalogueItem;
        private GalvaraLine line1;
        private GalvaraLine line2;
        private SkinContextMenuStrip skinContextMenuStripAddLocal;
        private ToolStripMenuItem toolStripMenuItemJpeg;
        private ToolStripMenuItem toolStripMenuItemPdf;
        private CatalogueItemControlLong catalogueItemControlLongCostType;

        /// <summary>
        /// Creates the dialog for a new document of the given kind; DocumentInfo stays null until a
        /// save succeeds.
        /// </summary>
        public CreateNewBillForm(CustomerInfoEx customerInfo, PeriodInfo periodInfo, DocumentKind documentKind)
        {
            InitializeComponent();
            // Cancel is the default result, so closing without a successful save reports Cancel to
            // the caller; only the save task sets OK.
            DialogResult = DialogResult.Cancel;

            _createNew = true;
            Icon = CommonUtil.LogoIcon;
            _customerInfo = customerInfo;
            _periodInfo = periodInfo;
            _documentKind = documentKind;
            _title = "新建单据-" + _documentKind.GetString();
            // Wires the menus, drag and drop and list events before any item can reach either
            // list.
            SetControlFunction();
            skinButtonSave.Focus();

            _employeeList = new List<EmployeeInfo>();
            _departmentList = new List<DepartmentInfo>();
            _jobList = new List<JobInfo>();

            FormClosing += CreateNewBillForm_FormClosing;
            CommonUtil.SetButtonStyle(skinButtonSave);
            CommonUtil.SetButtonStyle(skinButtonLocalAdd);
            CommonUtil.SetButtonStyle(skinButtonScanBill);
            radListViewBill.ForeColor = Color.Black;
            AutoEnabled();
            AddLocalInit();
        }

        /// <summary>
        /// Opens an existing document. Its kind comes from the document itself, and its bills and
        /// attachments are loaded later in the Load handler.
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
            _title = "查看单据-" + _documentKind.GetString();
            // Assigned before SetControlFunction, because MenuInit reads DocumentInfo to drop the
            // bill context menu of a document that has started uploading.
            DocumentInfo = documentInfo;
            SetControlFunction();
            skinButtonSave.Focus();

            _employeeList = new List<EmployeeInfo>();
            _departmentList = new List<DepartmentInfo>();
            _jobList = new List<JobInfo>();

            FormClosing += CreateNewBillForm_FormClosing;
            CommonUtil.SetButtonStyle(skinButtonSave);
            CommonUtil.SetButtonStyle(skinButtonLocalAdd);
            CommonUtil.SetButtonStyle(skinButtonScanBill);
            radListViewBill.ForeColor = Color.Black;
            AutoEnabled();
            AddLocalInit();

        }

        private void AutoEnabled()
        {
            labelAddCatalogueItem.Visible = true;
            checkBoxUploadLater.Visible = true;
        }

        private void SetControlFunction()
        {
            MenuInit();
            MenuAttInit();
            InitSetMainBill();
            radListViewBill.Items.CollectionChanged += Items_CollectionChanged;
        }

        /// <summary>
        /// Runs the setup that needs server data, in a fixed order: catalogue lists, then auxiliary
        /// types, then the contents of an existing document.
        /// </summary>
        private void CreateNewBillForm_Load(object sender, EventArgs e)
        {
            Text = _title;
            #region 判断单据类型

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
            #endregion
            labelBillType.Text = _documentKind.GetString();
            // GetData must run before InitAuxiliary, because the employee catalogue built there
            // takes its items from _employeeList.
            GetData();
            InitAuxiliary();

            if (!_createNew)
            {
                LoadDocumentInfo(DocumentInfo);
                // Only an existing document can receive upload notifications, so only it
                // registers; SetMainBill later unregisters the same "document" key.
                Providers.Uploader.RegistObserver("document", Uploader_Observer, Uploader_Observer_Condition);
            }
            // Attached after LoadDocumentInfo, so setting the box from the saved ImagePath does
            // not run SetDefaultDocument and push the placeholder into the bill list.
            checkBoxUploadLater.CheckedChanged += CheckBoxUploadLater_CheckedChanged;
        }

        /// <summary>
        /// Shows the saved main image at once, then fetches bills and attachments on a background
        /// task and adds each one to its list on the UI thread.
        /// </summary>
        private void LoadDocumentInfo(DocumentInfo documentInfo)
        {
            #region 载入单据信息

            // Controls stay disabled while the background load runs, so nothing can be saved or
            // dragged against a half-filled list.
            EnableControls(false);

            radPanelMainBill.Tag = documentInfo.ImagePath;
            radPanelMainBill.BackgroundImage = UtilCommon.GetThumbnailImage(documentInfo.ImagePath, 235, 150);
            if (documentInfo.UploadState == UploadStateEnum.HeaderUploaded || documentInfo.UploadState == UploadStateEnum.Uploaded)
            {
                // Header-uploaded and fully uploaded documents both get the mark drawn over their
                // thumbnail.
                radPanelMainBill.BackgroundImage = radPanelMainBill.BackgroundImage.DrawMark();
            }
            checkBoxUploadLater.Checked = (documentInfo.ImagePath == defaultImage);
            // Any state other than Normal hides the add, scan and save buttons for the rest of the
            // dialog's life. The later EnableControls(true) is also skipped for these documents.
            if (documentInfo.UploadState != UploadStateEnum.Normal)
            {
                skinButtonLocalAdd.Visible = false;
                skinButtonScanBill.Visible = false;
                skinButtonSave.Visible = false;
                checkBoxUploadLater.Enabled = false;
            }
            // Relies on InitAuxiliary having filled AuxiliaryCache earlier in Load. If the
            // customer has a project type, a disabled percentage control is rebuilt from the saved
            // ProjectInfos and placed in panelItems.
            var projectAux = AuxiliaryCache.FirstOrDefault(i => i.Name.Trim() == "项目");
            if (projectAux != null)
            {
                projectPercentControl = ProjectPercentControl.Create(projectAux, documentInfo.ProjectInfos);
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
                    // Each bill's image is loaded before its list item is built. The item's Tag
                    // holds the image path, which drag and drop, rotation, the viewers and save
                    // all read.
                    var bills = DataProvider.SelectBillsByDocument(_customerInfo, _periodInfo, documentInfo);
                    foreach (var billInfo in bills)
                    {
                        DataProvider.LoadImage(billInfo);

                        var item = billInfo.ToListViewDataItem();
                        item.Tag = billInfo.ImagePath;
                        // Only bills that are already uploaded show their number as the caption.
                        if (billInfo.State == UploadStateEnum.Uploaded)
                        {
                            item.Text = billInfo.Number;
                        }

                        // Items are added one at a time on the UI thread, so the list fills
                        // progressively while the worker keeps loading.
                        ControlExtension.Invoke(this, () => { radListViewBill.Items.Add(item); });
                    }

                    var attachments = DataProvider.SelectAttachmentsByDocument(documentInfo);
                    foreach (var attInfo in attachments)
                    {
                        DataProvider.LoadImage(attInfo);

                        var item = attInfo.ToListViewDataItem();
                        item.Tag = attInfo.FilePath;
                        ControlExtension.Invoke(this, () =>
                        {
                            radListViewAtt.Items.Add(item);
                        });
                    }
                }
                catch (Exception ee)
                {
                    // Any failure stops the load, so the lists may hold only some of the items.
                    // loadFailed keeps the controls disabled afterwards, and the toast asks the
                    // user to reopen the document.
                    _log.Error(ee.Message);
                    loadFailed = true;
                    this.Invoke(() =>
                    {
                        DialogHelper.ShowToast(this, "加载票据或附件失败，请重新打开单据！");
                    });
                }
                finally
                {
                    // Editing is re-enabled only for documents that have not started uploading
                    // and loaded completely. Others stay read-only after the load.
                    if (documentInfo.UploadState == UploadStateEnum.Normal && !loadFailed)
                    {
                        EnableControls(true);
                    }
                    // _isLoading is cleared on the UI thread after the controls have been updated.
                    ControlExtension.Invoke(this, () =>
                    {
                        _isLoading = false;
                    });
                }
            });

            #endregion
        }


        /// <summary>
        /// Fetches employees, departments and jobs for the customer in one call through ref
        /// parameters, then copies them into the form's lists after clearing their old content.
        /// </summary>
        private void GetData()
        {
            List<EmployeeInfo> employeeList = null;
            List<DepartmentInfo> departmentList = null;
            List<JobInfo> jobList = null;
            GalvaraApi.DocumentApi.GetDocumentInfo(_customerInfo.Id, ref employeeList, ref departmentList, ref jobList);
            _employeeList.Clear();
            foreach (var item in employeeList) _employeeList.Add(item);

            _departmentList.Clear();
            foreach (var item in departmentList) _departmentList.Add(item);
            _jobList.Clear();
            foreach (var item in jobList) _jobList.Add(item);
        }
        /// <summary>
        /// Validation runs on the UI thread, including any server calls for department or job
        /// changes. Only the local write runs in the background, with the form disabled until
        /// DialogResult closes it, or until a failed write enables it again.
        /// </summary>
        private void skinButtonSave_Click(object sender, EventArgs e)
        {
            EmployeeInfo employee = null;
            DepartmentInfo department = null;
            JobInfo job = null;
            List<AuxiliaryItem> auxList = null;
            if (!CheckSave(out employee, out department, out auxList, out job))
            {
                return;
            }
            // CheckSave has already rejected a missing cost type, so SelectedItem is not null
            // here.
            var costStr = catalogueItemControlLongCostType.SelectedItem.ToString();

            // The thumbnail is cloned on the UI thread so the background task hashes and shrinks
            // its own copy. The clone is disposed on both the failure path and the success path.
            var image = (Image)radPanelMainBill.BackgroundImage.Clone();
            var documentImagePath = (string)radPanelMainBill.Tag;
            // With upload-later checked, the placeholder path is kept as it is. Otherwise the
            // chosen image is copied into the image folder and the copy's path is the one saved.
            if (!checkBoxUploadLater.Checked)
                documentImagePath = DataProvider.CopyToImageFolder(documentImagePath);

            Enabled = false;
            Task.Run(() =>
            {
                // An existing DocumentInfo is updated in place. Otherwise a new one is built with
                // a fresh id, an empty number and Normal state for the current customer and
                // period.
                var documentInfo = DocumentInfo ?? new DocumentInfo()
                {
                    Id = Guid.NewGuid().ToString("N"),
                    Number = string.Empty,
                    Kind = _docKind,
                    UploadState = UploadStateEnum.Normal,
                    Customer = _customerInfo,
                    Period = _periodInfo
                };
                documentInfo.ManagerId = employee.Id;
                documentInfo.Manager = employee.Name;
                documentInfo.DepartmentId = department?.Id;
                documentInfo.Department = department?.Name;

                documentInfo.ImagePath = documentImagePath;
                documentInfo.ThumbnailImage = ThumbnailProvider.GetThumbnailImage(image);
                documentInfo.Md5 = Md5Helper.ComputeImageMd5(image);
                documentInfo.TotalCount = radListViewBill.Items.Count + radListViewAtt.Items.Count;
                documentInfo.Auxiliaries = auxList;
                documentInfo.ProjectInfos = projectPercentControl?.GetResult();

                // A new document gets a generated suffix after its base text; an existing
                // document's Name is rebuilt from Text without a suffix.
                documentInfo.Name = documentInfo.Text;
                if (DocumentInfo == null)
                {
                    documentInfo.Name += DataProvider.GenerateNameForDocument(documentInfo);
                }

                // Any other text leaves CostType unchanged. The two strings must match the items
                // set in InitAuxiliary.
                if (costStr == "公共费用")
                {
                    documentInfo.CostType = DocumentCostType.Public;
                }
                else if (costStr == "个人费用")
                {
                    documentInfo.CostType = DocumentCostType.Private;
                }

                // The Tags hold file paths. Bills and attachments are passed to CreateDocument
                // separately, and a null result means the write failed.
                var billFiles = radListViewBill.Items.Select(i => i.Tag as string).ToList();
                var attachmentFiles = radListViewAtt.Items.Select(i => i.Tag as string).ToList();
                if (DataProvider.CreateDocument(documentInfo, billFiles, attachmentFiles) == null)
                {
                    ControlExtension.Invoke(this, () =>
                    {
                        Enabled = true;
                        DialogHelper.ShowToast(this, "保存单据失败，请稍后重试！");
                    });
                    image.Dispose();
                    return;
                }
                // Only a successful write sets DocumentInfo, so a new document stays unsaved after
                // a failure and the user can retry.
                DocumentInfo = documentInfo;

                Operation.SaveDocument(documentInfo.Id, _createNew ? "创建单据" : "更新单据");

                ControlExtension.Invoke(this, () =>
                {
                    // Setting DialogResult closes the modal dialog with OK, which lets the caller
                    // know a document was written.
                    DialogResult = DialogResult.OK;
                });
                image.Dispose();
            });
        }
        /// <summary>
        /// Checks every required input in a fixed order and stops at the first problem after
        /// showing a toast. On success the out values carry the chosen employee, department and job
        /// and the auxiliary items to store. The server calls for department and job come last,
        /// only after every local check has passed.
        /// </summary>
        private bool CheckSave(out EmployeeInfo employee, out DepartmentInfo department, out List<AuxiliaryItem> auxList, out JobInfo job)
        {
            job = null;
            employee = null;
            department = null;
            auxList = new List<AuxiliaryItem>();
            // Walks the titles in the order the catalogues were added, so the first missing
            // selection in that order is the one reported.
            foreach (var title in AuxiliaryList)
            {
                // The project type has no catalogue selection of its own; it is checked after the
                // loop through projectPercentControl.
                if (title == "项目")
                {
                }
                else if (title == "存货")
                {
                    // Inventory is recorded only by its category, with Id -1 and an empty name.
                    auxList.Add(new AuxiliaryItem
                    {
                        Id = -1,
                        Name = string.Empty,
                        Category = title
                    });
                }
                else
                {
                    // A title is matched against the cached types by exact name; a type missing
                    // from the cache stops the save.
                    var aux = AuxiliaryCache.FirstOrDefault(i => i.Name == title);
                    if (aux == null)
                    {
                        DialogHelper.ShowToast(this, string.Format("未找到辅助核算类型：{0}。", title));
                        return false;
                    }
                    var aValue = GetSelectedTextInCatalogues(title);
                    if (string.IsNullOrEmpty(aValue))
                    {
                        DialogHelper.ShowToast(this, "请选择" + title + "！");
                        return false;
                    }

                    // The selected text must equal an item name in the type's Data. For example, a
                    // department whose name is absent from the cached department type fails here
                    // with the message that asks the user to contact an administrator.
                    var data = aux.Data?.FirstOrDefault(i => i.Name == aValue);
                    if (data == null || string.IsNullOrEmpty(aValue))
                    {
                        if (title == "员工")
                        {
                            DialogHelper.ShowToast(this, "请选择员工！");
                        }
                        else
                        {
                            DialogHelper.ShowToast(this, "未找到辅助核算：" + aValue + "，请联系管理员！");
                        }
                        return false;
                    }

                    if (title == "员工")
                    {
                        // The employee is taken from _employeeList by name, so it carries the
                        // DepartmentId and JobId used below. If the name is not there, a bare
                        // object is built from the auxiliary item with only Id and Name set.
                        employee = _employeeList.FirstOrDefault(i => i.Name == data.Name) ?? new EmployeeInfo
                        {
                            Id = data.Id.ToString(),
                            Name = data.Name
                        };
                    }
                    else if (title == "部门")
                    {
                        // Department and job are built from the auxiliary data's id and name, not
                        // taken from _departmentList or _jobList.
                        department = new DepartmentInfo
                        {
                            Id = data.Id.ToString(),
                            Name = data.Name
                        };
                    }
                    else if (title == "职位")
                    {
                        job = new JobInfo
                        {
                            Id = data.Id.ToString(),
                            Name = data.Name
                        };
                    }

                    auxList.Add(new AuxiliaryItem
                    {
                        Id = data.Id,
                        Name = data.Name,
                        Category = title
                    });
                }
            }

            // The employee catalogue must be present and selected; without it, employee is still
            // null here.
            if (employee == null)
            {
                DialogHelper.ShowToast(this, "请选择员工！");
                return false;
            }
            if (catalogueItemControlLongCostType.SelectedItem == null)
            {
                DialogHelper.ShowToast(this, "请选择费用类型！");
                return false;
            }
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

            // When a project control is shown, every project needs a nonzero share and the shares
            // must add up to exactly 100. For example, 60 and 40 pass; 60 and 30 stop with the sum
            // message; 100 and 0 stop at the zero entry first.
            if (projectPercentControl != null)
            {
                var projects = projectPercentControl.GetResult();
                if (projects == null)
                {
                    DialogHelper.ShowToast(this, "请添加或修改项目!");
                    return false;
                }

                float totalPercentage = 0;
                foreach (var p in projects)
                {
                    if (p.Percentage == 0)
                    {
                        DialogHelper.ShowToast(this, $"项目（{p.Name}）的百分比不能为0%!");
                        return false;
                    }
                    totalPercentage += p.Percentage;
                }
                if (totalPercentage != 100)
                {
                    DialogHelper.ShowToast(this, "项目百分比总和必须为100!");
                    return false;
                }
            }

            // A DepartmentId of null or "0" means the employee has no department yet. If a
            // department was chosen and the user confirms, the server is asked to assign it; if
            // the user declines, the save still goes ahead.
            if (employee.DepartmentId == null || employee.DepartmentId == "0")
            {
                if (department != null && DialogResult.OK == DialogHelper.ShowInfo("提示",
                         $"是否要修改员工“{employee.Name}”的部门",
                         $"新部门为：{department.Name}",
                         "确定"))
                {
                    var rst = GalvaraApi.DocumentApi.ChangeDepartment(_customerInfo, employee, department);
                    if (rst.IsFailed() || rst.Data == null)
                    {
                        DialogHelper.ShowToast(this, rst?.Msg ?? "修改员工部门失败,请稍候重试!");
                        return false;
                    }
                }
            }

            // The same rule applies to the job, with null, empty or "0" treated as none. A result
            // that is null, has a Code other than "0" or has null Data stops the save, showing the
            // server's message when there is one.
            if (string.IsNullOrEmpty(employee.JobId) || employee.JobId == "0")
            {
                if (job != null && DialogResult.OK == DialogHelper.ShowInfo("提示",
                        $"是否要修改员工“{employee.Name}”的职位",
                        $"新职位为：{job.Name}",
                        "确定"))
                {
                    var rst = GalvaraApi.DocumentApi.Changejob(_customerInfo, employee, job);

                    if (rst == null || rst.Code != "0" || rst.Data == null)
                    {
                        var msg = string.IsNullOrEmpty(rst?.Msg) ? "修改员工职位失败,请稍候重试!" : rst.Msg;
                        DialogHelper.ShowToast(this, msg);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 获取目录种对应名称的值
        /// </summary>
        /// <param name="name">目录名称</param>
        /// <returns></returns>
        private string GetSelectedTextInCatalogues(string name)
        {
            // GetDisplayName pads the titles with spaces, so spaces are removed before comparing.
            // The first matching catalogue wins, and the method returns null when no catalogue
            // matches or nothing is selected.
            foreach (var control in panelItems.Controls)
            {
                var item = control as CatalogueItemControlLong;
                if (item != null)
                {
                    if (item.Title.Replace(" ", "") == name)
                    {
                        return item.SelectedItem?.ToString();
                    }
                }
            }
            return null;
        }

        private void RadItemMouseLeave(RadListView radListView)
        {
            foreach (var item in radListView.Items)
            {
                item.BackColor = item.BorderColor = Color.White;
            }
            if (radListView.SelectedItem != null)
            {
                radListView.SelectedItem.BackColor = ColorTranslator.FromHtml("#3DC8DF");
                radListView.SelectedItem.BorderColor = ColorTranslator.FromHtml("#3DC8DF");
            }
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The bill list is hidden whenever it becomes empty and shown again when an item
            // arrives.
            radListViewBill.Visible = radListViewBill.Items.Count > 0;
        }

        private void ItemMouseHover(ListViewItemEventArgs e)
        {
            e.Item.BackColor = ColorTranslator.FromHtml("#F4F4F4");
            e.Item.BorderColor = ColorTranslator.FromHtml("#F4F4F4");
        }
        #region 添加票据
        private static ListViewDataItem CreateListViewDataItem(string text, object tag)
        {
            return new ListViewDataItem
            {
                Text = text,
                Tag = tag,
                ForeColor = ColorTranslator.FromHtml("#595757"),
                BackColor4 = Color.White,
                BorderColor = Color.White
            };
        }

        private void CreateNewBillForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing is refused until LoadBillFromFiles reaches its finally block and sets
                // _isFinished back to true.
                if (_isFinished == false)
                {
                    e.Cancel = true;
                    return;
                }
                if (_addLocalThread != null && _addLocalThread.IsAlive)
                {
                    _addLocalThread.Abort();
                }
            }
            catch (Exception ee)
            {
                _log.Error(ee.Message);
            }
        }

        #endregion

        #region 右侧添加、辅助核算、部门

        /// <summary>
        /// Makes _strMainBillPath the main image. The old main image, if there is one, goes back
        /// into the bill list, and the selected bill item is removed. When upload-later is checked,
        /// the placeholder is dropped first so it never enters the list.
        /// </summary>
        private void SetMainBill()
        {
            try
            {
                if (checkBoxUploadLater.Checked)
                {
                    // Tag is cleared here as well, so the placeholder is never taken as an
                    // original bill and added to the list.
                    checkBoxUploadLater.Checked = false;
                    radPanelMainBill.Tag = null;
                }

                var originalFile = string.Empty;
                if (radPanelMainBill.Tag != null)
                {
                    originalFile = radPanelMainBill.Tag as string;
                }
                if (!string.IsNullOrEmpty(_strMainBillPath))
                {
                    radPanelMainBill.BackgroundImage = UtilCommon.GetThumbnailImage(_strMainBillPath, 235, 150);
                    radPanelMainBill.Tag = _strMainBillPath;
                    // Removes the selected item, which is the one SetDocumentMenu_Click read the
                    // path from. For example, with bills A and B and main image M, choosing B
                    // leaves A and M in the list and puts B on the panel.
                    radListViewBill.Items.Remove(radListViewBill.SelectedItem);
                    if (!string.IsNullOrEmpty(originalFile))
                    {
                        var ditem = new ListViewDataItem
                        {
                            Image = UtilCommon.GetThumbnailImage(originalFile),
                            ImageAlignment = ContentAlignment.MiddleCenter,
                            TextAlignment = ContentAlignment.BottomCenter,
                            TextImageRelation = TextImageRelation.ImageAboveText,
                            Tag = originalFile
                        };
                        radListViewBill.Items.Add(ditem);
                    }
                    _strMainBillPath = string.Empty;
                }
                // Once the main image changes, this form stops receiving document upload
                // notifications.
                Providers.Uploader.UnRegistObserver("document");
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message);
            }
        }

        private void InitSetMainBill()
        {
            radListViewBill.ListViewElement.DragDropService.PreviewDragHint += DragDropService_PreviewDragHint;
            radListViewBill.ItemMouseDown += RadListViewBill_ItemMouseDown;
            radPanelMainBill.DragEnter += RadPanelMainBill_DragEnter;
            radPanelMainBill.DragDrop += RadPanelMainBill_DragDrop;
        }

        /// <summary>
        /// Performs the same swap as SetMainBill, with three differences: the path arrives as drag
        /// text, the matching list item is found by its Tag rather than by the selection, and the
        /// thumbnail is rendered at 380 by 200 instead of 235 by 150.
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

                var originalFile = string.Empty;
                if (radPanelMainBill.Tag != null)
                {
                    originalFile = radPanelMainBill.Tag as string;
                }
                // The drag text comes from RadListViewBill_ItemMouseDown; DragEnter has already
                // refused PDF paths and multi-file text.
                _strMainBillPath = e.Data.GetData("Text").ToString();
                if (!string.IsNullOrEmpty(_strMainBillPath))
                {
                    radPanelMainBill.BackgroundImage = UtilCommon.GetThumbnailImage(_strMainBillPath, 380, 200);
                    radPanelMainBill.Tag = _strMainBillPath;

                    //加入票据列表
                    var first = radListViewBill.Items.FirstOrDefault(i => _strMainBillPath.Equals(i.Tag));
                    if (first != null)
                    {
                        radListViewBill.Items.Remove(first);
                    }
                    if (!string.IsNullOrEmpty(originalFile))
                    {
                        var ditem = new ListViewDataItem
                        {
                            Image = UtilCommon.GetThumbnailImage(originalFile),
                            ImageAlignment = ContentAlignment.MiddleCenter,
                            TextAlignment = ContentAlignment.BottomCenter,
                            TextImageRelation = TextImageRelation.ImageAboveText,
                            Tag = originalFile
                        };
                        radListViewBill.Items.Add(ditem);
                    }
                    _strMainBillPath = string.Empty;
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message);
            }
        }

        private void RadPanelMainBill_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("Text"))
            {
                var path = e.Data.GetData("Text").ToString();
                // Only a single non-PDF path may be dropped. Multiple selections are joined with
                // '|', so "a.jpg|b.jpg" is refused, and so are empty text and any path ending in
                // .pdf in any letter case.
                if (string.IsNullOrEmpty(path) || path.Contains("|") || path.ToLower().EndsWith(".pdf"))
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                e.Effect = DragDropEffects.Link;
            }
        }

        private void RadListViewBill_ItemMouseDown(object sender, ListViewItemMouseEventArgs e)
        {
            if (e.OriginalEventArgs.Button == MouseButtons.Left
                && e.OriginalEventArgs.Clicks == 1)
            {
                // Dragging is allowed only for an unsaved document or one still in the Normal
                // state.
                if (false == (DocumentInfo == null ||
                              DocumentInfo.UploadState == UploadStateEnum.Normal))
                {
                    return;
                }
                // If the pressed item is not already selected, it replaces the selection so the
                // drag carries what was clicked. Pressing an item inside a multi-selection drags
                // the whole selection.
                if (!radListViewBill.SelectedItems.Contains(e.Item))
                {
                    radListViewBill.SelectedItem = e.Item;
                }
                // The paths are joined with '|' into one text payload; the main panel accepts it
                // only when it holds a single path.
                var files = string.Join("|", radListViewBill.SelectedItems.Select(i => i.Tag as string).ToArray());
                radListViewBill.DoDragDrop(files, DragDropEffects.Link);
            }
        }

        private void DragDropService_PreviewDragHint(object sender, PreviewDragHintEventArgs e)
        {
            var item = ((ListViewDragDropService)sender).DraggedItem;

            // Records the dragged item's path as the pending main image while the drag is in
            // progress.
            _strMainBillPath = item.Tag.ToString();
        }

        private void CheckBoxUploadLater_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box puts the placeholder on the panel. Unchecking it leaves the panel
            // empty with no Tag, so CheckSave reports a missing document until a new one is set.
            if (checkBoxUploadLater.Checked)
            {
                SetDefaultDocument();
            }
            else
            {
                radPanelMainBill.BackgroundImage = Resources.emptybill;
                radPanelMainBill.Tag = null;
            }
        }

        private void SetDefaultDocument()
        {
            // A real main image already on the panel is returned to the bill list before the
            // placeholder replaces it, so no bill is lost.
            var path = radPanelMainBill.Tag as string;
            if (path != null)
            {
                var item = new ListViewDataItem()
                {
                    Image = UtilCommon.GetThumbnailImage(path),
                    ImageAlignment = ContentAlignment.MiddleCenter,
                    TextAlignment = ContentAlignment.BottomCenter,
                    TextImageRelation = TextImageRelation.ImageAboveText,
                    Tag = path
                };
                radListViewBill.Items.Add(item);
            }
            radPanelMainBill.BackgroundImage = UtilCommon.GetThumbnailImage(defaultImage, 235, 150);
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

        private bool Uploader_Observer_Condition(UploadableBase uploadable)
        {
            // Notifications are handled only while a global customer and period are set and this
            // form holds a document.
            return Global.Customer != null
                   && Global.Period != null
                   && DocumentInfo != null;
        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 添加票据
        private void AddLocalInit()
        {

            // The add button only opens a menu; the JPEG item and the PDF item each start the same
            // file loader.
            skinButtonLocalAdd.Click += skinButtonLocalAdd_Click;
            toolStripMenuItemJpeg.Click += ToolStripMenuItemJpeg_Click;
            toolStripMenuItemPdf.Click += ToolStripMenuItemPdf_Click;
        }

        /// <summary>
        /// Lets the user pick several PDF files and hands them to LoadBillFromFiles on a new
        /// thread. The controls are disabled first and re-enabled by the loader's finally block.
        /// </summary>
        private void ToolStripMenuItemPdf_Click(object sender, EventArgs e)
        {
            var open = new OpenFileDialog
            {
                Multiselect = true,
                Title = @"请选择电子发票PDF文件",
                Filter = @"pdf文件(*.pdf)|*.pdf"
            };
            if (open.ShowDialog() == DialogResult.OK)
            {
                _files = open.FileNames;
                // With an empty selection nothing starts and the controls stay enabled.
                if (_files.Length == 0) return;

                EnableControls(false);
                // Marked as a background thread, so it does not keep the process alive on exit.
                _addLocalThread = new Thread(LoadBillFromFiles)
                {
                    IsBackground = true,
                    Priority = ThreadPriority.Highest
                };
                _addLocalThread.Start();
            }
        }

        /// <summary>
        /// Same flow as the PDF item, with the dialog title and filter taken from resources.
        /// </summary>
        private void ToolStripMenuItemJpeg_Click(object sender, EventArgs e)
        {
            var open = new OpenFileDialog
            {
                Multiselect = true,
                Title = Resources.fileDialogTitle,
                Filter = Resources.fileDialogFilter
            };
            if (open.ShowDialog() == DialogResult.OK)
            {
                _files = open.FileNames;
                if (_files.Length == 0) return;

                EnableControls(false);
                _addLocalThread = new Thread(LoadBillFromFiles)
                {
                    IsBackground = true,
                    Priority = ThreadPriority.Highest
                };
                _addLocalThread.Start();
            }
        }

        private void skinButtonLocalAdd_Click(object sender, EventArgs e)
        {
            skinContextMenuStripAddLocal.Show(skinButtonLocalAdd, new Point(0, 0));
        }


        /// <summary>
        /// Runs on the worker thread. Each chosen file is checked; a file that passes becomes a
        /// BillInfo, gets a list item posted to the UI thread and is logged as added. Rejected
        /// files are collected and shown together after the loop.
        /// </summary>
        private void LoadBillFromFiles()
        {
            _isFinished = false;
            var errBills = new List<LoadBillErrorInfo>();
            try
            {
                foreach (var file in _files)
                {
                    var billFile = Path.GetFileName(file);
                    // A path that no longer exists is skipped without an error entry.
                    if (File.Exists(file))
                    {
                        var fileInfo = new FileInfo(file.ToAbsolutePath());
                        // Files larger than 1,048,576 bytes are rejected; a file of exactly that
                        // size still passes.
                        if (fileInfo.Length > 1048576)
                        {
                            errBills.Add(new LoadBillErrorInfo(billFile, "文件过大"));
                            continue;
                        }
                        // The MD5 of the file content is checked against the bills already stored
                        // for this customer and period, so content that is already stored is
                        // refused even under another file name.
                        var fileMd5 = Md5Helper.ComputeFileMd5(file.ToAbsolutePath());
                        if (DataProvider.Exsit(_customerInfo, _periodInfo, fileMd5))
                        {
                            errBills.Add(new LoadBillErrorInfo(billFile, "文件已存在"));
                            continue;
                        }
                        var bill = BillInfo.FromFile(_customerInfo, _periodInfo, file);
                        // BeginInvoke queues the add without waiting, so the loop goes on while
                        // the UI thread inserts the items. Each item's Tag is the original file
                        // path.
                        this.BeginInvoke(() =>
                        {
                            var item = bill.ToListViewDataItem();
                            item.Tag = file;
                            radListViewBill.Items.Add(item);
                        });
                        // For a new document the log entry has a null document id and the unsaved
                        // wording.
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
            }
            catch (Exception ex)
            {
                // Any exception ends the loop; files after the failing one are neither added nor
                // reported.
                _log.ErrorFormat("添加本地票据出现错误：" + ex.Message);
            }
            finally
            {
                // The finally block re-enables the controls and clears the busy flag on every
                // exit, including after an exception.
                if (errBills.Count > 0)
                {
                    LoadBillsErrorForm.Show(errBills);
                }
                EnableControls(true);
                _isFinished = true;
            }
        }

        private delegate void AddNewItemDelegate(string file);
        /// <summary>
        /// Adds a scanned image to the bill list. When called from a non-UI thread it calls itself
        /// again through Invoke, which waits for the add, so the list is only changed on the UI
        /// thread.
        /// </summary>
        private void AddNewItem(string file)
        {
            if (InvokeRequired)
            {
                Invoke(new AddNewItemDelegate(AddNewItem), new object[] { file });
                return;
            }
            var ditem = new ListViewDataItem
            {
                Image = UtilCommon.GetThumbnailImage(file),
                ImageAlignment = ContentAlignment.MiddleCenter,
                TextAlignment = ContentAlignment.BottomCenter,
                TextImageRelation = TextImageRelation.ImageAboveText,
                Tag = file
            };
            radListViewBill.Items.Add(ditem);
            radListViewBill.Refresh();
        }
        private delegate void EnableControlsDelegate(bool enable);
        /// <summary>
        /// Switches to the UI thread when needed, then turns the upload-later box, the save, add
        /// and scan buttons and the bill list's drag and drop on or off together.
        /// </summary>
        private void EnableControls(bool enable)
        {
            if (InvokeRequired)
            {
                Invoke(new EnableControlsDelegate(EnableControls), enable);
                return;
            }
            checkBoxUploadLater.Enabled =
            skinButtonSave.Enabled =
            skinButtonLocalAdd.Enabled =
            skinButtonScanBill.Enabled = enable;
            radListViewBill.AllowDragDrop = enable;
        }

        #endregion

        #region 辅助核算

        /// <summary>
        /// Fetches the customer's auxiliary types and builds the catalogue controls. A new document
        /// gets the two cost types and the employee, department and job catalogues. An existing
        /// document gets its saved cost type and saved auxiliary values, all disabled.
        /// </summary>
        private void InitAuxiliary()
        {
            labelAddCatalogueItem.Click += labelAddCatalogueItem_Click;
            //读取辅助核算类型
            var categoryResult = GalvaraApi.GetAuxiliaryCategoryList(Global.Customer.Id);
            if (categoryResult.IsSuccess())
            {
                AuxiliaryCache = categoryResult.Data;
                // Inventory types are dropped from the cache, so the add menu never offers them.
                AuxiliaryCache.RemoveAll(i => i.Name.Trim() == "存货");
            }
            else
            {
                // On failure nothing else is built, so the form shows no catalogues and CheckSave
                // later stops at the missing employee.
                DialogHelper.ShowToast(this, categoryResult?.Msg ?? "获取辅助核算信息出错，请稍后重试！");
                return;
            }

            if (DocumentInfo == null)
            {
                //个人费用和公共费用
                catalogueItemControlLongCostType.Items = new List<object> { "个人费用", "公共费用" };

                //员工目录
                var auxType = AuxiliaryCache.FirstOrDefault(i => i.Name == "员工");
                if (auxType != null)
                {
                    // Only the employee catalogue receives its items here; AddCatalogue fills the
                    // department and job items from _departmentList and _jobList itself.
                    EmployeeCatalogueItemControl = AddCatalogue(auxType, null, false, _employeeList.Select(i => (object)i).ToList(), true);
                    EmployeeCatalogueItemControl.SelectItemChanged += EmployeeCatalogueItemControl_SelectItemChanged;
                }
                else
                {
                    DialogHelper.ShowToast(this, "辅助核算中没有员工！");
                }

                //部门
                auxType = AuxiliaryCache.FirstOrDefault(i => i.Name == "部门");
                if (auxType != null)
                {
                    DepartmentCatalogueItemControl = AddCatalogue(auxType, null, false, null, true);
                }
                else
                {
                    DialogHelper.ShowToast(this, "辅助核算中没有部门！");
                }

                //职位
                auxType = AuxiliaryCache.FirstOrDefault(i => i.Name == "职位");
                if (auxType != null)
                {
                    JobCatalogueItemControl = AddCatalogue(auxType, null, false, null, true);
                }
                else
                {
                    DialogHelper.ShowToast(this, "辅助核算中没有职位！");
                }
            }
            else
            {
                // An existing document cannot gain catalogues, so the add label is hidden and the
                // cost type is locked. Any value other than Public is shown as the personal cost
                // type.
                labelAddCatalogueItem.Visible = false;
                catalogueItemControlLongCostType.Enabled = false;
                catalogueItemControlLongCostType.SelectedItem = DocumentInfo.CostType == DocumentCostType.Public ? "公共费用" : "个人费用";
                if (DocumentInfo.Auxiliaries != null)
                {
                    foreach (var item in DocumentInfo.Auxiliaries)
                    {
                        // Each saved value is shown through a temporary type whose Data list is
                        // empty, so the catalogue offers no choices and only displays the stored
                        // name.
                        var type = new AuxiliaryType() { Name = item.Category, Data = new List<AuxiliaryItem>() };
                        AddCatalogue(type, item.Name, false).Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// When an employee is picked, the department and job catalogues are set to the entries in
        /// _departmentList and _jobList whose ids match the employee's DepartmentId and JobId; with
        /// no match the value becomes null. A catalogue that is not present yet is added with the
        /// value preselected, provided the cached type has data. Nothing happens once
        /// needDepartment is false.
        /// </summary>
        private void EmployeeCatalogueItemControl_SelectItemChanged(object sender, EventArgs e)
        {
            var employee = CurrentEmployee = EmployeeCatalogueItemControl.SelectedItem as EmployeeInfo;
            if (employee == null || needDepartment == false) return;

            var departmentInfo = _departmentList.FirstOrDefault(i => i.Id == employee.DepartmentId);
            if (DepartmentCatalogueItemControl == null)
            {
                var auxType = AuxiliaryCache.FirstOrDefault(i => i.Name == "部门");
                if (auxType != null && auxType.Data != null)
                {
                    AddCatalogue(auxType, departmentInfo, true);
                    CurrentDepartment = departmentInfo;
                }
            }
            else
            {
                DepartmentCatalogueItemControl.SelectedItem = departmentInfo;
            }

            var jobInfo = _jobList.FirstOrDefault(i => i.Id == employee.JobId);
            if (JobCatalogueItemControl == null)
            {
                var auxType = AuxiliaryCache.FirstOrDefault(i => i.Name == "职位");
                if (auxType != null && auxType.Data != null)
                {
                    AddCatalogue(auxType, jobInfo, true);
                    CurrentJobInfo = jobInfo;
                }
            }
            else
            {
                JobCatalogueItemControl.SelectedItem = jobInfo;
            }
        }


        private void labelAddCatalogueItem_Click(object sender, EventArgs e)
        {
            if (AuxiliaryCache == null)
            {
                var result = GalvaraApi.GetAuxiliaryCategoryList(Global.Customer.Id);
                if (result.IsFailed() || result.Data == null)
                {
                    DialogHelper.ShowToast(this, "访问服务出错，请稍后重试。");
                    return;
                }
                AuxiliaryCache = result.Data;
            }

            // Offers only the cached types whose names are not yet in AuxiliaryList, so each type
            // can be added from this menu once.
            var auxList = AuxiliaryCache.Where(i => !AuxiliaryList.Contains(i.Name)).ToList();
            ShowCatalogueItems(auxList);
        }

        /// <summary>
        /// Rebuilds the drop-down with one clickable label per type and opens it under the add
        /// label. Clicking a label adds that type's catalogue and closes the list; an empty list
        /// opens nothing.
        /// </summary>
        private void ShowCatalogueItems(List<AuxiliaryType> auxList)
        {
            if (auxList == null || auxList.Count == 0)
            {
                return;
            }
            dropDownList.Children.Clear();
            // With more than three types, each label is made 17 pixels narrower than it is with
            // three or fewer.
            var width = auxList.Count > 3 ? 0x11 : 0;
            // Labels are stacked from y = 1 in 25-pixel steps, so the third label sits at 51.
            int showHigth = 1;
            foreach (var item in auxList)
            {
                var label = new Label();
                label.Text = item.Name;
                label.Height = 25;
                label.Width = dropDownList.Width - 4 - width;
                label.Left = 1;
                label.Top = showHigth;
                showHigth = showHigth + label.Height;
                label.Font = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);
                label.ForeColor = Color.Black;
                label.TextAlign = ContentAlignment.MiddleLeft;
                label.Padding = new Padding(5, 0, 0, 5);
                label.Cursor = Cursors.Hand;
                label.MouseEnter += (a, b) =>
                {
                    label.BackColor = Color.FromArgb(242, 242, 242);
                };
                label.MouseLeave += (a, b) =>
                {
                    label.BackColor = Color.White;
                };
                label.Click += (a, b) =>
                {
                    AddCatalogue(item, null, true, null, true);
                    dropDownList.UnExpand();
                };
                dropDownList.Children.Add(label);
            }

            // The offsets are measured from the add label's position inside panelItems.
            dropDownList.Left = labelAddCatalogueItem.Location.X + panelItems.Location.X + 4;
            dropDownList.Top = labelAddCatalogueItem.Location.Y + panelItems.Location.Y + 53;
            dropDownList.Expand();

        }

        /// <summary>
        /// Creates a catalogue control for one auxiliary type, puts it on panelItems and appends
        /// the type's name to AuxiliaryList. The project type goes to AddProject instead, and null
        /// is returned for it.
        /// </summary>
        private CatalogueItemControlLong AddCatalogue(AuxiliaryType auxiliaryType, object defaultValue = null, bool showCloseButton = true, List<object> items = null, bool showAddButton = true)
        {
            var title = auxiliaryType.Name;
            if (title == "项目")
            {
                return AddProject(auxiliaryType);
            }
            else if (title == "部门")
            {
                // For department and job the items always come from the loaded lists, replacing
                // any items passed in. Other types fall back to the names in the type's Data when
                // no items are given.
                items = _departmentList?.Select(i => (object)i).ToList();
            }
            else if (title == "职位")
            {
                items = _jobList?.Select(i => (object)i).ToList();
            }

            if (items == null)
                items = auxiliaryType.Data?.Select(i => (object)i.Name).ToList();
            var catalogueItemControl = new CatalogueItemControlLong
            {
                Title = GetDisplayName(title),
                Items = items,
                Margin = new Padding(10, 0, 0, 0),
            };
            catalogueItemControl.CloseButtonClick += CatalogueItemControl_CloseButtonClick;
            catalogueItemControl.ShowAddButton = showAddButton;
            catalogueItemControl.ShowCloseButton = showCloseButton;
            // The type is kept in Tag for the add and close handlers.
            catalogueItemControl.Tag = auxiliaryType;
            if (defaultValue != null)
            {
                catalogueItemControl.SelectedItem = defaultValue;
            }
            if (title == "存货")
            {
                catalogueItemControl.Enabled = false;
            }
            // The add label and the project control are taken out and put back after the new
            // control, so in the flow panel they always follow the catalogues.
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

            // Titles are appended without a duplicate check. The add menu leaves out names already
            // listed, but InitAuxiliary and the employee handler call this method directly.
            AuxiliaryList.Add(title);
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

            // Registering the department control here also covers a catalogue created by the
            // employee handler. Closing it clears the selection and turns off automatic filling.
            if (title == "部门")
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
            if (title == "职位")
            {
                JobCatalogueItemControl = catalogueItemControl;
                catalogueItemControl.SelectItemChanged += (sender, e) =>
                {
                    CurrentJobInfo = catalogueItemControl.SelectedItem as JobInfo;

                };
                catalogueItemControl.CloseButtonClick += (sender, e) =>
                {
                    needDepartment = false;
                    CurrentJobInfo = null;
                };
            }
            return catalogueItemControl;
        }

        /// <summary>
        /// Removes the type name taken from Tag. CatalogueItemControl_CloseButtonClick also runs
        /// for the same click and removes the name derived from the title; List.Remove does nothing
        /// when the name is already gone.
        /// </summary>
        private void CatalogueItemControl_CloseButtonClick1(object sender, EventArgs e)
        {
            var item = (CatalogueItemControlLong)sender;
            var auxiliaryType = (AuxiliaryType)item.Tag;

            AuxiliaryList.Remove(auxiliaryType.Name);
        }

        /// <summary>
        /// Opens AuxDialog for the type stored in Tag. A new item is appended to the type's Data,
        /// so CheckSave can find it by name, and it is added to the control's items and selected.
        /// </summary>
        private void CatalogueItemControl_AddButtonClick(object sender, EventArgs e)
        {
            var item = (CatalogueItemControlLong)sender;
            var auxiliaryType = (AuxiliaryType)item.Tag;
            var auxDialog = new AuxDialog();
            if (auxDialog.ShowDialog(auxiliaryType) == DialogResult.OK)
            {
                AuxiliaryItem auxiliaryItem = auxDialog.AuxiliaryItem;
                if (auxiliaryItem == null)
                {
                    return;
                }
                if (auxiliaryType.Data == null)
                {
                    auxiliaryType.Data = new List<AuxiliaryItem>();
                }
                auxiliaryType.Data.Add(auxiliaryItem);
                item.SelectedItem = auxiliaryItem.Name;
                item.Items.Add(auxiliaryItem.Name);
                item.Items = item.Items;
            }
        }

        /// <summary>
        /// Hides and removes the catalogue and moves every control below it up by its height unless
        /// that control is anchored to the bottom. It then drops the title from AuxiliaryList after
        /// removing the spaces GetDisplayName inserted.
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

            var title = item.Title.Replace(" ", "");
            AuxiliaryList.Remove(title);
        }
        /// <summary>
        /// Pads short titles with spaces. A two-letter title gets two spaces after its first
        /// letter, so 员工 becomes "员  工". Three letters are left unchanged. Four letters get two
        /// spaces before the last letter, and five letters become, for example, "ABC D E". Longer
        /// titles are unchanged. Readers remove all spaces to recover the name.
        /// </summary>
        private string GetDisplayName(string title)
        {
            if (title == null) return title;
            if (title.Length == 2)
            {
                return title.Insert(1, "  ");
            }

            if (title.Length < 4) return title;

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

        #endregion



        #region   项目按百分比分摊

        private ProjectPercentControl projectPercentControl;

        /// <summary>
        /// Shows the project percentage control above the add label and records the type name in
        /// AuxiliaryList. Closing it removes the control and the name and clears the field, so
        /// CheckSave and save skip the project data. Returns null because no catalogue control is
        /// created.
        /// </summary>
        private CatalogueItemControlLong AddProject(AuxiliaryType auxiliaryType)
        {
            var title = auxiliaryType.Name;

            projectPercentControl = new ProjectPercentControl(auxiliaryType);
            projectPercentControl.Top = labelAddCatalogueItem.Top - 10;
            // Centered horizontally: with a 300-pixel panel and a 200-pixel control, Left becomes
            // 50.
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

            AuxiliaryList.Add(title);
            labelAddCatalogueItem.Top = projectPercentControl.Bottom + 10;
            UpdateAddCatalogueButton();
            return null;
        }
        #endregion

        #region 部门操作

        private void InitDepartFunction()
        {
        }

        private void SkinComboBox2Department_DropDown(object sender, EventArgs e)
        {
        }

        private void skinButtonAddDepartment_Click(object sender, EventArgs e)
        {
            var dialog = new DepartmentDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var department = dialog.Department;
                _departmentList.Add(department);
                ChangeDepartment(department);
            }
        }
        public void ChangeDepartment(DepartmentInfo departmentInfo)
        {
        }

        #endregion

        #region bills右键菜单和事件

        /// <summary>
        /// A document that has started uploading gets no bill context menu; all the handlers below
        /// are still attached.
        /// </summary>
        private void MenuInit()
        {
            if (DocumentInfo != null && DocumentInfo.UploadState != UploadStateEnum.Normal) radListViewBill.ContextMenuStrip = null;
            //Double Click
            radListViewBill.ItemMouseDoubleClick += RadList_ItemMouseDoubleClick;
            //选择发生变化时
            radListViewBill.SelectedItemChanged += RadList_SelectedItemChanged;
            radListViewBill.SelectedItemsChanged += RadList_SelectedItemChanged;
            // MouseDown also refreshes the menu visibility, so the context menu reflects the
            // current selection when it opens.
            radListViewBill.MouseDown += RadList_SelectedItemChanged;
            radListViewBill.Items.CollectionChanged += (sender, e) =>
            {
                Statistics();
            };
            radListViewBill.SelectedItemsChanged += (sender, e) =>
            {
                Statistics();
            };
            // The list's own delete event goes through the same confirmed delete as the menu item.
            radListViewBill.DeleteItemsEvent += DeleteSelectedMenu_Click;
            selectAllMenu.Click += SelectAllMenu_Click;
            setAttachmentMenu.Click += SetAttachmentMenu_Click;
            //item点击事件
            leftRotationMenu.Click += LeftRotationMenu_Click;
            rightRotationMenu.Click += RightRotationMenu_Click;
            deleteSelectedMenu.Click += DeleteSelectedMenu_Click;
            reScanMenu.Click += ReScanMenu_Click;
            moveOutMenu.Click += MoveOutMenu_Click;
            setDocumentMenu.Click += SetDocumentMenu_Click;
            radPanelMainBill.MouseDoubleClick += RadPanelMainBill_MouseDoubleClick;
        }


        /// <summary>
        /// Matches the bill menu items to the selection. Select all shows only when nothing is
        /// selected and the list is not empty. Rotation, delete and move-out need at least one
        /// selected item, and rescan needs exactly one. Set-as-document needs exactly one, and it
        /// is hidden when the selection contains a PDF. For example, two selected images show
        /// rotate, delete and move-out but not set-as-document.
        /// </summary>
        private void RadList_SelectedItemChanged(object sender, EventArgs e)
        {
            var selectedCount = radListViewBill.SelectedItems.Count();
            selectAllMenu.Visible = radListViewBill.SelectedItems.Count != radListViewBill.Items.Count && selectedCount == 0;
            leftRotationMenu.Visible = selectedCount > 0;
            rightRotationMenu.Visible = selectedCount > 0;
            if (!radListViewBill.SelectedItems.Where(d => ((string)d.Tag).ToLower().EndsWith(".pdf")).Count().Equals(0))
            {
                setDocumentMenu.Visible = false;
            }
            else
            {
                setDocumentMenu.Visible = selectedCount == 1;
            }
            deleteSelectedMenu.Visible = selectedCount > 0;
            reScanMenu.Visible = selectedCount == 1;
            moveOutMenu.Visible = selectedCount > 0;
            setAttachmentMenu.Visible = selectedCount > 0;
            // This last assignment leaves the set-as-attachment item visible whatever the
            // selection is.
            setAttachmentMenu.Visible = true;
        }

        //全选
        private void SelectAllMenu_Click(object sender, EventArgs e)
        {
            // Only enabled items are selected.
            var items = radListViewBill.Items.Where(i => i.Enabled).ToList();
            radListViewBill.Select(items.ToArray());
        }

        /// <summary>
        /// 设置为附件
        /// </summary>
        private void SetAttachmentMenu_Click(object sender, EventArgs e)
        {
            // The same item objects move across with their Tag paths, so save stores them as
            // attachments instead of bills; the counts update through CollectionChanged.
            var items = radListViewBill.SelectedItems.Where(i => i.Enabled).ToList();
            foreach (var i in items)
            {
                radListViewBill.Items.Remove(i);
                radListViewAtt.Items.Add(i);
            }
        }
        /// <summary>
        /// 向左旋转
        /// </summary>
        private void LeftRotationMenu_Click(object sender, EventArgs e)
        {
            Rotation(RotateFlipType.Rotate270FlipNone);
        }
        /// <summary>
        /// 向右旋转
        /// </summary>
        private void RightRotationMenu_Click(object sender, EventArgs e)
        {
            Rotation(RotateFlipType.Rotate90FlipNone);
        }

        /// <summary>
        /// 旋转图片
        /// </summary>
        /// <param name="rotate">旋转类型</param>
        private void Rotation(RotateFlipType rotate)
        {
            // Only enabled items whose Tag is a path are rotated; the image returned by
            // ThumbnailProvider.RotateFlip replaces the item's image. Rotate270 turns a quarter
            // turn to the left and Rotate90 a quarter turn to the right.
            foreach (var item in radListViewBill.SelectedItems.Where(i => i.Enabled && i.Tag is string))
            {
                var path = (string)item.Tag;
                item.Image = ThumbnailProvider.RotateFlip(path, rotate, true);

            }
            radListViewBill.Refresh();
        }

        /// <summary>
        /// 删除选中
        /// </summary>
        private void DeleteSelectedMenu_Click(object sender, EventArgs e)
        {
            // Asks for confirmation once for the whole selection. Each removed item is logged with
            // the document id when the document exists, and its Tag is cleared after removal.
            if (DialogHelper.ShowInfo("提示", "确定删除?", "删除后无法恢复", "删除") != DialogResult.OK) return;
            var items = radListViewBill.SelectedItems.Where(i => i.Enabled).ToList();
            foreach (var item in items)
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
                item.Tag = null;
            }
        }

        /// <summary>
        /// 重新扫描
        /// </summary>
        private void ReScanMenu_Click(object sender, EventArgs e)
        {
            if (radListViewBill.SelectedItem == null) return;
            if (!(radListViewBill.SelectedItem.Tag is BillInfo)) return;

            if (_twain == null)
            {
                InitScanner();
                if (_twain == null)
                {
                    DialogHelper.ShowToast(this, "未连接到扫描仪！");
                    return;
                }
            }
        }

        /// <summary>
        /// 双击查看票据
        /// </summary>
        private void RadList_ItemMouseDoubleClick(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.Tag is string)
            {
                ShowBillInfo((string)e.Item.Tag);
            }
        }

        private void ShowBillInfo(string bill)
        {
            // PDF files open in the program the system associates with them. Images open in
            // ShowPicForm2, which receives the whole bill list and the document.
            if (bill.ToLower().EndsWith(".pdf"))
            {
                Process.Start(bill.ToAbsolutePath());
                return;
            }

            var showBillInfoForm = new ShowPicForm2(radListViewBill, DocumentInfo);
            showBillInfoForm.ShowBillInfo(bill, this);
        }

        private void RadPanelMainBill_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var path = radPanelMainBill.Tag as string;
            if (path == null) return;
            // The viewer allows editing only for an unsaved document or one still in the Normal
            // state.
            var isEdit = DocumentInfo == null || DocumentInfo.UploadState == UploadStateEnum.Normal;
            var showBillInfoForm = new ShowPicForm3(isEdit);
            showBillInfoForm.ShowBillInfo(path, this);
            // The thumbnail is redrawn from the file after the viewer returns, so edits made there
            // show on the panel, and an uploaded document gets its mark again.
            radPanelMainBill.BackgroundImage = UtilCommon.GetThumbnailImage(path, 235, 150);
            if (DocumentInfo != null && DocumentInfo.UploadState == UploadStateEnum.Uploaded)
            {
                radPanelMainBill.BackgroundImage = radPanelMainBill.BackgroundImage.DrawMark();
            }
            // For a saved document, an edited image also refreshes DocumentInfo.ThumbnailImage.
            if (DocumentInfo != null && showBillInfoForm.IsChanged)
            {
                DocumentInfo.ThumbnailImage = ThumbnailProvider.GetThumbnailImage(path.ToAbsolutePath());
            }
        }

        /// <summary>
        /// 设置为单据
        /// </summary>
        private void SetDocumentMenu_Click(object sender, EventArgs e)
        {
            if (radListViewBill.SelectedItem == null) return;
            _strMainBillPath = (string)radListViewBill.SelectedItem.Tag;
            // A PDF cannot become the main image; the menu item is also hidden when the selection
            // contains one.
            if (_strMainBillPath.ToLower().EndsWith(".pdf"))
            {
                return;
            }
            SetMainBill();
        }

        /// <summary>
        /// 转出到其它报销/报销草稿
        /// </summary>
        private void MoveOutMenu_Click(object sender, EventArgs e)
        {
            var files = radListViewBill.SelectedItems.Select(i => i.Tag as string).ToList();
            if (files.Count == 0) return;

            // The selected paths are passed to SelectAuxiliaryFormFordDocument. On OK they are
            // removed from this list, and IsNeedRefresh tells the caller to refresh.
            var result = new SelectAuxiliaryFormFordDocument(Global.Customer, Global.Period, DocumentInfo, files).ShowDialog();
            if (result == DialogResult.OK)
            {
                foreach (var item in radListViewBill.SelectedItems.ToList())
                {
                    radListViewBill.Items.Remove(item);
                }
                IsNeedRefresh = true;
            }
        }



        /// <summary>
        /// 统计数量
        /// </summary>
        private void Statistics()
        {
            // The total adds one to the sum of bills and attachments. With 3 bills and 2
            // attachments the labels read 6, 3 and 2, while the TotalCount saved in
            // skinButtonSave_Click is the plain sum, 5.
            var totalCount = radListViewBill.Items.Count + radListViewAtt.Items.Count + 1;
            var billCount = radListViewBill.Items.Count;
            var attachCount = radListViewAtt.Items.Count;
            var selectedCount = radListViewBill.SelectedItems.Count + radListViewAtt.SelectedItems.Count;
            labelTotalCount.Text = $"共：{totalCount}";
            labelBillsCount.Text = $"票据：{billCount}";
            labelAttachmentsCount.Text = $"附件：{attachCount}";
            labelSelectedCount.Text = $"已选择：{selectedCount}";
        }
        #endregion

        #region Att菜单和事件

        /// <summary>
        /// Attachment-list counterpart of MenuInit: the counts refresh on any change of items or
        /// selection, and the menu follows the selection.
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

        private void RadListViewAtt_SelectedItemChanged(object sender, EventArgs e)
        {
            var selectedCount = radListViewAtt.SelectedItems.Count;
            // Select all shows only when nothing is selected and the list is not empty; the other
            // items need at least one selected attachment.
            selectAllMenuAtt.Visible = selectedCount != radListViewAtt.Items.Count && selectedCount == 0;
            leftRotationMenuAtt.Visible = rightRotationMenuAtt.Visible = selectedCount > 0;
            deleteMenuAtt.Visible = selectedCount > 0;
            moveOutMenuAtt.Visible = selectedCount > 0;
        }

        private void SelectAllMenuAtt_Click(object sender, EventArgs e)
        {
            var items = radListViewAtt.Items.Where(i => i.Enabled).ToList();
            radListViewAtt.Select(items.ToArray());
        }


        private void Rotation_Att(RotateFlipType rotate)
        {
            foreach (var item in radListViewAtt.SelectedItems.Where(i => i.Enabled && i.Tag is string))
            {
                var path = (string)item.Tag;
                item.Image = ThumbnailProvider.RotateFlip(path, rotate, true);
            }
            radListViewAtt.Refresh();
        }

        /// <summary>
        /// Attachments are logged through the same bill-deletion call and wording as bills.
        /// </summary>
        private void DeleteSelectedMenuAtt_Click(object sender, EventArgs e)
        {
            if (DialogHelper.ShowInfo("提示", "确定删除?", "删除后无法恢复", "删除") != DialogResult.OK) return;
            var items = radListViewAtt.SelectedItems.Where(i => i.Enabled).ToList();
            foreach (var item in items)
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
                item.Tag = null;
            }
        }

        /// <summary>
        /// There is no PDF branch here; every path opens in ShowPicForm2 with the attachment list.
        /// </summary>
        private void RadListViewAtt_ItemMouseDoubleClick(object sender, ListViewItemEventArgs e)
        {
            if (e.Item.Tag is string)
            {
                var showBillInfoForm = new ShowPicForm2(radListViewAtt, DocumentInfo);
                showBillInfoForm.ShowBillInfo((string)e.Item.Tag, this);
            }
        }

        /// <summary>
        /// Moves the selected enabled attachments back into the bill list.
        /// </summary>
        private void MoveOutMenuAtt_Click(object sender, EventArgs e)
        {
            var items = radListViewAtt.SelectedItems.Where(i => i.Enabled).ToList();
            foreach (var i in items)
            {
                radListViewAtt.Items.Remove(i);
                radListViewBill.Items.Add(i);
            }
        }

        #endregion

        #region ScanBill

        private void skinButtonScanBill_Click(object sender, EventArgs e)
        {
            StartScan();
        }

        /// <summary>
        /// 开始扫描
        /// </summary>
        private void StartScan()
        {
            // Creates the scanner on first use and reads the DefaultScanner key from the executing
            // assembly's settings. It then starts a one-sided scan from the document feeder, with
            // no TWAIN dialog but with a progress indicator, transferring all pages. The pages
            // arrive through Twain_TransferImage.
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

                // A missing or empty setting stops the scan before any source is chosen.
                var scanner = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "DefaultScanner");
                if (string.IsNullOrEmpty(scanner))
                {
                    DialogHelper.ShowToast(this, "未配置扫描仪！");
                    return;
                }
                _twain.SetScanSource(scanner);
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
        /// 初始化扫描仪
        /// </summary>
        private void InitScanner()
        {
            try
            {
                // The message hook ties TWAIN messages to this form's window. If construction
                // throws, _twain stays null and the callers report that no scanner is connected.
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
        /// 设置图片到picturebox
        /// 有重载方法
        /// </summary>
        private void Twain_TransferImage(object sender, TransferImageEventArgs e)
        {
            // Each scanned page is saved as a JPEG under a new GUID name in the temp directory,
            // which is created if missing. The page image is disposed once written, then the file
            // is added to the bill list and logged.
            if (!Directory.Exists(CommonUtil.GetTempDirectory()))
            {
                Directory.CreateDirectory(CommonUtil.GetTempDirectory());
            }
            var tempPath = Path.Combine(CommonUtil.GetTempDirectory(), $"{Guid.NewGuid():N}.jpg");
            e.Image.Save(tempPath, ImageFormat.Jpeg);
            e.Image.Dispose();

            // AddNewItem switches to the UI thread when the event is raised on another thread.
            AddNewItem(tempPath);

            if (_createNew)
            {
                Operation.AddBill(tempPath, null, "单据", "扫描票据（未保存）");
            }
            else
            {
                Operation.AddBill(tempPath, DocumentInfo.Id, "单据", "扫描票据");
            }
        }

        #endregion
    }
}
