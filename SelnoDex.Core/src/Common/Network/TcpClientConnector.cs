using System.Net.Sockets;

namespace SelnoDex.Core.Common.Network
{
    public static class TcpClientConnector
    {
        /// <summary>
        /// 在超时内连上返回 TcpClient，否则返回 null
        /// </summary>
        public static TcpClient Connect(string host, int port, int millisecondsTimeout)
        {
            var client = new TcpClient();
            try
            {
                var result = client.BeginConnect(host, port, null, null);
                if (result.AsyncWaitHandle.WaitOne(millisecondsTimeout) && client.Connected)
                {
                    client.EndConnect(result);
                    return client;
                }
            }
            catch (SocketException)
            {
            }
            client.Close();
            return null;
        }
    }
}
