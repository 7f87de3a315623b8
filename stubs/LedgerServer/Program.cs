// Stand-in for the bookkeeping service: listens on http://127.0.0.1:18080/, the address SelnoDex.Core.dll.config
// points at (or on the prefix given as the first argument), with the state of LedgerServer.seed.json beside the exe.
using System;
using System.IO;

namespace LedgerServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:18080/";
            var ledger = new Ledger(prefix, Path.Combine(dir, "LedgerServer.seed.json"), Path.Combine(dir, "LedgerData"));
            ledger.Start();
            Console.WriteLine("记账服务替身已启动：" + prefix + "（Ctrl+C 退出）");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
