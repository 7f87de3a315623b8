using System.Net.NetworkInformation;

namespace SelnoDex.Core.Common.Network
{
    /// <summary>
    /// 本机网络是否可用（不计回环和隧道网卡），变化时发出 AvailabilityChanged（在非界面线程上）
    /// </summary>
    public static class NetworkStatus
    {
        private static bool _isAvailable;

        static NetworkStatus()
        {
            _isAvailable = IsAvailable;
            NetworkChange.NetworkAvailabilityChanged += (sender, e) => Refresh();
            NetworkChange.NetworkAddressChanged += (sender, e) => Refresh();
        }

        public static event NetworkStatusChangedHandler AvailabilityChanged;

        public static bool IsAvailable
        {
            get
            {
                return NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up
                    && n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.NetworkInterfaceType != NetworkInterfaceType.Tunnel);
            }
        }

        private static void Refresh()
        {
            bool available = IsAvailable;
            if (available == _isAvailable)
                return;
            _isAvailable = available;
            AvailabilityChanged?.Invoke(null, new NetworkStatusChangedArgs(available));
        }
    }
}
