using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LedgerServer;
using SelnoDex.Core.Common;
using Xunit;

namespace SelnoDex.Tests
{
    // What the test classes share: the server stand-in on a free port, and reading, waiting on and answering the forms.
    public static class Support
    {
        // Starts the server stand-in from its seed on a free loopback port, its data under dataDir; url is its address.
        public static Ledger StartServer(string dataDir, out string url)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port;
            var ledger = new Ledger(url + "/", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LedgerServer.seed.json"), dataDir);
            ledger.Start();
            return ledger;
        }

        // Removes a user's store beside the exe: data/<uid>.db and the folder data/<uid>/.
        public static void RemoveStore(string uid)
        {
            foreach (string path in Directory.GetFileSystemEntries(Path.Combine(CommonUtil.GetCurrentDirectory(), "data"), uid + "*"))
            {
                if (Directory.Exists(path)) Directory.Delete(path, true); else File.Delete(path);
            }
        }

        // Writes a small JPEG of the colour numbered n, so that no two numbers share an MD5.
        public static string WriteImage(string path, int n, int width = 40, int height = 30)
        {
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.FromArgb(n * 40 % 256, n * 90 % 256, n * 150 % 256));
                }
                bitmap.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        // A field of the object's class or of one of its bases.
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        // Pumps the message loop until the condition holds, for at most 15 seconds.
        public static void Until(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(15);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Answers each dialog of type T once it shows, from inside its modal loop, until disposed.
        public static System.Windows.Forms.Timer Answer<T>(Action<T> answer) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            var done = new HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.OfType<T>().Where(f => f.Visible && done.Add(f)).ToList())
                {
                    answer(form);
                }
            };
            timer.Start();
            return timer;
        }

        // Answers the next modal dialog of type T once it shows, from inside its modal loop.
        public static System.Windows.Forms.Timer WhenShown<T>(Action<T> answer) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form != null)
                {
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
            return timer;
        }
    }
}
