using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DorsaVo.Entities;
using DorsaVo.Utils;
using Google.FlatBuffers;
using LedgerServer;
using Newtonsoft.Json;
using SelnoDex.API;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Bill;
using SelnoDex.Data.User;
using Xunit;

namespace SelnoDex.Tests.Server
{
    // The server stand-in, started in this process on a free port and called through the programs' own API code.
    [Collection("SelnoDex static state")]
    public class LedgerServerTests : IClassFixture<LedgerServerTests.Running>
    {
        public class Running : IDisposable
        {
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "ledger-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            public readonly string Url;
            readonly Ledger _ledger;

            public Running()
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://127.0.0.1:" + port;
                _ledger = new Ledger(Url + "/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LedgerServer.seed.json"), Dir + "data");
                _ledger.Start();
            }

            public void Dispose()
            {
                _ledger.Stop();
                Directory.Delete(Dir, true);
            }
        }

        readonly Running _server;

        public LedgerServerTests(Running server)
        {
            _server = server;
            // The helper reads the address once from SelnoDex.Core.dll.config; point it at this server.
            typeof(GalvaraApiHelper).GetField("StrServerName").SetValue(null, server.Url);
        }

        static Result<UserInfoEx> Login(string password)
        {
            var login = GalvaraApi.Login("demo", password);
            CommonUtil.LoginUserInfo = login.Data;
            return login;
        }

        [Fact]
        public void LoginListsCustomersAndRefusesWrongPassword()
        {
            var refused = Login("wrong");
            Assert.Equal("用户名或者密码不正确", refused.Msg);
            Assert.Null(refused.Data);

            var login = Login("demo123");
            Assert.Equal("", login.Msg);
            Assert.Equal(3, login.Data.CustomerList.Count);
            var list = GalvaraApi.GetCustomerList();
            Assert.Equal("", list.Msg);
            var customer = list.Data.Single(c => c.Id == "101");
            Assert.Equal("星河商贸有限公司", customer.CustomerName);
            Assert.Equal(new PeriodInfo("202612"), customer.Periods.First());
            Assert.Equal(12, customer.Periods.Count);
        }

        [Fact]
        public void UploadedBillIsCountedInTheStatistics()
        {
            Login("demo123");
            var customer = GalvaraApi.GetCustomerList().Data.Single(c => c.Id == "102");
            Func<int> uploaded = () => JsonConvert.DeserializeObject<HistoryBillInfo>(GalvaraApiHelper.GetBillStatistics("2026", "102")).Data["202611"].UpLoad;
            int before = uploaded();
            File.WriteAllBytes(_server.Dir + "bill.jpg", new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 0xFF, 0xD9 });

            var bill = GalvaraApi.Upload(new UploadableBillInfo(new BillInfo { Customer = customer, Period = new PeriodInfo("202611"), ImagePath = _server.Dir + "bill.jpg" }));

            Assert.Equal(UploadStateEnum.Uploaded, bill.State);
            Assert.False(string.IsNullOrEmpty(bill.Number));
            Assert.Equal(before + 1, uploaded());
        }

        [Fact]
        public void VoucherPrintDataHoldsTheVouchersOfThePeriodAsked()
        {
            Login("demo123");
            string query = JsonConvert.SerializeObject(new GetPingZhengEntity { beginPeriod = "2026-12", endPeriod = "2026-12", vids = new List<int>(), expNum = 5, expWords = 35 });
            var res = JsonConvert.DeserializeObject<Result>(GalvaraApiHelper.GetPingZheng("101", query));
            Assert.Equal("0", res.Code);

            // As the print form does: download beside the program, unzip there, read fb.dat.
            var down = new DownFileHelper();
            string message;
            Assert.True(down.Download(res.Data.ToString(), _server.Dir + "fb.zip", out message), message);
            Assert.True(down.ZipToFile(_server.Dir + "fb.zip", _server.Dir, out message), message);
            var list = VoucherList.GetRootAsVoucherList(new ByteBuffer(File.ReadAllBytes(_server.Dir + "fb.dat")));

            // Stored last to first, as the print form reads it; 记-2 has seven entries, so two pages of five.
            var vouchers = Enumerable.Range(0, list.ListLength).Select(i => list.List(i).Value).Reverse().ToList();
            Assert.Equal(new[] { "记-1", "记-2", "记-2", "记-3" }, vouchers.Select(v => v.VoucherTitleNumber));
            Assert.Equal(new[] { "", "1/2", "2/2", "" }, vouchers.Select(v => v.Sharding));
            Assert.All(vouchers, v => Assert.StartsWith("2026-12", v.AccountDate));
            Assert.Equal("2741.00", vouchers[1].TotalCredit);
            Assert.Equal("贰仟柒佰肆拾壹元整", vouchers[1].AmountInWords);
            Assert.Equal("100201 银行存款-工商银行", vouchers[2].Entries(0).Value.AccountName);
        }
    }
}
