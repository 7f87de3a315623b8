/*
 * Runs the client's main window: a customer list on the left, a period dropdown, and a bill list
 * view. For the chosen customer and period, the bill list shows auxiliary folders, logical
 * directories, documents and bills. The current selection lives in Global.Customer, Global.Period,
 * Global.Auxiliary and Global.Directory, and every refresh, insert and upload here reads those
 * values at the moment it runs. Changing the customer or period, or opening a folder, goes through
 * RefreshBillList, whose BackgroundWorker snapshots the selection and pushes items to the UI
 * thread in batches of ten. Bills enter through local files, TWAIN scanning or the document forms,
 * and leave through Uploader, whose events and observer callback update the icons and item states.
 * Every change to the bill list's Items is made under lock (radListViewBill).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using CCWin;
using TwainDotNet;
using TwainDotNet.WinFroms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using SelnoDex.Common;
using SelnoDex.Controls;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Common;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Extensions;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;
using SelnoDex.Utils;
using Task = SelnoDex.Common.Task;
using SelnoDex.Core.Common;
using log4net;
using SelnoDex.Core.Dialogs;
using SelnoDex.Forms.CreateNewBill;
using CreateBillLawyer = SelnoDex.Forms.CreateBillLawyer;
using SelnoDex.Core.Api;
using SelnoDex.Forms.Common;
using SelnoDex.Forms.Catalogue;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.API;
using SelnoDex.Core.Extensions;
using SelnoDex.Data.Catalogue;
using SelnoDex.Properties;
using SelnoDex.Providers.Operation;
using SelnoDex.Data;
using Telerik.WinControls.Data;
using SettleType = SelnoDex.Data.DirectoryEx.SettleType;

namespace SelnoDex.Forms.Main
{
    public partial class MainForm : CCSkinMain
    {
        /// <summary>
        /// Shared logger for failures caught in event handlers and background work; most catch
        /// blocks also write the same text to Trace.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("MainForm");
        /// <summary>
        /// Cancellation is requested only by UpdateCustomer, when the customer or period actually
        /// changes; the null-conditional call there makes it a no-op while the field is unset.
        /// </summary>
        private SelnoDex.Common.CancellationTokenSource _loadBillFromFilesToken;
        /// <summary>
        /// Created by StartWatcher. Its EnableRaisingEvents flag doubles as the "already running"
        /// test in StartWatcher and StopWatcher.
        /// </summary>
        private FileSystemWatcher _customerBillWathcer;
        /// <summary>
        /// Flips on every SoftCustomer run. While false, the next sort lifts customers with pending
        /// bills to the top; while true, the next run restores plain dictionary order.
        /// </summary>
        private bool _customerSorted;
        /// <summary>
        /// At most one sort runs at a time: skinButtonUpOrDown_Click ignores clicks while this
        /// worker is busy and builds a new worker for each accepted click.
        /// </summary>
        private BackgroundWorker _softCustomerWorker;
        /// <summary>
        /// The refresh worker currently filling the bill list. RefreshBillList detaches, cancels
        /// and waits for it before starting a replacement, so two refreshes never feed the list at
        /// once.
        /// </summary>
        private BackgroundWorker _refreshThread;
        /// <summary>
        /// -1 means no rescan is pending. Every failure path in StartScan and the end of each scan
        /// reset it to -1, so a later normal scan never overwrites an item.
        /// </summary>
        private int _rescannIndex = -1;//当前重新扫描项
        /// <summary>
        /// Filter text for IsMatchKeyword and the breadcrumb label. Search sets it, and
        /// RefreshThread_DoWork clears it after a full pass, so a search applies to one refresh
        /// only; a cancelled refresh leaves it in place.
        /// </summary>
        private string SearchBoxKeyword;
        /// <summary>
        /// Set by the logout menu item before Close. MainForm_FormClosing uses it to choose the
        /// confirm-button text and sets it back to false when the user keeps the window open.
        /// </summary>
        public bool LoginExit = false;
        /// <summary>
        /// Fetches the uploaded count for the current period. GetUploadNumForPeriod replaces it on
        /// every call.
        /// </summary>
        private BackgroundWorker _getUploadNumForPeriodWorker;

        /// <summary>
        /// InitializeComponent must run first because every *Init method attaches handlers to
        /// designer-created controls. CustomerInit selects the first customer. That fires the
        /// customer SelectedIndexChanged handler, which fills the period list and selects its first
        /// entry, which in turn starts the first RefreshBillList. All of this happens inside the
        /// constructor.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            Shadow = false;
            Special = false;
            // The upload icon and its caption share one handler, so a click on either opens the
            // upload list.
            pictureBoxUpload.Click += new EventHandler(skinLabelUpload_Click);
            skinLabelUpload.Click += new EventHandler(skinLabelUpload_Click);
            this.Icon = CommonUtil.LogoIcon;

            #region // Init
            // Registers the Uploader events and the "main" observer before the customer list is
            // filled, so status changes raised by the first refresh are already heard.
            BillUploadBillInit();
            BillScanInit();
            AddLocalInit();
            // Fills the customer list and selects its first row. Through the selection handler
            // this sets Global.Customer and Global.Period and starts the first bill refresh.
            CustomerInit();
            MenuInit();
            CreateDocumentInit();
            UploadedNumInit();
            PeriodListInit();
            // Besides attaching menu handlers, this puts the logged-in user name on the user
            // button.
            MenuStripUserInit();

            CommonUtil.SetButtonStyle(this.skinButtonAudit);
            CommonUtil.SetButtonStyle(this.skinButtonBillScan);
            CommonUtil.SetButtonStyle(this.skinButtonBillUpload);
            CommonUtil.SetButtonStyle(this.skinButtonLocalImage);
            
            // Any add, remove or clear on the bill list recomputes the status-bar totals through
            // UpdateBillsCount.
            radListViewBill.Items.CollectionChanged += BillItems_CollectionChanged;
            skinButtonAudit.Click += skinButtonAudit_Click;
            this.skinButtonAudit.Text = "新建目录";
            // Registers the search box's message filter for the whole application message loop,
            // not only this form.
            Application.AddMessageFilter(searchBox.MessageFilter);

            FormClosing += MainForm_FormClosing;
            // For app types without that marker text, the company-number item is hidden. The menu
            // shrinks from the designer's 143 px to 115 px, which is one 28 px item less.
            if (!GalvaraApiHelper.AppType.Contains("通用版"))
            {
                this.ToolStripMenuItemGetCompanyNumber.Visible = false;
                this.skinContextMenuStripUser.Height = 115;
            }
            #endregion
        }

        /// <summary>
        /// Any change to the bill list's Items keeps the status-bar counts in step.
        /// </summary>
        private void BillItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateBillsCount();
        }

        /// <summary>
        /// Nothing is checked or stopped unless the local data folder exists. Uploads in progress
        /// are checked first and un-uploaded bills second. Confirming either dialog lets the close
        /// go ahead and stops the upload thread pool; declining cancels the close. With neither
        /// condition, the pool is stopped without asking.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            var billPath = DataProvider.DataFolder;
            if (Directory.Exists(billPath))
            {
                var askedToConfirm = false;
                // The confirm button text depends on whether the close came from the logout menu
                // item.
                var closeBtn = LoginExit ? "继续退出" : "继续关闭";
                // The else-if below means the check for un-uploaded bills runs only when no upload
                // is in flight, so the user sees at most one dialog.
                if (Uploader.GetUploadingCount() > 0)
                {
                    askedToConfirm = true;
                    DialogForm message = new DialogForm("有票据未上传成功", "您还有票据未上传成功", "退出后将不会继续上传", closeBtn);
                    if (message.ShowDialog() == DialogResult.OK)
                    {
                        e.Cancel = false;
                        Uploader.UploadableThreadPool.Stop();
                    }
                    else
                    {
                        // The flag is cleared so that a later plain close of the window is not
                        // treated as a logout.
                        LoginExit = false;
                        e.Cancel = true;
                    }
                }
                else if (DataProvider.ExistUnUploadBill())
                {
                    askedToConfirm = true;
                    DialogForm message = new DialogForm("有票据没有上传", "您还有票据没有上传", "退出后将不会上传票据", closeBtn);
                    if (message.ShowDialog() == DialogResult.OK)
                    {
                        e.Cancel = false;
                        Uploader.UploadableThreadPool.Stop();
                    }
                    else
                    {
                        // Same handling as the in-flight case: stay open and forget the logout
                        // request.
                        LoginExit = false;
                        e.Cancel = true;
                    }

                }
                // Reached only when neither dialog was shown, so the pool is stopped without
                // asking.
                if (!askedToConfirm)
                {
                    e.Cancel = false;
                    Uploader.UploadableThreadPool.Stop();
                }
            }
        }

        #region  客户搜索

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is true on this form, so Enter is seen here even when a child control has
            // focus. It filters customers only when the inner text box of the search field has
            // focus. The filter is a case-sensitive Contains of the trimmed, lowercased keyword
            // against each CustomerRelDic key; an empty keyword matches every key.
            if (e.KeyChar == '\r')
            {
                if (this.skinTextBoxSearch.SkinTxt.Focused)
                {
                    this.radListViewCustomer.Items.Clear();
                    string keyWord = this.skinTextBoxSearch.Text.Trim().ToLower();
                    foreach (string name in UtilCommon.CustomerRelDic.Keys.Where(d => d.Contains(keyWord)))
                    {
                        ListViewDataItem item = UiHelper.CreatListViewDataItem(UtilCommon.CustomerRelDic[name]);
                        this.radListViewCustomer.Items.Add(item);
                    }
                }
            }
        }

        #endregion

        #region  审核

        /// <summary>
        /// 审核 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void skinButtonAudit_Click(object sender, EventArgs e)
        {
            // Without a selected customer the button does nothing. When GetAllCatalogues returns
            // null, the toast shows the server message, or a fixed hint when the message is empty.
            if (Global.Customer == null)
            {
                return;
            }
            string msg = string.Empty;
            List<CatalogueInfo> catalogues = GalvaraApi.Catalogue.GetAllCatalogues(out msg);
            if (catalogues == null)
            {
                DialogHelper.ShowToast(this, string.IsNullOrEmpty(msg) ? "没有辅助核算信息，请添加辅助核算信息后重试！" : msg);
                return;
            }
            // The catalogue form's results (selectedTitle, selectedItem, selectedPayMode,
            // selectedPayModeSubItem, selectedCatalogueItemInfo, selectedCatalogueKind) drive the
            // rest of this method.
            var frm = new CatalogueForm(catalogues);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // For this title no directory is built: the item text picks a DocumentKind,
                // control passes to CreateNewBill, and the method returns.
                if (frm.selectedTitle == "单据目录")//单据目录
                {
                    // Borrower is also the fallback when the item text matches none of the three
                    // branches below.
                    DocumentKind documentKind = DocumentKind.Borrower;
                    if (frm.selectedItem == "报销单")
                    {
                        documentKind = DocumentKind.Reimbursement;
                    }
                    else if (frm.selectedItem == "借款单")
                    {
                        documentKind = DocumentKind.Borrower;
                    }
                    else if(frm.selectedItem == "请款单")
                    {
                        documentKind = DocumentKind.Invoice;
                    }
                    this.CreateNewBill(documentKind);
                    return;
                }
                // dirCode is set only for the inventory title with the cash pay mode and one of
                // three items. In every other case it stays null, and the directory takes its
                // DirCode from selectedCatalogueItemInfo instead.
                string dirCode = null;
                string dirName = frm.selectedItem;
                List<string> auxIds = new List<string>();
                if (frm.selectedTitle == "库存目录")
                {
                    if (frm.selectedPayMode == "现金")
                    {
                        if (frm.selectedItem == "库存商品")
                        {
                            dirCode = "2003";
                        }
                        else if (frm.selectedItem == "原材料")
                        {
                            dirCode = "2006";
                        }
                        else if (frm.selectedItem == "周转材料")
                        {
                            dirCode = "2008";
                        }
                    }
                }
                else if (frm.selectedTitle == "项目")
                {
                    // A project selection attaches the chosen item's AuxId as the directory's only
                    // auxiliary.
                    auxIds.Add(frm.selectedCatalogueItemInfo.AuxId);
                }
                // The sub item, when present, takes the place of the pay mode in the suffix. Item
                // "A" with pay mode "B" and sub item "C" gives "A_C"; without a sub item it gives
                // "A_B"; without a pay mode the name stays "A".
                if (!string.IsNullOrEmpty(frm.selectedPayMode) && !string.IsNullOrEmpty(frm.selectedPayModeSubItem))
                {
                    dirName += "_" + frm.selectedPayModeSubItem;
                }
                else if (!string.IsNullOrEmpty(frm.selectedPayMode))
                {
                    dirName += "_" + frm.selectedPayMode;
                }
               // 仅创建实务目录和逻辑目录
                SettleType settleType = SettleType.None;
                // Only the three pay modes below map to a SettleType; any other pay mode, or none,
                // leaves SettleType.None.
                if (frm.selectedPayMode == "银行")
                {
                    settleType = SettleType.Bank;
                }
                else if (frm.selectedPayMode == "现金")
                {
                    settleType = SettleType.Cash;
                }
                else if (frm.selectedPayMode == "第三方")
                {
                    settleType = SettleType.ThirdPart;
                }
                // The last constructor argument is null here, and IsNew marks the form as creating
                // a directory rather than editing one.
                CreateCatalogueForm catalogueFrm = new CreateCatalogueForm(dirName, frm.selectedPayModeSubItem, frm.selectedTitle, frm.selectedItem, null);
                catalogueFrm.IsNew = true;
                // The form keeps the chosen catalogue kind. The directory record, however, stores
                // Logical in place of Auxiliary, through a numeric cast from CatalogueKind to
                // DirectoryType.
                var kind = catalogueFrm.CatalogueKind = frm.selectedCatalogueKind;
                if (kind == CatalogueKind.Auxiliary)
                {
                    kind = CatalogueKind.Logical;
                }
                // Id is null for a new directory. The customer and period come from the current
                // Global selection.
                catalogueFrm.DirectoryInfo = new GalvaRaDirectoryInfo()
                {
                    Id = null,
                    Name = dirName,
                    DirCode = dirCode ?? frm?.selectedCatalogueItemInfo?.DirCode,
                    DirPath = frm?.selectedCatalogueItemInfo?.DirPath,
                    Auxiliaries = auxIds,
                    DirectoryType = (DirectoryType)kind,
                    SettleType = settleType,
                    Customer = Global.Customer,
                    Period = Global.Period
                };
                // The list is refreshed on OK and also after a cancel when the form reports
                // IsNeedRefresh.
                if (catalogueFrm.ShowDialog() == DialogResult.OK || catalogueFrm.IsNeedRefresh)
                {
                    RefreshBillList();//刷新票据
                }
            }
        }
        #endregion

        #region  添加本地票据

        private void AddLocalInit()
        {

            // The button only opens a small menu; the image and PDF items do the actual loading.
            skinButtonLocalImage.Click += SkinButtonLocalImage_Click;
             toolStripMenuItemJpeg.Click += ToolStripMenuItemJpeg_Click;
            toolStripMenuItemPdf.Click += ToolStripMenuItemPdf_Click;
        }

        /// <summary>
        /// The customer list is disabled while the files load, because every insert in
        /// LoadBillFromFiles reads Global.Customer and Global.Period at that moment. It is
        /// re-enabled in the loader's finally block, or here straight away if the dialog is
        /// cancelled.
        /// </summary>
        private void ToolStripMenuItemPdf_Click(object sender, EventArgs e)
        {
            radListViewCustomer.Enabled = false;
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = true;
            fileDialog.Title = "请选择电子发票PDF文件";
            fileDialog.Filter = "pdf文件(*.pdf)|*.pdf";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Loading runs off the UI thread. Any per-file rejections come back through the
                // callback, which shows them in LoadBillsErrorForm.
                Task.RunInBackground(() => LoadBillFromFiles(fileDialog.FileNames,
                    ls => { LoadBillsErrorForm.Show(ls); }));
            }
            else
            {
                radListViewCustomer.Enabled = true;
            }
        }

        /// <summary>
        /// Same flow as the PDF item, with the dialog title and filter taken from resources.
        /// </summary>
        private void ToolStripMenuItemJpeg_Click(object sender, EventArgs e)
        {
            radListViewCustomer.Enabled = false;
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = true;
            fileDialog.Title = Resources.fileDialogTitle;
            fileDialog.Filter = Resources.fileDialogFilter;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                Task.RunInBackground(() => LoadBillFromFiles(fileDialog.FileNames,
                    ls => { LoadBillsErrorForm.Show(ls); }));
            }
            else
            {
                radListViewCustomer.Enabled = true;
            }
        }

        private void SkinButtonLocalImage_Click(object sender, EventArgs e)
        {
            // The menu opens at the button's top-left corner.
            skinContextMenuStripAddLocal.Show(skinButtonLocalImage, new Point(0, 0));
        }

        /// <summary>
        /// Meant to run on a background thread: every UI change goes through
        /// ControlExtension.Invoke or BeginInvoke. Each file is checked in turn for existence, then
        /// size, then an MD5 duplicate, and a failed check adds a LoadBillErrorInfo and moves on to
        /// the next file. Accepted files are inserted, get a thumbnail and an operation log entry,
        /// and are appended to the bill list one by one.
        /// </summary>
        public void LoadBillFromFiles(string[] files, System.Action<List<LoadBillErrorInfo>> callBack = null)
        {
            var errors = new List<LoadBillErrorInfo>();
            try
            {
                // Disables the four command buttons on the UI thread. LocalImageEnd in the finally
                // block enables them again.
                ControlExtension.Invoke(this, LocalImageBegin);
                foreach (var fullName in files)
                {
                    var file = Path.GetFileName(fullName);
                    if (!File.Exists(fullName))
                    {
                        errors.Add(new LoadBillErrorInfo(file,"文件不存在"));
                        continue;
                    }
                    FileInfo fileInfo = new FileInfo(fullName);
                    // The limit is 1,048,576 bytes: a file of exactly that size is accepted, and
                    // one byte more is rejected as too large.
                    if (fileInfo.Length > 1*1024*1024) //1024*1024*1=1M=1048576
                    {
                        errors.Add(new LoadBillErrorInfo(file, "文件过大"));
                        continue;
                    }

                    var md5 = Md5Helper.ComputeFileMd5(fullName);
                    // A duplicate is an MD5 already stored for the current customer and period, or
                    // one already held in the pending BillCache.
                    if (DataProvider.Exsit(Global.Customer, Global.Period, md5) || DataProvider.BillCache.Any(b => b.Md5 == md5))
                    {
                        errors.Add(new LoadBillErrorInfo(file, "文件已存在"));
                        continue;
                    }
                    // The customer, period, auxiliary and directory are read from Global at the
                    // moment of each insert, which is why the customer list stays disabled during
                    // the loop.
                    var billInfo = DataProvider.InsertBillFromFileDelay(Global.Customer, Global.Period, Global.Auxiliary, null, Global.Directory, fullName);

                    // 生成缩略图
                    DataProvider.LoadImage(billInfo);
                    // The log text gets an extra suffix when the inserted bill is an electronic
                    // invoice.
                    Operation.AddBill(billInfo.Id, "添加本地票据" + (billInfo.IsEInvoice()?"(电子发票)":string.Empty));

                    var item = billInfo.ToListViewDataItem();
                    AddItem(item);
                }
                // Flushes the delayed inserts. It sits inside the try, so an exception on an
                // earlier file skips it.
                DataProvider.InsertBillsInCache();
            }
            catch (Exception e)
            {
                Log.Error("添加本地票据出现错误", e);
                Trace.Write("添加本地票据出现错误：" + e.Message, e.StackTrace);
            }
            finally
            {
                // Runs whether or not the loop threw: buttons, counts and customer icons are
                // restored, and the customer list is enabled again.
                ControlExtension.Invoke(this, LocalImageEnd);
                ControlExtension.Invoke(this, ()=> { radListViewCustomer.Enabled = true; });
                // The callback runs only when at least one file was rejected. It is posted with
                // BeginInvoke, so the background thread does not wait for the error window.
                if (null != callBack && errors.Count > 0)
                {
                    ControlExtension.BeginInvoke(this, () =>
                    {
                        callBack(errors);
                    });
                }
            }
        }

        /// <summary>
        /// Disables the four command buttons. LocalImageEnd undoes it.
        /// </summary>
        private void LocalImageBegin()
        {
            skinButtonLocalImage.Enabled = false;
            skinButtonAudit.Enabled = false;
            skinButtonBillUpload.Enabled = false;
            skinButtonBillScan.Enabled = false;
        }

        /// <summary>
        /// Besides enabling the buttons, this recomputes the status counts and the customers'
        /// pending-bill icons, since new bills may have been added.
        /// </summary>
        private void LocalImageEnd()
        {
            UpdateBillsCount();
            UpdateCustomerBillStatus();
            skinButtonLocalImage.Enabled = true;
            skinButtonAudit.Enabled = true;
            skinButtonBillUpload.Enabled = true;
            skinButtonBillScan.Enabled = true;
        }

        #endregion

        #region  扫描仪
        /// <summary>
        /// Gets the instance of the TWAIN library.
        /// </summary>
        public Twain Twain
        {
            // Null until InitScanner succeeds. StartScan and ReScanMenu_Click both try InitScanner
            // again when it is still null.
            get;
            private set;
        }



        private void BillScanInit()
        {
            this.skinButtonBillScan.Click += (sender,e)=> StartScan();
        }

        /// <summary>
        /// Hooks TWAIN into this form's window messages and subscribes to per-page and end-of-scan
        /// events. On any exception Twain stays null and the status bar shows the failure.
        /// </summary>
        public void InitScanner()
        {
            try
            {
                Twain = new Twain(new WinFormsWindowMessageHook(this));
                Twain.TransferImage += Twain_TransferImage;
                Twain.ScanningComplete += Twain_ScanningComplete;
            }
            catch
            {
                UpdateStatus("初始化扫描仪失败！");
            }
            
        }

        /// <summary>
        /// 开始扫描
        /// </summary>
        private void StartScan()
        {

            // The scanner name comes from the DefaultScanner setting of the executing assembly's
            // config. The settings ask for the document feeder with all pages, no TWAIN dialog, a
            // progress indicator, single-sided scanning, the ColourPhotocopier resolution and no
            // area limit. StartScanning returns at once; pages arrive through Twain_TransferImage
            // and the end through Twain_ScanningComplete.
            try
            {
                if(Twain == null) { InitScanner(); }
                if (Twain == null)
                {
                    _rescannIndex = -1;
                    DialogHelper.ShowToast(this, "未连接到扫描仪！");
                    return;
                }
                var settings = new ScanSettings();
                string scannerName = CommonUtil.GetAppSettingKeyValue(System.Reflection.Assembly.GetExecutingAssembly().Location, "DefaultScanner");
                if (string.IsNullOrEmpty(scannerName))
                {
                    _rescannIndex = -1;
                    DialogHelper.ShowToast(this, "未配置扫描仪！");
                    return;
                }
                Twain.SetScanSource(scannerName);
                settings.UseDocumentFeeder = true;
                settings.ShowTwainUI = false;
                settings.ShowProgressIndicatorUI = true;
                settings.UseDuplex = false;
                settings.Resolution = ResolutionSettings.ColourPhotocopier;
                settings.Area = null;
                settings.ShouldTransferAllPages = true;

                Twain.StartScanning(settings);
            }
            catch (Exception ex)
            {
                _rescannIndex = -1;
                DialogHelper.ShowToast(this, "启动扫描仪失败");
                Log.Error("初始化扫描仪失败:" + ex.Message);
            }

        }

        /// <summary>
        /// 重新扫描
        /// </summary>
        /// <param name="index">索引</param>
        public void ReScan(int index)
        {
            // The index must be set before StartScan so that the first transferred page replaces
            // the item at that position instead of being appended.
            _rescannIndex = index;
            StartScan();
        }
        /// <summary>
        /// Flushes the bills held back by the delayed inserts, clears any rescan target, and
        /// updates the status text and customer icons once the batch is done.
        /// </summary>
        void Twain_ScanningComplete(object sender, ScanningCompleteEventArgs e)
        {
            DataProvider.InsertBillsInCache();
            _rescannIndex = -1;
            UpdateStatus("扫描完成！");
            UpdateCustomerBillStatus();
        }
        /// <summary>
        /// Called once per scanned page. The page image is passed to InsertBillFromImageDelay and
        /// then disposed here. When the insert returns null the user is prompted and the method
        /// returns before the rescan index is reset.
        /// </summary>
        void Twain_TransferImage(object sender, TransferImageEventArgs e)
        {
            var billInfo = DataProvider.InsertBillFromImageDelay(Global.Customer, Global.Period, Global.Auxiliary, null, e.Image);
            e.Image.Dispose();
            if (billInfo == null)
            {
                DialogHelper.Prompt("扫描票据出现错误,请重新扫描！");
                return;
            }
            var item = billInfo.ToListViewDataItem();
            // A normal scan appends the new bill. A rescan deletes the old bill's data and puts
            // the new item in the same list position, selected. When the item at that index
            // carries no BillInfo, nothing is added to the list.
            if (_rescannIndex < 0)
            {
                radListViewBill.Items.Add(item);
                Operation.ScanBill(billInfo.Id, "扫描票据");
            }
            else
            {
                var oldBill = radListViewBill.Items[_rescannIndex]?.Tag as BillInfo;
                if (oldBill != null)
                {
                    DataProvider.DeleteBillById(oldBill.Id);
                    radListViewBill.Items.RemoveAt(_rescannIndex);
                    radListViewBill.Items.Insert(_rescannIndex, item);
                    radListViewBill.SelectedIndex = _rescannIndex;
                    Operation.ScanBill(billInfo.Id, "重新扫描票据");
                }
            }
            // Reset after the first page, so with a feeder only the first page replaces the
            // target. Rescanning item 3 with two pages in the feeder replaces item 3 and appends
            // the second page at the end.
            _rescannIndex = -1;

        }

        #endregion

        #region  创建新票据

        private void CreateDocumentInit()
        {
            // The designer's three fixed items are always hidden. With zero or one supported
            // document kind nothing is added, so the menu stays without visible items.
            toolCreateReimbursement.Visible = false;
            toolCreatePaymentBill.Visible = false;
            toolCreateloanBill.Visible = false;
            if (Global.SupportDocuments.Count == 0)
            {
                return;
            }
            if (Global.SupportDocuments.Count == 1)
            {
                return;
            }
            else
            {
                // SupportDocuments and SupportDocumentsName are read as parallel lists by index.
                // The loop-local kind gives each click handler its own value instead of the last
                // one.
                for (int i = 0; i < Global.SupportDocuments.Count; i++)
                {
                    var kind = Global.SupportDocuments[i];
                    var item = new ToolStripMenuItem(Global.SupportDocumentsName[i]);
                    item.Click += (sender, e) => this.CreateNewBill(kind);
                    skinContextMenuStripCreateBills.Items.Add(item);
                }
                // 28 px per item: three kinds give an 84 px menu.
                skinContextMenuStripCreateBills.Height = 28 * Global.SupportDocuments.Count;
            }
        }

        /// <summary>
        /// The app type picks either the CreateBillLawyer form or the general CreateNewBillForm;
        /// the rest of the flow is the same in both branches. On OK, a new document item is shown
        /// only at the top level (no auxiliary open). The list is refreshed whenever the form
        /// reports IsNeedRefresh, even after a cancel.
        /// </summary>
        private void CreateNewBill(Data.Document.DocumentKind documentKind)
        {
            if (GalvaraApiHelper.AppType.Contains("律师"))
            {
                var form = new CreateBillLawyer.CreateNewBillForm(Global.Customer, Global.Period, documentKind);
                if (form.ShowDialog() == DialogResult.OK && form.DocumentInfo != null)
                {
                    var info = form.DocumentInfo;
                    var item = info.ToListViewDataItem();
                    // Items with the same text as the new one get a numbered suffix: with two
                    // existing items called "T", the new item becomes "T（3）".
                    var controlList = this.radListViewBill.Items.Where(s => s.Text == item.Text);
                    if (controlList.Count() > 0)
                    {
                        item.Text = item.Text + string.Format("（{0}）", controlList.Count() + 1);
                    }
                    // Inside an auxiliary folder the document is not added to the visible list,
                    // because documents are listed only at the top level.
                    if(Global.Auxiliary == null)
                    { 
                        radListViewBill.Items.Add(item);
                    }
                    UpdateCustomerBillStatus();
                }
                if (form.IsNeedRefresh)
                {
                    RefreshBillList();
                }
            }
            else
            {
                // General variant; the duplicate-name suffix and the top-level-only add work
                // exactly as in the branch above.
                var form = new CreateNewBillForm(Global.Customer, Global.Period, documentKind);
                if (form.ShowDialog() == DialogResult.OK && form.DocumentInfo != null)
                {
                    var info = form.DocumentInfo;
                    var item = info.ToListViewDataItem();
                    var controlList = this.radListViewBill.Items.Where(s => s.Text == item.Text);
                    if (controlList.Count() > 0)
                    {
                        item.Text = item.Text + string.Format("（{0}）", controlList.Count() + 1);
                    }
                    if (Global.Auxiliary == null)
                    {
                        radListViewBill.Items.Add(item);
                    }
                    UpdateCustomerBillStatus();
                }
                if (form.IsNeedRefresh)
                {
                    RefreshBillList();
                }
            }
        }

        #endregion

        #region  客户公司

        /// <summary>
        /// 搜索客户
        /// </summary>
        private void CustomerInit()
        {
            // Forces single-line input and wires text change and icon click to the customer
            // filters.
            skinTextBoxSearch.Multiline = false;
            skinTextBoxSearch.SkinTxt.TextChanged += new System.EventHandler(this.skinTextBoxSearch_TextChanged);
            skinTextBoxSearch.IconClick += new System.EventHandler(this.skinTextBoxSearch_IconClick);

            radListViewCustomer.Items.CollectionChanged += Items_CollectionChanged;
            radListViewCustomer.ItemMouseHover += new ListViewItemEventHandler(this.radListViewCustomer_ItemMouseHover);
            radListViewCustomer.ItemMouseLeave += new ListViewItemEventHandler(this.radListViewCustomer_ItemMouseLeave);
            this.radListViewCustomer.ToolTipTextNeeded += new ToolTipTextNeededEventHandler(radListControlCustomer_ToolTipTextNeeded);
            this.skinButtonUpOrDown.Click += new EventHandler(skinButtonUpOrDown_Click);
            
            // The selection handler is detached while the list is filled, so adding rows does not
            // switch the customer. It is attached again before the first row is selected so that
            // this selection does load the customer.
            this.radListViewCustomer.SelectedIndexChanged -= radListViewCustomer_SelectedIndexChanged;
            foreach (var name in UtilCommon.CustomerDic.Keys)
            {
                if (UtilCommon.CustomerDic.ContainsKey(name))
                {
                    var item = UiHelper.CreatListViewDataItem(UtilCommon.CustomerDic[name]);
                    this.radListViewCustomer.Items.Add(item);
                }
            }
            // Shows the initial customer count. From then on Items_CollectionChanged keeps it
            // current.
            this.skinLabelCustomerNum.Text = radListViewCustomer.Items.Count.ToString();
            this.radListViewCustomer.SelectedIndexChanged += new System.EventHandler(this.radListViewCustomer_SelectedIndexChanged);

            // Selecting row 0 fires radListViewCustomer_SelectedIndexChanged. The grey applied
            // here matches the colour used for the selected row elsewhere.
            if (radListViewCustomer.Items.Count > 0)
            {
                radListViewCustomer.SelectedIndex = 0;
                radListViewCustomer.SelectedItem.BackColor = Color.FromArgb(211, 211, 213);
                radListViewCustomer.SelectedItem.BorderColor = Color.FromArgb(211, 211, 213);
            }
        }

        /// <summary>
        /// Sets Global.Customer, refills the period dropdown and triggers the bill refresh through
        /// the period handler. Exceptions are logged with their base exception and swallowed, so a
        /// failed switch leaves the previous list on screen.
        /// </summary>
        private void radListViewCustomer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Placeholder text until GetUploadNumForPeriod reports the count.
                this.skinLabelUploadedBill.Text = "当期已上传：  张";
                RadListViewElement Listct = (RadListViewElement)sender;
                if (Listct.SelectedIndex >= 0)
                {
                    // Guards against a selected index that has run past the item list.
                    if (radListViewCustomer.Items.Count <= Listct.SelectedIndex) { return; }
                    var info = radListViewCustomer.Items[Listct.SelectedIndex].Tag as CustomerInfoEx;
                    if (info == null) { return; }
                    this.skinLabelCompany.Text = info.CustomerName;
                    Global.Customer = info;
                    // Clearing the period makes UpdateCustomer, reached through the period
                    // handler, see a change and refresh even when the same customer is chosen
                    // again.
                    Global.Period = null;
                    // The period handler is detached while the dropdown is rebuilt, so adding
                    // items does not refresh the bills for each one.
                    this.radDropDownListPeriod.SelectedIndexChanged -= radDropDownListPeriod_SelectedIndexChanged;
                    this.radDropDownListPeriod.Items.Clear();
                    foreach (var period in info.Periods)
                    {
                        var item = UiHelper.CreateRadListDataItem(info, period);
                        this.radDropDownListPeriod.Items.Add(item);
                    }
                    // Reattached before SelectedIndex is set to 0, so that assignment runs
                    // radDropDownListPeriod_SelectedIndexChanged. That calls UpdateCustomer, which
                    // calls RefreshBillList.
                    this.radDropDownListPeriod.SelectedIndexChanged += radDropDownListPeriod_SelectedIndexChanged;
                    if (radDropDownListPeriod.Items.Count > 0)
                    {
                        radDropDownListPeriod.SelectedIndex = 0;
                        if (radDropDownListPeriod.Items[0].Tag != null)
                        {
                            Global.Period = radDropDownListPeriod.Items[0].Tag as PeriodInfo;
                            Global.Customer = info;
                        }
                    }
                    // All rows go back to white before the selected row gets its grey, so only one
                    // row stays highlighted.
                    foreach (var item in radListViewCustomer.Items)
                    {
                        item.BackColor = item.BorderColor = Color.White;
                    }
                    radListViewCustomer.Items[Listct.SelectedIndex].BackColor = Color.FromArgb(211, 211, 213);
                    // The dropdown's Tag keeps the customer for the period popup icons, the
                    // history form and the sync menu item.
                    radDropDownListPeriod.Tag = info;
                    GetUploadNumForPeriod();
                }
            }
            catch (Exception err)
            {
                Exception realErr = err.GetBaseException();
                Log.Error("更换客户出现异常：" + realErr.Message);
                Trace.Write("更换客户出现异常：" + realErr.Message + realErr.StackTrace);
            }
        }

        /// <summary>
        /// Does nothing if either argument is null. Customers are compared by reference and periods
        /// with Equals. Only a real change updates Global, refreshes the bills and cancels any
        /// file-loading token.
        /// </summary>
        private void UpdateCustomer(CustomerInfoEx customerInfo, PeriodInfo periodInfo)
        {
            if (customerInfo == null || periodInfo == null)
            {
                return;
            }
            var defCus = Global.Customer;
            var defPer = Global.Period;
            if (customerInfo != defCus || !periodInfo.Equals(defPer))
            {
                Global.Customer = customerInfo;
                Global.Period = periodInfo;
                RefreshBillList();
                _loadBillFromFilesToken?.Cancel();
            }
        }

        /// <summary>
        /// Keeps the customer counter equal to the number of rows shown, including after filtering.
        /// </summary>
        private void Items_CollectionChanged(object sender, Telerik.WinControls.Data.NotifyCollectionChangedEventArgs e)
        {
            this.skinLabelCustomerNum.Text = radListViewCustomer.Items.Count.ToString();
        }

        /// <summary>
        /// Acts only when the box becomes empty after trimming: the full list from CustomerRelDic
        /// is restored. DoEvents after each row keeps the window painting, but other events may run
        /// in the middle of the loop.
        /// </summary>
        private void skinTextBoxSearch_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.skinTextBoxSearch.Text.Trim().ToLower()))
            {
                this.radListViewCustomer.Items.Clear();
                foreach (var name in UtilCommon.CustomerRelDic.Keys)
                {
                    var item = UiHelper.CreatListViewDataItem(UtilCommon.CustomerRelDic[name]);
                    this.radListViewCustomer.Items.Add(item);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Same filter as pressing Enter: trimmed, lowercased keyword, case-sensitive substring
        /// match on the CustomerRelDic keys.
        /// </summary>
        private void skinTextBoxSearch_IconClick(object sender, EventArgs e)
        {
            this.radListViewCustomer.Items.Clear();
            string keyWord = this.skinTextBoxSearch.Text.Trim().ToLower();
            foreach (string name in UtilCommon.CustomerRelDic.Keys.Where(d => d.Contains(keyWord)))
            {
                var item = UiHelper.CreatListViewDataItem(UtilCommon.CustomerRelDic[name]);
                this.radListViewCustomer.Items.Add(item);
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// The tooltip shows the hovered item's own text.
        /// </summary>
        private void radListControlCustomer_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            RadItem item = (RadItem)sender;
            if (item != null)
            {
                e.ToolTipText = item.Text;
            }
        }

        /// <summary>
        /// Light grey while the mouse is over a row. ItemMouseLeave restores the colours.
        /// </summary>
        private void radListViewCustomer_ItemMouseHover(object sender, ListViewItemEventArgs e)
        {
            e.Item.BackColor = e.Item.BorderColor = Color.FromArgb(244, 244, 244);
        }

        /// <summary>
        /// Resets every row to white, then puts back the grey on the selected row, so leaving a row
        /// never clears the selection highlight.
        /// </summary>
        private void radListViewCustomer_ItemMouseLeave(object sender, ListViewItemEventArgs e)
        {
            foreach (var item in radListViewCustomer.Items)
            {
                item.BackColor = item.BorderColor = Color.White;
            }
            if (this.radListViewCustomer.SelectedItem != null)
            {
                this.radListViewCustomer.SelectedItem.BackColor = Color.FromArgb(211, 211, 213);
                this.radListViewCustomer.SelectedItem.BorderColor = Color.FromArgb(211, 211, 213);
            }
        }

        /// <summary>
        /// A new BackgroundWorker is built for each accepted click. Clicks while a sort is running
        /// are ignored.
        /// </summary>
        private void skinButtonUpOrDown_Click(object sender, EventArgs e)
        {
            if (_softCustomerWorker != null && _softCustomerWorker.IsBusy)
            {
                return;
            }
            _softCustomerWorker = new BackgroundWorker();
            _softCustomerWorker.DoWork+= _softCustomerWorker_DoWork;
            _softCustomerWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Errors from the sort are logged and traced here, so the worker never completes with an
        /// exception.
        /// </summary>
        private void _softCustomerWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                SoftCustomer();
            }
            catch (Exception err)
            {
                Log.Error("客户列表排序出现错误：" + err.Message);
                Trace.Write("客户列表排序出现错误：" + err.Message, err.StackTrace);
            }
        }

        private delegate void SoftCustomerDelegate();

        /// <summary>
        /// 排序客户有票据置顶
        /// </summary>
        private void SoftCustomer()
        {
            // Marshals itself onto the UI thread with Invoke, so the worker thread only waits
            // while the list is rebuilt. Customers with pending bills are inserted at index 0,
            // which reverses their order. With dictionary order A(bill), B, C(bill), the first
            // click shows C, A, B and the second shows A, B, C.
            if (InvokeRequired)
            {
                Invoke(new SoftCustomerDelegate(SoftCustomer));
                return;
            }
            radListViewCustomer.Items.Clear();

            List<ListViewDataItem> listUpOrDown = new List<ListViewDataItem>();

            foreach (var name in UtilCommon.CustomerDic.Keys)
            {
                var customer = UtilCommon.CustomerDic[name];
                ListViewDataItem item = UiHelper.CreatListViewDataItem(customer);
                if (customer.ExistBill && !_customerSorted)
                {
                    listUpOrDown.Insert(0, item);
                }
                else
                {
                    listUpOrDown.Add(item);
                }
            }
            foreach (var item in listUpOrDown)
            {
                radListViewCustomer.Items.Add(item);
                System.Windows.Forms.Application.DoEvents();
            }

            _customerSorted = !_customerSorted;
        }

        #endregion

        #region  票据列表
       
        private delegate void UpdateCustomerStatus(object o, FileSystemEventArgs e);

        /// <summary>
        /// Does nothing if a watcher is already raising events. It watches *.db files under the
        /// data folder next to the application, subfolders included, for size, write and
        /// access-time changes. Changed events arrive on a thread-pool thread.
        /// </summary>
        public void StartWatcher()
        {
            if (_customerBillWathcer != null && _customerBillWathcer.EnableRaisingEvents)
            {
                return;
            }
            _customerBillWathcer = new FileSystemWatcher();
            _customerBillWathcer.Path = CommonUtil.GetCurrentDirectory() + "data\\";
            _customerBillWathcer.Filter = "*.db";
            _customerBillWathcer.IncludeSubdirectories = true;
            _customerBillWathcer.NotifyFilter = NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess; // Watch for changes in size, LastAccess and LastWrite times.

            _customerBillWathcer.Changed += OnBillDatabaseChanged;
            _customerBillWathcer.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Only disables events, keeping the instance. A later StartWatcher then builds a new
        /// watcher, because EnableRaisingEvents is false.
        /// </summary>
        public void StopWatcher()
        {
            if (_customerBillWathcer != null && _customerBillWathcer.EnableRaisingEvents)
            {
                _customerBillWathcer.EnableRaisingEvents = false;
            }
        }

        /// <summary>
        /// Re-enters itself on the UI thread through Invoke. It returns early while the upload icon
        /// equals the uploading image. Otherwise it reads the pending-upload counts once and
        /// updates only the customers whose ExistBill flag differs from the new value.
        /// </summary>
        private void OnBillDatabaseChanged(object source, FileSystemEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new UpdateCustomerStatus(OnBillDatabaseChanged), source, e);
                }
                else
                {
                    if (pictureBoxUpload.Image.Equals(Properties.Resources.uploading))
                    {
                        return;
                    }
                    var ctu = DataProvider.CountsToUpload();
                    foreach (var itemTmp in radListViewCustomer.Items)
                    {
                        var customer = itemTmp.Tag as CustomerInfoEx;
                        // A customer counts as having bills only if the map is non-null, contains
                        // its Id and holds a count above zero.
                        var exist = ctu != null && ctu.ContainsKey(customer.Id) && ctu[customer.Id] > 0;
                        if (!exist.Equals(customer.ExistBill))
                        {
                            var image = exist ? Properties.Resources.blue : Properties.Resources.white;
                            customer.ExistBill = exist;
                            itemTmp.Tag = customer;
                            itemTmp.Image = image;
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                }

            }
            catch (Exception err)
            {
                Log.Error("更新状态出现错误:" + err.Message);
                Trace.Write("客户列表排序出现错误：" + err.Message, err.StackTrace);
            }
        }

        /// <summary>
        /// 客户是否有待上传票据，排除重传单据
        /// </summary>
        /// <param name="customerId"></param>
        private bool IsExistBillByCustome(string customerId)
        {
            // Only the Id is filled in on the temporary customer passed to CountToUpload.
            int countToUpload = DataProvider.CountToUpload(new CustomerInfoEx() { Id = customerId});

            return  countToUpload > 0;
        }

        #endregion

        #region  菜单:

        private void MenuInit()
        {
            // Double-click dispatches by the item's Tag type; see radList_ItemMouseDoubleClick.
            radListViewBill.ItemMouseDoubleClick += radList_ItemMouseDoubleClick;
            radListViewBill.SelectedItemChanged += RadList_SelectedItemChanged;
            radListViewBill.SelectedItemsChanged += RadList_SelectedItemChanged;
            // Selection changes and mouse-down all run the menu-visibility update, so the context
            // menu matches the selection at the moment of a right-click.
            radListViewBill.MouseDown += RadList_SelectedItemChanged;
            radListViewBill.KeyDown += RadList_KeyDown;
            radListViewBill.DragItemsEvent += RadList_DragItemsEvent;
            // The list's own delete event shares the menu handler, including its confirmation
            // dialog.
            radListViewBill.DeleteItemsEvent += DeleteSelectedMenu_Click;
            refreshMenu.Click += RefreshMenu_Click;
            selectAllMenu.Click += SelectAllMenu_Click;
            leftRotationMenu.Click += LeftRotationMenu_Click;
            rightRotationMenu.Click += RightRotationMenu_Click;
            deleteSelectedMenu.Click += DeleteSelectedMenu_Click;
            reScanMenu.Click += ReScanMenu_Click;
            movePeriodMenu.Click += MovePeriodMenu_Click;
            moveOutMenu.Click += MoveOutMenu_Click;
            deleteUploaded.Click += DeleteUploaded_Click;
            skinLabelCompany.Click += SkinLabelCompany_Click;
            // The reupload item starts visible. RadList_SelectedItemChanged then shows it only for
            // a single selected bill.
            this.documentReuploadSelectedMenu.Visible = true;
            this.documentReuploadSelectedMenu.Click += DocumentReuploadSelectedMenu_Click;

            this.searchBox.SeachEvent += SearchBox_SeachEvent;
            this.skinButton_Search.Click += SkinButton_Search_Click;
        }

        /// <summary>
        /// Splits the selection by Tag type. Bills and documents count only in the Normal upload
        /// state; auxiliaries and directories count in any state. Each menu item's visibility
        /// follows from those four counts. With one Normal image bill selected at the top level,
        /// the rotate, delete, move-period, rescan, move-out and reupload items show, and refresh
        /// and select-all are hidden.
        /// </summary>
        private void RadList_SelectedItemChanged(object sender, EventArgs e)
        {
            var bList = radListViewBill.SelectedItems.Select(i => i.Tag).OfType<BillInfo>().Where(i => i.State == UploadStateEnum.Normal).ToList();
            var aList = radListViewBill.SelectedItems.Select(i => i.Tag).OfType<AuxiliaryInfo>().ToList();
            var dList = radListViewBill.SelectedItems.Select(i => i.Tag).OfType<DocumentInfo>().Where(i => i.UploadState == UploadStateEnum.Normal).ToList();
            var dirList = radListViewBill.SelectedItems.Select(i => i.Tag).OfType<GalvaRaDirectoryInfo>().ToList();
            // Select-all shows only when not everything is selected and no bill, auxiliary or
            // document is selected. Selected directories do not hide it.
            selectAllMenu.Visible = radListViewBill.SelectedItems.Count != radListViewBill.Items.Count && bList.Count==0 && aList.Count==0 && dList.Count==0;
            // Rotation is hidden when the first selected bill is a PDF; the decision is based on
            // that first bill.
            if (bList.Count > 0 && bList[0].ImagePath.ToLower().EndsWith(".pdf"))
            {
                leftRotationMenu.Visible = false;
                rightRotationMenu.Visible = false;

            }
            else
            {
                leftRotationMenu.Visible = bList.Count > 0;
                rightRotationMenu.Visible = bList.Count > 0;
            }
            deleteSelectedMenu.Visible = bList.Count + aList.Count + dList.Count + dirList.Count > 0;
            // Moving to another period needs only Normal bills in the selection and no directory
            // open.
            movePeriodMenu.Visible = bList.Count > 0 && aList.Count == 0 && dList.Count == 0 && dirList.Count == 0 && Global.Directory == null;
            var pdfBillInfos = bList.Where(d => d.ImagePath.ToLower().EndsWith(".pdf"));
            if (bList.Count > 0)
            {
                // Any PDF among the selected bills hides rescan. Otherwise rescan needs exactly
                // one bill and nothing else selected.
                if (!pdfBillInfos.Count().Equals(0)) //包含pdf
                {
                    reScanMenu.Visible = false;
                }
                else
                {
                    reScanMenu.Visible = bList.Count == 1 && aList.Count == 0 && dList.Count == 0 && dirList.Count == 0;
                }
            }
            else
            {
                // Reached only when no Normal bill is selected, so this expression is always
                // false.
                reScanMenu.Visible = bList.Count == 1 && aList.Count == 0 && dList.Count == 0 && dirList.Count == 0;
            }
            moveOutMenu.Visible = bList.Count > 0 && aList.Count == 0 && dList.Count == 0 && dirList.Count == 0;
            // Refresh shows only when nothing countable is selected, for example a right-click on
            // empty space.
            refreshMenu.Visible = bList.Count == 0 && aList.Count == 0 && dList.Count == 0 && dirList.Count == 0;
            deleteUploaded.Visible = true;
            // Reupload needs exactly one Normal bill and nothing else.
            documentReuploadSelectedMenu.Visible= bList.Count == 1 && aList.Count == 0 && dList.Count == 0 && dirList.Count == 0;
        }

        private void RefreshMenu_Click(object sender, EventArgs e)
        {
            RefreshBillList();
        }

        /// <summary>
        /// The previous worker's handlers are removed first, so its completion cannot touch the UI.
        /// Cancellation is then requested and messages are pumped until it stops, because that
        /// worker may be waiting on a UI-thread call while adding a batch. After that the buttons
        /// are disabled, the list is cleared and a fresh worker is started.
        /// </summary>
        private void RefreshBillList()
        {
            // 终止上一个工作线程
            if (_refreshThread != null)
            {
                _refreshThread.DoWork -= RefreshThread_DoWork;
                _refreshThread.RunWorkerCompleted -= RefreshThread_RunWorkerCompleted;
                _refreshThread.Disposed -= RefreshThread_Disposed;
                _refreshThread.CancelAsync();
                while (_refreshThread.IsBusy)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            //准备执行下一个工作线程
            ControlExtension.Invoke(this, Begin);
            // Cleared on the calling thread's turn, before the new worker starts, so no stale
            // items mix with the new batches.
            ClearItems();

            _refreshThread = new BackgroundWorker();
            _refreshThread.WorkerSupportsCancellation = true;
            _refreshThread.DoWork += RefreshThread_DoWork;
            _refreshThread.Disposed += RefreshThread_Disposed;
            _refreshThread.RunWorkerCompleted += RefreshThread_RunWorkerCompleted;
            _refreshThread.RunWorkerAsync();
        }

        /// <summary>
        /// The Global selection is copied at the start, so later navigation cannot mix two views.
        /// At the top level it first syncs auxiliary folders from the server, then lists
        /// auxiliaries, logical directories and documents. Bills for the current container always
        /// follow. CancellationPending is checked before each item, and a cancelled run returns
        /// without clearing SearchBoxKeyword.
        /// </summary>
        private void RefreshThread_DoWork(object sender, DoWorkEventArgs e)
        {
            var backgroundWorker = (BackgroundWorker)sender;
            var tmpCustomer = Global.Customer;
            var tmpPeriod = Global.Period;
            var tmpAuxiliary = Global.Auxiliary;
            var tmpDir = Global.Directory;
            //label
            ControlExtension.Invoke(this, () =>
            {
                UpdateLocation(tmpAuxiliary, tmpDir);
            });
            var items = new List<ListViewDataItem>();
            // Folders and documents appear only at the top level. Inside an auxiliary or
            // directory, only that container's bills are listed.
            if (tmpAuxiliary == null && tmpDir == null)
            {
                var cataRet = GalvaraApi.GetAuxiliaryFolder(tmpCustomer.Id);
                // The local auxiliary list is replaced only on a successful response (Code "0"
                // with data). Otherwise the local copy is listed as it is.
                if (cataRet!=null && cataRet.Code=="0" && cataRet.Data!=null)
                {
                    DataProvider.SyncAuxiliaries(tmpCustomer.Id, cataRet.Data);
                }
                //板块
                var auxs = DataProvider.SelectAuxiliaries(tmpCustomer, tmpPeriod);
                foreach (var aux in auxs)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        return;
                    }
                    var item = aux.ToListViewDataItem();
                    if (IsMatchKeyword(item))
                    {
                        items.Add(item);
                    }
                    // AddItems returns the same list, so Clear empties it for the next batch.
                    // Items go to the UI in batches of ten; 23 matching items go as 10, 10 and
                    // then 3 in the final flush.
                    if (items.Count >= 10)
                    {
                        AddItems(items).Clear();
                    }
                }
                //实务目录
                var logitems = DataProvider.SelectDirectory(tmpCustomer, tmpPeriod);
                foreach (var dir in logitems)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        return;
                    }
                    var item = dir.ToListViewDataItem();
                    if (IsMatchKeyword(item))
                    {
                        items.Add(item);
                    }
                    if (items.Count >= 10)
                    {
                        AddItems(items).Clear();
                    }
                }
                var documents = DataProvider.SelectDocuments(tmpCustomer, tmpPeriod);
                foreach (var document in documents)
                {
                    if (backgroundWorker.CancellationPending)
                    {
                        return;
                    }
                    DataProvider.LoadImage(document);
                    var item = document.ToListViewDataItem();
                    if (IsMatchKeyword(item))
                    {
                        items.Add(item);
                    }
                    if (items.Count >= 10)
                    {
                        AddItems(items).Clear();
                    }
                }
                // Flushes what is left from the folder and document sections before the bills are
                // added.
                AddItems(items).Clear();
            }

            var bills = DataProvider.SelectBillsByAuxiliaryOrDirectory(tmpCustomer, tmpPeriod, tmpAuxiliary, tmpDir);
            foreach (var bill in bills)
            {
                if (backgroundWorker.CancellationPending)
                {
                    return;
                }
                DataProvider.LoadImage(bill);
                var item = bill.ToListViewDataItem();
                if (IsMatchKeyword(item))
                {
                    items.Add(item);
                }
                if (items.Count >= 10)
                {
                    AddItems(items).Clear();
                }
            }
            AddItems(items).Clear();
            // Cleared only after a full pass, so the next refresh shows everything again.
            SearchBoxKeyword = string.Empty;
        }

        /// <summary>
        /// Re-enables the buttons, recomputes the counts and updates the customer icons. Cancelled
        /// workers never reach this, because their handlers were removed before cancellation.
        /// </summary>
        private void RefreshThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ControlExtension.Invoke(this, End);
            ControlExtension.Invoke(this, UpdateBillsCount);
            UpdateCustomerBillStatus();
        }

        /// <summary>
        /// Also re-enables the buttons if the worker is disposed.
        /// </summary>
        private void RefreshThread_Disposed(object sender, EventArgs e)
        {
            ControlExtension.Invoke(this, End);
        }

        private void SelectAllMenu_Click(object sender, EventArgs e)
        {
            // Selects every enabled item except auxiliaries and directories, that is bills and
            // documents.
            var items = radListViewBill.Items.Where(i => i.Enabled && (!(i.Tag is AuxiliaryInfo)) && (!(i.Tag is GalvaRaDirectoryInfo))).ToList();
            radListViewBill.Select(items.ToArray());
        }

        private void RadList_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A goes through the same select-all logic as the menu item.
            if (e.Control && e.KeyCode == Keys.A)
            {
                SelectAllMenu_Click(sender, e);
            }
        }

        private void LeftRotationMenu_Click(object sender, EventArgs e)
        {
            // A 270° clockwise turn is the left rotation.
            Rotation(RotateFlipType.Rotate270FlipNone);
        }

        private void RightRotationMenu_Click(object sender, EventArgs e)
        {
            Rotation(RotateFlipType.Rotate90FlipNone);
        }

        /// <summary>
        /// Only items in the Normal upload state are turned; uploaded or uploading items are
        /// skipped. Bills get a new thumbnail on the list item; documents store it in
        /// ThumbnailImage. Each object's Update is called, and the list is repainted once at the
        /// end.
        /// </summary>
        private void Rotation(RotateFlipType rotate)
        {
            foreach (var item in radListViewBill.SelectedItems)
            {
                if (item.Tag is BillInfo)
                {
                    var bill = (BillInfo)item.Tag;
                    if (bill.State == UploadStateEnum.Normal)
                    {
                        item.Image = ThumbnailProvider.RotateFlip(bill.ImagePath, rotate, false);
                        bill.Update();
                    }
                }
                else if (item.Tag is DocumentInfo)
                {
                    var document = (DocumentInfo)item.Tag;
                    if (document.UploadState == UploadStateEnum.Normal)
                    {
                        document.ThumbnailImage = ThumbnailProvider.RotateFlip(document.ImagePath, rotate, false);
                        document.Update();
                    }
                }
            }
            radListViewBill.Refresh();
        }

        /// <summary>
        /// Asks for confirmation, then collects the targets on the UI thread before a background
        /// task deletes them in one DataProvider transaction. Bills are deleted when Normal,
        /// Uploaded or Failed; documents when Normal or Uploaded; directories always. Auxiliaries
        /// are deleted only when they hold no bills and the server removal succeeds. Any exception
        /// shows a toast and rolls back.
        /// </summary>
        private void DeleteSelectedMenu_Click(object sender, EventArgs e)
        {
            var result = DialogHelper.ShowInfo("提示", "确定删除?", "删除后无法恢复", "删除");
            if (result != DialogResult.OK)
            {
                return;
            }
            var billList = radListViewBill.SelectedItems.Select(i => i.Tag).OfType<BillInfo>().Where(i => i.State == UploadStateEnum.Normal || i.State == UploadStateEnum.Uploaded || i.State == UploadStateEnum.Failed).ToList();
            var auxList = radListViewBill.SelectedItems.Select(i => i.Tag).OfType<AuxiliaryInfo>().ToList();
            var documentList = radListViewBill.SelectedItems.Select(i => i.Tag).OfType<DocumentInfo>().Where(i => i.UploadState == UploadStateEnum.Normal || i.UploadState == UploadStateEnum.Uploaded).ToList();
            var dirList = radListViewBill.SelectedItems.Select(i => i.Tag).OfType<GalvaRaDirectoryInfo>().ToList();
            Task.RunInBackground(() =>
            {
                bool isContainsAux = false;
                var transaction = DataProvider.BeginTransaction();
                try
                {
                    Operation.Log("启动事务");
                    foreach (var bill in billList)
                    {

                        DataProvider.ClearBill(bill.Id);
                        // Each info object's Tag holds its list item. The item is removed from the
                        // list and the link cleared.
                        DeleteItem(bill.Tag as ListViewDataItem);
                        bill.Tag = null;
                        Operation.DeleteBill(bill.Id, "删除票据");

                    }
                    foreach (var aux in auxList)
                    {
                        // Auxiliaries that still hold bills are skipped without any message.
                        if (aux.BillInfoList == null || aux.BillInfoList.Count <= 0)
                        {
                            var ret = GalvaraApi.DelAuxFolder(Global.Customer.Id, aux.Id);
                            if (ret != null && ret.Code == "0")
                            {
                                DataProvider.DeleteAuxiliary(Global.Customer.Id, aux);
                                DeleteItem(aux.Tag as ListViewDataItem);
                                aux.Tag = null;
                                isContainsAux = true;
                                Operation.Log("删除", aux.Id, "辅助核算", description: "删除辅助核算");
                            }
                            else if (ret != null && ret.Msg.Contains("此目录下有票据"))
                            {
                                DialogHelper.ShowInfo("操作提示", "无法删除",
                                    "该辅助核算文件夹往期上传过票据，无法删除", "确定");
                            }
                        }

                    }

                    foreach (var document in documentList)
                    {
                        DataProvider.ClearDocument(document);
                        DeleteItem(document.Tag as ListViewDataItem);
                        document.Tag = null;
                        Operation.DeleteDocument(document.Id, "删除单据");
                    }
                    foreach (var dir in dirList)
                    {
                        DataProvider.DeleteDirectory(dir.Id, true);
                        DeleteItem(dir.Tag as ListViewDataItem);
                        dir.Tag = null;
                        Operation.DeleteDirectory(dir.Id, "删除目录");
                    }
                    transaction.Commit();
                    Operation.Log("提交事务");
                }
                catch(Exception ex)
                {
                    DialogHelper.ShowToast(this, "删除失败，请稍后重试！");
                    transaction.Rollback();
                    Operation.Log("回滚事务");
                }
                // Runs after commit or rollback, so the customer icons always reflect the local
                // data.
                UpdateCustomerBillStatus();
                //刷新票据列表
                if (isContainsAux)
                {
                    RefreshBillList();
                }
            });
        }


        private void DocumentReuploadSelectedMenu_Click(object sender, EventArgs e)
        {
            // Works only on a single selected bill; any other selection does nothing.
            if (radListViewBill.SelectedItem == null || !(radListViewBill.SelectedItem.Tag is BillInfo))
                return;
            BillInfo bill = (BillInfo)radListViewBill.SelectedItem.Tag;
            // Only a bill with no attachments (TotalCount counts them) can be given a reupload
            // number.
            if (bill.TotalCount > 0)
            {
               DialogHelper.ShowToast(this, "该票据存在附件,不能设为重传的单据.");
                return;
            }
            // Both app-type branches open the same dialog. On OK the entered number is stored on
            // the bill, and Update refreshes its item.
            if (GalvaraApiHelper.AppType.Contains("律师"))
            {
                var frm = new DocumentReuploadDialog();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DataProvider.UpdateBillInfoWithReuploadNumber(bill, frm.Number);
                    bill.Update();
                }
            }
            else
            {
                var frm = new DocumentReuploadDialog();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DataProvider.UpdateBillInfoWithReuploadNumber(bill, frm.Number);
                    bill.Update();
                }
            }
        }

        private void ReScanMenu_Click(object sender, EventArgs e)
        {
            
            // Needs a selected bill. The scanner is created and checked before ReScan records the
            // index, so a missing scanner leaves no rescan target behind.
            if (radListViewBill.SelectedItem == null || !(radListViewBill.SelectedItem.Tag is BillInfo))
            {
                return;
            }
            if (Twain == null)
            {
                InitScanner();
                if (Twain == null)
                {
                    DialogHelper.ShowToast(this, "未连接到扫描仪！");
                    return;
                }
            }
            var selectedItem = radListViewBill.SelectedItem;
            // The index is the item's current position in the list; Twain_TransferImage puts the
            // replacement at the same position.
            var index = radListViewBill.Items.IndexOf(selectedItem);
            ReScan(index);
        }

        /// <summary>
        /// Items without a Tag are ignored. An auxiliary is opened as the current container; a
        /// directory opens its edit form; a bill opens the picture viewer; a document opens its
        /// edit form.
        /// </summary>
        private void radList_ItemMouseDoubleClick(object sender, ListViewItemEventArgs e)
        {
            var tag = e.Item.Tag;
            if (tag == null)
            {
                return;
            }
            if (tag is AuxiliaryInfo)
            {
                OpenAuxiliaryInfo((AuxiliaryInfo)tag);
                return;
            }
            if (tag is GalvaRaDirectoryInfo)
            {
                OpenDirectoryInfo((GalvaRaDirectoryInfo)tag);
                return;
            }
            if (tag is BillInfo)
            {
                ShowBillInfo((BillInfo)tag);
                return;
            }
            if (tag is DocumentInfo)
            {
                ShowDocumentInfo((DocumentInfo)tag);
                return;
            }
        }

        private void OpenAuxiliaryInfo(AuxiliaryInfo aux)
        {
            // Opening an auxiliary clears any directory, so at most one container is active when
            // the refresh runs.
            Global.Auxiliary = aux;
            Global.Directory = null;
            RefreshBillList();
        }




        /// <summary>
        /// Unlike an auxiliary, a directory is not entered: it is edited in place, and the list is
        /// refreshed on OK or when the form asks for it.
        /// </summary>
        private void OpenDirectoryInfo(GalvaRaDirectoryInfo dir)
        {
            var form = new CreateCatalogueForm();
            form.DirectoryInfo = dir;
            if (form.ShowDialog() == DialogResult.OK || form.IsNeedRefresh)
            {
                RefreshBillList();
            }
        }
        private void ShowBillInfo(BillInfo bill)
        {
            // Nothing opens when the bill's image file is missing. The viewer gets the list view
            // as well as the bill, and a NeedReload flag from it triggers a refresh.
            if (System.IO.File.Exists(bill.ImagePath))
            {
                var form = new ShowPicForm(radListViewBill);
                form.ShowBillInfo(bill, this);
                if (form.NeedReload)
                {
                    RefreshBillList();
                }
            }

        }

        /// <summary>
        /// On OK the edited document is saved and the customer icons updated. On cancel the list
        /// item's image is set back from ThumbnailImage, which undoes any preview change.
        /// IsNeedRefresh triggers a reload in either case.
        /// </summary>
        private void ShowDocumentInfo(DocumentInfo documentInfo)
        {
            if (GalvaraApiHelper.AppType.Contains("律师"))
            {
                var form = new CreateBillLawyer.CreateNewBillForm(Global.Customer, Global.Period, documentInfo);
                if (form.ShowDialog() == DialogResult.OK && form.DocumentInfo != null)
                {
                    form.DocumentInfo.Update();
                    UpdateCustomerBillStatus();
                }
                else
                {
                    var item = documentInfo.Tag as ListViewDataItem;
                    if (item != null)
                    {
                        item.Image = documentInfo.ThumbnailImage;
                        documentInfo.Update();
                    }
                }
                if (form.IsNeedRefresh)
                {
                    RefreshBillList();
                }
            }
            else
            {
                var form = new CreateNewBillForm(Global.Customer, Global.Period, documentInfo);
                if (form.ShowDialog() == DialogResult.OK && form.DocumentInfo != null)
                {
                    form.DocumentInfo.Update();
                    UpdateCustomerBillStatus();
                }
                else
                {
                    var item = documentInfo.Tag as ListViewDataItem;
                    if (item != null)
                    {
                        item.Image = documentInfo.ThumbnailImage;
                        documentInfo.Update();
                    }
                }
                if (form.IsNeedRefresh)
                {
                    RefreshBillList();
                }
            }
        }

        private void SkinLabelCompany_Click(object sender, EventArgs e)
        {
            // Clicking the breadcrumb label returns to the customer's top level.
            Global.Auxiliary = null;
            Global.Directory = null;
            RefreshBillList();
        }

        private void MovePeriodMenu_Click(object sender, EventArgs e)
        {
            // Bills inside a directory cannot change period; the toast tells the user to delete
            // and add them again.
            if (Global.Directory != null)
            {
                DialogHelper.ShowToast(this, "当前票据无法移动账期，请删除后重新添加到其他账期！");
                return;
            }
            // Only Normal bills are moved. If none are selected nothing happens, even when the
            // menu was shown.
            var items = radListViewBill.SelectedItems.Where(i => i.Tag is BillInfo && ((BillInfo)i.Tag).State == UploadStateEnum.Normal).ToList();
            if (items.Count == 0)
            {
                return;
            }
            var current = Global.Period;
            var list = Global.Customer.Periods;
            var frm = new SelectPeriodForm(current, list);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The static Equals also handles null periods. Choosing the current period moves
                // nothing.
                if (Equals(frm.Current, frm.Target))
                {
                    return;
                }
                // The items leave the list before ChangePeriod moves their data.
                DeleteItems(items);
                var bills = items.Select(i => i.Tag as BillInfo).ToList();
                var target = frm.Target;
                DataProvider.ChangePeriod(bills, target);
            }
        }

        private void MoveOutMenu_Click(object sender, EventArgs e)
        {
            var items = radListViewBill.SelectedItems.Where(i => i.Tag is BillInfo && ((BillInfo)i.Tag).State == UploadStateEnum.Normal).ToList();
            if (items.Count == 0)
            {
                return;
            }
            var bills = items.Select(i => i.Tag as BillInfo).ToList();
           
            // The current auxiliary, else the current directory, else null (top level), is passed
            // as the source container.
            object container = null;
            if (Global.Auxiliary != null)
            {
                container = Global.Auxiliary;
            }
            else if (Global.Directory != null)
            {
                container = Global.Directory;
            }
            var frm = new SelectAuxiliaryForm(Global.Customer, Global.Period, container, bills);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // At the top level, and also inside a directory, the list is reloaded. Inside an
                // auxiliary the moved items are removed directly.
                if (Global.Auxiliary == null)
                {
                    RefreshBillList();
                }
                else
                {
                    foreach (var item in items)
                    {
                        radListViewBill.Items.Remove(item);
                    }
                }
            }
        }

        private void DeleteUploaded_Click(object sender, EventArgs e)
        {
            // Runs without confirmation, for the current customer and period only, and then
            // reloads the list.
            DataProvider.Clear(Global.Customer, Global.Period);
            Operation.Log("清除已完成", Global.Customer.Id, description: "清除已完成的票据和单据");
            RefreshBillList();
        }

        #endregion

        #region ListView拖拽

        private void RadList_DragItemsEvent(RadListViewEx sender, RadListViewEx.DragItemsEventArgs e)
        {
            #region 附件、账本不能重传
            // Only Normal bills without a reupload number are moved; the target's Tag type then
            // decides what the drop does.
            var billList = e.DraggedItems.Select(i => i.Tag as BillInfo).Where(i => i.State == UploadStateEnum.Normal && i.ReuploadNumber == null).ToList();
            #endregion

            if (e.Target.Tag is AuxiliaryInfo)
            {
                DragBillToAuxiliary((AuxiliaryInfo)e.Target.Tag, billList, e);
            }
            else if (e.Target.Tag is DocumentInfo)
            {
                DragBillToDocument((DocumentInfo)e.Target.Tag, billList, e);
            }
            else if (e.Target.Tag is BillInfo)
            {
                DragBillToBill((BillInfo)e.Target.Tag, billList, e);
            }
            else if (e.Target.Tag is GalvaRaDirectoryInfo)
            {
                DragBillToDirectory((GalvaRaDirectoryInfo)e.Target.Tag, billList, e);
            }
        }

        private void DragBillToAuxiliary(AuxiliaryInfo aux, List<BillInfo> billList, RadListViewEx.DragItemsEventArgs e)
        {
            #region 判断
            // An empty selection or missing target just returns, without cancelling the drag.
            if (aux == null || billList.Count == 0)
            {
                return;
            }
            #endregion
            DataProvider.ChangeAuxiliary(billList, aux);

            // The list changes are queued with BeginInvoke, so they run after this drag event
            // handler returns. Every dragged item is removed from the list, and the dragged-item
            // count is added to the folder's TotalCount.
            this.BeginInvoke(() =>
            {
                foreach (var item in e.DraggedItems)
                {
                    radListViewBill.Items.Remove(item);
                }
                aux.TotalCount += e.DraggedItems.Count;
            });
        }
        private void DragBillToDirectory(GalvaRaDirectoryInfo dir, List<BillInfo> billList, RadListViewEx.DragItemsEventArgs e)
        {
            #region 判断
            if (dir == null || billList.Count == 0)
            {
                return;
            }
            #endregion
            // Same flow as the auxiliary drop, against a logical directory.
            DataProvider.ChangeDirectory(billList, dir);
            this.BeginInvoke(() =>
            {
                foreach (var item in e.DraggedItems)
                {
                    radListViewBill.Items.Remove(item);
                }
                dir.TotalCount += e.DraggedItems.Count;
            });
        }

        private void DragBillToDocument(DocumentInfo doc, List<BillInfo> billList, RadListViewEx.DragItemsEventArgs e)
        {
            #region 判断
            if (doc == null || billList.Count == 0)
            {
                return;
            }
            // A bill that already has attachments cannot be merged into a document; the drag is
            // cancelled.
            if (billList.FirstOrDefault(i => i.TotalCount > 0) != null)
            {
                DialogHelper.ShowToast(this, "无法合并有附件的票据");
                e.Cancel = true;
                return;
            }
            #endregion
            DataProvider.ChangeDocument(billList, doc);

            this.BeginInvoke(() =>
            {
                foreach (var item in e.DraggedItems)
                {
                    radListViewBill.Items.Remove(item);
                }
                // The document's Update runs after the items are removed, so its item reflects the
                // new contents.
                doc.Update();
            });
        }

        private void DragBillToBill(BillInfo bill, List<BillInfo> attList, RadListViewEx.DragItemsEventArgs e)
        {
            #region 判断
            if (bill == null || attList.Count == 0)
            {
                return;
            }
            // Dragged bills with attachments of their own are refused, as is a target bill that
            // carries a reupload number. Both cases cancel the drag.
            if (attList.FirstOrDefault(i => i.TotalCount > 0) != null)
            {
                e.Cancel = true;
                DialogHelper.ShowToast(this, "无法合并有附件的票据!");
                return;
            }
            if (!string.IsNullOrEmpty(bill.ReuploadNumber))
            {
                e.Cancel = true;
                DialogHelper.ShowToast(this, "重传的单据不能添加附件!");
                return;
            }
            #endregion
            // The dragged bills become attachments of the target bill and leave the list.
            DataProvider.InsertAttachmentsToBill(bill, attList);

            this.BeginInvoke(() =>
            {
                foreach (var item in e.DraggedItems)
                {
                    radListViewBill.Items.Remove(item);
                }
                bill.Update();
            });
        }
        #endregion

        #region  票据明细的搜索功能
        public void Search(string keyword)
        {
            // A null keyword stays null and an empty or blank one turns off filtering. The refresh
            // then shows only matching items.
            this.SearchBoxKeyword = keyword?.Trim();
            RefreshBillList();
        }
        private bool IsMatchKeyword(ListViewDataItem item)
        {
            // No keyword lets every item through; an item with empty text is always excluded. A
            // match is a substring in either direction: keyword "abc" matches "xabcx" and also
            // "ab".
            if (string.IsNullOrEmpty(this.SearchBoxKeyword))
                return true;

            var str = item.Text;
            if (string.IsNullOrEmpty(str))
                return false;
            return str.Contains(SearchBoxKeyword) || SearchBoxKeyword.Contains(str);
        }
        private void SearchBox_SeachEvent(object sender, SearchBoxEventArgs e)
        {
            // The box hides itself before the search starts.
            this.searchBox.Visible = false;
            this.Search(e.Keyword);
        }
        private void SkinButton_Search_Click(object sender, EventArgs e)
        {
            // The box is hidden by default and shown on demand.
            this.searchBox.Visible = true;
        }
        #endregion

        #region 下载模拟线程调用方法

        /// <summary>
        /// Disables the four command buttons for the length of a refresh. End enables them again.
        /// </summary>
        private void Begin()
        {
            skinButtonLocalImage.Enabled = false;
            skinButtonAudit.Enabled = false;
            skinButtonBillUpload.Enabled = false;
            skinButtonBillScan.Enabled = false;

        }

        /// <summary>
        /// Runs on refresh completion and on worker disposal.
        /// </summary>
        private void End()
        {
            skinButtonLocalImage.Enabled = true;
            skinButtonAudit.Enabled = true;
            skinButtonBillUpload.Enabled = true;
            skinButtonBillScan.Enabled = true;
        }

        #endregion

        #region 菜单栏
        /// <summary>
        /// 菜单栏按钮初始化
        /// </summary>
        private void MenuStripUserInit()
        {
            this.skinButtonUserDown.Click += skinButtonUserDown_Click;
            this.ToolStripMenuItemDataAsyn.Click += ToolStripMenuItemDataAsyn_Click;
            this.ToolStripMenuItemScanSettings.Click += ToolStripMenuItemScanSettings_Click;
            this.ToolStripMenuItemLoginExit.Click += ToolStripMenuItemLoginExit_Click;
            // The user name is both the button caption and its Tag.
            this.skinButtonUserDown.Text = CommonUtil.LoginUserInfo.UserName;
            this.skinButtonUserDown.Tag = CommonUtil.LoginUserInfo.UserName;
            this.ToolStripMenuItemConnect.Click += ToolStripMenuItemConnect_Click;
            this.ToolStripMenuItemGetCompanyNumber.Click += ToolStripMenuItemGetCompanyNumber_Click;
        }

        private void ToolStripMenuItemGetCompanyNumber_Click(object sender, EventArgs e)
        {
            GetCompanyNumberForm frm = new GetCompanyNumberForm();
            frm.ShowDialog();
        }

        private void ToolStripMenuItemConnect_Click(object sender, EventArgs e)
        {
            var frm = new NetworkCheckForm();
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }
  
        /// <summary>
        /// 鼠标点击用户登录菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void skinButtonUserDown_Click(object sender, EventArgs e)
        {
            // The menu opens offset (-15, 35) from the button, just below the button's 32 px
            // height.
            skinContextMenuStripUser.Show(skinButtonUserDown, new Point(-15, 35));
        }
        /// <summary>
        /// 重新获取客户列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemDataAsyn_Click(object sender, EventArgs e)
        {
            //记录上次选中客户
            CustomerInfoEx selectedCustomer = null;
            // The customer kept in the period dropdown's Tag is remembered so it can be reselected
            // after the reload.
            if (radDropDownListPeriod.Tag != null)
            {
                selectedCustomer = radDropDownListPeriod.Tag as CustomerInfoEx;
            }
            //重新获取客户列表
            var result = GalvaraApi.GetCustomerList();
            // A null result shows nothing. Null Data shows the server message.
            if (result != null)
            {
                if (result.Data != null)
                {
                    // CustomerDoWork rebuilds the customer dictionaries from the new data before
                    // the list is filled again.
                    radListViewCustomer.Items.Clear();
                    UiHelper.CustomerDoWork(result.Data);
                    foreach (var name in UtilCommon.CustomerDic.Keys)
                    {
                        var customer = UtilCommon.CustomerDic[name];
                        ListViewDataItem item = UiHelper.CreatListViewDataItem(customer);
                        radListViewCustomer.Items.Add(item);
                        if (selectedCustomer != null && selectedCustomer.Id.Equals(customer.Id))
                        {
                            // Reselecting by Id runs the customer selection handler, which reloads
                            // periods and bills for the new instance.
                            radListViewCustomer.SelectedItem = item;
                        }
                        
                    }
                    DialogHelper.ShowToast(this, "数据同步成功！");
                }
                else
                {
                    DialogHelper.ShowToast(this, "数据同步出现错误：" + result.Msg);
                }
            }
        }
        /// <summary>
        /// 扫描设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemScanSettings_Click(object sender, EventArgs e)
        {
            // The settings form gets this window as its argument.
            new ScannerSettingForm(this).ShowDialog();
        }

        private void ToolStripMenuItemLoginExit_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, so FormClosing shows the logout wording.
            this.LoginExit = true;
            this.Close();
        }

        #endregion

        #region  账期设置

        private void PeriodListInit()
        {
            // Period icons are refreshed each time the dropdown opens, not when the list is
            // filled.
            radDropDownListPeriod.PopupOpening += radDropDownListPeriod_PopupOpening;
        }
        private void radDropDownListPeriod_PopupOpening(object sender, CancelEventArgs e)
        {
            // Each period item's image is updated for the customer kept in the dropdown's Tag.
            CustomerInfoEx info = radDropDownListPeriod.Tag as CustomerInfoEx;
            foreach (RadListDataItem itemInfo in radDropDownListPeriod.Items)
            {
                UiHelper.UpdateItemImage(info, itemInfo);
            }          

        }

        private void radDropDownListPeriod_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            // Ignored until a customer is chosen and a period item with a PeriodInfo tag is
            // selected.
            if (Global.Customer == null || radDropDownListPeriod.SelectedItem == null)
            {
                return;
            }
            var period = radDropDownListPeriod.SelectedItem.Tag as PeriodInfo;
            if (period == null)
            {
                return;
            }
            // Refreshes the bills only if the period really changed; the uploaded count is fetched
            // again every time.
            UpdateCustomer(Global.Customer, period);
            GetUploadNumForPeriod();
        }

        #endregion

        #region 票据上传
        private void BillUploadBillInit()
        {
            this.skinButtonBillUpload.Click += new EventHandler(SkinButtonBillUpload_Click);
            // These are static Uploader events, so the handlers stay subscribed for the life of
            // the process unless removed.
            Uploader.NewUploadTask += Uploader_NewUploadTask;
            Uploader.StatusChanged += Uploader_StatusChanged;
            // The observer is registered under the key "main"; BillUploadBillClosing removes it
            // with the same key.
            Uploader.RegistObserver("main", Uploader_Observer, Uploader_Observer_Condition);
            // Keeps the upload window docked when the main window moves.
            LocationChanged += MainForm_LocationChanged;

        }

        private void BillUploadBillClosing()
        {
            Uploader.UnRegistObserver("main");
        }

        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SkinButtonBillUpload_Click(object sender, EventArgs e)
        {
            // The server must accept PrepareUpload for the current customer, period string and
            // company before anything is queued. A null or non-"0" result shows a toast and stops
            // here. After that the upload window opens, the button is disabled, and the queueing
            // runs in the background with a retry count of 3.
            try
            {
                Operation.Log("准备上传");
                
                Result retUploadNotifiy = GalvaraApi.PrepareUpload(Global.Customer.Id, Global.Period.period, CommonUtil.LoginUserInfo.CompanyId);
                if (retUploadNotifiy == null)
                {
                    DialogHelper.ShowToast(this, "准备上传失败，请稍后重试");
                    return;
                }
                if (!retUploadNotifiy.Code.Equals("0"))
                {
                    DialogHelper.ShowToast(this, "准备上传失败：" + retUploadNotifiy.Msg);
                    return;
                }
                ShowUpLoadForm();
                BeignUpload();
                Task.RunInBackground(() =>
                {
                    try
                    {
                        Uploader.retry = 3;
                        Uploader.AddToUpload(Global.Customer, Global.Period);
                    }
                    catch (Exception exp)
                    {
                        Log.Error(exp);
                        Trace.Write("点击上传按钮出现错误：" + exp.Message, exp.StackTrace);
                    }
                    finally
                    {
                        // Runs even when queueing throws, so the upload button always comes back.
                        EndUpload();
                    }

                });

            }
            catch (Exception ex)
            {
                Trace.Write("点击上传按钮出现错误：" + ex.Message, ex.StackTrace);
            }
        }

        private void Uploader_NewUploadTask(object sender, UploadableBase uploadable)
        {
            // Reading the property creates an UpLoadForm when none exists, so the form can Watch
            // the new task. The call is posted to the form's thread.
            var upLoadForm = this.upLoadForm;
            if (upLoadForm == null)
            {
                return;
            }
            ControlExtension.BeginInvoke(upLoadForm, () =>
            {
                upLoadForm.Watch(uploadable);
            });
        }

        private void Uploader_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                // Chooses the header icon for each Uploader status; other values leave it
                // unchanged. OnBillDatabaseChanged tests this icon to skip work while uploading.
                switch (Uploader.Status)
                {
                    case UploaderStatus.Idle:
                        pictureBoxUpload.Image = Resources.up; break;
                    case UploaderStatus.Failed:
                        pictureBoxUpload.Image = Resources.upFailed; break;
                    case UploaderStatus.Uploading:
                        pictureBoxUpload.Image = Resources.uploading; break;
                    case UploaderStatus.Uploaded:
                        pictureBoxUpload.Image = Resources.rightEx; break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            // Called after the switch, outside the try, so customer icons update even if setting
            // the image failed.
            UpdateCustomerBillStatus();
        }

        private void Uploader_Observer(UploadableBase uploadable)
        {
            // Changes are ignored unless they belong to the current customer (by Id) and period.
            // Bills attached to a document are skipped because they are not listed at the top
            // level. A matching list entry gets the new number and state, and its Update is posted
            // to the UI thread.
            if (uploadable is UploadableBillInfo)
            {
                var bill = ((UploadableBillInfo)uploadable).Bill;

                if (!(Global.Customer.Id == bill.Customer.Id && Global.Period == bill.Period))
                {
                    return;
                }
                if (bill.DocumentInfo != null)
                {
                    return;
                }
                // 更新界面上的状态
                lock (radListViewBill)
                {
                    foreach (var item in radListViewBill.Items.Select(i => i.Tag as BillInfo))
                    {
                        if (item != null)
                        {
                            if (item.Id == bill.Id)
                            {
                                item.Number = bill.Number;
                                item.State = bill.State;
                                ControlExtension.BeginInvoke(this, item.Update);
                            }
                        }
                    }
                }
            }
            else if (uploadable is UploadableDocumentInfo)
            {
                var document = ((UploadableDocumentInfo)uploadable).Document;

                // Documents follow the same rule: only the current customer and period. Only
                // UploadState is copied to the listed DocumentInfo.
                if (!(Global.Customer.Id == document.Customer.Id && Global.Period == document.Period))
                {
                    return;
                }
                // 更新界面上的状态
                lock (radListViewBill)
                {
                    foreach (var item in radListViewBill.Items)
                    {
                        var info = item.Tag as DocumentInfo;
                        if (info != null)
                        {
                            if (info.Id == document.Id)
                            {
                                info.UploadState = document.UploadState;
                                ControlExtension.BeginInvoke(this, info.Update);
                            }
                        }
                    }
                }
            }
        }

        private bool Uploader_Observer_Condition(UploadableBase uploadable)
        {
            // No notifications are wanted before a customer and period are chosen, or for upload
            // kinds other than bills and documents.
            if (Global.Customer == null || Global.Period == null)
            {
                return false;
            }
            // 上传票据和单据的状态改变要通知到主界面
            return (uploadable is UploadableBillInfo || uploadable is UploadableDocumentInfo);
        }
        /// <summary>
        /// 加载数量等信息
        /// </summary>
        private void ShowUpLoadForm()
        {
            // A live upload window is just shown again. A new one is placed 5 px from the main
            // window's right edge and 40 px above its bottom edge; with the main window at (100,
            // 50), size 1200×700, and the upload window at 300×400, it lands at (995, 310). The
            // uploader's list is then cleared and its current tasks handed to the new window.
            // Because the property getter creates a window on first access, this positioning
            // branch runs only after an earlier upload window has been disposed.
            if (upLoadForm != null && !upLoadForm.IsDisposed)
            {
                upLoadForm.Show();
                return;
            }
            var frm = upLoadForm = new UpLoadForm(this);
            frm.Location = new Point(Location.X + Width - frm.Width - 5, Location.Y + Height - frm.Height - 40);
            Uploader.Clear();
            Uploader.UploadList.ForEach(frm.Watch);
            frm.Show();
        }

        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            // Uses the same 5 px and 40 px offsets as ShowUpLoadForm, so the window follows the
            // main window.
            if (upLoadForm != null && !upLoadForm.IsDisposed)
            {
                var mainPoint = this.Location;
                var x = mainPoint.X + this.Width - upLoadForm.Width - 5;
                var y = mainPoint.Y + this.Height - upLoadForm.Height - 40;
                upLoadForm.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// 上传开始
        /// </summary>
        private void BeignUpload()
        {
            // Called on the UI thread from the upload click.
            this.Invoke(() =>
            {
                skinButtonBillUpload.Enabled = false;
            });
        }
        /// <summary>
        /// 上传结束
        /// </summary>
        private void EndUpload()
        {
            // Called from the background task's finally block, so the change is marshalled to the
            // UI thread.
            ControlExtension.Invoke(this, () =>
            {
                skinButtonBillUpload.Enabled = true;
            });
        }

        private UpLoadForm _upLoadForm;
        private UpLoadForm upLoadForm
        {
            // Lazily creates the window, so reading this property never returns null.
            get
            {
                if (_upLoadForm == null)
                {
                    _upLoadForm = new UpLoadForm(this);
                }
                return _upLoadForm;
            }

            set
            {
                _upLoadForm = value;
            }
        }
        #endregion

        #region  当期已上传

        private void UploadedNumInit()
        {
            // Clicking the uploaded-count label opens the period history.
            this.skinLabelUploadedBill.Click += new EventHandler(skinLabelUploadedBill_Click);
        }

        private void GetUploadNumForPeriod()
        {
            // A busy worker is disposed and a new one started each time. The label ends up with
            // whatever the last finishing worker writes.
            if (_getUploadNumForPeriodWorker != null &&_getUploadNumForPeriodWorker.IsBusy)
            {
                _getUploadNumForPeriodWorker.Dispose();
            }
            _getUploadNumForPeriodWorker = new BackgroundWorker();
            _getUploadNumForPeriodWorker.DoWork += getUploadNumForPeriod_DoWork;
            _getUploadNumForPeriodWorker.RunWorkerAsync();
        }

        private void getUploadNumForPeriod_DoWork(object sender, DoWorkEventArgs e)
        {
            // Statistics are requested for the year given by the first four characters of the
            // period string. On failure the label shows a blank number.
            var historyBillInfo = GalvaraApi.GetBillStatistics(Global.Period.period.Substring(0, 4), Global.Customer.Id);
            if (historyBillInfo.Data == null || !historyBillInfo.Code.Equals("0"))
            {
                UpdateUpLoadNumForPeriod(" ");
                return;
            }
            // The count is kept in the period's Tag, with "0" when the period is missing from the
            // returned map.
            if (historyBillInfo.Data.ContainsKey(Global.Period.period))
            {
                Global.Period.Tag = historyBillInfo.Data[Global.Period.period].UpLoad;
            }
            else
            {
                Global.Period.Tag = "0";
            }
            UpdateUpLoadNumForPeriod(Global.Period.Tag.ToString());
        }

        private delegate void UpdateUpLoadNumForPeriodDelegate(string num);

        /// <summary>
        /// Re-enters itself on the UI thread. A num of "12" produces the fixed prefix, then 12,
        /// then the unit.
        /// </summary>
        private void UpdateUpLoadNumForPeriod(string num)
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateUpLoadNumForPeriodDelegate(UpdateUpLoadNumForPeriod), num);
                return;
            }
            skinLabelUploadedBill.Text = "当期已上传：" + num + " 张";
        }
        #endregion

        /// <summary>
        /// The standard Windows parent-notify message (0x0210).
        /// </summary>
        private const int WM_PARENTNOTIFY = 0x0210;

        /// <summary>
        /// Any parent-notify message closes a visible upload window and is not passed on to the
        /// base class. Reading upLoadForm here creates the window if none exists.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_PARENTNOTIFY)
            {
                if (upLoadForm != null && !upLoadForm.IsDisposed && upLoadForm.Visible)
                {
                    upLoadForm.Close();
                }
                return;
            }
            base.WndProc(ref m);
        }
        private delegate void UpdateCustomerBillStatusDelegate();
        /// <summary>
        /// Marshals itself onto the UI thread. A customer is marked blue when the local data lists
        /// its Id, or when a count query finds bills to upload; in that case ExistBill is set in
        /// CustomerDic. Otherwise ExistBill is cleared and the row turns white only when the Id is
        /// a CustomerDic key. Rows without a customer tag are always white.
        /// </summary>
        public void UpdateCustomerBillStatus()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new UpdateCustomerBillStatusDelegate(UpdateCustomerBillStatus));
                    return;
                }
                List<string> customerIdList = DataProvider.GetCustomerList();
                foreach (var item in this.radListViewCustomer.Items)
                {
                    var customer = item.Tag as CustomerInfoEx;
                    if (customer != null)
                    {
                        // Short-circuit: the per-customer count query runs only for customers
                        // missing from the local list.
                        if (customerIdList.Contains(customer.Id) || IsExistBillByCustome(customer.Id))
                        {
                            item.Image = Properties.Resources.blue;
                            if (UtilCommon.CustomerDic.ContainsKey(customer.Id))
                            {
                                UtilCommon.CustomerDic[customer.Id].ExistBill = true;
                            }
                        }
                        else
                        {
                            if (UtilCommon.CustomerDic.ContainsKey(customer.Id))
                            {
                                UtilCommon.CustomerDic[customer.Id].ExistBill = false;
                                item.Image = Properties.Resources.white;
                            }
                        }

                    }
                    else
                    {
                        item.Image = Properties.Resources.white;
                    }
                }
            }
            catch (Exception err)
            {
                Log.Error("更新状态出现错误:" + err.Message);
                Trace.Write("更新状态出现错误：" + err.Message, err.StackTrace);
            }
        }


        #region  票据列表栏操作

        private void UpdateStatus(string msg)
        {
            // Marshals the status-bar text onto the UI thread.
            this.Invoke(() =>
            {
                radLabelStatus.Text = msg;
            });
        }

        /// <summary>
        /// Total counts bills and documents, not folders. Selected counts Normal bills, auxiliaries
        /// and documents. With 5 bills, 2 documents and 1 auxiliary listed, and 2 Normal bills, 1
        /// uploaded bill and the auxiliary selected, the bar shows 7 in total and 3 selected.
        /// </summary>
        private void UpdateBillsCount()
        {
            //计算数量
            int count = radListViewBill.Items.Select(i => i.Tag).OfType<BillInfo>().Count();
            //计算数量
            count += radListViewBill.Items.Where(i => i.Tag is DocumentInfo).Count();

            int selectedCount = radListViewBill.SelectedItems.Select(i => i.Tag).OfType<BillInfo>().Where(i => i.State == UploadStateEnum.Normal).Count();
            selectedCount += radListViewBill.SelectedItems.Where(i => i.Tag is AuxiliaryInfo).Count();
            selectedCount += radListViewBill.SelectedItems.Where(i => i.Tag is DocumentInfo).Count();
            radLabelStatus.Text = string.Format("共 {0} 张  已选择 {1} 张", count, selectedCount);
        }

        private void UpdateSelectedBillsCount(object sender, EventArgs e)
        {
            // Wired by the designer to the bill list's SelectedItemsChanged.
            UpdateBillsCount();
        }

        private void UpdateLocation(AuxiliaryInfo aux, GalvaRaDirectoryInfo dir)
        {
            // Builds the breadcrumb: customer name, then the auxiliary or else the directory, then
            // the search term. Customer "C", auxiliary "A" and keyword "k" give "C > A > "
            // followed by the search label with "k" in quotes.
            var location = Global.Customer.CustomerName;

            if (aux != null)
            {
                location += " > " + aux.Name;
            }
            else if (dir != null)
            {
                location += " > " + dir.Name;
            }
            if (!string.IsNullOrEmpty(this.SearchBoxKeyword))
            {
                location += " > 搜索:“"+SearchBoxKeyword+"”";
            }
            this.skinLabelCompany.Text = location;
        }

        private void AddItem(ListViewDataItem item)
        {
            // Used by the file loader on a background thread. The add is marshalled to the UI
            // thread and made under the list lock.
            ControlExtension.Invoke(this, () =>
            {
                lock (radListViewBill)
                {
                    this.radListViewBill.Items.Add(item);
                }
            });
        }

       

        private List<ListViewDataItem> AddItems(List<ListViewDataItem> items)
        {
            // Marshalling to the list needs its window handle, so the method polls every 50 ms
            // until the handle exists. A disposed list ends the wait.
            while (!radListViewBill.IsHandleCreated && !radListViewBill.IsDisposed)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(50);
            }
            ControlExtension.Invoke(radListViewBill, () =>
            {
                lock (radListViewBill)
                {
                    foreach (var item in items)
                    {
                         this.radListViewBill.Items.Add(item);
                    }
                }
            });
            // Returns the same list so callers can chain Clear and reuse it for the next batch.
            return items;
        }

        private void ClearItems()
        {
            // Empties the bill list under the shared lock on the UI thread.
            ControlExtension.Invoke(this, () =>
            {
                lock (radListViewBill)
                {
                    this.radListViewBill.Items.Clear();
                }
            });
        }

        private void DeleteItem(ListViewDataItem item)
        {
            // A null item is ignored; it can come from info objects whose Tag no longer links to a
            // list item.
            if (item == null)
            {
                return;
            }

            ControlExtension.Invoke(this, () =>
            {
                lock (radListViewBill)
                {
                    this.radListViewBill.Items.Remove(item);
                }
            });
            
        }

        private void DeleteItems(IEnumerable<ListViewDataItem> items)
        {
            // A null sequence is ignored. The items are removed on the UI thread under the shared
            // lock.
            if (items == null)
            {
                return;
            }

            this.Invoke(() =>
            {
                lock (radListViewBill)
                {
                    foreach (var item in items)
                    {
                        this.radListViewBill.Items.Remove(item);
                    }
                }
            });
           
        }
        #endregion

        private void skinLabelUpload_Click(object sender, EventArgs e)
        {
            // Shared by the upload icon and caption: reopens or creates the upload window.
            ShowUpLoadForm();
        }

        private void skinLabelUploadedBill_Click(object sender, EventArgs e)
        {
            // The history form gets the customer kept in the period dropdown's Tag, which may be
            // null before any customer is chosen.
            var frm = new HistoryBillInfoForm(radDropDownListPeriod.Tag as CustomerInfoEx);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }
    }
}
