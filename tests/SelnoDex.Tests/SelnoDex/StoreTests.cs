/*
 * Drives the local store and the operation log the way the main window does, then checks the
 * results on disk and in SQLite. Each test first calls Login, which points UtilCommon and Global
 * at the test's user, customer and period, and reopens the store only when DataProvider is on a
 * different database. Bills and documents are made from text files written to a per-test temp
 * folder. Results are read back through DataProvider's select methods, or by querying table
 * columns and the log table directly. Dispose deletes the temp folder and every store entry whose
 * name starts with the uid.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using SelnoDex.Core.Common;
using SelnoDex.Core.Entities;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Document;
using SelnoDex.Data.User;
using SelnoDex.Providers;
using SelnoDex.Providers.DataProviders;
using SelnoDex.Providers.Operation;
using SelnoDex.Utils;
using Xunit;
using static SelnoDex.Tests.Support;

namespace SelnoDex.Tests.SelnoDex
{
    // The local store (data/<uid>.db, data/<uid>/) and the operation log (data.dll), through
    // DataProvider and Operation as the main window calls them. Each test logs in as a new user,
    // so its store is new and is removed afterwards. DataProvider, Operation, Global and
    // UtilCommon are static: tests that set them share this collection, so they don't run at once.
    [Collection("SelnoDex static state")]
    public class StoreTests : IDisposable
    {
        /// <summary>
        /// The 12 hex digits keep users unique across runs, and because RemoveStore matches uid +
        /// "*", the "&lt;uid&gt;old" store built in the migration test is removed along with the
        /// main one.
        /// </summary>
        private readonly string uid = "store" + Guid.NewGuid().ToString("N").Substring(0, 12);
        /// <summary>
        /// Input files live here, outside the store, so the tests can check that the store keeps
        /// its own copies.
        /// </summary>
        private readonly string source = Path.Combine(Path.GetTempPath(), "store" + Guid.NewGuid().ToString("N"));
        private readonly CustomerInfoEx customer = new CustomerInfoEx { Id = "c1", CustomerName = "客户一" };
        /// <summary>
        /// Six digits, year then month, matching the period varchar(6) column and the '202601' row
        /// written into the old-format store.
        /// </summary>
        private readonly PeriodInfo period = new PeriodInfo("202601");

        public StoreTests()
        {
            // As Portal does: the working folder is the program's folder.
            Environment.CurrentDirectory = CommonUtil.GetCurrentDirectory();
            // NewFile writes into this folder, and Dispose deletes it recursively, so it has to
            // exist from the start.
            Directory.CreateDirectory(source);
        }

        public void Dispose()
        {
            Directory.Delete(source, true);
            RemoveStore(uid);
        }

        // As login and the next start do: the user id is set, then the first use of DataProvider
        // opens the store, resets interrupted uploads and clears finished ones (its static
        // constructor; once it has run, the same three calls).
        private void Login(string id)
        {
            UtilCommon.UserId = id;
            UtilCommon.UserName = "测试";
            // Operation.Log stamps each row with this customer's id and name, and UserName becomes
            // user_name, which is where "c1|客户一|测试" in the log test comes from.
            Global.Customer = customer;
            Global.Period = period;
            // Cleared so an auxiliary or directory set by an earlier test in the collection can't
            // filter this test's selects or inserts.
            Global.Auxiliary = null;
            Global.Directory = null;
            // DbFile is the relative path of the open store. If this user's store is already open,
            // nothing is reopened, so rows inserted earlier in the test are not reset or cleared.
            if (DataProvider.DbFile != "data/" + id + ".db")
            {
                Restart(id);
            }
        }

        /// <summary>
        /// The next-start test also calls this directly with the same uid, to run the reset and
        /// clear on a store that already holds data.
        /// </summary>
        private static void Restart(string id)
        {
            DataProvider.InitDataBase(id);
            DataProvider.Reset();
            DataProvider.Clear();
        }

        private string NewFile(string content)
        {
            // A GUID name keeps files with equal content apart. The .jpg content is plain text,
            // and the store accepts it as shown by the inserts below.
            string file = Path.Combine(source, Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllText(file, content);
            return file;
        }

        private string Stored(string relative)
        {
            // Store paths such as ImagePath are relative, and the constructor sets the working
            // folder to the program's folder, so resolving against it finds the same files the
            // program uses.
            return Path.Combine(CommonUtil.GetCurrentDirectory(), relative);
        }

        private BillInfo Find(List<BillInfo> bills, string id)
        {
            // Returns null when no bill has the id, which is how the test sees that the Uploaded
            // bill was removed.
            return bills.Find(b => b.Id == id);
        }

        private static List<string> Columns(string db, string table)
        {
            var columns = new List<string>();
            // With Pooling=false the file handle closes on dispose, so RemoveStore can delete the
            // database afterwards.
            using (var conn = new SQLiteConnection("Data Source=" + db + ";Pooling=false"))
            {
                conn.Open();
                using (var reader = new SQLiteCommand("PRAGMA table_info(" + table + ")", conn).ExecuteReader())
                {
                    while (reader.Read()) columns.Add((string)reader["name"]);
                }
            }
            return columns;
        }

        [Fact]
        public void StoreIsCreatedForNewUserAndOldStoreIsMigrated()
        {
            // The first Login for a new uid creates data/<uid>.db with every table, plus the
            // data/<uid>/ folder.
            Login(uid);
            string db = Stored("data/" + uid + ".db");
            Assert.True(Directory.Exists(Stored("data/" + uid)));
            foreach (string table in new[] { "bills", "documents", "attachments", "auxiliaries", "directories" })
            {
                Assert.NotEmpty(Columns(db, table));
            }

            // A store from an older version: no directories table, bills without dir_id,
            // documents without name, aux_ids and project_items.
            string old = uid + "old";
            // Writing the old schema by hand, before any Login for this id, means the upgrade runs
            // on a database that already exists.
            using (var conn = new SQLiteConnection("Data Source=" + Stored("data/" + old + ".db") + ";Pooling=false"))
            {
                conn.Open();
                new SQLiteCommand(@"create table bills(id varchar(32) primary key, number varchar(32), image_name_svr varchar(255),
                    reupload_number varchar(255), type int, count int, aux_id varchar(32), document_id varchar(32), status int,
                    image varchar(128), md5 varchar(32), customer_id varchar(32), period varchar(6),
                    create_time timestamp default (datetime('now', 'localtime')), is_delete bool default false);
                    create table documents(id varchar(32) primary key, number varchar(32), image_name_svr varchar(255),
                    folder_id varchar(32), kind int, cost_type int, count int, manager_id varchar(32), manager ntext,
                    department_id varchar(32), department ntext, status int, image varchar(128), md5 varchar(32),
                    customer_id varchar(32), period varchar(6), create_time timestamp default (datetime('now', 'localtime')),
                    is_delete bool default false);
                    create table attachments(id varchar(32) primary key, parent_id varchar(32), kind int, file_path varchar(128),
                    md5 varchar(32), status int, customer_id varchar(32), period varchar(6),
                    create_time timestamp default (datetime('now', 'localtime')), is_delete bool default false);
                    create table auxiliaries(id varchar(32) primary key, name varchar(256), customer_id varchar(32),
                    create_time timestamp default (datetime('now', 'localtime')), is_delete bool default false);
                    insert into bills(id, number, type, count, status, image, md5, customer_id, period)
                    values('b1', null, 0, 0, -1, 'x.jpg', 'm', 'c1', '202601');", conn).ExecuteNonQuery();
            }
            // DbFile now differs from "data/<old>.db", so Restart runs and InitDataBase adds the
            // missing column and table.
            Login(old);
            string oldDb = Stored("data/" + old + ".db");
            Assert.Contains("dir_id", Columns(oldDb, "bills"));
            Assert.Contains("name", Columns(oldDb, "documents"));
            Assert.Contains("aux_ids", Columns(oldDb, "documents"));
            Assert.Contains("project_items", Columns(oldDb, "documents"));
            Assert.NotEmpty(Columns(oldDb, "directories"));
            // The old row is still there and reads back.
            Assert.Equal(UploadStateEnum.Normal, DataProvider.SelectBillsByAuxiliaryOrDirectory(customer, period, null, null).Find(b => b.Id == "b1").State);
        }

        [Fact]
        public void ImportWithAMissingFileStoresAndReturnsNoBill()
        {
            Login(uid);
            // One existing file and one missing file: the result is empty, and the select below
            // shows the existing file was not stored either.
            Assert.Empty(DataProvider.InsertBillsFromFile(customer, period, null, null, new[] { NewFile("a"), Path.Combine(source, "missing.jpg") }));
            Assert.Empty(DataProvider.SelectBillsByAuxiliaryOrDirectory(customer, period, null, null));
        }

        [Fact]
        public void NextStartResetsInterruptedUploadsAndClearsFinishedOnes()
        {
            Login(uid);
            // Five states covering each outcome after a restart: the first three return to Normal,
            // HeaderUploaded stays, and Uploaded is removed together with its image.
            var states = new[] { UploadStateEnum.Waiting, UploadStateEnum.Uploading, UploadStateEnum.Failed, UploadStateEnum.HeaderUploaded, UploadStateEnum.Uploaded };
            var bills = new List<BillInfo>();
            foreach (var state in states)
            {
                var bill = DataProvider.InsertBillFromFile(customer, period, null, null, NewFile(state.ToString()));
                // Bills are inserted first and then moved to each state, because
                // InsertBillFromFile has no state argument.
                DataProvider.UpdateBillInfo(bill, state);
                bills.Add(bill);
            }
            var document = NewDocument(UploadStateEnum.Uploaded, NewFile("document"), NewFile("document bill"));
            // The path of the document's bill is read now, because after the restart the document
            // and its bills are gone and the path could no longer be looked up.
            string documentBill = DataProvider.SelectBillsByDocument(customer, period, document)[0].ImagePath;
            string stray = "data/" + uid + "/stray.jpg";
            // A file under the user's folder that no row refers to; the restart is expected to
            // delete it.
            File.WriteAllText(Stored(stray), "left by a crash");

            // Same uid, so this is the next start for the same user, not a new login.
            Restart(uid);

            var left = DataProvider.SelectBillsByAuxiliaryOrDirectory(customer, period, null, null);
            Assert.Equal(UploadStateEnum.Normal, Find(left, bills[0].Id).State);
            Assert.Equal(UploadStateEnum.Normal, Find(left, bills[1].Id).State);
            Assert.Equal(UploadStateEnum.Normal, Find(left, bills[2].Id).State);
            Assert.Equal(UploadStateEnum.HeaderUploaded, Find(left, bills[3].Id).State);
            Assert.Null(Find(left, bills[4].Id));
            Assert.True(File.Exists(Stored(bills[0].ImagePath)));
            Assert.False(File.Exists(Stored(bills[4].ImagePath)));
            Assert.Empty(DataProvider.SelectDocuments(customer, period));
            Assert.False(File.Exists(Stored(document.ImagePath)));
            Assert.False(File.Exists(Stored(documentBill)));
            Assert.False(File.Exists(Stored(stray)));
        }

        /// <summary>
        /// The image is copied into the store and its MD5 is taken from the source file. The bill
        /// files go in the first list and the second list is empty.
        /// </summary>
        private DocumentInfo NewDocument(UploadStateEnum state, string image, params string[] bills)
        {
            var document = new DocumentInfo
            {
                Id = Guid.NewGuid().ToString("N"),
                Name = "报销单",
                Number = string.Empty,
                Kind = DocumentKind.Reimbursement,
                ManagerId = "e1",
                Manager = "员工",
                UploadState = state,
                Customer = customer,
                Period = period,
                ImagePath = DataProvider.CopyToImageFolder(image),
                Md5 = Md5Helper.ComputeFileMd5(image)
            };
            // The DocumentInfo that CreateDocument returns is used afterwards, so its ImagePath is
            // the stored copy.
            return DataProvider.CreateDocument(document, new List<string>(bills), new List<string>());
        }

        [Fact]
        public void OperationIsLoggedToDataDll()
        {
            Login(uid);
            // MainForm's shapes: one argument, and named description.
            Operation.Log("启动事务");
            Operation.Log("删除", uid, "辅助核算", description: "删除辅助核算");
            Operation.DeleteBill(uid + "b", "删除票据");

            // The log has its own database, data.dll in Operation.DataFolder, separate from the
            // user's store.
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(Operation.DataFolder, Operation.DbFile) + ";Pooling=false"))
            {
                conn.Open();
                var rows = new List<string>();
                // rowid keeps the insert order when two rows share a create_time.
                var cmd = new SQLiteCommand("select operation, target, target_type, parent, message, customer_id, customer_name, user_name from log where user_id=@uid order by create_time, rowid", conn);
                cmd.Parameters.AddWithValue("@uid", uid);
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        // string.Join writes null values as empty strings, so "启动事务|||||c1|客户一|测试"
                        // has empty target, target_type, parent and message.
                        rows.Add(string.Join("|", values));
                    }
                }
                // DeleteBill writes operation 删除 with target type 票据 and its argument as the
                // message, as the third row shows.
                Assert.Equal(new[]
                {
                    "启动事务|||||c1|客户一|测试",
                    "删除|" + uid + "|辅助核算||删除辅助核算|c1|客户一|测试",
                    "删除|" + uid + "b|票据||删除票据|c1|客户一|测试"
                }, rows);
            }
        }
    }
}
