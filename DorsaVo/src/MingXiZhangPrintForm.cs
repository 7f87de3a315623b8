/*
 * Shows a print preview for an account detail ledger and lets the user print it, export it or edit
 * its template. On load, a JSON argument supplies the customer, periods, flags and API
 * credentials. A BackgroundWorker then fetches a download address, downloads and unzips the data
 * into fb.dat, and decodes that FlatBuffers file into two DataTables in the shared DataSet.
 * ReportPreview binds that DataSet to a FastReport template and renders it into the embedded
 * preview, marshalling to the UI thread for display. The foreign-currency toggle selects the
 * template file, page orientation and zoom, while Refresh restyles fonts in the template file and
 * renders again without fetching.
 */
using CCWin;
using CCWin.SkinControl;
using FastReport;
using FastReport.Preview;
using Google.FlatBuffers;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Core.Controls;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Entities;
using DorsaVo.Api;
using DorsaVo.Entities;
using DorsaVo.Properties;
using DorsaVo.Utils;
namespace DorsaVo
{
    /// <summary>
    /// Subclasses can replace the data source through GetPrintData, the template path through
    /// LoadTemplateXml, and the conversion through CommonPrint.
    /// </summary>
    public class MingXiZhangPrintForm : CCSkinMain
    {
        /// <summary>
        /// The argument is kept as raw JSON and only parsed in the Load handler, so a malformed
        /// argument closes the form there rather than failing construction.
        /// </summary>
        public MingXiZhangPrintForm(string arg)
        {
            InitializeComponent();
            Shadow = false;
            Special = false;
            Icon = CommonUtil.LogoIcon;
            strArgs = arg;
            skinButtonPrint.Click += SkinButtonPrint_Click;
            RefreshButton.Click += RefreshButton_Click;
            skinLabelModifiTemplate.Click += SkinLabelModifiTemplate_Click;
            skinButtonSave.Click += SkinButtonSave_Click;
            // The designer opens the window maximized with the toggle off, so 1 is the zoom
            // SizeChanged would pick for that state; the handler is attached only below, after
            // InitializeComponent has run.
            previewControlMingXiZhang.Zoom = 1f;
            SizeChanged += MingXiZhangPrintForm_SizeChanged;
            Load += MainForm_Load;
        }
        #region
        /// <summary>
        /// JSON passed to the constructor; deserialized once in MainForm_Load.
        /// </summary>
        private readonly string strArgs;
        /// <summary>
        /// Copied from the parsed argument and passed as a string to GetPrintData.
        /// </summary>
        private int customerId;
        /// <summary>
        /// A new worker is created for each load or refresh, and both kinds share the same
        /// completion handler.
        /// </summary>
        private BackgroundWorker backgroundWorker;
        /// <summary>
        /// One report instance is shared by preview, print, export and the designer, so each of
        /// them reloads the template before use.
        /// </summary>
        protected readonly Report report = new Report();
        /// <summary>
        /// Request parameters for the fetch, and the source of the company name and date range
        /// shown on the report.
        /// </summary>
        private GetMingXiZhangEntity getMingXiZhangEntity;
        /// <summary>
        /// Filled by CommonPrint and registered with the report on every preview, export and
        /// design.
        /// </summary>
        protected readonly DataSet Printdsce = new DataSet();
        private IContainer components;
        private SkinToolTip skinToolTipInfo;
        private SplitContainer splitContainer1;
        protected PreviewControl previewControlMingXiZhang;
        private SkinLabel skinLabel1;
        private SkinLabel skinLabel3;
        private SkinLabel skinLabel2;
        private SkinLabel skinLabelCompanyName;
        private SkinLabel skinLabelPageCount;
        private SkinLabel skinLabel7;
        private SkinLabel skinLabel6;
        private SkinLabel skinLabel9;
        private SkinLabel skinLabel8;
        internal SkinButton skinButtonPrint;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListFontSize;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListFont;
        private Telerik.WinControls.UI.RadDropDownList radDropDownListPrinter;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditorTopSpan;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditorLeftSpan;
        private SkinLabel skinLabel10;
        private SkinLabel skinLabel11;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        protected ToggleBox toggleBoxForeign;
        internal SkinButton RefreshButton;
        private SkinLabel skinLabel5;
        private SkinLabel skinLabel4;
        private SkinLabel skinLabelEndPeriod;
        private SkinLabel skinLabelStartPeriod;
        private SkinLabel skinLabelModifiTemplate;
        internal SkinButton skinButtonSave;
        #endregion

        #region 绑定
        /// <summary>
        /// A wider landscape page needs a smaller zoom, so the foreign toggle lowers it in both
        /// window states; a minimized window keeps the current zoom.
        /// </summary>
        private void MingXiZhangPrintForm_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                if (toggleBoxForeign.Status)
                {
                    previewControlMingXiZhang.Zoom = 0.9f;
                }
                else
                {
                    previewControlMingXiZhang.Zoom = 1f;
                }
            }
            if (WindowState == FormWindowState.Normal)
            {
                if (toggleBoxForeign.Status)
                {
                    previewControlMingXiZhang.Zoom = 0.58f;
                }
                else
                {
                    previewControlMingXiZhang.Zoom = 0.82f;
                }
            }
        }
        /// <summary>
        /// Parses the argument, fills the labels and request, then starts the fetch; a parse
        /// failure closes the form before any worker starts.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Flags in the payload are integers, and only the value 1 counts as true, e.g.
                // showZero = 2 yields false.
                var para = JsonConvert.DeserializeObject<ParamsEntity<GetMingXiZhangForWeb>>(strArgs);

                skinLabelCompanyName.Text = para.data.customerName;
                skinLabelStartPeriod.Text = para.data.startPeriod;
                skinLabelEndPeriod.Text = para.data.endPeriod;
                // The foreign toggle is shown only when the account set has foreign currency;
                // otherwise it stays hidden with the status it was given.
                toggleBoxForeign.Visible = para.data.IsOpenForeignCurrency == 1;
                toggleBoxForeign.Status = para.data.showFcur == 1;
                
                // These are set before the worker starts because the fetch in
                // BackgroundWorker_DoWork goes through GalvaraApiHelper.
                GalvaraApiHelper.Token = para.token;
                GalvaraApiHelper.Uid = para.uid.ToString();
                // showFcur follows IsOpenForeignCurrency here, so foreign amounts are fetched
                // whenever the toggle can be switched on. PublicCommonPrint copies the toggle state
                // into it later.
                getMingXiZhangEntity = new GetMingXiZhangEntity
                {
                    showZero = para.data.showZero == 1,
                    showFcur = para.data.IsOpenForeignCurrency == 1,
                    showSub = para.data.showSub == 1,
                    startPeriod = para.data.startPeriod,
                    endPeriod = para.data.endPeriod,
                    accountCodes = para.data.accountCodes == null ? new List<string>() : para.data.accountCodes,
                    customerName = para.data.customerName,
                    IsOpenForeignCurrency = para.data.IsOpenForeignCurrency == 1
                };
                customerId = para.customerId;
            }
            catch (Exception exception)
            {
                // Closing here skips Init, InitControl and the worker, so no printer list,
                // settings or data are loaded.
                Trace.WriteLine(exception.Message);
                DialogHelper.ShowInfo("提示", "获取打印数据出现错误：" + exception.Message, "确定");
                Trace.Write("获取打印数据出现错误：" + exception.Message + exception.StackTrace + exception.Source);
                Close();
                return;
            }
            // The loading screen is closed by RunWorkerCompleted or by the error paths inside the
            // worker.
            LoadingHelper.ShowLoadingScreen();
            Init();
            InitControl();
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += BackgroundWorker_DoWork;
            backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
            backgroundWorker.RunWorkerAsync();
            // Removes an fb.dat left in the working directory; this runs on the UI thread right
            // after the worker has been started.
            if (File.Exists(CommonUtil.GetCurrentDirectory() + "fb.dat"))
            {
                try
                {
                    File.Delete(CommonUtil.GetCurrentDirectory() + "fb.dat");
                }
                catch (Exception exception)
                {
                    Trace.Write(exception);
                }
            }
        }
	 /// <summary>
	 /// Shared by the fetch worker and the refresh worker, so the loading screen is closed however
	 /// either one ends.
	 /// </summary>
	 private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	 {
	     LoadingHelper.CloseForm();
	 }
        /// <summary>
        /// Exports the report to a user-chosen file without touching the on-screen preview.
        /// </summary>
        private void SkinButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                var preview = new PreviewControl();
                // Reloads the template file, so the export uses the fonts last written by a
                // refresh but not the margins or orientation set in ReportPreview.
                report.Load(LoadTemplateXml());
                report.Preview = preview;
                report.RegisterData(Printdsce);
                var environment = new EnvironmentSettings();
                environment.ReportSettings.ShowProgress = false;
                report.PrintSettings.ShowDialog = false;
                report.PrintSettings.Printer = "Microsoft XPS Document Writer";
                report.SetParameterValue("公司名称", getMingXiZhangEntity.customerName);
                report.SetParameterValue("日期范围", getMingXiZhangEntity.startPeriod + "-" + getMingXiZhangEntity.endPeriod);
                report.Show();
                var XML = new FastReport.Export.Xml.XMLExport();
                var newPath = "";
                var saveFile = new SaveFileDialog { Title = @"保存文件", Filter = @"Excel files(*.xls)|*.xls|All files(*.*)|*.*" };
                // A cancelled dialog leaves the path empty, and then nothing is written.
                if (saveFile.ShowDialog() == DialogResult.OK)
                    newPath = saveFile.FileName;
                if (newPath != "")
                    using (var fs = new FileStream(newPath, FileMode.Create))
                    {
                        // Writes the prepared report with FastReport's XML export into the chosen
                        // file.
                        XML.Export(report, fs);
                        DialogHelper.ShowToast(this, "下载完成");
                    }
                report.Preview = previewControlMingXiZhang;
            }
            catch (Exception exception)
            {
                DialogHelper.ShowInfo("提示", exception.Message, "确定");
                LoadingHelper.CloseForm();
                Trace.Write("下载任务出错：" + exception.Message + exception.StackTrace);
            }
        }
        /// <summary>
        /// Runs on the worker thread: fetches the download address, downloads and unzips the data,
        /// then converts and previews it through CommonPrint.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            LoadingHelper.ShowLoadingScreen();
            try
            {
                Result result = GetPrintData(customerId.ToString(), getMingXiZhangEntity);
                // A code of "0" is success; any other code logs the serialized request next to the
                // message and stops before any download.
                if (result.Code != "0")
                {
                    LoadingHelper.CloseForm();
                    DialogHelper.ShowInfo("提示", "获取打印数据出现错误：" + result.Msg, "确定");
                    string jsonParam = JsonConvert.SerializeObject(getMingXiZhangEntity);
                    Trace.Write("获取打印数据出现错误：" + result.Msg + "," + jsonParam);
                    return;
                }
                var downFileHelper = new DownFileHelper();
                string Msg = string.Empty;
                // The result's Data is used as the download address, and the zip is saved and
                // extracted in the current directory, where CommonPrint expects fb.dat.
                if (downFileHelper.Download(result.Data.ToString(), CommonUtil.GetCurrentDirectory() + "fb.zip", out Msg))
                {
                    if (!downFileHelper.ZipToFile(CommonUtil.GetCurrentDirectory() + "fb.zip", CommonUtil.GetCurrentDirectory(), out Msg))
                    {
                        DialogHelper.ShowInfo("提示", "解压打印数据失败：" + Msg, "确定");
                        Trace.Write("解压打印数据失败：" + Msg);
                    }
                }
                else
                {
                    DialogHelper.ShowInfo("提示", "下载打印数据失败：" + Msg, "确定");
                    Trace.Write("下载打印数据失败：" + Msg);
                }
                // Runs even after a failed download or unzip, so CommonPrint then reports the
                // missing data file itself.
                CommonPrint();
            }
            catch (Exception ex)
            {
                DialogHelper.ShowInfo("提示", ex.Message, "确定");
                LoadingHelper.CloseForm();
                Trace.Write("获取数据失败：" + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// Reloads the template into the shared report and opens the designer with the data
        /// attached; if the designer reports a change, the preview is rebuilt.
        /// </summary>
        private void SkinLabelModifiTemplate_Click(object sender, EventArgs e)
        {
            // Prepared pages from the last preview are dropped so the designer starts from the
            // template alone.
            report.PreparedPages.Clear();
            report.FileName = report.FileName;
            if (string.IsNullOrEmpty(report.FileName))
            {
                // A report with no file name is round-tripped through memory to get a fresh copy
                // of its current definition.
                using (var ms = new MemoryStream())
                {
                    report.Save(ms);
                    ms.Position = 0;
                    report.Load(ms);
                }
            }
            else
            {
                report.Load(report.FileName);
            }
            // Loading resets the dictionary, so the data is registered again for the designer to
            // list its columns.
            report.Dictionary.ReRegisterData(report.Dictionary);
            // Design returns true when the report was changed; the refresh then rewrites fonts in
            // the template file and renders again.
            if (report.Design())
            {
                RefreshButton_Click(null, null);
            }
        }
        /// <summary>
        /// Sets zoom by the same rule as MingXiZhangPrintForm_SizeChanged, then re-renders on a new
        /// worker from the data already in Printdsce, with no new download.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                if (toggleBoxForeign.Status)
                {
                    previewControlMingXiZhang.Zoom = 0.9f;
                }
                else
                {
                    previewControlMingXiZhang.Zoom = 1f;
                }
            }
            if (WindowState == FormWindowState.Normal)
            {
                if (toggleBoxForeign.Status)
                {
                    previewControlMingXiZhang.Zoom = 0.58f;
                }
                else
                {
                    previewControlMingXiZhang.Zoom = 0.82f;
                }
            }
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += PublicCommonPrint;
            backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
            backgroundWorker.RunWorkerAsync();
        }
        /// <summary>
        /// Applies the chosen font to the template file on disk, saves the settings, then renders
        /// the preview again; it runs on a worker thread.
        /// </summary>
        private void PublicCommonPrint(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Keeps the request flag in step with the toggle; no new fetch is made here.
                getMingXiZhangEntity.showFcur = toggleBoxForeign.Status;
                    var templatexmlpath = LoadTemplateXml();
                    XmlDocument doc = new XmlDocument();
                    doc.Load(templatexmlpath);
                    XmlNodeList textNodes = doc.SelectNodes("//TextObject");
                    if (textNodes != null)
                    {
                        foreach (XmlNode textnode in textNodes)
                        {
                            // Every text object takes the chosen font except Text5 and Text13,
                            // which keep the font set in the template.
                            if (textnode.Attributes != null && textnode.Attributes["Font"] != null && textnode.Attributes["Name"].Value != "Text5" && textnode.Attributes["Name"].Value != "Text13")
                            {
                                // Font attribute format is family,size followed by pt, e.g. 宋体
                                // with size 10 gives "宋体,10pt".
                                textnode.Attributes["Font"].Value = radDropDownListFont.Text + "," + radDropDownListFontSize.Text + "pt";
                            }
                        }
                    }
                    XmlNodeList cellNodes = doc.SelectNodes("//TableCell");
                    // Cells named in these lists keep their template fonts; diffCells applies to
                    // the domestic template and foreignCells to the foreign one, matching the file
                    // LoadTemplateXml returned.
                    string[] diffCells = { "Cell8", "Cell16", "Cell17", "Cell18", "Cell19", "Cell20", "Cell21", "Cell22" };
                    string[] foreignCells = { "Cell16", "Cell17", "Cell18","Cell38","Cell19", "Cell26","Cell31", "Cell20","Cell27","Cell33", "Cell21", "Cell22","Cell29","Cell37", "Cell45", "Cell30" };
                    if (cellNodes != null)
                    {
                        foreach (XmlNode node in cellNodes)
                        {
                            if (node.Attributes != null)
                            {
                                if (toggleBoxForeign.Status)
                                {
                                    // A cell is restyled only when its name is absent from the
                                    // active list; a cell whose Name attribute is missing throws,
                                    // and the catch below reports it.
                                    if (foreignCells.Count(p => p == node.Attributes["Name"].Value) == 0)
                                    {
                                        if (node.Attributes["Font"] != null)
                                            node.Attributes["Font"].Value = radDropDownListFont.Text + "," + radDropDownListFontSize.Text + "pt";
                                    }
                                }
                                else
                                {
                                    if (diffCells.Count(p => p == node.Attributes["Name"].Value) == 0)
                                    {
                                        if (node.Attributes["Font"] != null)
                                            node.Attributes["Font"].Value = radDropDownListFont.Text + "," + radDropDownListFontSize.Text + "pt";
                                    }
                                }
                            }
                        }
                    }
                    // The change is saved back into the template file, so later previews, exports
                    // and designer sessions all use it.
                    doc.Save(templatexmlpath);
                // Reattached in case an export left another preview on the report.
                report.Preview = previewControlMingXiZhang;
                SaveConfig();
                ReportPreview();
            }
            catch (Exception ex)
            {
                LoadingHelper.CloseForm();
                DialogHelper.ShowInfo("提示", "打印模版出错" + ex.Message, "确定");
                Trace.Write("打印模版出错：" + ex.Message + ex.StackTrace + ex.Source);
            }
        }
        /// <summary>
        /// Prints to the printer named in the dropdown; ReportPreview has already turned off the
        /// print dialog, so printing starts straight away.
        /// </summary>
        private void SkinButtonPrint_Click(object sender, EventArgs e)
        {
            report.PrintSettings.Printer = radDropDownListPrinter.Text;
            report.Print();
        }
        #endregion
        /// <summary>
        /// Decodes fb.dat into a row table for every entry and a table of distinct accounts, then
        /// previews; it is called on the fetch worker's thread.
        /// </summary>
        public virtual void CommonPrint()
        {
            try
            {
                // The method does not return here; if the file is absent, ReadAllBytes throws and
                // the catch below shows a second message.
                if (!File.Exists(CommonUtil.GetCurrentDirectory() + "fb.dat"))
                {
                    DialogHelper.ShowInfo("提示", "数据文件不存在或者损坏请重新请求", "确定");
                }
                var subList = SubsidiaryledgerList.GetRootAsSubsidiaryledgerList(new ByteBuffer(File.ReadAllBytes(CommonUtil.GetCurrentDirectory() + "fb.dat")));
                DataTable invdt = new DataTable();
                DataTable invdtWithAccountType = new DataTable();
                invdtWithAccountType.Columns.Add("account_code", typeof(string));
                invdtWithAccountType.Columns.Add("account_name", typeof(string));

                invdt.Columns.Add("type", typeof(string));
                invdt.Columns.Add("date", typeof(string));
                invdt.Columns.Add("voucher_title", typeof(string));
                invdt.Columns.Add("exp", typeof(string));
                invdt.Columns.Add("fcur", typeof(string));
                invdt.Columns.Add("debit", typeof(string));
                invdt.Columns.Add("credit", typeof(string));
                invdt.Columns.Add("fc_debit", typeof(string));
                invdt.Columns.Add("fc_credit", typeof(string));
                invdt.Columns.Add("dc", typeof(string));
                invdt.Columns.Add("balance", typeof(string));
                invdt.Columns.Add("fc_balance", typeof(string));
                invdt.Columns.Add("account_code", typeof(string));
                invdt.Columns.Add("account_name", typeof(string));
                invdt.Columns.Add("account_period", typeof(string));
                Hashtable addedAccountCodes = new Hashtable();
                // More than 500000 entries stop the conversion before any row is built, and the
                // window is closed.
                if (subList.ListLength > 500000)
                {
                    SelnoDex.Core.Dialogs.DialogHelper.ShowInfo("提示信息", getMingXiZhangEntity.customerName + "需要打印的数据量已经超出系统支持的最大数量，建议将数据分成多个部分多次打印！", "确定");
                    this.Close();
                    return;
                }
                // Entries are read from last to first, so table rows are in reverse buffer order.
                for (int i = subList.ListLength - 1; i >= 0; i--)
                {
                    var srcItem = subList.List(i).Value;
                    var invRow = invdt.NewRow();
                    var invRowWithAccountType = invdtWithAccountType.NewRow();
                    invRow[0] = srcItem.Type;
                    // Dates without a dash get one after the first four characters, e.g. "202403"
                    // becomes "2024-03"; dated text that already has a dash is kept as is.
                    invRow[1] = srcItem.Date.ToLower().Contains("-") ? srcItem.Date : srcItem.Date.Insert(4, "-");
                    invRow[2] = srcItem.VoucherTitle;
                    invRow[3] = srcItem.Exp;
                    invRow[4] = srcItem.Fcur;
                    invRow[5] = srcItem.Debit;
                    invRow[6] = srcItem.Credit;
                    invRow[7] = srcItem.FcDebit;
                    invRow[8] = srcItem.FcCredit;
                    invRow[9] = srcItem.Dc;
                    invRow[10] = srcItem.Balance;
                    invRow[11] = srcItem.FcBalance;
                    invRow[12] = srcItem.AccountCode;
                    invRow[13] = srcItem.AccountName;
                    invRow[14] = srcItem.AccountPeriod;

                    invRowWithAccountType[0] = srcItem.AccountCode;
                    invRowWithAccountType[1] = srcItem.AccountName;
                    invdt.Rows.Add(invRow);
                    // The hashtable keys on account code, so each account enters the second table
                    // once, with the name of the first entry seen in this reverse pass.
                    if (!addedAccountCodes.Contains(srcItem.AccountCode))
                    {
                        invdtWithAccountType.Rows.Add(invRowWithAccountType);
                        addedAccountCodes.Add(srcItem.AccountCode, "");
                    }

                }
                // Both tables are added without names, so the DataSet gives them default names in
                // the order of these two calls.
                Printdsce.Tables.Add(invdt);
                Printdsce.Tables.Add(invdtWithAccountType);
                // The loading screen closes before rendering starts; ReportPreview handles its own
                // errors.
                LoadingHelper.CloseForm();
                report.Preview = previewControlMingXiZhang;
                ReportPreview();
            }
            catch (Exception ex)
            {
                LoadingHelper.CloseForm();
                DialogHelper.ShowInfo("提示", "打印模版出错" + ex.Message, "确定");
                Trace.Write("打印模版出错：" + ex.Message + ex.StackTrace + ex.Source);
            }
        }
        /// <summary>
        /// Fills the printer, font and size lists and preselects the system default printer, 微软雅黑
        /// and size 9; InitControl runs next and may override these with saved values.
        /// </summary>
        private void Init()
        {
            // A new PrintDocument starts on the default printer, so this is its name.
            string printerName = new System.Drawing.Printing.PrintDocument().PrinterSettings.PrinterName;
            radDropDownListPrinter.Text = printerName;
            foreach (string strPrint in PrinterSettings.InstalledPrinters)
            {
                var item = new Telerik.WinControls.UI.RadListDataItem
                {
                    Font = new Font("微软雅黑", 10F),
                    Text = strPrint,
                    Tag = strPrint,
                    Height = 30,
                    TextAlignment = ContentAlignment.MiddleLeft,
                    TextWrap = false
                };
                radDropDownListPrinter.Items.Add(item);
                if (strPrint == printerName)
                {
                    radDropDownListPrinter.SelectedIndex = radDropDownListPrinter.Items.IndexOf(strPrint);
                }
            }
            // Only these three families are offered, and only those installed on the machine
            // appear.
            string[] fontNames = new string[] { "微软雅黑", "楷体", "宋体" };
            InstalledFontCollection fontCollection = new InstalledFontCollection();
            foreach (FontFamily f in fontCollection.Families)
            {
                if (fontNames.Contains(f.Name))
                {
                    var item = new Telerik.WinControls.UI.RadListDataItem
                    {
                        Font = new Font("微软雅黑", 10F),
                        Text = f.Name,
                        Tag = f,
                        Height = 30,
                        TextAlignment = ContentAlignment.MiddleLeft,
                        TextWrap = false
                    };
                    if (f.Name.Equals("微软雅黑"))
                    {
                        item.Selected = true;
                    }
                    radDropDownListFont.Items.Add(item);
                }
            }
            int[] fontsize = { 8, 9, 10, 11, 12 };
            foreach (int fs in fontsize)
            {
                var item = new Telerik.WinControls.UI.RadListDataItem
                {
                    Font = new Font("微软雅黑", 10F),
                    Text = fs.ToString(),
                    Tag = fs,
                    Height = 30,
                    TextAlignment = ContentAlignment.MiddleLeft,
                    TextWrap = false
                };
                if (fs == 9)
                {
                    item.Selected = true;
                }
                radDropDownListFontSize.Items.Add(item);
            }
            skinButtonPrint.Enabled = true;
        }
        /// <summary>
        /// Restores the last saved font, size and margins, using the defaults given when a key is
        /// missing; the keys are the ones SaveConfig writes.
        /// </summary>
        private void InitControl()
        {
            try
            {
                radDropDownListFont.Text = SelnoDex.Core.Common.CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "MingxizhangFont", "微软雅黑");
                radDropDownListFontSize.Text = SelnoDex.Core.Common.CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "MingxizhangFontpx", "9");
                // A non-numeric saved margin makes Convert throw, which skips the rest of the
                // assignments and leaves the earlier ones in place.
                radSpinEditorLeftSpan.Value = Convert.ToInt32(SelnoDex.Core.Common.CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "MingxizhangLeft", "10"));
                radSpinEditorTopSpan.Value = Convert.ToInt32(SelnoDex.Core.Common.CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "MingxizhangTop", "10"));
            }
            catch (Exception ex)
            {
                Trace.Write("读取配置文件出错：" + ex);
            }
        }
        /// <summary>
        /// Saves the current font, size and margins next to the executing assembly; it is only
        /// called from PublicCommonPrint, so settings persist on refresh.
        /// </summary>
        private void SaveConfig()
        {
            try
            {
                SelnoDex.Core.Common.CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "MingxizhangLeft", radSpinEditorLeftSpan.Text);
                SelnoDex.Core.Common.CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "MingxizhangTop", radSpinEditorTopSpan.Text);
                SelnoDex.Core.Common.CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "MingxizhangFontpx", radDropDownListFontSize.Text);
                SelnoDex.Core.Common.CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "MingxizhangFont", radDropDownListFont.Text);
            }
            catch (Exception ex)
            {
                Trace.Write("保存设置到配置文件出错：" + ex);
            }
        }
        /// <summary>
        /// 获取打印数据：明细账
        /// </summary>
        protected virtual Result GetPrintData(string customerId, GetMingXiZhangEntity entity)
        {
            // The result is read by BackgroundWorker_DoWork: a Code of "0" marks success, and Data
            // is used as the download address.
            return GalvaraApi.GetMingXiZhang(customerId, entity);
        }
        /// <summary>
        /// Picks the foreign or domestic template under the custom template folder by the toggle;
        /// preview, export and refresh all read this path, so a toggle change only takes effect on
        /// the next of these.
        /// </summary>
        protected virtual string LoadTemplateXml()
        {
            return toggleBoxForeign.Status ? Global.CustomTemplate + "WDetailedAccount.frx" : Global.CustomTemplate + "DetailedAccount.frx";
        }
        /// <summary>
        /// Binds data to the template and shows it, then sets orientation and margins on the
        /// template page and refreshes the preview; it is called from worker threads.
        /// </summary>
        protected void ReportPreview()
        {
            try
            {
                report.Load(LoadTemplateXml());
                report.RegisterData(Printdsce);
                var environment = new EnvironmentSettings();
                environment.ReportSettings.ShowProgress = true;
                report.PrintSettings.ShowDialog = false;
                report.PrintSettings.Printer = "Microsoft XPS Document Writer";
                // Parameter names must match those in the template; the range joins the periods
                // with a dash, e.g. start 2024-01 and end 2024-03 give "2024-01-2024-03".
                report.SetParameterValue("公司名称", getMingXiZhangEntity.customerName);
                report.SetParameterValue("日期范围", getMingXiZhangEntity.startPeriod + "-" + getMingXiZhangEntity.endPeriod);

                // Show and the page-count label touch controls, so they run on the UI thread, and
                // Invoke waits for them before the page settings below are read.
                Invoke(new Action(() =>
                {
                    report.Show();
                    skinLabelPageCount.Text = previewControlMingXiZhang.PageCount.ToString();
                }));
                // Walks back from the first prepared page to the template page it was built from,
                // so the settings apply to later preparations.
                var rpage = report.PreparedPages.GetPage(0);
                if (rpage.OriginalComponent.OriginalComponent is FastReport.ReportPage)
                {
                    FastReport.ReportPage originalPage = (FastReport.ReportPage)rpage.OriginalComponent.OriginalComponent;
                    // The foreign template is printed landscape and the domestic one portrait.
                    if (toggleBoxForeign.Status)
                    {
                        originalPage.Landscape = true;
                    }
                    else
                    {
                        originalPage.Landscape = false;
                    }
                    // Convert.ToInt32 rounds the editor's decimal value to a whole number, e.g.
                    // 10.4 becomes 10; the labels beside the editors give the unit as mm.
                    originalPage.TopMargin = Convert.ToInt32(radSpinEditorTopSpan.Value);
                    originalPage.LeftMargin = Convert.ToInt32(radSpinEditorLeftSpan.Value);
                }
                // The refresh is queued on the UI thread without waiting, so the preview is
                // rebuilt with the orientation and margins just set.
                this.BeginInvoke(new Action(() =>
                {
                    var en = new EnvironmentSettings();
                    en.ReportSettings.ShowProgress = false;
                    report.Preview.RefreshReport();
                }));

            }
            catch (Exception ex)
            {
                Trace.Write("预览打印模版出错：" + ex.Message + ex.StackTrace + ex.Source);
            }
        }
        /// <summary>
        /// Disposes the designer components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: the left panel of the split container holds the labels, lists,
        /// editors and buttons, and the preview fills the right panel; the left margin editor's
        /// minimum is a negative decimal (-100).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MingXiZhangPrintForm));
            this.skinToolTipInfo = new CCWin.SkinToolTip(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.skinButtonSave = new CCWin.SkinControl.SkinButton();
            this.skinLabelModifiTemplate = new CCWin.SkinControl.SkinLabel();
            this.skinLabelEndPeriod = new CCWin.SkinControl.SkinLabel();
            this.skinLabelStartPeriod = new CCWin.SkinControl.SkinLabel();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.RefreshButton = new CCWin.SkinControl.SkinButton();
            this.toggleBoxForeign = new SelnoDex.Core.Controls.ToggleBox();
            this.skinLabel11 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel10 = new CCWin.SkinControl.SkinLabel();
            this.radSpinEditorTopSpan = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinEditorLeftSpan = new Telerik.WinControls.UI.RadSpinEditor();
            this.radDropDownListPrinter = new Telerik.WinControls.UI.RadDropDownList();
            this.radDropDownListFontSize = new Telerik.WinControls.UI.RadDropDownList();
            this.radDropDownListFont = new Telerik.WinControls.UI.RadDropDownList();
            this.skinButtonPrint = new CCWin.SkinControl.SkinButton();
            this.skinLabel9 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel8 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel7 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
            this.skinLabelPageCount = new CCWin.SkinControl.SkinLabel();
            this.skinLabelCompanyName = new CCWin.SkinControl.SkinLabel();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.previewControlMingXiZhang = new FastReport.Preview.PreviewControl();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorTopSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorLeftSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFont)).BeginInit();
            this.SuspendLayout();
            // 
            // skinToolTipInfo
            // 
            this.skinToolTipInfo.AutoPopDelay = 5000;
            this.skinToolTipInfo.BackColor = System.Drawing.Color.White;
            this.skinToolTipInfo.BackColor2 = System.Drawing.Color.White;
            this.skinToolTipInfo.Border = System.Drawing.Color.Black;
            this.skinToolTipInfo.InitialDelay = 500;
            this.skinToolTipInfo.OwnerDraw = true;
            this.skinToolTipInfo.ReshowDelay = 800;
            this.skinToolTipInfo.TipFore = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.skinToolTipInfo.TitleFore = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(4, 59);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.BackgroundImage = global::DorsaVo.Properties.Resources.printleft;
            this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.splitContainer1.Panel1.Controls.Add(this.skinButtonSave);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabelModifiTemplate);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabelEndPeriod);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabelStartPeriod);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel5);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel4);
            this.splitContainer1.Panel1.Controls.Add(this.RefreshButton);
            this.splitContainer1.Panel1.Controls.Add(this.toggleBoxForeign);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel11);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel10);
            this.splitContainer1.Panel1.Controls.Add(this.radSpinEditorTopSpan);
            this.splitContainer1.Panel1.Controls.Add(this.radSpinEditorLeftSpan);
            this.splitContainer1.Panel1.Controls.Add(this.radDropDownListPrinter);
            this.splitContainer1.Panel1.Controls.Add(this.radDropDownListFontSize);
            this.splitContainer1.Panel1.Controls.Add(this.radDropDownListFont);
            this.splitContainer1.Panel1.Controls.Add(this.skinButtonPrint);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel9);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel8);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel7);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel6);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabelPageCount);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabelCompanyName);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel3);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel2);
            this.splitContainer1.Panel1.Controls.Add(this.skinLabel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.previewControlMingXiZhang);
            this.splitContainer1.Size = new System.Drawing.Size(992, 657);
            this.splitContainer1.SplitterDistance = 300;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // skinButtonSave
            // 
            this.skinButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinButtonSave.BackColor = System.Drawing.Color.Blue;
            this.skinButtonSave.BaseColor = System.Drawing.Color.Blue;
            this.skinButtonSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonSave.DownBack = ((System.Drawing.Image)(resources.GetObject("skinButtonSave.DownBack")));
            this.skinButtonSave.DownBaseColor = System.Drawing.Color.Blue;
            this.skinButtonSave.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonSave.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinButtonSave.ForeColor = System.Drawing.Color.White;
            this.skinButtonSave.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.skinButtonSave.Location = new System.Drawing.Point(202, 531);
            this.skinButtonSave.MouseBack = ((System.Drawing.Image)(resources.GetObject("skinButtonSave.MouseBack")));
            this.skinButtonSave.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.skinButtonSave.Name = "skinButtonSave";
            this.skinButtonSave.NormlBack = ((System.Drawing.Image)(resources.GetObject("skinButtonSave.NormlBack")));
            this.skinButtonSave.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinButtonSave.Size = new System.Drawing.Size(86, 34);
            this.skinButtonSave.TabIndex = 85;
            this.skinButtonSave.Text = "下载";
            this.skinButtonSave.UseVisualStyleBackColor = false;
            // 
            // skinLabelModifiTemplate
            // 
            this.skinLabelModifiTemplate.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelModifiTemplate.AutoSize = true;
            this.skinLabelModifiTemplate.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelModifiTemplate.BorderColor = System.Drawing.Color.White;
            this.skinLabelModifiTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinLabelModifiTemplate.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabelModifiTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.skinLabelModifiTemplate.Location = new System.Drawing.Point(188, 590);
            this.skinLabelModifiTemplate.Name = "skinLabelModifiTemplate";
            this.skinLabelModifiTemplate.Size = new System.Drawing.Size(103, 20);
            this.skinLabelModifiTemplate.TabIndex = 84;
            this.skinLabelModifiTemplate.Text = "修改打印模板>";
            // 
            // skinLabelEndPeriod
            // 
            this.skinLabelEndPeriod.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelEndPeriod.AutoSize = true;
            this.skinLabelEndPeriod.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelEndPeriod.BorderColor = System.Drawing.Color.White;
            this.skinLabelEndPeriod.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabelEndPeriod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.skinLabelEndPeriod.Location = new System.Drawing.Point(200, 86);
            this.skinLabelEndPeriod.Name = "skinLabelEndPeriod";
            this.skinLabelEndPeriod.Size = new System.Drawing.Size(0, 20);
            this.skinLabelEndPeriod.TabIndex = 75;
            this.skinLabelEndPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLabelStartPeriod
            // 
            this.skinLabelStartPeriod.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelStartPeriod.AutoSize = true;
            this.skinLabelStartPeriod.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelStartPeriod.BorderColor = System.Drawing.Color.White;
            this.skinLabelStartPeriod.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabelStartPeriod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.skinLabelStartPeriod.Location = new System.Drawing.Point(89, 86);
            this.skinLabelStartPeriod.Name = "skinLabelStartPeriod";
            this.skinLabelStartPeriod.Size = new System.Drawing.Size(0, 20);
            this.skinLabelStartPeriod.TabIndex = 74;
            this.skinLabelStartPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLabel5
            // 
            this.skinLabel5.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel5.AutoSize = true;
            this.skinLabel5.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel5.BorderColor = System.Drawing.Color.White;
            this.skinLabel5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.skinLabel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel5.Location = new System.Drawing.Point(166, 88);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new System.Drawing.Size(20, 17);
            this.skinLabel5.TabIndex = 72;
            this.skinLabel5.Text = "至";
            // 
            // skinLabel4
            // 
            this.skinLabel4.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel4.AutoSize = true;
            this.skinLabel4.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel4.BorderColor = System.Drawing.Color.White;
            this.skinLabel4.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel4.Location = new System.Drawing.Point(47, 86);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new System.Drawing.Size(40, 20);
            this.skinLabel4.TabIndex = 73;
            this.skinLabel4.Text = "账期:";
            // 
            // RefreshButton
            // 
            this.RefreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.RefreshButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.RefreshButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.RefreshButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RefreshButton.DownBack = ((System.Drawing.Image)(resources.GetObject("RefreshButton.DownBack")));
            this.RefreshButton.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.RefreshButton.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.RefreshButton.ForeColor = System.Drawing.Color.White;
            this.RefreshButton.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.RefreshButton.Location = new System.Drawing.Point(10, 531);
            this.RefreshButton.MouseBack = ((System.Drawing.Image)(resources.GetObject("RefreshButton.MouseBack")));
            this.RefreshButton.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.NormlBack = ((System.Drawing.Image)(resources.GetObject("RefreshButton.NormlBack")));
            this.RefreshButton.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.RefreshButton.Size = new System.Drawing.Size(86, 34);
            this.RefreshButton.TabIndex = 71;
            this.RefreshButton.Text = "刷新";
            this.RefreshButton.UseVisualStyleBackColor = false;
            // 
            // toggleBoxForeign
            // 
            this.toggleBoxForeign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toggleBoxForeign.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.toggleBoxForeign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toggleBoxForeign.Location = new System.Drawing.Point(51, 456);
            this.toggleBoxForeign.Name = "toggleBoxForeign";
            this.toggleBoxForeign.OffText = "包含外币";
            this.toggleBoxForeign.OnText = "包含外币";
            this.toggleBoxForeign.Size = new System.Drawing.Size(112, 23);
            this.toggleBoxForeign.Status = false;
            this.toggleBoxForeign.TabIndex = 70;
            // 
            // skinLabel11
            // 
            this.skinLabel11.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel11.AutoSize = true;
            this.skinLabel11.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel11.BorderColor = System.Drawing.Color.White;
            this.skinLabel11.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabel11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.skinLabel11.Location = new System.Drawing.Point(205, 236);
            this.skinLabel11.Name = "skinLabel11";
            this.skinLabel11.Size = new System.Drawing.Size(35, 20);
            this.skinLabel11.TabIndex = 66;
            this.skinLabel11.Text = "mm";
            // 
            // skinLabel10
            // 
            this.skinLabel10.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel10.AutoSize = true;
            this.skinLabel10.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel10.BorderColor = System.Drawing.Color.White;
            this.skinLabel10.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.skinLabel10.Location = new System.Drawing.Point(204, 277);
            this.skinLabel10.Name = "skinLabel10";
            this.skinLabel10.Size = new System.Drawing.Size(35, 20);
            this.skinLabel10.TabIndex = 65;
            this.skinLabel10.Text = "mm";
            // 
            // radSpinEditorTopSpan
            // 
            this.radSpinEditorTopSpan.Location = new System.Drawing.Point(89, 277);
            this.radSpinEditorTopSpan.Name = "radSpinEditorTopSpan";
            this.radSpinEditorTopSpan.ShowUpDownButtons = false;
            this.radSpinEditorTopSpan.Size = new System.Drawing.Size(112, 20);
            this.radSpinEditorTopSpan.TabIndex = 64;
            this.radSpinEditorTopSpan.TabStop = false;
            this.radSpinEditorTopSpan.ThemeName = "Windows8";
            // 
            // radSpinEditorLeftSpan
            // 
            this.radSpinEditorLeftSpan.Location = new System.Drawing.Point(89, 236);
            this.radSpinEditorLeftSpan.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.radSpinEditorLeftSpan.Name = "radSpinEditorLeftSpan";
            this.radSpinEditorLeftSpan.ShowUpDownButtons = false;
            this.radSpinEditorLeftSpan.Size = new System.Drawing.Size(112, 20);
            this.radSpinEditorLeftSpan.TabIndex = 63;
            this.radSpinEditorLeftSpan.TabStop = false;
            this.radSpinEditorLeftSpan.ThemeName = "Windows8";
            // 
            // radDropDownListPrinter
            // 
            this.radDropDownListPrinter.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radDropDownListPrinter.DefaultItemsCountInDropDown = 12;
            this.radDropDownListPrinter.DropDownHeight = 110;
            this.radDropDownListPrinter.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListPrinter.EnableMouseWheel = false;
            this.radDropDownListPrinter.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radDropDownListPrinter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radDropDownListPrinter.Location = new System.Drawing.Point(89, 165);
            this.radDropDownListPrinter.Margin = new System.Windows.Forms.Padding(0);
            this.radDropDownListPrinter.Name = "radDropDownListPrinter";
            this.radDropDownListPrinter.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            // 
            // 
            // 
            this.radDropDownListPrinter.RootElement.ControlBounds = new System.Drawing.Rectangle(89, 165, 125, 20);
            this.radDropDownListPrinter.RootElement.StretchVertically = true;
            this.radDropDownListPrinter.ShowImageInEditorArea = false;
            this.radDropDownListPrinter.Size = new System.Drawing.Size(202, 23);
            this.radDropDownListPrinter.TabIndex = 62;
            this.radDropDownListPrinter.ThemeName = "Windows8";
            // 
            // radDropDownListFontSize
            // 
            this.radDropDownListFontSize.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radDropDownListFontSize.DefaultItemsCountInDropDown = 12;
            this.radDropDownListFontSize.DropDownHeight = 155;
            this.radDropDownListFontSize.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListFontSize.EnableMouseWheel = false;
            this.radDropDownListFontSize.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radDropDownListFontSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radDropDownListFontSize.Location = new System.Drawing.Point(89, 412);
            this.radDropDownListFontSize.Margin = new System.Windows.Forms.Padding(0);
            this.radDropDownListFontSize.Name = "radDropDownListFontSize";
            this.radDropDownListFontSize.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            // 
            // 
            // 
            this.radDropDownListFontSize.RootElement.ControlBounds = new System.Drawing.Rectangle(89, 412, 125, 20);
            this.radDropDownListFontSize.RootElement.StretchVertically = true;
            this.radDropDownListFontSize.ShowImageInEditorArea = false;
            this.radDropDownListFontSize.Size = new System.Drawing.Size(112, 23);
            this.radDropDownListFontSize.TabIndex = 61;
            this.radDropDownListFontSize.ThemeName = "Windows8";
            // 
            // radDropDownListFont
            // 
            this.radDropDownListFont.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radDropDownListFont.DefaultItemsCountInDropDown = 12;
            this.radDropDownListFont.DropDownHeight = 95;
            this.radDropDownListFont.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListFont.EnableMouseWheel = false;
            this.radDropDownListFont.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.radDropDownListFont.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.radDropDownListFont.Location = new System.Drawing.Point(89, 368);
            this.radDropDownListFont.Margin = new System.Windows.Forms.Padding(0);
            this.radDropDownListFont.Name = "radDropDownListFont";
            this.radDropDownListFont.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            // 
            // 
            // 
            this.radDropDownListFont.RootElement.ControlBounds = new System.Drawing.Rectangle(89, 368, 125, 20);
            this.radDropDownListFont.RootElement.StretchVertically = true;
            this.radDropDownListFont.ShowImageInEditorArea = false;
            this.radDropDownListFont.Size = new System.Drawing.Size(112, 23);
            this.radDropDownListFont.TabIndex = 60;
            this.radDropDownListFont.ThemeName = "Windows8";
            // 
            // skinButtonPrint
            // 
            this.skinButtonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.skinButtonPrint.BackColor = System.Drawing.Color.Blue;
            this.skinButtonPrint.BaseColor = System.Drawing.Color.Blue;
            this.skinButtonPrint.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinButtonPrint.DownBack = ((System.Drawing.Image)(resources.GetObject("skinButtonPrint.DownBack")));
            this.skinButtonPrint.DownBaseColor = System.Drawing.Color.Blue;
            this.skinButtonPrint.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButtonPrint.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinButtonPrint.ForeColor = System.Drawing.Color.White;
            this.skinButtonPrint.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.skinButtonPrint.Location = new System.Drawing.Point(107, 531);
            this.skinButtonPrint.MouseBack = ((System.Drawing.Image)(resources.GetObject("skinButtonPrint.MouseBack")));
            this.skinButtonPrint.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.skinButtonPrint.Name = "skinButtonPrint";
            this.skinButtonPrint.NormlBack = ((System.Drawing.Image)(resources.GetObject("skinButtonPrint.NormlBack")));
            this.skinButtonPrint.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinButtonPrint.Size = new System.Drawing.Size(86, 34);
            this.skinButtonPrint.TabIndex = 59;
            this.skinButtonPrint.Text = "打印";
            this.skinButtonPrint.UseVisualStyleBackColor = false;
            // 
            // skinLabel9
            // 
            this.skinLabel9.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel9.AutoSize = true;
            this.skinLabel9.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel9.BorderColor = System.Drawing.Color.White;
            this.skinLabel9.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel9.Location = new System.Drawing.Point(47, 413);
            this.skinLabel9.Name = "skinLabel9";
            this.skinLabel9.Size = new System.Drawing.Size(40, 20);
            this.skinLabel9.TabIndex = 57;
            this.skinLabel9.Text = "字号:";
            // 
            // skinLabel8
            // 
            this.skinLabel8.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel8.AutoSize = true;
            this.skinLabel8.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel8.BorderColor = System.Drawing.Color.White;
            this.skinLabel8.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabel8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel8.Location = new System.Drawing.Point(47, 369);
            this.skinLabel8.Name = "skinLabel8";
            this.skinLabel8.Size = new System.Drawing.Size(40, 20);
            this.skinLabel8.TabIndex = 56;
            this.skinLabel8.Text = "字体:";
            // 
            // skinLabel7
            // 
            this.skinLabel7.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel7.AutoSize = true;
            this.skinLabel7.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel7.BorderColor = System.Drawing.Color.White;
            this.skinLabel7.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabel7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel7.Location = new System.Drawing.Point(19, 277);
            this.skinLabel7.Name = "skinLabel7";
            this.skinLabel7.Size = new System.Drawing.Size(68, 20);
            this.skinLabel7.TabIndex = 55;
            this.skinLabel7.Text = "上侧边距:";
            // 
            // skinLabel6
            // 
            this.skinLabel6.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel6.AutoSize = true;
            this.skinLabel6.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel6.BorderColor = System.Drawing.Color.White;
            this.skinLabel6.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel6.Location = new System.Drawing.Point(19, 236);
            this.skinLabel6.Name = "skinLabel6";
            this.skinLabel6.Size = new System.Drawing.Size(68, 20);
            this.skinLabel6.TabIndex = 54;
            this.skinLabel6.Text = "左侧边距:";
            this.skinLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabelPageCount
            // 
            this.skinLabelPageCount.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelPageCount.AutoSize = true;
            this.skinLabelPageCount.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelPageCount.BorderColor = System.Drawing.Color.White;
            this.skinLabelPageCount.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabelPageCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.skinLabelPageCount.Location = new System.Drawing.Point(89, 126);
            this.skinLabelPageCount.Name = "skinLabelPageCount";
            this.skinLabelPageCount.Size = new System.Drawing.Size(0, 20);
            this.skinLabelPageCount.TabIndex = 53;
            this.skinLabelPageCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLabelCompanyName
            // 
            this.skinLabelCompanyName.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabelCompanyName.AutoSize = true;
            this.skinLabelCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.skinLabelCompanyName.BorderColor = System.Drawing.Color.White;
            this.skinLabelCompanyName.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabelCompanyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.skinLabelCompanyName.Location = new System.Drawing.Point(89, 46);
            this.skinLabelCompanyName.Name = "skinLabelCompanyName";
            this.skinLabelCompanyName.Size = new System.Drawing.Size(191, 20);
            this.skinLabelCompanyName.TabIndex = 52;
            this.skinLabelCompanyName.Text = "示例公司";
            this.skinLabelCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLabel3
            // 
            this.skinLabel3.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel3.AutoSize = true;
            this.skinLabel3.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel3.BorderColor = System.Drawing.Color.White;
            this.skinLabel3.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel3.Location = new System.Drawing.Point(33, 166);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new System.Drawing.Size(54, 20);
            this.skinLabel3.TabIndex = 51;
            this.skinLabel3.Text = "打印机:";
            // 
            // skinLabel2
            // 
            this.skinLabel2.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel2.AutoSize = true;
            this.skinLabel2.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel2.BorderColor = System.Drawing.Color.White;
            this.skinLabel2.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel2.Location = new System.Drawing.Point(47, 126);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(40, 20);
            this.skinLabel2.TabIndex = 50;
            this.skinLabel2.Text = "页数:";
            // 
            // skinLabel1
            // 
            this.skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.skinLabel1.AutoSize = true;
            this.skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel1.BorderColor = System.Drawing.Color.White;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.skinLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(87)))), ((int)(((byte)(87)))));
            this.skinLabel1.Location = new System.Drawing.Point(19, 46);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(68, 20);
            this.skinLabel1.TabIndex = 49;
            this.skinLabel1.Text = "公司名称:";
            // 
            // previewControlMingXiZhang
            // 
            this.previewControlMingXiZhang.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            this.previewControlMingXiZhang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewControlMingXiZhang.Font = new System.Drawing.Font("宋体", 9F);
            this.previewControlMingXiZhang.Location = new System.Drawing.Point(0, 0);
            this.previewControlMingXiZhang.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.previewControlMingXiZhang.Name = "previewControlMingXiZhang";
            this.previewControlMingXiZhang.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControlMingXiZhang.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewControlMingXiZhang.SaveInitialDirectory = null;
            this.previewControlMingXiZhang.Size = new System.Drawing.Size(691, 657);
            this.previewControlMingXiZhang.TabIndex = 0;
            this.previewControlMingXiZhang.ToolbarVisible = false;
            this.previewControlMingXiZhang.UIStyle = FastReport.Utils.UIStyle.Office2013;
            // 
            // MingXiZhangPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(132)))), ((int)(((byte)(205)))));
            this.BackgroundImage = global::DorsaVo.Properties.Resources.printback;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 20F);
            this.CaptionHeight = 55;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.CloseBoxSize = new System.Drawing.Size(32, 32);
            this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
            this.ControlBoxOffset = new System.Drawing.Point(6, 10);
            this.Controls.Add(this.splitContainer1);
            this.EffectCaption = CCWin.TitleType.EffectTitle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaxDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxDownBack")));
            this.MaxMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxMouseBack")));
            this.MaxNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxNormlBack")));
            this.MaxSize = new System.Drawing.Size(32, 32);
            this.MiniDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniDownBack")));
            this.MiniMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniMouseBack")));
            this.MinimumSize = new System.Drawing.Size(1000, 720);
            this.MiniNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniNormlBack")));
            this.MiniSize = new System.Drawing.Size(32, 32);
            this.Name = "MingXiZhangPrintForm";
            this.Radius = 1;
            this.RestoreDownBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreDownBack")));
            this.RestoreMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreMouseBack")));
            this.RestoreNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreNormlBack")));
            this.ShowDrawIcon = false;
            this.SkinOpacity = 8D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.TitleColor = System.Drawing.Color.White;
            this.TitleOffset = new System.Drawing.Point(16, 0);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorTopSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditorLeftSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListFont)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
