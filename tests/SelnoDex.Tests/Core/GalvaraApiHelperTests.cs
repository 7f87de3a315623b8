using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using SelnoDex.Core.Api;
using SelnoDex.Core.Common;
using SelnoDex.Core.Entities;
using Xunit;
using Res = SelnoDex.Core.Properties.Resources;

namespace SelnoDex.Tests.Core
{
    // GalvaraApiHelper reads its server address once, from SelnoDex.Core.dll.config; each run gets a fresh AppDomain.
    public class GalvaraApiHelperTests
    {
        [Serializable]
        public class Call
        {
            public string Path, Query, Body;
            public Dictionary<string, string> Headers = new Dictionary<string, string>();
        }

        // Runs in the fresh AppDomain: points the config at a listener on 127.0.0.1, logs in, asks for voucher print data.
        public class Runner : MarshalByRefObject
        {
            public List<Call> Run(out string uid, out string token, out string printReply)
            {
                var calls = new List<Call>();
                string dll = typeof(GalvaraApiHelper).Assembly.Location, config = dll + ".config", saved = File.ReadAllText(config);
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                var listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                var server = new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            var ctx = listener.GetContext();
                            var call = new Call { Path = ctx.Request.Url.AbsolutePath, Query = ctx.Request.Url.Query, Body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd() };
                            foreach (string key in ctx.Request.Headers.AllKeys)
                                call.Headers[key.ToLower()] = ctx.Request.Headers[key];
                            lock (calls) calls.Add(call);
                            string reply = call.Body.Contains("username")
                                ? "{\"data\":{\"uid\":10001,\"token\":\"tk-1\",\"userName\":\"演示会计\",\"customerList\":[]},\"errorCode\":0,\"errorMsg\":\"\"}"
                                : "{\"data\":\"http://127.0.0.1/fb.zip\",\"errorCode\":0,\"errorMsg\":\"\"}";
                            byte[] bytes = Encoding.UTF8.GetBytes(reply);
                            ctx.Response.ContentType = "application/json";
                            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                            ctx.Response.Close();
                        }
                    }
                    catch (Exception)
                    {
                        // the listener was stopped
                    }
                }) { IsBackground = true };
                server.Start();
                try
                {
                    CommonUtil.SaveAppSettingKeyValue(dll, CommonUtil.GetAppSettingKeyValue(dll, "ServerName"), "http://127.0.0.1:" + port + "/");
                    JsonConvert.DeserializeObject<Result<UserInfo>>(GalvaraApiHelper.Login("demo", "demo123"));
                    uid = GalvaraApiHelper.Uid;
                    token = GalvaraApiHelper.Token;
                    printReply = GalvaraApiHelper.GetPingZheng("101", "{\"beginPeriod\":\"2024-1\",\"endPeriod\":\"2024-3\",\"vids\":[]}");
                }
                finally
                {
                    listener.Stop();
                    File.WriteAllText(config, saved);
                }
                return calls;
            }
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
        }

        // server-api.md §3: md5(body_uri_uid_ua_nonce_ts_token_V&K), K picked by x-rands.
        private static void AssertSigned(Call call, string uri, string uid, string token)
        {
            var h = call.Headers;
            string key = new[] { "token", "param", "uri", "uid", "ua", "nonce", "timestamp" }[int.Parse(h["x-rands"])];
            string value = new Dictionary<string, string> { ["token"] = token, ["param"] = call.Body, ["uri"] = uri, ["uid"] = uid, ["ua"] = "c#client", ["nonce"] = h["x-nonce"], ["timestamp"] = h["x-timestamp"] }[key];
            Assert.Equal(uri, call.Path);
            Assert.Equal("?t=" + h["x-timestamp"], call.Query);
            Assert.Equal(uid, h["x-uid"]);
            Assert.Equal(token, h["x-token"]);
            Assert.Equal("c#client", h["user-agent"]);
            Assert.Equal(Md5(call.Body + "_" + uri + "_" + uid + "_c#client_" + h["x-nonce"] + "_" + h["x-timestamp"] + "_" + token + "_" + value + "&" + key), h["x-signature"]);
        }

        [Fact]
        public void LoginThenPrintDataAreSignedPostsToTheResourcePaths()
        {
            AppDomain domain = AppDomain.CreateDomain("api", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
                List<Call> calls = runner.Run(out string uid, out string token, out string printReply);

                Assert.Equal(2, calls.Count);
                Assert.Equal("10001", uid);
                Assert.Equal("tk-1", token);
                Assert.Equal("{\"username\":\"demo\",\"password\":\"demo123\",\"source\":\"xiaodou\"}", calls[0].Body);
                Assert.Equal("", calls[0].Headers["x-cid"]);
                AssertSigned(calls[0], "/openapi/upload/" + Res.LoginUrl, "", "");

                Assert.Equal("{\"beginPeriod\":\"2024-1\",\"endPeriod\":\"2024-3\",\"vids\":[]}", calls[1].Body);
                Assert.Equal("101", calls[1].Headers["x-cid"]);
                AssertSigned(calls[1], "/" + Res.GetPingZhengUrl, "10001", "tk-1");
                Assert.Equal("http://127.0.0.1/fb.zip", JsonConvert.DeserializeObject<Result>(printReply).Data);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }
}
