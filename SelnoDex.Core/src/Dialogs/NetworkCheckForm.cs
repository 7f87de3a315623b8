/*
 * Runs a network diagnostics dialog. On load it fills the version and operating system labels.
 * Once the form is shown, a background worker repeats a round of TCP connect probes about every
 * second and shows each result as a status icon. Worker results reach controls only through
 * UpdateControl and ShowMessage, which marshal onto the UI thread. Each round also reads the proxy
 * settings from the current user's registry and fetches a network time for the clock label.
 * Closing the form cancels the worker and detaches the availability handler that Shown attached.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Core.Common.Network;
using SelnoDex.Core.Properties;

namespace SelnoDex.Core.Dialogs
{
    public partial class NetworkCheckForm : CCWin.CCSkinMain
    {
        /// <summary>
        /// Created in Shown, so it stays null if the form closes before being shown. Both close
        /// handlers check for that.
        /// </summary>
        private BackgroundWorker _checkWorker;

        public NetworkCheckForm()
        {
            InitializeComponent();
            Icon = CommonUtil.LogoIcon;
            Load += NetworkCheckForm_Load;
            Shown += NetworkCheckForm_Shown;
            FormClosing += NetworkCheckForm_FormClosing;
            FormClosed += NetworkCheckForm_FormClosed;
        }

        /// <summary>
        /// Unsubscribing stops NetworkStatus from calling into this form after it has closed. Any
        /// exception from cancelling or disposing the worker is swallowed.
        /// </summary>
        void NetworkCheckForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            NetworkStatus.AvailabilityChanged -= DoAvailabilityChanged;
            try
            {
                if (_checkWorker != null)
                {
                    _checkWorker.CancelAsync();
                    _checkWorker.Dispose();
                }
            }
            catch
            {
            }
        }

        void NetworkCheckForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_checkWorker != null)
                {
                    _checkWorker.CancelAsync();
                    _checkWorker.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The worker starts here rather than in Load, so the dialog is already visible while the
        /// first round of probes blocks for up to several seconds.
        /// </summary>
        void NetworkCheckForm_Shown(object sender, EventArgs e)
        {
            NetworkStatus.AvailabilityChanged += DoAvailabilityChanged;

            _checkWorker = new BackgroundWorker();
            _checkWorker.WorkerSupportsCancellation = true;
            _checkWorker.DoWork += _checkWorker_DoWork;
            _checkWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Called from the worker thread. When off the UI thread it re-enters itself through a
        /// synchronous Invoke, so the worker waits until the icon has changed. A true result shows
        /// the green icon and false shows the error icon.
        /// </summary>
        private void UpdateControl(PictureBox control, bool enbable)
        {
            if (InvokeRequired)
            {
                Invoke(new UpadteControlDelegate(UpdateControl), new object[] { control, enbable });
                return;
            }

            control.Image = enbable ? Resources.green_icon : Resources.error_icon;
        }

        /// <summary>
        /// Uses the same UI-thread marshalling as UpdateControl, but sets label text.
        /// </summary>
        private void ShowMessage(Label label, string message)
        {
            if (InvokeRequired)
            {
                Invoke(new ShowMessageDelegate(ShowMessage), new object[] { label, message });
                return;
            }

            label.Text = message;
        }

        /// <summary>
        /// Cancellation is checked only at the top of each round. A cancel request therefore takes
        /// effect after the current round's probes finish, and each probe can take up to its 5000
        /// ms timeout.
        /// </summary>
        private void _checkWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                if (_checkWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                int flags;
                bool isNet = InternetHelper.IsConnected(out flags);//网络状态
                ShowMessage(labelDaiLi, GetProxyStatus() ? GetProxyServer() : "无");//代理状态
                bool isLocalNetworkOk = IsHostAlive("www.baidu.com", 80, 5000);//局域网状态
                UpdateControl(pictureBoxLocal, isLocalNetworkOk);

                // Each later match overrides an earlier one. If AppType contains more than one of
                // the substrings, the last check wins. If it contains none, the first host stays.
                string hostUrl = "www.accounting-client.example";
                if (GalvaraApiHelper.AppType.Contains("通用"))
                {
                    hostUrl = "www.accounting-client.example";
                }
                if (GalvaraApiHelper.AppType.Contains("企业"))
                {
                    hostUrl = "e.accounting-client.example";
                }
                if (GalvaraApiHelper.AppType.Contains("律师"))
                {
                    hostUrl = "lawyer.accounting-client.example";
                }
                bool isLoginServerReach = IsHostAlive(hostUrl, 80, 5000); //登录服务器状态
                UpdateControl(pictureBoxLogin, isLoginServerReach);
                // The print icon has no probe of its own; it mirrors the login server result.
                UpdateControl(pictureBoxPrint, isLoginServerReach); //打印通道状态

                // Host and port come from the server name parsed as a URI. With no explicit port,
                // Uri supplies the scheme default, for example 80 for http.
                var billServer = new Uri(GalvaraApiHelper.StrServerName);
                bool isBillServerReach = IsHostAlive(billServer.Host, billServer.Port, 5000); //客户端服务器状态
                UpdateControl(pictureBoxBill, isBillServerReach);

                // The setting is read as host:port. Element 0 is the host and element 1 is parsed
                // as the port number.
                string[] updateServer = CommonUtil.GetAppSettingKeyValue(System.Reflection.Assembly.GetExecutingAssembly().Location, "UpdateServer", "203.0.113.27:8088").Split(':');
                bool isUpdateServerReach = IsHostAlive(updateServer[0], int.Parse(updateServer[1]), 5000); //升级服务器
                UpdateControl(pictureBoxUpadte, isUpdateServerReach);

                // The overall message reports normal only when the InternetHelper flag and all
                // four probes succeed. Any single failure gives the partial-failure message.
                if (isNet && isLocalNetworkOk && isLoginServerReach && isBillServerReach && isUpdateServerReach) //网络状态正常
                {
                    ShowMessage(labelResult, "当前网络正常");
                }
                else  //网络状态异常
                {
                    ShowMessage(labelResult, "当前部分网络异常");
                }

                ShowMessage(labelSystemTime, GetBeijingTime().ToString("yyyy-MM-dd HH:mm:ss"));

                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Reads the ProxyServer value from the per-user Internet Settings key. If the value is
        /// absent, ToString throws, and the catch returns an empty string.
        /// </summary>
        private string GetProxyServer()
        {
            try
            {
                RegistryKey registry = Registry.CurrentUser;
                RegistryKey internetSettings = registry.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", true);
                var value = internetSettings?.GetValue("ProxyServer").ToString();
                registry.Close();
                return value;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Treats the proxy as enabled only when ProxyEnable converts to exactly 1. A missing key
        /// or value converts to 0, which means disabled.
        /// </summary>
        private bool GetProxyStatus()
        {
            try
            {
                RegistryKey registry = Registry.CurrentUser;
                RegistryKey internetSettings = registry.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Internet Settings", true);
                int status = Convert.ToInt32(internetSettings?.GetValue("ProxyEnable"));
                registry.Close();
                return status == 1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Refreshes the local network icon between worker rounds. UpdateControl takes care of the
        /// thread if the event is raised off the UI thread.
        /// </summary>
        private void DoAvailabilityChanged(object sender, SelnoDex.Core.Common.NetworkStatusChangedArgs e)
        {
            UpdateControl(pictureBoxLocal, NetworkStatus.IsAvailable);
        }

        /// <summary>
        /// TcpClientConnector is expected to return null when no connection was made within the
        /// timeout. A non-null client counts as reachable and is closed at once, along with its
        /// stream. Any exception during that cleanup counts as unreachable.
        /// </summary>
        private static bool IsHostAlive(string hostname, int port = 80, int millisecondsTimeout = 5000)
        {
            TcpClient tcpClient = TcpClientConnector.Connect(hostname, port, millisecondsTimeout);
            try
            {
                if (tcpClient != null)
                {
                    tcpClient.GetStream().Close();
                    tcpClient.Close();

                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// These labels are filled once. The time label is replaced by each worker round, and the
        /// proxy label keeps its placeholder until the first round finishes.
        /// </summary>
        private void NetworkCheckForm_Load(object sender, EventArgs e)
        {
            labelVersion.Text = AssemblyVersion;
            labelSystemType.Text = SystemInfoHelper.GetSystemName();
            labelSystemVersion.Text = SystemInfoHelper.GetSystemType();
            labelSystemTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            labelDaiLi.Text = "无";
        }

        private string AssemblyVersion
        {
            get
            {
                Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return version.ToString();
            }
        }

        /// <summary>
        /// Splits the response on ';' and strips CRLFs. Fields 1, 2, 3, 5, 6 and 7 hold year,
        /// month, day, hours, minutes and seconds, each after a prefix such as "nmonth=". For
        /// example, "nmonth=7" yields "7". Field 4 is skipped. Any request or parse failure falls
        /// back to local DateTime.Now, so the label always gets a time.
        /// </summary>
        private static DateTime GetBeijingTime()
        {
            WebRequest request = null;
            WebResponse response = null;
            try
            {
                request = WebRequest.Create("http://time.beijing-time.org/time.asp");
                response = request.GetResponse();
                string htmlS;
                using (Stream resStream = response.GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(resStream, Encoding.UTF8))
                    {
                        htmlS = sr.ReadToEnd();
                    }
                }

                string[] fields = htmlS.Split(';');
                for (int i = 0; i < fields.Length; i++)
                {
                    fields[i] = fields[i].Replace("\r\n", "");
                }

                string year = fields[1].Substring(fields[1].IndexOf("nyear=", StringComparison.Ordinal) + 6);
                string month = fields[2].Substring(fields[2].IndexOf("nmonth=", StringComparison.Ordinal) + 7);
                string day = fields[3].Substring(fields[3].IndexOf("nday=", StringComparison.Ordinal) + 5);
                string hrs = fields[5].Substring(fields[5].IndexOf("nhrs=", StringComparison.Ordinal) + 5);
                string min = fields[6].Substring(fields[6].IndexOf("nmin=", StringComparison.Ordinal) + 5);
                string sec = fields[7].Substring(fields[7].IndexOf("nsec=", StringComparison.Ordinal) + 5);
                DateTime time = DateTime.Parse(year + "-" + month + "-" + day + " " + hrs + ":" + min + ":" + sec);
                return time;
            }
            catch (WebException)
            {
                return DateTime.Now;
            }
            catch (Exception)
            {
                return DateTime.Now;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
            }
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
        /// Signatures match ShowMessage and UpdateControl so that Invoke can call them back on the
        /// UI thread.
        /// </summary>
        private delegate void ShowMessageDelegate(Label label, string info);

        private delegate void UpadteControlDelegate(PictureBox control, bool enable);
    }
}
