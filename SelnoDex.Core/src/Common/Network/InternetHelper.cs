using System;
using System.Runtime.InteropServices;

namespace SelnoDex.Core.Common.Network
{
    public static class InternetHelper
    {
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int flags, int reserved);

        /// <summary>
        /// 是否连接到网络；没有 wininet 的系统上按网卡状态判断
        /// </summary>
        public static bool IsConnected(out int flags)
        {
            try
            {
                return InternetGetConnectedState(out flags, 0);
            }
            catch (DllNotFoundException)
            {
                flags = 0;
                return NetworkStatus.IsAvailable;
            }
        }
    }
}
