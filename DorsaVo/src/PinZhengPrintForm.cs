/*
 * Builds the voucher print preview. On load, the form reads the JSON argument passed to its
 * constructor and restores the saved print settings into its controls. A BackgroundWorker then
 * calls SetTypeface and PrintData. SetTypeface edits the chosen FastReport template file in place
 * and saves the settings. PrintData fetches the voucher data, downloads and unzips it, and calls
 * CommonPrint, which reads fb.dat as a FlatBuffers VoucherList and turns it into an entries table
 * and a header table for the report. PrintSet then shows the result in the preview control. The
 * Refresh button compares the controls with the saved settings to choose between a new fetch and a
 * reload of only the template. The compare must happen before SetTypeface runs, because
 * SetTypeface overwrites those saved values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CCWin;
using FastReport;
using log4net;
using Newtonsoft.Json;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Core.Dialogs;
using SelnoDex.Core.Entities;
using SelnoDex.Core.Extensions;
using DorsaVo.Api;
using DorsaVo.Entities;
using DorsaVo.Utils;
using Res = SelnoDex.Core.Entities.Result;
using System.Xml;
using FastReport.Utils;
using Google.FlatBuffers;
using SelnoDex.Core.Controls;

namespace DorsaVo
{
    public partial class PinZhengPrintForm : CCSkinMain
    {
        #region  变量
        /// <summary>
        /// Raw JSON given to the constructor. It is parsed only in PinZhengPrintForm_Load, into a
        /// ParamsEntity&lt;GetPingZhengEntity&gt;.
        /// </summary>
        private readonly string strArgs;
        /// <summary>
        /// Request body for GalvaraApi.GetPingZheng. It is taken from the JSON "data" member, and
        /// PrintData overwrites its show flags, expNum and expWords before each call.
        /// </summary>
        private GetPingZhengEntity getPingZhengEntity;
        /// <summary>
        /// Path of the .frx template that SetTypeface last picked. That file is edited and saved
        /// back in place, so its changes carry over to every later report.Load of the same path.
        /// </summary>
        private string xmlTemplate;
        /// <summary>
        /// Taken from the JSON argument and sent to GetPingZheng as a string.
        /// </summary>
        private Int32 customerId;

        /// <summary>
        /// The one report instance shared by preview, printing and the designer. Each report.Load
        /// replaces its definition, so the template and page settings always come from the most
        /// recent load.
        /// </summary>
        readonly Report report = new Report();
        /// <summary>
        /// Starts as an empty DataSet and is rebuilt by each CommonPrint. PublicCommonPrint treats
        /// a table count below one as "no data fetched yet".
        /// </summary>
        private DataSet Printdsce = new DataSet();

        private DataTable dtTotleMx = new DataTable();
        private DataTable dtTotleBt = new DataTable();
        private DataTable dtTotleMxA4 = new DataTable();
        private DataTable dtTotleBtA4 = new DataTable();

        /// <summary>
        /// Created in the Load handler to run the first SetTypeface and PrintData off the UI
        /// thread.
        /// </summary>
        private BackgroundWorker backgroundWorker;

        #endregion

        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("PinZhengPrintForm");

        #region 构造函数
        /// <summary>
        /// Only stores the argument and wires up the handlers here. JSON parsing and control setup
        /// wait until the Load event.
        /// </summary>
        public PinZhengPrintForm(string arg)
        {
            InitializeComponent();
            Shadow = false;
            Special = false;
            strArgs = arg;
            //设置大小
            radDropDownListPaperSize.SelectedIndexChanged +=
                new PositionChangedEventHandler(RadDropDownListPaperSize_SelectedIndexChanged);
            Load += PinZhengPrintForm_Load;
            skinLabelModifiTemplate.Click += SkinLabelModifiTemplate_Click;
            skinButtonPrint.Click += SkinButtonPrint_Click;
            //刷新预览
            RefreshButton.Click += RefreshButton_Click;
            SizeChanged += PinZhengPrintForm_SizeChanged;
            // Starts at zoom 1 to match the Maximized window state set in the designer.
            // PinZhengPrintForm_SizeChanged keeps it in step afterwards.
            previewControlPinZheng.Zoom = 1f;
        }
        #endregion

        #region 方法
        /// <summary>
        /// Picks the preview zoom from the window state: 1 when maximized, 0.82 when normal. A
        /// minimized window leaves the zoom unchanged.
        /// </summary>
        private void PinZhengPrintForm_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                previewControlPinZheng.Zoom = 1f;
            }
            else if (WindowState == FormWindowState.Normal)
            {
                previewControlPinZheng.Zoom = 0.82f;
            }
        }

        private void PinZhengPrintForm_Load(object sender, EventArgs e)
        {
            try
            {
                // If this parse throws, the catch only traces it, and getPingZhengEntity and
                // customerId keep their defaults. The rest of Load still runs, and PrintData then
                // reports the failure through its own catch when it first touches the entity.
                var p = JsonConvert.DeserializeObject<ParamsEntity<GetPingZhengEntity>>(strArgs);
                skinLabelCompanyName.Text = p.data.customerName;
                // The token and uid go into static helper fields before the background fetch
                // starts, so they are in place for the GetPingZheng call.
                GalvaraApiHelper.Token = p.token;
                GalvaraApiHelper.Uid = p.uid.ToString();
                getPingZhengEntity = p.data;
                customerId = p.customerId;

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            //初始化下拉菜单
            Init();
            //初始化控件
            InitControl();
            // Called directly so the presets of the restored paper size are applied whether or not
            // setting Text raised the event. For example, a saved "A4三版" gives width 210, height
            // 297, entry count "5" and portrait orientation. This overrides the saved orientation
            // and, except for "自定义", the saved width and height.
            RadDropDownListPaperSize_SelectedIndexChanged(null, null);
            // Removes a data file left from an earlier run, so that CommonPrint's existence check
            // only finds a file downloaded during this session.
            if (File.Exists(CommonUtil.GetCurrentDirectory() + "fb.dat"))
            {
                try
                {
                    File.Delete(CommonUtil.GetCurrentDirectory() + "fb.dat");
                }
                catch (Exception exception)
                {
                    // A failed delete is only traced. Loading goes on, and the next download is
                    // expected to overwrite the file.
                    Trace.Write(exception);
                }
            }
            //设置线程提示
            backgroundWorker = new BackgroundWorker();
            // DoWork runs the first preview build. RunWorkerCompleted closes the loading screen
            // that DoWork opened.
            backgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorker_RunWorkerCompleted);
            backgroundWorker.RunWorkerAsync();
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // PrintData's API-error path has already closed the loading screen. This call closes
            // it in the success path and in the download-failure paths.
            LoadingHelper.CloseForm();
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The loading screen is shown from the worker thread, just before the template edit
            // and the data fetch.
            LoadingHelper.ShowLoadingScreen();
            //预览凭证
            SetTypeface();
            // PrintData must run after SetTypeface, because CommonPrint loads the template file
            // that SetTypeface just rewrote.
            PrintData();
        }

        /// <summary>
        /// Fetches again when the entry count, quantity or foreign-currency choice differs from the
        /// saved settings, or when either the current or the saved paper size is an A4 layout. For
        /// example, saved PingzhengHc "6" with "8" now selected causes a fetch. A change of font
        /// alone only reloads the template with the data already built.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            //刷新按钮走网络请求 预览凭证
            if (radDropDownListFls.Text != CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengHc")

                || radDropDownListHssl.Text != CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengPrintHssl")
                || radDropDownListWb.Text != CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengPrintWb")
                || radDropDownListPaperSize.Text == "A4两版"
                || radDropDownListPaperSize.Text == "A4三版"
                || CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengPageSet").StartsWith("A4")
                )
            {
                // The condition above is evaluated first, because SetTypeface saves the current
                // values through SaveConfig and the compare would otherwise always find them
                // equal.
                SetTypeface();
                PrintData();
            }
            else
            {
                SetTypeface();
                // Reloads only the rewritten template, so font, frame and signature changes show
                // without a network request.
                PublicCommonPrint();
            }
        }

        private void SkinButtonPrint_Click(object sender, EventArgs e)
        {
            // Overrides the "Microsoft XPS Document Writer" value that PrintSet assigns, so output
            // goes to the printer chosen in the drop-down. ShowDialog was already set to false in
            // PrintSet.
            report.PrintSettings.Printer = radDropDownListPrinter.Text;
            report.Print();
        }

        /// <summary>
        /// Opens the FastReport designer on the current report after clearing its prepared pages.
        /// If the designer reports a change, the Refresh logic runs again.
        /// </summary>
        private void SkinLabelModifiTemplate_Click(object sender, EventArgs e)
        {
            // clear the report
            report.PreparedPages.Clear();
            // determine where the report comes from
            // disk or code
            report.FileName = report.FileName;
            // With no file name, the report is saved to a memory stream and loaded back from it.
            // The designer then works on a copy of the current in-memory definition.
            if (string.IsNullOrEmpty(report.FileName))
            {
                // create the report in memory
                using (MemoryStream stream = new MemoryStream())
                {
                    report.Save(stream);
                    stream.Position = 0;
                    report.Load(stream);
                }
            }
            else
            {
                // load the file
                report.Load(report.FileName);
            }
            // Registers the report's own dictionary data again after the reload, so the designer
            // can still see the data sources.
            report.Dictionary.ReRegisterData(report.Dictionary);
            // Design returns true when the designer reports a change, and only then is the preview
            // rebuilt.
            if (report.Design())
            {
                RefreshButton_Click(null, null);
            }
        }

        /// <summary>
        /// Applies the presets for each paper size. "210*120" sets 210×120, locks both boxes and
        /// switches the toggle on (横向). Both A4 layouts set 210×297, force frame lines on and lock
        /// that toggle, set the entry count to "5" and switch the toggle off (纵向). "自定义" only
        /// unlocks the boxes and keeps the values already typed.
        /// </summary>
        private void RadDropDownListPaperSize_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (radDropDownListPaperSize.Text == "210*120")
            {
                PaperWidth.Text = "210";
                PaperHeight.Text = "120";
                PaperWidth.Enabled = false;
                PaperHeight.Enabled = false;
                printFrameLine.Enabled = true;
                toggle_FX.Status = true;
            }
            if (radDropDownListPaperSize.Text == "A4两版" || radDropDownListPaperSize.Text == "A4三版")
            {
                PaperWidth.Text = "210";
                PaperHeight.Text = "297";
                PaperWidth.Enabled = false;
                PaperHeight.Enabled = false;
                printFrameLine.Status = true;
                printFrameLine.Enabled = false;
                // The A4 layouts use five entry rows. This matches the fixed five-row loop (k from
                // 4 down to 0) that CommonPrint uses for "A4两版".
                radDropDownListFls.Text = "5";
                toggle_FX.Status = false;
            }
            if (radDropDownListPaperSize.Text == "自定义")
            {
                PaperWidth.Enabled = true;
                PaperHeight.Enabled = true;
                printFrameLine.Enabled = true;
                toggle_FX.Status = true;
            }
        }

        /// <summary>
        /// 打印凭证
        /// </summary>
        public void PrintData()
        {
            // Builds the API request from the controls, calls GetPingZheng, downloads the file
            // named in res.Data to fb.zip and unzips it into the current directory. It then hands
            // off to CommonPrint, which reads fb.dat from that directory. Each failure shows a
            // dialog and returns early.
            try
            {
                try
                {
                    // All three signature flags are always sent as true. Whether the signatures
                    // print is decided later by the Text attributes that SetTypeface writes into
                    // the template.
                    getPingZhengEntity.showAuditPerson = true;
                    getPingZhengEntity.showRecordMan = true;
                    getPingZhengEntity.showVoucherMaker = true;
                    // The entry-count text must be numeric. The drop-down only offers "5" to "12",
                    // and a non-numeric value throws here and lands in the inner catch.
                    getPingZhengEntity.expNum = Convert.ToInt32(radDropDownListFls.Text);
                    // Sends 15 when either quantity or foreign currency is set to "打印", and 35
                    // otherwise. For example, Hssl "不打印" with Wb "打印" sends 15.
                    if (radDropDownListHssl.Text == "打印" || radDropDownListWb.Text == "打印")
                    {
                        getPingZhengEntity.expWords = 15;
                    }
                    else
                    {
                        getPingZhengEntity.expWords = 35;
                    }
                    Res res = GalvaraApi.GetPingZheng(customerId.ToString(), getPingZhengEntity, "");
                    // Any code other than "0" counts as failure. The loading screen is closed
                    // before the dialog, and the request JSON is traced along with the server
                    // message.
                    if (res.Code != "0")
                    {
                        LoadingHelper.CloseForm();
                        DialogHelper.ShowInfo("提示", "获取打印数据出现错误：" + res.Msg, "确定");
                        string jsonParam = JsonConvert.SerializeObject(getPingZhengEntity);
                        Trace.Write("获取打印数据出现错误：" + res.Msg + "," + jsonParam);
                        return;
                    }
                    DownFileHelper down = new DownFileHelper();
                    string errorMsg = string.Empty;
                    // Download and unzip each return false and report their reason through
                    // errorMsg. Either failure stops here, before CommonPrint reads the file.
                    if (down.Download(res.Data.ToString(), CommonUtil.GetCurrentDirectory() + "fb.zip", out errorMsg))
                    {
                        if (!down.ZipToFile(CommonUtil.GetCurrentDirectory() + "fb.zip", CommonUtil.GetCurrentDirectory(), out errorMsg))
                        {
                            DialogHelper.ShowInfo("提示", "解压打印数据失败：" + errorMsg, "确定");
                            Trace.Write("解压打印数据失败：" + errorMsg);
                            return;
                        }
                    }
                    else
                    {
                        DialogHelper.ShowInfo("提示", "下载打印数据失败：" + errorMsg, "确定");
                        Trace.Write("下载打印数据失败：" + errorMsg);
                        return;
                    }
                    CommonPrint();
                }
                catch (Exception ex)
                {
                    // Catches exceptions from the request, download and parsing steps. This path
                    // shows a dialog and logs the error but does not close the loading screen.
                    DialogHelper.ShowInfo("提示", "打印失败：" + ex.Message, "确定");
                    Log.Error("打印失败：" + ex.Message);
                }
            }
            catch (Exception exception)
            {
                DialogHelper.ShowInfo("提示", exception.Message, "确定");
                LoadingHelper.CloseForm();
                Trace.Write("获取数据失败：" + exception.Message);
            }
        }

        public void CommonPrint()
        {
            // Reads fb.dat as a FlatBuffers VoucherList and fills the header and entry tables. It
            // puts them into a new DataSet, loads the current template, registers the data and
            // calls PrintSet to render the preview.
            try
            {
                // A missing file only shows a notice here. ReadAllBytes below then throws, and the
                // catch at the end shows a second dialog.
                if (!File.Exists(CommonUtil.GetCurrentDirectory() + "fb.dat"))
                {
                    DialogHelper.ShowInfo("提示", "数据文件不存在或者损坏请重新请求", "确定");
                }
                // GetRootAsVoucherList reads fields from the byte buffer on access. Voucher and
                // entry values are decoded only as the loops below touch them.
                VoucherList voucherList =
                    VoucherList.GetRootAsVoucherList(new ByteBuffer(File.ReadAllBytes(CommonUtil.GetCurrentDirectory() + "fb.dat")));
                // The tables are rebuilt on every call. Their column sets depend on the paper size
                // selected at this moment, so "A4两版" gets the extra columns with the "1" suffix.
                DataTable dtBt = GetTableBt();
                DataTable dtMx = GetTableMx();
                // A new DataSet means each preview registers only this run's two tables.
                Printdsce = new DataSet();
                // In the two-up layout each header row holds two vouchers. Voucher i goes in the
                // plain columns and voucher i-1 in the "1"-suffixed columns, walking from the end
                // of the list two at a time. With four vouchers, i=3 is paired with 2, then i=1
                // with 0.
                if (radDropDownListPaperSize.Text == "A4两版")
                {
                    for (int i = voucherList.ListLength - 1; i >= 0; i--, i--)
                    {
                        //打印的凭证
                        Voucher voucher = voucherList.List(i).Value;
                        //后一个凭证
                        Voucher pairedVoucher = voucherList.List(i - 1).Value;
                        //先创建表头
                        DataRow drVoucher = dtBt.NewRow();
                        // Column 0 (account_ID) holds the list index i in both tables. This value
                        // ties a header row to its entry rows.
                        drVoucher[0] = i;
                        drVoucher[1] = voucher.RecieptNumber;
                        drVoucher[2] = voucher.VoucherTitleNumber;
                        drVoucher[3] = voucher.AccountDate;
                        drVoucher[4] = voucher.Sharding;
                        drVoucher[5] = voucher.CompanyName;
                        drVoucher[6] = voucher.RecordMan;
                        drVoucher[7] = voucher.AuditPerson;
                        drVoucher[8] = voucher.VoucherMaker;
                        drVoucher[9] = voucher.AmountInWords;
                        drVoucher[10] = voucher.TotalDebit;
                        drVoucher[11] = voucher.TotalCredit;
                        // When i is 0, the paired header columns are filled with empty strings.
                        if (i == 0)
                        {
                            drVoucher[12] = "";
                            drVoucher[13] = "";
                            drVoucher[14] = "";
                            drVoucher[15] = "";
                            drVoucher[16] = "";
                            drVoucher[17] = "";
                            drVoucher[18] = "";
                            drVoucher[19] = "";
                            drVoucher[20] = "";
                        }
                        else
                        {
                            // Columns 12 to 22 are the "1"-suffixed header columns that GetTableBt
                            // adds only for "A4两版".
                            drVoucher[12] = pairedVoucher.RecieptNumber;
                            drVoucher[13] = pairedVoucher.VoucherTitleNumber;
                            drVoucher[14] = pairedVoucher.AccountDate;
                            drVoucher[15] = pairedVoucher.Sharding;
                            drVoucher[16] = pairedVoucher.CompanyName;
                            drVoucher[17] = pairedVoucher.RecordMan;
                            drVoucher[18] = pairedVoucher.AuditPerson;
                            drVoucher[19] = pairedVoucher.VoucherMaker;
                            drVoucher[20] = pairedVoucher.AmountInWords;
                            drVoucher[21] = pairedVoucher.TotalDebit;
                            drVoucher[22] = pairedVoucher.TotalCredit;
                        }
                        dtBt.Rows.Add(drVoucher);

                        //拼凭证分录顺序从下往上
                        int j = voucher.EntriesLength - 1;
                        // A b of -1 means no paired entries, which is the case kept when i is 0.
                        // Otherwise b starts at the paired voucher's last entry.
                        int b = -1;
                        if (i != 0)
                        {
                            b = pairedVoucher.EntriesLength - 1;
                        }

                        // Always writes exactly five entry rows per pair, in line with the "5"
                        // entry count set by the A4 preset. The left half takes entries from the
                        // last one backwards. Once j has dropped below zero, its columns are
                        // blanked. For example, three entries fill the first three rows and leave
                        // the last two blank.
                        for (int k = 4; k >= 0; k--)
                        {

                            DataRow drvoucherEntry = dtMx.NewRow();
                            Entry listVoucherEntry = voucher.Entries(j).Value;

                            //凭证分录2
                            Entry pairedEntry = listVoucherEntry;
                            // The paired half is filled only when b equals the row counter k. With
                            // five paired entries every row matches. With three, b starts at 2, so
                            // rows k=4 and k=3 stay blank and rows k=2, 1 and 0 take entries 2, 1
                            // and 0.
                            if (b >= 0 && b == k)
                            {
                                pairedEntry = pairedVoucher.Entries(b).Value;
                            }
                            drvoucherEntry[0] = i;

                            if (j < 0)
                            {
                                drvoucherEntry[1] = "";
                                drvoucherEntry[2] = "";
                                drvoucherEntry[3] = "";
                                drvoucherEntry[4] = "";
                                drvoucherEntry[5] = "";
                                drvoucherEntry[6] = "";
                                drvoucherEntry[7] = "";
                                drvoucherEntry[8] = "";
                                drvoucherEntry[9] = "";
                            }
                            else
                            {
                                drvoucherEntry[1] = listVoucherEntry.Exp;
                                drvoucherEntry[2] = listVoucherEntry.AccountName;
                                drvoucherEntry[3] = listVoucherEntry.Debit;
                                drvoucherEntry[4] = listVoucherEntry.Credit;
                                drvoucherEntry[5] = listVoucherEntry.Exchange;
                                drvoucherEntry[6] = listVoucherEntry.Fcur;
                                drvoucherEntry[7] = listVoucherEntry.Unit;
                                drvoucherEntry[8] = listVoucherEntry.Number;
                                drvoucherEntry[9] = listVoucherEntry.UnitPrice;
                                drvoucherEntry[10] = listVoucherEntry.OriginMoney;
                                j--;
                            }
                            // The default pairedEntry (the left entry) is never written, because
                            // the right-half columns are filled only under this same b == k test.
                            if (b == k)
                            {
                                drvoucherEntry[11] = pairedEntry.Exp;
                                drvoucherEntry[12] = pairedEntry.AccountName;
                                drvoucherEntry[13] = pairedEntry.Debit;
                                drvoucherEntry[14] = pairedEntry.Credit;
                                drvoucherEntry[15] = pairedEntry.Exchange;
                                drvoucherEntry[16] = pairedEntry.Fcur;
                                drvoucherEntry[17] = pairedEntry.Unit;
                                drvoucherEntry[18] = pairedEntry.Number;
                                drvoucherEntry[19] = pairedEntry.UnitPrice;
                                drvoucherEntry[20] = pairedEntry.OriginMoney;
                                b--;
                            }
                            else
                            {
                                drvoucherEntry[11] = "";
                                drvoucherEntry[12] = "";
                                drvoucherEntry[13] = "";
                                drvoucherEntry[14] = "";
                                drvoucherEntry[15] = "";
                                drvoucherEntry[16] = "";
                                drvoucherEntry[17] = "";
                                drvoucherEntry[18] = "";
                                drvoucherEntry[19] = "";
                                drvoucherEntry[20] = "";
                            }
                            dtMx.Rows.Add(drvoucherEntry);
                        }
                    }
                }
                else
                {
                    // Every other layout gives each voucher its own header row, going from the
                    // last voucher to the first, and adds that voucher's entries in reverse order.
                    for (int i = voucherList.ListLength - 1; i >= 0; i--)
                    {
                        //打印的凭证
                        Voucher voucher = voucherList.List(i).Value;
                        //先创建表头
                        DataRow drVoucher = dtBt.NewRow();
                        drVoucher[0] = i;
                        drVoucher[1] = voucher.RecieptNumber;
                        drVoucher[2] = voucher.VoucherTitleNumber;
                        drVoucher[3] = voucher.AccountDate;
                        drVoucher[4] = voucher.Sharding;
                        drVoucher[5] = voucher.CompanyName;
                        drVoucher[6] = voucher.RecordMan;
                        drVoucher[7] = voucher.AuditPerson;
                        drVoucher[8] = voucher.VoucherMaker;
                        drVoucher[9] = voucher.AmountInWords;
                        drVoucher[10] = voucher.TotalDebit;
                        drVoucher[11] = voucher.TotalCredit;
                        dtBt.Rows.Add(drVoucher);

                        for (int j = voucher.EntriesLength - 1; j >= 0; j--)
                        {

                            DataRow drvoucherEntry = dtMx.NewRow();
                            Entry listVoucherEntry = voucher.Entries(j).Value;

                            drvoucherEntry[0] = i;
                            drvoucherEntry[1] = listVoucherEntry.Exp;
                            drvoucherEntry[2] = listVoucherEntry.AccountName;
                            drvoucherEntry[3] = listVoucherEntry.Debit;
                            drvoucherEntry[4] = listVoucherEntry.Credit;
                            drvoucherEntry[5] = listVoucherEntry.Exchange;
                            drvoucherEntry[6] = listVoucherEntry.Fcur;
                            drvoucherEntry[7] = listVoucherEntry.Unit;
                            drvoucherEntry[8] = listVoucherEntry.Number;
                            drvoucherEntry[9] = listVoucherEntry.UnitPrice;
                            drvoucherEntry[10] = listVoucherEntry.OriginMoney;
                            dtMx.Rows.Add(drvoucherEntry);
                        }
                        // Pads each voucher up to the selected entry count. For example, "6" with
                        // four entries adds two blank rows. When a voucher has as many entries as
                        // the count or more, no rows are added.
                        for (int blankRows = Convert.ToInt32(radDropDownListFls.Text) - voucher.EntriesLength; blankRows > 0; blankRows--)
                        {
                            DataRow drvoucherEntry = dtMx.NewRow();
                            drvoucherEntry[0] = i;
                            drvoucherEntry[1] = "";
                            drvoucherEntry[3] = "";
                            drvoucherEntry[4] = "";
                            drvoucherEntry[5] = "";
                            drvoucherEntry[6] = "";
                            drvoucherEntry[7] = "";
                            drvoucherEntry[8] = "";
                            drvoucherEntry[9] = "";
                            drvoucherEntry[10] = "";
                            dtMx.Rows.Add(drvoucherEntry);
                        }
                    }
                }
                // The order matters. Tables added without names are called "Table1" and "Table2"
                // in order of addition, and the template text set by SetTypeface refers to the
                // header table as Table2 (for example [Table2.record_man]).
                Printdsce.Tables.Add(dtMx);
                Printdsce.Tables.Add(dtBt);
                //预览
                report.Preview = previewControlPinZheng;
                // The template path is chosen again here from the current selections. This is the
                // same file SetTypeface just edited.
                report.Load(LoadTemplateXml());
                report.RegisterData(Printdsce);
                //打印
                PrintSet();
            }
            catch (Exception ex)
            {
                DialogHelper.ShowInfo("提示", "打印模版出错" + ex.Message, "确定");
                Trace.Write("打印模版出错：" + ex.Message + ex.StackTrace + ex.Source);
            }
        }

        /// <summary>
        /// 修改模板并加载
        /// </summary>
        public void SetTypeface()
        {
            //xml打开xml模板 调整模板数据
            xmlTemplate = LoadTemplateXml();
            // Opens the template that fits the current selections and rewrites each TextObject's
            // Font, Border.Lines and Text attributes to match the controls. It then saves the file
            // back and stores all settings through SaveConfig. Because the file is changed on
            // disk, later loads of the same template keep these edits.
            XmlDocument objXmlDocument = new XmlDocument();
            objXmlDocument.Load(xmlTemplate);

            // In "A4两版" these two text objects are skipped entirely and keep their template
            // attributes.
            string[] effectControlA4 = { "Text32", "Text64" };//A4模板生效的
            // Header text objects that the frame-line toggle must not change.
            string[] bt = { "Text5", "Text13", "Text7", "Text28", "Text29", "Text1", "Text24", "Text25", "Text30", "Text31" };//表头
            // Text objects with fixed sizes: Text5 gets 15pt, and the others in this list get 10pt
            // in the chosen font. Every other text object gets the chosen font and size. For
            // example, 宋体 at size 9 gives "宋体,9pt", and Text2 gets "宋体,10pt".
            string[] btSize = { "Text5", "Text2", "Text14", "Text15", "Text16" };//可以调整字体的文本，科目
            // For "A4三版", these objects are then reset to the chosen size in bold. This overrides
            // the fixed sizes above.
            string[] btSizeA4 = { "Text64", "Text2", "Text14", "Text15", "Text16", "Text21", "Text32", "Text35", "Text36", "Text3", "Text33", "Text34" };//可以调整字体的文本，科目
            // For "A4两版", these objects are reset to the chosen size in bold, such as "微软雅黑,9pt ,
            // style=Bold".
            string[] btA4 = { "Text71", "Text72", "Text73", "Text74", "Text47", "Text16", "Text15", "Text14", "Text2", "Text58", "Text3", "Text77", "Text75", "Text78", "Text76", "Text79", "Text85", "Text89", "Text86", "Text90", "Text87", "Text91" };//A4生效的文本 设置字体
            // Only TextObject elements are visited. A null result skips all edits, but the file is
            // still saved and the settings stored below.
            XmlNodeList objXmlNodeList = objXmlDocument.SelectNodes("//TextObject");
            if (objXmlNodeList != null)
            {
                try
                {
                    foreach (XmlNode objXmlNode in objXmlNodeList)
                    {
                        if (objXmlNode.Attributes != null)
                        {
                            //模板text属性
                            string tName = objXmlNode.Attributes["Name"].Value;
                            if (!(radDropDownListPaperSize.Text == "A4两版" &&
                                  effectControlA4.Count(p => p == tName) > 0))
                            {

                                //字体
                                if (objXmlNode.Attributes["Font"] != null)
                                {
                                    //是否科目 修改字号大小
                                    if (btSize.Count(p => p == tName) == 0)
                                    {
                                        // The value is written as "family,sizept", which is the
                                        // font string format that FastReport reads from the
                                        // template.
                                        objXmlNode.Attributes["Font"].Value = radDropDownListFont.Text + "," +
                                                                              radDropDownListFontSize.Text + "pt";
                                    }
                                    else if (objXmlNode.Attributes["Name"].Value == "Text5")
                                    {
                                        objXmlNode.Attributes["Font"].Value = radDropDownListFont.Text + ",15pt";
                                    }
                                    else
                                    {
                                        objXmlNode.Attributes["Font"].Value = radDropDownListFont.Text + ",10pt";
                                    }
                                    if (radDropDownListPaperSize.Text == "A4三版")
                                    {
                                        if (btSizeA4.Count(p => p == tName) > 0)
                                        {
                                            objXmlNode.Attributes["Font"].Value = radDropDownListFont.Text + "," +
                                                                                  radDropDownListFontSize.Text +
                                                                                  "pt , style=Bold";
                                        }
                                    }
                                    else if (radDropDownListPaperSize.Text == "A4两版")
                                    {

                                        if (btA4.Count(p => p == tName) > 0)
                                        {
                                            objXmlNode.Attributes["Font"].Value = radDropDownListFont.Text + "," +
                                                                                  radDropDownListFontSize.Text +
                                                                                  "pt , style=Bold";
                                        }

                                    }
                                }

                                //打印框线
                                if (radDropDownListPaperSize.Text != "A4两版" &&
                                    radDropDownListPaperSize.Text != "A4三版")
                                {
                                    // This branch runs only outside the A4 layouts. A node that
                                    // already has Border.Lines gets "All" or an empty value from
                                    // the toggle, unless it is one of the header names in bt.
                                    if (objXmlNode.Attributes["Border.Lines"] != null)
                                    {
                                        if (printFrameLine.Status == true)
                                        {
                                            if (bt.Count(p => p == tName) == 0)
                                            {
                                                objXmlNode.Attributes["Border.Lines"].Value = "All";
                                            }
                                        }
                                        else
                                        {
                                            if (bt.Count(p => p == tName) == 0)
                                            {
                                                objXmlNode.Attributes["Border.Lines"].Value = "";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For a node with no Border.Lines attribute, an empty
                                        // Border.Lines is added to every TextObject in the
                                        // document and the file is written. This node, and every
                                        // node after it, then has the attribute, so the toggle
                                        // value can be applied.
                                        XmlNodeList allTextNodes = objXmlDocument.SelectNodes("//TextObject");
                                        if (allTextNodes != null)
                                        {
                                            foreach (var textNode in allTextNodes)
                                            {
                                                ((XmlElement)textNode).SetAttribute("Border.Lines", "");
                                            }
                                        }
                                        objXmlDocument.Save(xmlTemplate);
                                        if (printFrameLine.Status == true)
                                        {
                                            if (bt.Count(p => p == tName) == 0 && objXmlNode.Attributes["Border.Lines"] != null)
                                            {
                                                objXmlNode.Attributes["Border.Lines"].Value = "All";
                                            }
                                        }
                                        else
                                        {
                                            if (bt.Count(p => p == tName) == 0 && objXmlNode.Attributes["Border.Lines"] != null)
                                            {
                                                objXmlNode.Attributes["Border.Lines"].Value = "";
                                            }
                                        }
                                    }
                                }

                                //打印记账人
                                //打印审核人
                                //打印制单人
                                if (objXmlNode.Attributes["Text"] != null)
                                {
                                    // With the bookkeeper toggle on, Text1 and Text50 get a label
                                    // followed by the record_man column of the header table. With
                                    // it off, only the bare label is written. The next two blocks
                                    // do the same for the auditor (Text24/Text51) and the voucher
                                    // maker (Text25/Text52).
                                    if (printBookkeeper.Status)
                                    {
                                        if ((objXmlNode.Attributes != null && (objXmlNode.Attributes["Name"].Value == "Text1" || objXmlNode.Attributes["Name"].Value == "Text50")))
                                        {
                                            objXmlNode.Attributes["Text"].Value = "记账:[Table2.record_man]";
                                        }
                                    }
                                    else
                                    {
                                        if (objXmlNode.Attributes != null)
                                        {
                                            if (objXmlNode.Attributes["Name"].Value == "Text1" || objXmlNode.Attributes["Name"].Value == "Text50")
                                            {
                                                objXmlNode.Attributes["Text"].Value = "记账";
                                            }
                                        }
                                    }
                                    if (printAuditor.Status)
                                    {
                                        if ((objXmlNode.Attributes != null && (objXmlNode.Attributes["Name"].Value == "Text24" || objXmlNode.Attributes["Name"].Value == "Text51")))
                                        {
                                            objXmlNode.Attributes["Text"].Value = "审核:[Table2.audit_person]";
                                        }
                                    }
                                    else
                                    {
                                        if (objXmlNode.Attributes != null && objXmlNode.Attributes["Name"].Value == "Text24" || objXmlNode.Attributes["Name"].Value == "Text51")
                                        {
                                            objXmlNode.Attributes["Text"].Value = "审核";
                                        }
                                    }
                                    if (printDocumentMaker.Status)
                                    {
                                        if ((objXmlNode.Attributes != null && (objXmlNode.Attributes["Name"].Value == "Text25" || objXmlNode.Attributes["Name"].Value == "Text52")))
                                        {
                                            objXmlNode.Attributes["Text"].Value = "制单:[Table2.voucher_maker]";
                                        }
                                    }
                                    else
                                    {
                                        if (objXmlNode.Attributes != null)
                                        {
                                            if (objXmlNode.Attributes["Name"].Value == "Text25" || objXmlNode.Attributes["Name"].Value == "Text52")
                                            {
                                                objXmlNode.Attributes["Text"].Value = "制单";
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Edits made before the exception stay in the document. The save below still
                    // writes them to the file.
                    DialogHelper.ShowInfo("提示", "修改打印模板出错" + ex.Message, "确定");
                    Trace.Write("修改打印模板出错：" + ex.Message + ex.StackTrace + ex.Source);
                }
            }
            objXmlDocument.Save(xmlTemplate);
            // Settings are stored on every template edit. RefreshButton_Click compares the
            // controls against these stored values the next time it runs.
            SaveConfig();
        }


        /// <summary>
        /// 加载模板
        /// </summary>
        public void PublicCommonPrint()
        {
            // Reloads only the template file and re-renders through PrintSet. It does not fetch or
            // rebuild any data tables.
            try
            {
                // Printdsce only gains tables in CommonPrint, so an empty set means no data has
                // been built in this session.
                if (Printdsce.Tables.Count < 1)
                {
                    DialogHelper.ShowInfo("提示", "打印数据为空，请查账后重试！", "确定");
                    return;
                }
                report.Load(LoadTemplateXml());
                PrintSet();
            }
            catch (Exception ex)
            {
                DialogHelper.ShowInfo("提示", "打印模版出错" + ex.Message, "确定");
                Trace.Write("打印模版出错：" + ex.Message + ex.StackTrace + ex.Source);
            }
        }

        /// <summary>
        /// 代码生成模版
        /// </summary>
        /// <param name="objDataSet"></param>
        public void CreateMb(DataSet objDataSet)
        {
            //设计器UI风格
            Config.UIStyle = UIStyle.VisualStudio2005;
            //加载数据（根据已知数据结构）
            report.RegisterData(objDataSet);
            //使数据源可用
            for (int i = 0; i <= objDataSet.Tables.Count - 1; ++i)
                report.GetDataSource(objDataSet.Tables[i].TableName).Enabled = true;
            //设置报表参数公司名称
            report.SetParameterValue("公司名称", "示例公司");
            //设置报表数据标题（可以自动根据数据结构创建）

            var reportPage = new ReportPage();
            // Builds a report page in code. It has a 1 cm title band holding a centred 10 cm text
            // box placed 5 cm from the left, a 0.5 cm page header, one 0.5 cm data band and a 0.5
            // cm page footer. Each gets a unique name before the designer opens.
            report.Pages.Add(reportPage);
            reportPage.CreateUniqueName();
            //数据标题ReportTitle
            reportPage.ReportTitle = new ReportTitleBand { Height = Units.Centimeters * 1f };
            reportPage.ReportTitle.CreateUniqueName();
            TextObject txtTitle = new TextObject();
            txtTitle.Parent = reportPage.ReportTitle;
            txtTitle.CreateUniqueName();
            txtTitle.Bounds = new RectangleF
                (Units.Centimeters * 5, Units.Centimeters * 0.5f, Units.Centimeters * 10, Units.Centimeters * 0.5f);
            txtTitle.Font = new Font("Arial", 12);
            txtTitle.Text = "测试";
            txtTitle.HorzAlign = HorzAlign.Center;
            //数据页头PageHeader
            reportPage.PageHeader = new PageHeaderBand { Height = Units.Centimeters * 0.5f };
            reportPage.PageHeader.CreateUniqueName();
            //添加
            DataBand data = new DataBand();
            reportPage.Bands.Add(data);
            data.CreateUniqueName();
            data.Height = Units.Centimeters * 0.5f;
            //数据页脚PageFooter
            reportPage.PageFooter = new PageFooterBand { Height = Units.Centimeters * 0.5f };
            reportPage.PageFooter.CreateUniqueName();
            //显示设计器
            report.Design();
            //释放内存
            report.Dispose();
        }
        /// <summary>
        /// 初始化下拉控件
        /// </summary>
        private void Init()
        {
            //填充打印机
            string defaultPrinter = new PrintDocument().PrinterSettings.PrinterName;
            // The default printer comes from a new PrintDocument's settings. That name is shown
            // first and then selected by index once it appears in the installed list.
            radDropDownListPrinter.Text = defaultPrinter;
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                var radListDataItem = new RadListDataItem
                {
                    Font = new Font("微软雅黑", 10),
                    Text = printerName,
                    Tag = printerName,
                    Height = 30,
                    TextAlignment = ContentAlignment.MiddleLeft,
                    TextWrap = false,
                };
                radDropDownListPrinter.Items.Add(radListDataItem);
                if (printerName == defaultPrinter)
                {
                    radDropDownListPrinter.SelectedIndex = radListDataItem.Index;
                }
                // The drop-down height is set to 30 pixels per item plus 5 on each pass. For
                // example, four printers give 125.
                radDropDownListPrinter.DropDownHeight = radDropDownListPrinter.Items.Count * 30 + 5;
            }
            //PaperSize
            foreach (string paper in new[] { "自定义", "210*120", "A4两版", "A4三版" })
            {
                var radListDataItem = new RadListDataItem
                {
                    Font = new Font("微软雅黑", 10),
                    Text = paper,
                    Tag = paper,
                    Height = 30,
                    TextAlignment = ContentAlignment.MiddleLeft,
                    TextWrap = false,
                };
                // These presets only set starting values. InitControl and the paper handler called
                // in Load replace the width, height and selected text afterwards.
                if (paper == "210*120")
                {
                    PaperWidth.Text = "210";
                    PaperHeight.Text = "120";
                    radListDataItem.Selected = true;
                }
                if (paper == "A4两版" || paper == "A4三版")
                {
                    PaperWidth.Text = "210";
                    PaperHeight.Text = "297";
                    radListDataItem.Selected = true;
                }
                radDropDownListPaperSize.Items.Add(radListDataItem);
                radDropDownListPaperSize.DropDownHeight = radDropDownListPaperSize.Items.Count * 30 + 5;
            }
            //填充字体
            string[] font = { "微软雅黑", "楷体", "宋体" };
            var installedFontCollection = new InstalledFontCollection();
            foreach (FontFamily fontfamily in installedFontCollection.Families)
            {
                // Only installed families named in the list above are offered. A machine without
                // one of them simply shows fewer entries.
                if (font.Contains(fontfamily.Name))
                {
                    var radListDataItem = new RadListDataItem
                    {
                        Font = new Font("微软雅黑", 10),
                        Text = fontfamily.Name,
                        Tag = fontfamily,
                        Height = 30,
                        TextAlignment = ContentAlignment.MiddleLeft,
                        TextWrap = false,
                    };
                    if (fontfamily.Name.Equals("微软雅黑"))
                    {
                        radListDataItem.Selected = true;
                    }
                    radDropDownListFont.Items.Add(radListDataItem);
                }
                radDropDownListFont.DropDownHeight = radDropDownListFont.Items.Count * 30 + 5;
            }
            //字体大小
            foreach (int fs in new[] { 7, 8, 9, 10, 11, 12 })
            {
                var radListDataItem = new RadListDataItem
                {
                    Font = new Font("微软雅黑", 10),
                    Text = fs.ToString(),
                    Tag = fs,
                    Height = 30,
                    TextAlignment = ContentAlignment.MiddleLeft,
                    TextWrap = false,
                };
                // Size 9 is marked here, but InitControl then sets the text from the saved
                // PingzhengFontpx value, which falls back to "10".
                if (fs == 9)
                {
                    radListDataItem.Selected = true;
                }
                radDropDownListFontSize.Items.Add(radListDataItem);
                radDropDownListFontSize.DropDownHeight = radDropDownListFontSize.Items.Count * 30 + 5;
            }
            //分录数量
            foreach (string fls in new[] { "5", "6", "7", "8", "9", "10", "11", "12" })
            {
                var radListDataItem = new RadListDataItem
                {
                    Font = new Font("微软雅黑", 10),
                    Text = fls,
                    Tag = fls,
                    Height = 30,
                    TextAlignment = ContentAlignment.MiddleLeft,
                    TextWrap = false,
                };
                // The counts 5 to 12 are the values PrintData converts to an integer and
                // CommonPrint uses for blank-row padding.
                radDropDownListFls.Items.Add(radListDataItem);
                radDropDownListFls.DropDownHeight = radDropDownListFls.Items.Count * 30 + 5;
            }
            //数量核算
            foreach (string v in new[] { "不打印", "打印" })
            {
                var radListDataItem = new RadListDataItem
                {
                    Font = new Font("微软雅黑", 10),
                    Text = v,
                    Tag = v,
                    Height = 30,
                    TextAlignment = ContentAlignment.MiddleLeft,
                    TextWrap = false,
                };
                // Quantity and foreign currency each offer "不打印" and "打印". Together they choose
                // one of four template families in LoadTemplateXml.
                radDropDownListHssl.Items.Add(radListDataItem);
                radDropDownListHssl.DropDownHeight = radDropDownListHssl.Items.Count * 30 + 5;
            }
            //外币
            foreach (string v in new[] { "不打印", "打印" })
            {
                var radListDataItem = new RadListDataItem
                {
                    Font = new Font("微软雅黑", 10),
                    Text = v,
                    Tag = v,
                    Height = 30,
                    TextAlignment = ContentAlignment.MiddleLeft,
                    TextWrap = false,
                };
                radDropDownListWb.Items.Add(radListDataItem);
                radDropDownListWb.DropDownHeight = radDropDownListWb.Items.Count * 30 + 5;
            }
        }
        /// <summary>
        /// 初始化配置
        /// </summary>
        private void InitControl()
        {
            // Restores each control from the app settings, using the third argument as the
            // fallback. The margins go through Convert.ToInt32, so a non-numeric saved value such
            // as "abc" throws. The catch then skips every later assignment, and those controls
            // keep the values from Init.
            try
            {
                //左边距
                radSpinEditorLeftSpan.Value = Convert.ToInt32(
              CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengLeft", "8"));
                //上边距
                radSpinEditorTopSpan.Value = Convert.ToInt32(
                    CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengTop", "0"));
                //横向
                toggle_FX.Status =
                    CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengHzx", "0") == "1";

                //纸张大小
                radDropDownListPaperSize.Text = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location,
                    "PingzhengPageSet", "210*120");

                // These saved sizes last only for "自定义". For the other paper sizes, the handler
                // called next in Load replaces them.
                PaperWidth.Text = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location,
                    "PingzhengPageSetW", "210");
                PaperHeight.Text = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location,
                    "PingzhengPageSetH", "120");

                //字体
                radDropDownListFont.Text = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location,
                   "PingzhengFontsize", "微软雅黑");
                //字号大小
                radDropDownListFontSize.Text = CommonUtil.GetAppSettingKeyValue(
                    Assembly.GetExecutingAssembly().Location, "PingzhengFontpx", "10");
                //分录数量
                radDropDownListFls.Text = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengHc", "6");
                //数量核算
                radDropDownListHssl.Text = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location,
          "PingzhengPrintHssl", "不打印");
                //数量核算
                if (radDropDownListHssl.Text == "")
                {
                    // An empty saved value is replaced by "不打印". LoadTemplateXml treats anything
                    // other than "打印" the same way, but the Refresh compare checks the exact text.
                    radDropDownListHssl.Text = "不打印";
                }
                //外币
                radDropDownListWb.Text = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location,
                    "PingzhengPrintWb", "不打印");
                //框线
                printFrameLine.Status = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location,
                    "PingzhengPrintKx", "1") == "1";
                //记账人
                printBookkeeper.Status = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location,
                    "PingzhengPrintJzR", "0") == "1";
                //审核人
                printAuditor.Status = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location,
                    "PingzhengPrintShr", "0") == "1";
                //制单人
                printDocumentMaker.Status = CommonUtil.GetAppSettingKeyValue(Assembly.GetExecutingAssembly().Location,
                    "PingzhengPrintZdr", "0") == "1";
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
            }
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        private void SaveConfig()
        {
            //分录行数
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengHc",
                    radDropDownListFls.Text);
            //文本大小
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengFontpx",
                    radDropDownListFontSize.Text);
            //左边距
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengLeft",
                radSpinEditorLeftSpan.Text);
            //上边距
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengTop",
                radSpinEditorTopSpan.Text);
            //框线
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengPrintKx",
                printFrameLine.Status == true ? "1" : "0");
            //记账人
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengPrintJzR",
                printBookkeeper.Status == true ? "1" : "0");
            //审核人
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengPrintShr",
                printAuditor.Status == true ? "1" : "0");
            //字体
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengFontsize",
                radDropDownListFont.Text);
            //纸张大小
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengPageSet",
             radDropDownListPaperSize.Text);
            // Width and height are saved as raw text. PrintSet converts them to floats when it
            // sets the page size.
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengPageSetW",
          PaperWidth.Text);
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengPageSetH",
         PaperHeight.Text);
            //制单人
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengPrintZdr",
             printDocumentMaker.Status == true ? "1" : "0");
            //横向
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengHzx",
             toggle_FX.Status == true ? "1" : "0");
            //数量核算
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengPrintHssl", radDropDownListHssl.Text);
            //外币
            CommonUtil.SaveAppSettingKeyValue(Assembly.GetExecutingAssembly().Location, "PingzhengPrintWb", radDropDownListWb.Text);
        }
        /// <summary>
        /// 返回对应模版
        /// </summary>
        /// <returns></returns>
        private string LoadTemplateXml()
        {
            // Chooses one of twelve templates by quantity, foreign currency and paper size. For
            // example, quantity "打印", foreign currency "不打印" and "A4三版" give
            // VoucherAccountA43Hs.frx. Any pair not matched by the first three branches, including
            // empty text, falls through to the plain VoucherAccount family.
            string mbPath = string.Empty;
            if (radDropDownListHssl.Text == "打印" && radDropDownListWb.Text == "打印")
            {
                if (radDropDownListPaperSize.Text == "A4两版")
                {
                    mbPath = Global.CustomTemplate + @"VoucherAccountA4Hswb.frx";
                }
                else if (radDropDownListPaperSize.Text == "A4三版")
                {
                    mbPath = Global.CustomTemplate + @"VoucherAccountA43Hswb.frx";
                }
                else
                {
                    mbPath = Global.CustomTemplate + @"VoucherAccountHswb.frx";
                }
            }
            else if (radDropDownListHssl.Text == "打印" && radDropDownListWb.Text == "不打印")
            {
                if (radDropDownListPaperSize.Text == "A4两版")
                {
                    mbPath = Global.CustomTemplate + @"VoucherAccountA4Hs.frx";
                }
                else if (radDropDownListPaperSize.Text == "A4三版")
                {
                    mbPath = Global.CustomTemplate + @"VoucherAccountA43Hs.frx";
                }
                else
                {
                    mbPath = Global.CustomTemplate + @"VoucherAccountHs.frx";
                }
            }
            else if (radDropDownListHssl.Text == "不打印" && radDropDownListWb.Text == "打印")
            {
                if (radDropDownListPaperSize.Text == "A4两版")
                {
                    mbPath = Global.CustomTemplate + @"VoucherAccountA4wb.frx";
                }
                else if (radDropDownListPaperSize.Text == "A4三版")
                {
                    mbPath = Global.CustomTemplate + @"VoucherAccountA43wb.frx";
                }
                else
                {
                    mbPath = Global.CustomTemplate + @"VoucherAccountwb.frx";
                }
            }
            else
            {
                if (radDropDownListPaperSize.Text == "A4两版")
                {
                    mbPath = Global.CustomTemplate + @"VoucherAccountA4.frx";
                }
                else if (radDropDownListPaperSize.Text == "A4三版")
                {
                    mbPath = Global.CustomTemplate + @"VoucherAccountA43.frx";
                }
                else
                {
                    mbPath = Global.CustomTemplate + @"VoucherAccount.frx";
                }
            }
            return mbPath;
        }
        /// <summary>
        /// 拼数据表的表头
        /// </summary>
        /// <returns></returns>
        private DataTable GetTableBt()
        {
            // Column order must match the index writes in CommonPrint: twelve base columns at 0 to
            // 11, plus eleven "1"-suffixed ones at 12 to 22 for "A4两版". The column names are the
            // ones template expressions use, such as [Table2.record_man].
            dtTotleBt = new DataTable();
            dtTotleBt.Columns.Add("account_ID", typeof(string));
            dtTotleBt.Columns.Add("reciept_number", typeof(string));
            dtTotleBt.Columns.Add("voucher_title_number", typeof(string));
            dtTotleBt.Columns.Add("account_date", typeof(string));
            dtTotleBt.Columns.Add("sharding", typeof(string));
            dtTotleBt.Columns.Add("company_name", typeof(string));
            dtTotleBt.Columns.Add("record_man", typeof(string));
            dtTotleBt.Columns.Add("audit_person", typeof(string));
            dtTotleBt.Columns.Add("voucher_maker", typeof(string));
            dtTotleBt.Columns.Add("amount_in_words", typeof(string));
            dtTotleBt.Columns.Add("total_debit", typeof(string));
            dtTotleBt.Columns.Add("total_credit", typeof(string));
            if (radDropDownListPaperSize.Text == "A4两版")
            {
                dtTotleBt.Columns.Add("reciept_number1", typeof(string));
                dtTotleBt.Columns.Add("voucher_title_number1", typeof(string));
                dtTotleBt.Columns.Add("account_date1", typeof(string));
                dtTotleBt.Columns.Add("sharding1", typeof(string));
                dtTotleBt.Columns.Add("company_name1", typeof(string));
                dtTotleBt.Columns.Add("record_man1", typeof(string));
                dtTotleBt.Columns.Add("audit_person1", typeof(string));
                dtTotleBt.Columns.Add("voucher_maker1", typeof(string));
                dtTotleBt.Columns.Add("amount_in_words1", typeof(string));
                dtTotleBt.Columns.Add("total_debit1", typeof(string));
                dtTotleBt.Columns.Add("total_credit1", typeof(string));
            }
            return dtTotleBt;
        }
        /// <summary>
        /// 拼数据表的明细
        /// </summary>
        /// <returns></returns>
        private DataTable GetTableMx()
        {
            // Eleven base columns at indices 0 to 10, plus ten "1"-suffixed columns at 11 to 20
            // for "A4两版". This matches the right-half writes in CommonPrint.
            dtTotleMx = new DataTable();
            dtTotleMx.Columns.Add("account_ID", typeof(string));
            dtTotleMx.Columns.Add("exp", typeof(string));
            dtTotleMx.Columns.Add("account_name", typeof(string));
            dtTotleMx.Columns.Add("debit", typeof(string));
            dtTotleMx.Columns.Add("credit", typeof(string));
            dtTotleMx.Columns.Add("exchange", typeof(string));
            dtTotleMx.Columns.Add("fcur", typeof(string));
            dtTotleMx.Columns.Add("unit", typeof(string));
            dtTotleMx.Columns.Add("number", typeof(string));
            dtTotleMx.Columns.Add("unit_price", typeof(string));
            dtTotleMx.Columns.Add("origin_money", typeof(string));
            if (radDropDownListPaperSize.Text == "A4两版")
            {
                dtTotleMx.Columns.Add("exp1", typeof(string));
                dtTotleMx.Columns.Add("account_name1", typeof(string));
                dtTotleMx.Columns.Add("debit1", typeof(string));
                dtTotleMx.Columns.Add("credit1", typeof(string));
                dtTotleMx.Columns.Add("exchange1", typeof(string));
                dtTotleMx.Columns.Add("fcur1", typeof(string));
                dtTotleMx.Columns.Add("unit1", typeof(string));
                dtTotleMx.Columns.Add("number1", typeof(string));
                dtTotleMx.Columns.Add("unit_price1", typeof(string));
                dtTotleMx.Columns.Add("origin_money1", typeof(string));
            }
            return dtTotleMx;
        }
        /// <summary>
        /// 打印设置
        /// </summary>
        private void PrintSet()
        {
            // Renders the loaded report into the preview control. It then copies margins, paper
            // size and orientation from the controls onto the template page behind the first
            // prepared page, refreshes the preview and updates the page count.
            EnvironmentSettings enviro = new EnvironmentSettings();
            enviro.ReportSettings.ShowProgress = false;
            report.PrintSettings.ShowDialog = false;
            // Printing itself happens in SkinButtonPrint_Click, which assigns the selected printer
            // before calling Print.
            report.PrintSettings.Printer = "Microsoft XPS Document Writer";
            // Invoke runs the report on the UI thread, because PrintSet is also reached from the
            // background worker.
            Invoke(new Action(() =>
            {
                report.Show();
            }));
            // Page settings are taken from the first prepared page's source ReportPage, so they
            // apply to that template page.
            var model = report.PreparedPages.GetPage(0);
            if (model.OriginalComponent.OriginalComponent is ReportPage)
            {
                var page = (ReportPage)model.OriginalComponent.OriginalComponent;
                // The toggle's on state (横向) gives landscape. Margins and paper size are given in
                // millimetres, matching the "mm" labels beside the inputs, so a left margin of "8"
                // means 8 mm.
                page.Landscape = toggle_FX.Status;
                page.TopMargin = Converter.StringToFloat(radSpinEditorTopSpan.Text);
                page.LeftMargin = Converter.StringToFloat(radSpinEditorLeftSpan.Text);
                page.PaperWidth = Converter.StringToFloat(PaperWidth.Text);
                page.PaperHeight = Converter.StringToFloat(PaperHeight.Text);
                // Unlimited sizes and the right and bottom margins are copied from the prepared
                // page model. Only top, left, width, height and orientation come from the
                // controls.
                page.UnlimitedHeight = model.UnlimitedHeight;
                page.UnlimitedWidth = model.UnlimitedWidth;
                page.RightMargin = model.RightMargin;
                page.BottomMargin = model.BottomMargin;
            }
            Invoke(new Action(() =>
            {
                enviro.ReportSettings.ShowProgress = true;
                // The refresh re-renders the report with the new page settings, and the page-count
                // label is then set from the preview.
                report.Preview.RefreshReport();
                skinLabelPageCount.Text = previewControlPinZheng.PageCount.ToString();
            }));

        }

        #endregion
    }
}
