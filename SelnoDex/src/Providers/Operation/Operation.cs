/*
 * Keeps an operation log in a local SQLite file: the static constructor opens the database once
 * and hooks application exit, and the Log helpers build entries for the shared connection. Each
 * entry is first appended to the in-memory Items list, then SaveData moves queued entries into the
 * log table inside one transaction. The private connection stays open for the life of the process
 * and is shared by BeginTransaction, ExecuteZip and the save path. AddTable, AddColumn and
 * CreateDbTable take their own connection or path and do not touch that shared connection.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SelnoDex.Common;
using SelnoDex.Utils;

namespace SelnoDex.Providers.Operation
{
    public static class Operation
    {
        /// <summary>
        /// Opened by InitDataBase and never closed here; if initialisation failed it stays null,
        /// and the save path and transaction helpers then throw.
        /// </summary>
        private static SQLiteConnection conn;
        public static String DbFile { get; private set; }
        public static String DataFolder { get; private set; }
        public static String ConnString { get; private set; }
        /// <summary>
        /// Holds the same value as DbFile; both are assigned together in InitDataBase.
        /// </summary>
        private static string db_file;//数据文件
        private static string data_folder;

        /// <summary>
        /// Table name used by InsertLogItem; it must match the name in CREATE_LOG_SQL.
        /// </summary>
        public const string LOG = "log";
        /// <summary>
        /// The id column width of 32 fits Guid.ToString("n"), which Log uses for every entry id.
        /// The create_time default is never used by InsertLogItem, because it always supplies a
        /// value.
        /// </summary>
        private const string CREATE_LOG_SQL = @"create table log(
            id varchar(32) primary key,
			user_id ntext,
            user_name ntext,
			customer_id ntext,
			customer_name ntext,
			operation ntext,
			target ntext,
			target_type ntext,
			parent ntext,
			parent_type ntext,
			message ntext,
			create_time timestamp default (datetime('now', 'localtime'))
        );";

        static Operation()
        {
            // Items must exist before anything can call Log, so it is created before the database
            // is opened.
            Items = new List<LogItem>();
            try
            {
                Operation.InitDataBase();

                // Forces a final flush on exit so that queued entries are written even if the last
                // periodic save was skipped.
                System.Windows.Forms.Application.ApplicationExit += (sender, e) =>
                {
                    Operation.SaveData(true);
                };
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        public static void InitDataBase()
        {
            try
            {
                // A relative name, so the file is resolved against the current directory at the
                // moment this runs.
                DbFile = db_file = "data.dll";
                DataFolder = data_folder = Environment.CurrentDirectory;

                // A new file gets the log table; an existing file is passed to UpdateTables, which
                // currently makes no changes.
                if (!File.Exists(db_file))
                {
                    CreateTables(db_file);
                }
                else
                {
                    UpdateTables(db_file);
                }

                // Pooling is off, so the connection opened here is a dedicated handle held until
                // the process ends.
                ConnString = "Data Source=" + db_file + ";Pooling=false;FailIfMissing=false";
                conn = new SQLiteConnection(ConnString);
                conn.Open();
                // The LogItem mapper is registered only after the connection opens; if anything
                // earlier throws, it is never registered.
                InitLog();
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        private static void CreateTables(string db_file)
        {
            string sql = CREATE_LOG_SQL;
            CreateDbTable(db_file, sql);

            FileInfo fi = new FileInfo(db_file);
            // A zero-length file after creation is deleted and built again, so a fresh database
            // ends up holding the schema.
            if (fi.Length == 0)
            {
                File.Delete(db_file);
                CreateDbTable(db_file, sql);
            }
        }

        private static void UpdateTables(string db_file)
        {

        }

        public static DbTransaction BeginTransaction()
        {
            // The caller owns the returned transaction and must commit or roll it back on the
            // shared connection.
            return conn.BeginTransaction();
        }

        public static void ExecuteZip()
        {
            try
            {
                // VACUUM rebuilds the file to reclaim free pages. SQLite rejects it while a
                // transaction is open, and any such error is ignored.
                var command = new SQLiteCommand("VACUUM", conn);
                command.ExecuteNonQuery();
            }
            catch (Exception)
            {

            }
        }

        public static void AddTable(DbConnection conn, string tabel, string sql)
        {
            // The conn parameter hides the static field, so the check and the create run on the
            // caller's connection.
            var tran = conn.BeginTransaction();
            try
            {
                // sqlite_master has one row per schema object, so a nonzero count means a table or
                // other object with that name already exists and nothing is executed.
                long count = conn.Count("sqlite_master", "name=@name", tabel).Signle<long>();
                if (count != 0)
                {
                    tran.Commit();
                    return;
                }

                conn.Sql(sql).NonQuery();
                tran.Commit();
            }
            catch (Exception)
            {
                // Errors are rolled back and not rethrown, so the caller cannot tell a failed
                // create from an existing table.
                tran.Rollback();
            }
        }

        public static void AddColumn(DbConnection conn, string tabel, string column, string type)
        {
            var tran = conn.BeginTransaction();
            try
            {
                // Identifiers are wrapped in double quotes with inner quotes doubled, e.g. a"b
                // becomes "a""b". The type text is appended unquoted.
                string quotedTable = "\"" + (tabel ?? string.Empty).Replace("\"", "\"\"") + "\"";
                string quotedColumn = "\"" + (column ?? string.Empty).Replace("\"", "\"\"") + "\"";
                var columns = conn.Sql("PRAGMA table_info(" + quotedTable + ");")
                    .Many(r => (string)r["name"]);
                if (columns.Contains(column))
                {
                    tran.Commit();
                    return;
                }

                conn.Sql("ALTER TABLE " + quotedTable + " ADD " + quotedColumn + " " + type + ";").NonQuery();
                tran.Commit();
            }
            catch (Exception)
            {
                tran.Rollback();
            }
        }

        public static void CreateDbTable(string strDbpath, string sql, bool alwaysCreate = false)
        {
            // With alwaysCreate false an existing file is left untouched; true runs the SQL
            // against it regardless.
            if (!File.Exists(strDbpath) || alwaysCreate)
            {
                // Uses its own short-lived connection, separate from the shared one, and closes it
                // after the statement.
                string connString = "Data Source=" + strDbpath + ";Pooling=false;FailIfMissing=false;syncchronous=normal;";
                SQLiteConnection conn = new SQLiteConnection(connString);
                SQLiteCommand command = new SQLiteCommand();
                conn.Open();
                command.CommandText = sql;
                command.Connection = conn;
                command.ExecuteNonQuery();
                conn.Close();

                FileInfo fi = new FileInfo(strDbpath);
                // Same zero-length retry as CreateTables: the file is deleted and the SQL is run
                // once more on a new connection.
                if (fi.Length == 0)
                {
                    File.Delete(strDbpath);
                    conn = new SQLiteConnection(connString);
                    command = new SQLiteCommand();
                    conn.Open();
                    command.CommandText = sql;
                    command.Connection = conn;
                    command.ExecuteNonQuery();
                    conn.Close();
                }
            }
        }

        #region LOG
        private static void InitLog()
        {
            // String columns use as string, so NULL values become null properties. create_time is
            // cast directly and needs a non-NULL value.
            SqlContext.RegistMapper<LogItem>(r => new LogItem()
            {
                Id = r["id"] as string,
                UserId = r["user_id"] as string,
                UserName = r["user_name"] as string,
                CustomerId = r["customer_id"] as string,
                CustomerName = r["customer_name"] as string,
                Operation = r["operation"] as string,
                Target = r["target"] as string,
                TargetType = r["target_type"] as string,
                Parent = r["parent"] as string,
                ParentType = r["parent_type"] as string,
                Message = r["message"] as string,
                CreateTime = (DateTime)r["create_time"],
            });
        }

        /// <summary>
        /// Starts at DateTime.MinValue, so the first SaveData call is never skipped.
        /// </summary>
        static DateTime lastSaveTime;
        /// <summary>
        /// Entries waiting to be written; SaveData removes them from the front as they are
        /// inserted.
        /// </summary>
        public static List<LogItem> Items { get; }

        /// <summary>
        /// One row of the log table; each property maps to the column of the same name in
        /// snake_case.
        /// </summary>
        public class LogItem
        {
            public String Id { get; set; }
            public String UserId { get; set; }
            public String UserName { get; set; }
            public String CustomerId { get; set; }
            public String CustomerName { get; set; }
            public String Operation { get; set; }
            public String Target { get; set; }
            public String TargetType { get; set; }
            public String Parent { get; set; }
            public String ParentType { get; set; }
            public String Message { get; set; }
            public DateTime CreateTime { get; set; }
        }

        //操作内容
        public static void ScanBill(string billId, string parentId, string parentType, string msg = null)
        {
            // Overloads with explicit parent arguments pass them straight through. The shorter
            // overloads below take the parent from Global.Auxiliary instead.
            Log("扫描", billId, "票据", parentId, parentType, msg);
        }
        public static void AddBill(string billId, string parentId, string parentType, string msg = null)
        {
            Log("添加", billId, "票据", parentId, parentType, msg);
        }
        public static void DeleteBill(string billId, string parentId, string parentType, string msg = null)
        {
            Log("删除", billId, "票据", parentId, parentType, msg);
        }
        public static void ScanBill(string billId, string msg = null)
        {
            // When Global.Auxiliary is null, both parent and parent type are stored as null, not
            // just the id.
            Log("扫描", billId, "票据", Global.Auxiliary?.Id, Global.Auxiliary == null ? null : "辅助核算文件夹", msg);
        }
        public static void AddBill(string billId, string msg = null)
        {
            Log("添加", billId, "票据", Global.Auxiliary?.Id, Global.Auxiliary == null ? null : "辅助核算文件夹", msg);
        }
        public static void DeleteBill(string billId, string msg = null)
        {
            Log("删除", billId, "票据", Global.Auxiliary?.Id, Global.Auxiliary == null ? null : "辅助核算文件夹", msg);
        }
        public static void CreateDocument(string documentId, string msg = null)
        {
            Log("创建", documentId, "单据", null, null, msg);
        }
        public static void CancelDocument(string documentId, string msg = null)
        {
            Log("取消", documentId, "单据", null, null, msg);
        }
        public static void SaveDocument(string documentId, string msg = null)
        {
            Log("保存", documentId, "单据", null, null, msg);
        }
        public static void UpdateDocument(string documentId, string msg = null)
        {
            Log("更新", documentId, "单据", null, null, msg);
        }
        public static void DeleteDocument(string documentId, string msg = null)
        {
            Log("删除", documentId, "单据", null, null, msg);
        }
        public static void SaveDirectory(string directoryId, string msg = null)
        {
            Log("保存", directoryId, "目录", null, null, msg);
        }
        public static void DeleteDirectory(string directoryId, string msg = null)
        {
            Log("删除", directoryId, "目录", null, null, msg);
        }
        public static void BeginUpload(string targetId, string targetType, string msg = null)
        {
            Log("开始上传", targetId, targetType, null, null, msg);
        }
        public static void UploadSucess(string targetId, string targetType, string msg = null)
        {
            Log("上传成功", targetId, targetType, null, null, msg);
        }
        public static void UploadFail(string targetId, string targetType, string msg = null)
        {
            Log("上传失败", targetId, targetType, null, null, msg);
        }

        public static void Log(string operation, string target = null, string targetType = null, string parent = null, string parentType = null, string description = null)
        {
            try
            {
                // If Global.Customer is null this initializer throws before the item is queued,
                // and the empty catch drops the entry.
                LogItem item = new LogItem
                {
                    Id = Guid.NewGuid().ToString("n"),
                    UserId = UtilCommon.UserId,
                    UserName = UtilCommon.UserName,
                    CustomerId = Global.Customer.Id,
                    CustomerName = Global.Customer.CustomerName,
                    Operation = operation,
                    Target = target,
                    TargetType = targetType,
                    Parent = parent,
                    ParentType = parentType,
                    Message = description,
                    CreateTime = DateTime.Now
                };

                Items.Add(item);
                // Each logged entry triggers a save attempt immediately; see the time check in
                // SaveData.
                Operation.SaveData(false);
            }
            catch
            {

            }
        }

        public static void SaveData(bool must_do = false)
        {
            try
            {
                // With an offset of zero seconds, a non-forced save is skipped only when
                // lastSaveTime is ahead of the current clock, so each Log call normally writes
                // straight away.
                if (!must_do && lastSaveTime.AddSeconds(0) > DateTime.Now)
                {
                    return;
                }

                // The count is taken first, so entries added during the loop stay queued for the
                // next save.
                int count = Items.Count;
                var tran = conn.BeginTransaction();
                try
                {
                    for (int i = 0; i < count && Items.Count > 0; i++)
                    {
                        // Always takes index 0 and then removes it, which drains the list in
                        // insertion order.
                        InsertLogItem(Items[0]);
                        Items.RemoveAt(0);
                    }

                    tran.Commit();
                    // The timestamp moves only after a successful commit; a rollback leaves it
                    // unchanged.
                    lastSaveTime = DateTime.Now;
                }
                catch
                {
                    tran.Rollback();
                    return;
                }
            }
            catch
            {
            }
        }

        private static void InsertLogItem(LogItem item)
        {
            // Runs on the shared connection, so it joins the transaction SaveData opened.
            // Parameter names must match the column list exactly.
            conn.Insert(LOG,
                @"id,user_id,user_name,customer_id,customer_name,operation,target,target_type,parent,parent_type,message,create_time")
                .Parameter("id", item.Id)
                .Parameter("user_id", item.UserId)
                .Parameter("user_name", item.UserName)
                .Parameter("customer_id", item.CustomerId)
                .Parameter("customer_name", item.CustomerName)
                .Parameter("operation", item.Operation)
                .Parameter("target", item.Target)
                .Parameter("target_type", item.TargetType)
                .Parameter("parent", item.Parent)
                .Parameter("parent_type", item.ParentType)
                .Parameter("message", item.Message)
                .Parameter("create_time", item.CreateTime)
                .NonQuery();
        }
        #endregion
    }
}
