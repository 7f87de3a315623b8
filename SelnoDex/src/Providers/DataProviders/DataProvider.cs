/*
 * Keeps a per-user local store of scanned images: a SQLite file at data/<uid>.db with five tables
 * (bills, documents, attachments, auxiliaries, directories) and a folder data/<uid>/ holding the
 * image files those rows point to by relative path. The static constructor opens that store for
 * UtilCommon.UserId, returns rows stuck in intermediate upload states to Normal, and sweeps out
 * rows and files nothing refers to. Every member runs its SQL on the one shared connection conn,
 * and the Init* methods register the row mappers that the generic Many<T> and Signle<T> calls rely
 * on. Bills with type 0 sit loose under an auxiliary, a directory or the root, while type 1 bills
 * belong to a document; attachments hang off a bill (kind 1) or a document (kind 2) through
 * parent_id. The *ToUpload selectors move Normal rows to Waiting inside a transaction, and later
 * status updates record the results.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Diagnostics;
using SelnoDex.API;
using SelnoDex.Core.Common;
using SelnoDex.Core.Data;
using SelnoDex.Core.Entities;
using SelnoDex.Core.Extensions;
using SelnoDex.Common;
using SelnoDex.Data.Attachment;
using SelnoDex.Data.Auxiliary;
using SelnoDex.Data.Bill;
using SelnoDex.Data.Document;
using SelnoDex.Data.DirectoryEx;
using SelnoDex.Data.User;
using Newtonsoft.Json;
using SelnoDex.Extensions;

namespace SelnoDex.Providers.DataProviders
{
    public static class DataProvider
    {
        /// <summary>
        /// Bills built by the *Delay methods wait here, with their image files already copied,
        /// until InsertBillsInCache writes them in one transaction. The list is public and static,
        /// so every caller shares the same instance, and nothing in this class locks it.
        /// </summary>
        public static List<SelnoDex.Data.Bill.BillInfo> BillCache = new List<SelnoDex.Data.Bill.BillInfo>();
        static ILog _log = log4net.LogManager.GetLogger("DataProvider");
        /// <summary>
        /// 数据库连接。
        /// </summary>
        private static SQLiteConnection conn;
        /// <summary>
        /// 数据库文件。
        /// </summary>
        private static string db_file;
        /// <summary>
        /// 数据文件夹。
        /// </summary>
        private static string data_folder;

        /// <summary>
        /// Table names are public constants. CreateTables uses the CREATE statements beside them
        /// for a new database file, and only the directories statement is reused, by
        /// UpdateDirectoryTable, for an existing file.
        /// </summary>
        public const string Attachments = "attachments";
        /// <summary>
        /// parent_id holds a bill or document id and kind tells which: InsertAttachment writes 2
        /// for a document parent, 1 for a bill parent and 0 for neither. period holds
        /// PeriodInfo.ToString().
        /// </summary>
        private const string CREATE_ATTACHMENT_SQL = @"create table if not exists attachments(
            id varchar(32) primary key,
            parent_id varchar(32),
            kind int,
            file_path varchar(128),
            md5 varchar(32),
            status int,
            customer_id varchar(32),
            period varchar(6),
            create_time timestamp default (datetime('now', 'localtime')),
            is_delete bool default false);";

        public const string Auxiliaries = "auxiliaries";
        /// <summary>
        /// Auxiliaries have no period column. They are scoped per customer only, and
        /// SyncAuxiliaries replaces a customer's whole set at once. This statement runs only from
        /// CreateTables, which is reached when the database file does not exist yet.
        /// </summary>
        private const string CREATE_AUXILIARIES_SQL = @"create table auxiliaries(
            id varchar(32) primary key,
            name varchar(256),
            customer_id varchar(32),
            create_time timestamp default (datetime('now', 'localtime')),
            is_delete bool default false);";

        public const string Bills = "bills";
        /// <summary>
        /// type separates bills placed in a document (1) from loose bills (0), as InsertBill
        /// derives it. aux_id, document_id and dir_id name the current location, and count is set
        /// by UpdateBillInfoTotalCountAuto to the number of the bill's kind-1 attachments.
        /// </summary>
        private const string CREATE_BILLS_SQL = @"create table bills(
            id varchar(32) primary key,
            number varchar(32),
            image_name_svr varchar(255),
            reupload_number varchar(255),
            type int,
            count int,
            aux_id varchar(32),
            document_id varchar(32),
            dir_id varchar(32),
            status int, 
            image varchar(128),
            md5 varchar(32),
            customer_id varchar(32),
            period varchar(6),
            create_time timestamp default (datetime('now', 'localtime')),
            is_delete bool default false);";

        public const string Directory = "directories";
        /// <summary>
        /// aux_ids stores a comma-joined id list and project_items stores JSON, as InsertDirectory
        /// writes them and the InitDirectories mapper reads them back.
        /// </summary>
        private const string CREATE_DIRECTORY_SQL = @"CREATE TABLE IF NOT EXISTS directories(
            id varchar(32) primary key,
            name varchar(1024),
            dir_code varchar(128),
            dir_path varchar(1024),
            settle_type int default 0,
            aux_ids ntext,
            project_items ntext,
            type int default 0,            
            count int default 0,
            customer_id varchar(32),
            period varchar(6),
            create_time timestamp default (datetime('now', 'localtime')),
            is_delete bool default false);";

        public const string Documents = "documents";
        /// <summary>
        /// aux_ids and project_items hold JSON text here. UpdateDocumentTable adds aux_ids, name
        /// and project_items to older files that lack them. count is the sum of type-1 bills and
        /// kind-2 attachments when UpdateDocumentInfoTotalCountAuto sets it.
        /// </summary>
        private const string CREATE_DOCUMENTS_SQL = @"create table documents(
            id varchar(32) primary key,
            name varchar(255),
            number varchar(32),
            image_name_svr varchar(255),
            folder_id varchar(32),
            kind int,
            cost_type int,
            count int,
            manager_id varchar(32),
            manager ntext,
            department_id varchar(32),
            department ntext,
            aux_ids ntext,
            project_items ntext,
            status int,
            image varchar(128),
            md5 varchar(32),
            customer_id varchar(32),
            period varchar(6),
            create_time timestamp default (datetime('now', 'localtime')),
            is_delete bool default false);";

        /// <summary>
        /// 数据库文件。
        /// </summary>
        public static string DbFile { get; private set; }
        /// <summary>
        /// 数据文件夹。
        /// </summary>
        public static string DataFolder { get; private set; }
        /// <summary>
        /// 数据库连接字符串。
        /// </summary>
        public static string ConnString { get; private set; }

        /// <summary>
        /// 数据提供者静态初始化。
        /// </summary>
        static DataProvider()
        {
            // Order matters: the database has to be opened and the mappers registered before Reset
            // and Clear send their statements on conn. Any failure lands in this catch, including
            // conn still being null after InitDataBase has logged its own error, and the class
            // stays loaded with whatever state was reached.
            try
            {
                // The user id is read when the class is first touched. InitDataBase is public and
                // can be called again to point every member at another user's file and folder.
                InitDataBase(SelnoDex.Utils.UtilCommon.UserId);
                // Reset rewrites interrupted statuses first. Clear then deletes Uploaded documents
                // and loose bills, orphaned rows and unreferenced files, and finishes with a
                // VACUUM.
                Reset();
                Clear();
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Points every static member at one user's store. It sets the relative paths, creates the
        /// folders and either the file or its schema upgrades, then opens the shared connection and
        /// registers the row mappers. Errors are logged and traced, not rethrown, so the caller
        /// cannot tell from the call itself whether conn is usable.
        /// </summary>
        public static void InitDataBase(string uid)
        {
            try
            {
                // Both paths are relative; for uid u1 they are data/u1.db and data/u1/.
                // data_folder keeps its trailing slash because stored image paths are built by
                // plain concatenation, e.g. data/u1/ followed by a GUID and .jpg.
                DbFile = db_file = "data/" + uid + ".db";
                DataFolder = data_folder = "data/" + uid + "/";
                if (!System.IO.Directory.Exists("data"))
                {
                    System.IO.Directory.CreateDirectory("data");
                }
                if (!System.IO.Directory.Exists(data_folder))
                {
                    System.IO.Directory.CreateDirectory(data_folder);
                }
                // A missing file gets the full schema. An existing file only goes through the
                // additive upgrades in UpdateTables.
                if (!File.Exists(db_file))
                {
                    CreateTables(db_file);
                }
                else
                {
                    UpdateTables(db_file);
                }
                // The schema work above has already closed its own connection before this shared
                // one opens. Pooling=false matches the connection string used there.
                ConnString = "Data Source=" + db_file + ";Pooling=false;FailIfMissing=false";
                conn = new SQLiteConnection(ConnString);
                conn.Open();
                // Mappers are registered after the connection opens and before any query in this
                // class maps rows. Select...Many<T> for these five types depends on them.
                InitBills();
                InitDocuments();
                InitAuxiliaries();
                InitAttachments();

                InitDirectories();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                System.Diagnostics.Trace.Write("使用当前登录用户Id初始化数据库：" + ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// 创建表。
        /// </summary>
        /// <param name="db_file"></param>
        private static void CreateTables(string db_file)
        {
             // The five CREATE texts are joined into one script. Each ends with a semicolon, so
             // the concatenation forms one multi-statement batch.
             string sql = CREATE_BILLS_SQL + CREATE_DOCUMENTS_SQL + CREATE_ATTACHMENT_SQL + CREATE_AUXILIARIES_SQL + CREATE_DIRECTORY_SQL;
            DbHelperSqlite.CreateDbTable(db_file, sql, false);
            FileInfo fi = new FileInfo(db_file);
            // A zero-length file after the first run is deleted and the script is run once more. A
            // second empty result is not checked.
            if (fi.Length == 0)
            {
                File.Delete(db_file);
                DbHelperSqlite.CreateDbTable(db_file, sql, false);
            }
        }

        /// <summary>
        /// 更新表结构。
        /// </summary>
        /// <param name="db_file"></param>
        private static void UpdateTables(string db_file)
        {
            // Upgrades run on a separate short-lived connection before the shared conn opens, so
            // the CREATE and ALTER statements never share a transaction with normal work.
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + db_file + ";Pooling=false;FailIfMissing=false");
            conn.Open();
            // Each step is additive and checks before it acts: the directories table is created if
            // absent, bills gets dir_id, and documents gets aux_ids, name and project_items. Each
            // step commits or rolls back on its own and only logs failures.
            UpdateDirectoryTable(conn);
            UpdateBillTable(conn);
            UpdateDocumentTable(conn);
            conn.Close();
        }
        /// <summary>
        /// 开始事务。
        /// </summary>
        /// <returns></returns>
        public static DbTransaction BeginTransaction()
        {
            // SQLite transactions belong to the connection. Every statement sent on conn between
            // this call and Commit or Rollback therefore falls inside the transaction.
            return conn.BeginTransaction();
        }
        /// <summary>
        /// 压缩数据库。
        /// </summary>
        public static void ExecuteZip()
        {
            try
            {
                // VACUUM rebuilds the file to reclaim space freed by deletes. SQLite refuses it
                // while a transaction is open on the connection; that failure and any other are
                // only logged at debug level.
                SQLiteCommand cmd = new SQLiteCommand("VACUUM", conn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                _log.Debug(ex.Message);
            }
        }
        /// <summary>
        /// 拷贝图片文件到影像文件夹。
        /// </summary>
        public static string CopyToImageFolder(string oldPath)
        {
            // Files already inside the user's folder are reused as they are. The match is a plain
            // string prefix on the path, so data/u1/x.jpg is kept, while an absolute path to the
            // same file does not match and gets copied.
            if (oldPath.StartsWith(data_folder))
            {
                return oldPath;
            }
            // The copy is named with a new GUID in "N" format and keeps the source extension, e.g.
            // C:\scan\a.PNG becomes data/u1/<guid>.PNG. The relative form is returned and stored;
            // the copy itself is written to its absolute form.
            string name = data_folder + Guid.NewGuid().ToString("N") + Path.GetExtension(oldPath);
            File.Copy(oldPath, name.ToAbsolutePath(), true);
            return name;
        }
        /// <summary>
        /// 从Image转存文件到影像文件夹。
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static string CopyToImageFolder(Image image)
        {
            // An Image is always written as JPEG under a new GUID name, whatever its original
            // format. The returned relative path is the form that rows store.
            string name = data_folder + Guid.NewGuid().ToString("N") + ".jpg";
            (image.Clone() as Image).Save(name.ToAbsolutePath(), ImageFormat.Jpeg);
            return name;
        }
        /// <summary>
        /// 添加表。
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="tabel"></param>
        /// <param name="sql"></param>
        public static void AddTable(DbConnection conn, string tabel, string sql)
        {
            // The table check and the CREATE share one transaction on the connection passed in.
            // During start-up that is UpdateTables' private connection.
            var tran = conn.BeginTransaction();

            try
            {
                // sqlite_master lists schema objects by name, so a nonzero count means an object
                // with that name already exists, and nothing is changed.
                if (conn.Count("sqlite_master", "name=@name", tabel).Signle<long>() != 0)
                {
                    tran.Commit();
                    return;
                }
                // The statement text runs as given, so sql has to create the table named by tabel
                // for the check to succeed on the next start.
                conn.Sql(sql).NonQuery();
                tran.Commit();
            }
            catch (Exception ex)
            {
                // Failures are rolled back and logged but not rethrown, so start-up continues with
                // the older schema.
                tran.Rollback();
                _log.Error(ex);
            }
        }
        /// <summary>
        /// 添加字段。
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="tabel"></param>
        /// <param name="column"></param>
        /// <param name="type"></param>
        public static void AddColumn(DbConnection conn, string tabel, string column, string type)
        {
            // Adds one column only when it is missing. The check comes first because SQLite's
            // ALTER TABLE ADD fails on a column name that already exists.
            var tran = conn.BeginTransaction();

            try
            {
                if (conn.Sql("PRAGMA table_info(\"" + tabel + "\");").Many(r => (string)r["name"]).Contains(column))
                {
                    tran.Commit();
                    return;
                }
                // Existing rows get NULL in the new column unless type carries a default. Readers
                // such as the InitBills mapper treat a NULL dir_id as no directory.
                conn.Sql("ALTER TABLE " + tabel + " ADD " + column + " " + type + ";").NonQuery();
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                _log.Error(ex);
            }
        }
        /// <summary>
        /// 初始化影像信息。
        /// </summary>
        public static void InitAttachments()
        {
            // Maps an attachment row to an AttachmentInfo. kind, customer_id and period are not
            // read: the query methods fill Customer and Period through their callbacks, and Bill
            // or Document is attached by the caller or by SelectAttachmentsToUpload.
            SqlContext.RegistMapper(r => new AttachmentInfo
            {
                Id = r["id"].ToString(),
                ParentId = (string)r["parent_id"],
                UploadState = (UploadStateEnum)r["status"],
                FilePath = r["file_path"].ToString(),
                Md5 = r["md5"].ToString()
            });
        }
        /// <summary>
        /// 插入影像。
        /// </summary>
        /// <param name="attachmentInfo"></param>
        public static void InsertAttachment(AttachmentInfo attachmentInfo)
        {
            // The Id is always replaced with a new GUID here. An Id set by the caller, as
            // InsertAttachmentsToBill and the file overloads do, is not the one stored; afterwards
            // the object carries the new Id.
            attachmentInfo.Id = Guid.NewGuid().ToString("N");
            // kind comes from which parent object is set, and Document wins over Bill: a document
            // parent gives 2, a bill parent 1, neither 0. SelectAttachmentsByDocument and
            // SelectAttachmentsByBill filter on exactly these values.
            conn.Insert(Attachments, "id,parent_id,kind,file_path,md5,status,customer_id,period")
                .Parameter("id", attachmentInfo.Id)
                .Parameter("parent_id", attachmentInfo.ParentId)
                .Parameter("kind", attachmentInfo.Document == null ? (attachmentInfo.Bill == null ? 0 : 1) : 2)
                .Parameter("file_path", attachmentInfo.FilePath)
                .Parameter("md5", attachmentInfo.Md5)
                .Parameter("status", (int)attachmentInfo.UploadState)
                .Parameter("customer_id", attachmentInfo.Customer.Id)
                .Parameter("period", attachmentInfo.Period.ToString())
                .NonQuery();
        }
        /// <summary>
        /// 插入影像。
        /// </summary>
        /// <param name="document"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public static AttachmentInfo InsertAttachment(DocumentInfo document, string file)
        {
            // A missing source file returns null instead of throwing, and nothing is copied or
            // stored.
            if (!File.Exists(file))
            {
                return null;
            }
            // The file is copied into the user's folder first and the MD5 is computed on that
            // copy, so the stored path and the hash describe the same bytes.
            file = CopyToImageFolder(file);
            AttachmentInfo att = new AttachmentInfo
            {
                Id = Guid.NewGuid().ToString("N"),
                Document = document,
                FilePath = file,
                Md5 = Md5Helper.ComputeFileMd5(file.ToAbsolutePath()),
                UploadState = UploadStateEnum.Normal,
                Customer = document.Customer,
                Period = document.Period
            };
            InsertAttachment(att);
            return att;
        }
        /// <summary>
        /// 插入影像。
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        public static AttachmentInfo InsertAttachment(BillInfo bill, string file)
        {
            // Bill counterpart of the document overload: kind becomes 1 because only Bill is set.
            // The bill's count column is not refreshed here.
            if (!File.Exists(file))
            {
                return null;
            }
            file = CopyToImageFolder(file);
            AttachmentInfo att = new AttachmentInfo
            {
                Id = Guid.NewGuid().ToString("N"),
                Bill = bill,
                FilePath = file,
                Md5 = Md5Helper.ComputeFileMd5(file.ToAbsolutePath()),
                UploadState = UploadStateEnum.Normal,
                Customer = bill.Customer,
                Period = bill.Period
            };
            InsertAttachment(att);
            return att;
        }
        /// <summary>
        /// 把附件转成单据影像。
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="attList"></param>
        public static void InsertAttachmentsToBill(BillInfo bill, List<BillInfo> attList)
        {
            // Turns loose bills into attachments of bill. All their bill rows are deleted first,
            // then one attachment row is written per former bill with its image path, MD5 and
            // upload state, and finally bill's count is recomputed from its attachments.
            var tran = conn.BeginTransaction();
            try
            {
                // Only rows are deleted; the image files stay in place. The new attachment rows
                // reference the same paths, so the disk sweep in Clear still finds those files
                // referenced.
                foreach (BillInfo att in attList)
                {
                    DeleteBillById(att.Id);
                }
                foreach (BillInfo att in attList)
                {
                    InsertAttachment(new AttachmentInfo
                    {
                        Id = att.Id,
                        Bill = bill,
                        FilePath = att.ImagePath,
                        Md5 = att.Md5,
                        UploadState = att.State,
                        Customer = bill.Customer,
                        Period = bill.Period
                    });
                }
                // The recount runs inside the same transaction, so it includes the attachments
                // just inserted. For example, a bill with 2 attachments that receives 3 former
                // bills ends with count 5.
                UpdateBillInfoTotalCountAuto(bill);
                tran.Commit();
            }
            catch
            {
                // Any exception rolls back the deletes and inserts together and is swallowed
                // without logging, so the caller sees no error and the old bills remain.
                tran.Rollback();
            }
        }
        /// <summary>
        /// 删除影像。
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteAttachment(string id)
        {
            conn.Delete(Attachments, "id=@id", id).NonQuery();
        }
        /// <summary>
        /// 删除影像。
        /// </summary>
        /// <param name="parentId"></param>
        public static void DeleteAttachmentByParrent(string parentId)
        {
            // Removes every attachment whose parent_id equals the id, whatever its kind.
            conn.Delete(Attachments, "parent_id=@parent_id", parentId).NonQuery();
        }
        /// <summary>
        /// 附件转单据。
        /// </summary>
        /// <param name="bill"></param>
        /// <param name="attList"></param>
        public static void MoveOutAttachment(BillInfo bill, List<AttachmentInfo> attList)
        {
            // Reverse of InsertAttachmentsToBill. Each attachment row is deleted and a new loose
            // bill is created from its file under bill's customer, period and auxiliary; then
            // bill's attachment count is recomputed.
            var tran = conn.BeginTransaction();
            try
            {
                foreach (AttachmentInfo att in attList)
                {
                    DataProvider.conn.Delete(Attachments, "id=@id", att.Id).NonQuery();
                    // When file_path starts with the user's folder, as the paths written by this
                    // class do, CopyToImageFolder inside InsertBillFromFile returns it unchanged.
                    // The new bill then points at the same file with a freshly computed MD5.
                    InsertBillFromFile(bill.Customer, bill.Period, bill.Auxiliary, null, att.FilePath);
                }
                UpdateBillInfoTotalCountAuto(bill);
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                _log.Error(ex);
            }
        }
        /// <summary>
        /// 查询单据影像。
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static List<AttachmentInfo> SelectAttachmentsByDocument(DocumentInfo document)
        {
            // Kind 2 restricts the result to document attachments. Each one is linked back to the
            // document object passed in.
            List<AttachmentInfo> list = SelectAttachments(document.Id, 2, document.Customer, document.Period);
            list.ForEach(i => i.Document = document);
            return list;
        }
        /// <summary>
        /// 查询单据影像。
        /// </summary>
        /// <param name="bill"></param>
        /// <returns></returns>
        public static List<AttachmentInfo> SelectAttachmentsByBill(BillInfo bill)
        {
            List<AttachmentInfo> list = SelectAttachments(bill.Id, 1, bill.Customer, bill.Period);
            list.ForEach(i => i.Bill = bill);
            return list;
        }
        /// <summary>
        /// 查询影像。
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="kind"></param>
        /// <returns></returns>
        private static List<AttachmentInfo> SelectAttachments(string parentId, int kind, CustomerInfoEx customer, PeriodInfo period)
        {
            // The callback runs once per mapped row and fills Customer and Period from the
            // arguments, because the mapper does not read those columns. The query itself filters
            // only on parent_id and kind.
            return conn.Select(Attachments, "parent_id=@parent_id and kind=@kind", parentId, kind).Many<AttachmentInfo>(att =>
            {
                att.Customer = customer;
                att.Period = period;
            });
        }
        /// <summary>
        /// 更新影像。
        /// </summary>
        /// <param name="attachmentInfo"></param>
        /// <param name="filePath"></param>
        public static void UpdateAttachment(AttachmentInfo attachmentInfo, string filePath)
        {
            // The database is updated first, then the object, so a throwing update leaves the
            // object with its old path.
            conn.UpdateSql(Attachments, "file_path", "id=@id", filePath, attachmentInfo.Id).NonQuery();
            attachmentInfo.FilePath = filePath;
        }
        /// <summary>
        /// 更新影像。
        /// </summary>
        /// <param name="attachmentInfo"></param>
        /// <param name="status"></param>
        public static void UpdateAttachment(AttachmentInfo attachmentInfo, UploadStateEnum status)
        {
            // The enum is stored as its integer value, which the (UploadStateEnum) cast in the
            // InitAttachments mapper reads back.
            conn.UpdateSql(Attachments, "status", "id=@id", (int)status, attachmentInfo.Id).NonQuery();
            attachmentInfo.UploadState = status;
        }
        /// <summary>
        /// 填充缩略图图片
        /// </summary>
        /// <param name="attachmentInfo"></param>
        public static void LoadImage(AttachmentInfo attachmentInfo)
        {
            // Builds the thumbnail from the file's absolute path; the database is not touched.
            attachmentInfo.ThumbnailImage = ThumbnailProvider.GetThumbnailImage(attachmentInfo.FilePath.ToAbsolutePath());
        }
        /// <summary>
        /// 初始化辅助核算信息。
        /// </summary>
        public static void InitAuxiliaries()
        {
            // Only id and name are mapped. TotalCount is filled separately by SelectAuxiliaries.
            SqlContext.RegistMapper(r => new AuxiliaryInfo
            {
                Id = r["id"].ToString(),
                Name = r["name"].ToString()
            });
        }

        /// <summary>
        /// 插入辅助核算。
        /// </summary>
        /// <param name="auxiliary"></param>
        public static void InsertAuxiliary(string customerId, AuxiliaryInfo auxiliary)
        {
            // There is no duplicate check, and id is the primary key, so a second insert of the
            // same id fails. SyncAuxiliaries and DataMigration delete before they insert.
            conn.Insert(Auxiliaries, "id,name,customer_id")
                .Parameter("id", auxiliary.Id)
                .Parameter("name", auxiliary.Name)
                .Parameter("customer_id", customerId)
            .NonQuery();
        }
        /// <summary>
        /// 查询辅助核算。
        /// </summary>
        /// <returns></returns>
        public static List<AuxiliaryInfo> SelectAuxiliaries(CustomerInfoEx customer, PeriodInfo period)
        {
            // Auxiliaries are read by customer only. period is used just to count, for each
            // auxiliary, the loose bills of that period that point at it, with one COUNT query per
            // auxiliary.
            List<AuxiliaryInfo> list = conn.Select(Auxiliaries,
                "customer_id=@customer_id", customer.Id
                ).Many<AuxiliaryInfo>();
            list.ForEach(aux =>
            {
                // For example, auxiliaries A and B with 4 and 0 matching type-0 bills in the
                // period get TotalCount 4 and 0.
                aux.TotalCount = DataProvider.GetBillsCount(customer.Id, period.ToString(), aux);
            });
            return list;
        }
        /// <summary>
        /// 删除辅助核算。
        /// </summary>
        /// <param name="auxiliary"></param>
        public static void DeleteAuxiliary(string customerId, AuxiliaryInfo auxiliary)
        {
            conn.Delete(Auxiliaries, "id=@id and customer_id=@customer_id", auxiliary.Id, customerId).NonQuery();
        }
        /// <summary>
        /// 同步辅助核算。
        /// </summary>
        public static void SyncAuxiliaries(string customerId, List<AuxiliaryInfo> auxiliaryInfos)
        {
            // Replaces the customer's auxiliaries with the given list in one transaction. Loose
            // bills whose aux_id no longer names one of that customer's auxiliaries are then
            // detached from it.
            var tran = conn.BeginTransaction();
            try
            {
                conn.Delete(Auxiliaries, "customer_id=@customer_id", customerId).NonQuery();
                foreach (var auxinfo in auxiliaryInfos)
                {
                    InsertAuxiliary(customerId, auxinfo);
                }
                // A bill whose aux_id is already NULL ends up unchanged either way; only bills
                // holding a non-null id that is not in the new set get NULL.
                string sql = "update bills set aux_id=null where type=0 and aux_id not in(select id from auxiliaries where customer_id=@customer_id)";
                conn.Sql(sql, customerId).NonQuery();
                tran.Commit();
            }
            catch
            {
                // Any failure restores the previous auxiliaries and bill links, and the error is
                // swallowed without logging.
                tran.Rollback();
            }
        }
        /// <summary>
        /// 初始化单据影像信息。
        /// </summary>
        public static void InitBills()
        {
            // Maps a bill row. When a location column is non-empty it creates a placeholder
            // Auxiliary, DocumentInfo or DirectoryInfo that carries only the Id;
            // SelectBillsToUpload replaces these with full rows, and the other selectors overwrite
            // them from their arguments.
            SqlContext.RegistMapper(r =>
            {
                BillInfo bi = new BillInfo
                {
                    Id = r["id"].ToString(),
                    Number = r["number"].ToString(),
                    ReuploadNumber = r["reupload_number"] as string,
                    ImageNameServer = r["image_name_svr"] as string,
                    State = (UploadStateEnum)r["status"],
                    Md5 = r["md5"].ToString(),
                    ImagePath = r["image"].ToString(),
                    TotalCount = (int)r["count"]
                };
                // as string turns a NULL column into null, and IsNullOrEmpty treats an empty id
                // the same way, so neither produces a placeholder.
                string auxId = r["aux_id"] as string;
                if (!string.IsNullOrEmpty(auxId))
                {
                    bi.Auxiliary = new AuxiliaryInfo { Id = auxId };
                }
                string docId = r["document_id"] as string;
                if (!string.IsNullOrEmpty(docId))
                {
                    bi.DocumentInfo = new DocumentInfo { Id = docId };
                }

                string dirId = r["dir_id"] as string;
                if (!string.IsNullOrEmpty(dirId))
                {
                    bi.DirectoryInfo = new GalvaRaDirectoryInfo { Id = dirId };
                }
                return bi;
            });
        }
        /// <summary>
        /// 更新单据表结构。
        /// </summary>
        /// <param name="conn"></param>
        public static void UpdateBillTable(DbConnection conn)
        {
            // dir_id is the only column added to bills in older files.
            AddColumn(conn, Bills, "dir_id", "varchar(32)");
        }
        /// <summary>
        /// 插入单据。
        /// </summary>
        /// <param name="billInfo"></param>
        public static void InsertBill(BillInfo billInfo)
        {
            // Location ids are written from whichever of Auxiliary, DocumentInfo and DirectoryInfo
            // are set, and several can be set at once.
            var aux = billInfo.Auxiliary;
            var doc = billInfo.DocumentInfo;
            var dir = billInfo.DirectoryInfo;

            // type depends only on DocumentInfo: a bill with a document gets 1, any other bill
            // gets 0, and every bill query filters on that split. reupload_number and
            // image_name_svr stay NULL until UpdateBillInfo writes them.
            conn.Insert(Bills, "id,number,type,count,aux_id,document_id,dir_id,status,image,md5,customer_id,period")
                .Parameter("id", billInfo.Id)
                .Parameter("number", billInfo.Number)
                .Parameter("type", doc == null ? 0 : 1)
                .Parameter("count", billInfo.TotalCount)
                .Parameter("aux_id", aux == null ? null : aux.Id)
                .Parameter("document_id", doc == null ? null : doc.Id)
                .Parameter("dir_id", dir == null ? null : dir.Id)
                .Parameter("status", (int)billInfo.State)
                .Parameter("image", billInfo.ImagePath)
                .Parameter("md5", billInfo.Md5)
                .Parameter("customer_id", billInfo.Customer.Id)
                .Parameter("period", billInfo.Period.ToString())
            .NonQuery();
        }
        /// <summary>
        /// 从文件插入单据。
        /// </summary>
        /// <param name="file"></param>
        public static BillInfo InsertBillFromFile(CustomerInfoEx customer, PeriodInfo period, AuxiliaryInfo auxiliary, DocumentInfo document, string file)
        {
            // Unlike the attachment overloads, there is no existence check. A missing file makes
            // File.Copy throw, and the transactional callers catch that and roll back.
            file = CopyToImageFolder(file);
            var bill = new BillInfo
            {
                Id = Guid.NewGuid().ToString("N"),
                ImagePath = file,
                Customer = customer,
                Period = period,
                State = UploadStateEnum.Normal,
                Md5 = Md5Helper.ComputeFileMd5(file.ToAbsolutePath()),
                Auxiliary = auxiliary,
                DocumentInfo = document,
                TotalCount = 0
            };
            InsertBill(bill);
            return bill;
        }
        /// <summary>
        /// 从文件插入单据。
        /// </summary>
        /// <param name="file"></param>
        public static BillInfo InsertBillFromFileDelay(CustomerInfoEx customer, PeriodInfo period, AuxiliaryInfo auxiliary, DocumentInfo document, GalvaRaDirectoryInfo directory, string file)
        {
            // Builds the same bill as InsertBillFromFile, plus a directory, but only copies the
            // file and queues the object in BillCache. Nothing reaches the database until
            // InsertBillsInCache runs.
            file = CopyToImageFolder(file);
            var bill = new BillInfo
            {
                Id = Guid.NewGuid().ToString("N"),
                ImagePath = file,
                Customer = customer,
                Period = period,
                State = UploadStateEnum.Normal,
                Md5 = Md5Helper.ComputeFileMd5(file.ToAbsolutePath()),
                Auxiliary = auxiliary,
                DocumentInfo = document,
                DirectoryInfo = directory,
                TotalCount = 0
            };
            // Until the flush, queries here do not see this bill, although its file is already in
            // the folder. Clear at the next start deletes files that no row references.
            BillCache.Add(bill);
            return bill;
        }
        /// <summary>
        /// 从Image插入单据。
        /// </summary>
        /// <param name="image"></param>
        public static BillInfo InsertBillFromImage(CustomerInfoEx customer, PeriodInfo period, AuxiliaryInfo auxiliary, DocumentInfo document, Image image)
        {
            // The bill Id doubles as the file name, so bill <id> keeps its image at
            // data/<uid>/<id>.jpg.
            string id = Guid.NewGuid().ToString("N");
            string file = data_folder + id + ".jpg";
            // The image is saved as JPEG before the MD5 is taken, so the hash covers the encoded
            // file rather than the in-memory bitmap.
            image.Save(file.ToAbsolutePath(), ImageFormat.Jpeg);
            var bill = new BillInfo
            {
                Id = id,
                ImagePath = file,
                Customer = customer,
                Period = period,
                State = UploadStateEnum.Normal,
                Md5 = Md5Helper.ComputeFileMd5(file.ToAbsolutePath()),
                Auxiliary = auxiliary,
                DocumentInfo = document,
                ThumbnailImage = ThumbnailProvider.GetThumbnailImage(image),
                TotalCount = 0
            };
            // The thumbnail is made from the Image in memory; the saved file is not read back.
            InsertBill(bill);
            return bill;
        }
        /// <summary>
        /// 从Image插入单据。
        /// </summary>
        /// <param name="image"></param>
        public static BillInfo InsertBillFromImageDelay(CustomerInfoEx customer, PeriodInfo period, AuxiliaryInfo auxiliary, DocumentInfo document, Image image)
        {
            // Same as InsertBillFromImage, but the bill is queued in BillCache instead of
            // inserted. There is no directory parameter, so DirectoryInfo stays unset.
            string id = Guid.NewGuid().ToString("N");
            string file = data_folder + id + ".jpg";
            image.Save(file.ToAbsolutePath(), ImageFormat.Jpeg);
            var bill = new BillInfo
            {
                Id = id,
                ImagePath = file,
                Customer = customer,
                Period = period,
                State = UploadStateEnum.Normal,
                Md5 = Md5Helper.ComputeFileMd5(file.ToAbsolutePath()),
                Auxiliary = auxiliary,
                DocumentInfo = document,
                ThumbnailImage = ThumbnailProvider.GetThumbnailImage(image),
                TotalCount = 0
            };
            BillCache.Add(bill);
            return bill;
        }
        /// <summary>
        /// Flushes BillCache in one transaction. The cache is emptied only after Commit succeeds,
        /// so after a failure it still holds every queued bill and the call can be repeated.
        /// </summary>
        public static void InsertBillsInCache()
        {
            var tran = conn.BeginTransaction();
            try
            {
                foreach (var bill in BillCache)
                {
                    InsertBill(bill);
                }
                tran.Commit();
                BillCache.Clear();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
                tran.Rollback();
            }
        }
        /// <summary>
        /// 从文件列表插入单据。
        /// </summary>
        /// <param name="fileList"></param>
        public static List<BillInfo> InsertBillsFromFile(CustomerInfoEx customer, PeriodInfo period, AuxiliaryInfo auxiliary, DocumentInfo document, IEnumerable<string> fileList)
        {
            // Inserts one bill per file, all or nothing. On any failure the transaction is rolled
            // back and an empty list is returned, while files already copied stay on disk until
            // Clear sweeps them.
            List<BillInfo> list = new List<BillInfo>();
            var tran = conn.BeginTransaction();
            try
            {
                foreach (string file in fileList)
                {
                    BillInfo bill = InsertBillFromFile(customer, period, auxiliary, document, file);
                    if (bill != null)
                    {
                        list.Add(bill);
                    }
                }
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                _log.Error(ex);
                list.Clear();
            }
            return list;
        }
        /// <summary>
        /// 清理单据。
        /// </summary>
        /// <param name="id"></param>
        public static void ClearBill(string id)
        {
            // Removes a bill row and every attachment whose parent_id is that id in one
            // transaction. The image files are left for Clear, and failures are rolled back
            // silently.
            var tran = conn.BeginTransaction();
            try
            {
                DeleteBillById(id);
                DeleteAttachmentByParrent(id);
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
            }
        }
        /// <summary>
        /// 从数据库删除单据。
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteBillById(string id)
        {
            conn.Delete(Bills, "id=@id", id).NonQuery();
        }
        /// <summary>
        /// 根据图片路径从数据库删除单据。
        /// </summary>
        /// <param name="image"></param>
        public static void DeleteBillByImage(string customerId, string period, string image)
        {
            // Matches on the stored relative image path within one customer and period. Several
            // rows can share a path, and all of them are deleted.
            conn.Delete(Bills, "image=@image AND customer_id=@customer_id AND period=@period", image, customerId, period).NonQuery();
        }
        /// <summary>
        /// 根据图片路径从数据库删除多张单据。
        /// </summary>
        /// <param name="images"></param>
        public static void DeleteBillByImages(string customerId, string period, params string[] images)
        {
            // An empty array returns before any transaction is opened.
            if (images.Length == 0)
            {
                return;
            }
            var tran = conn.BeginTransaction();
            try
            {
                foreach (string image in images)
                {
                    conn.Delete(Bills, "image=@image AND customer_id=@customer_id AND period=@period", image, customerId, period).NonQuery();
                }
                tran.Commit();
            }
            catch (Exception ex)
            {
                tran.Rollback();
                _log.Error(ex);
            }
        }
        /// <summary>
        /// 查询单据。
        /// </summary>
        /// <returns></returns>
        public static List<BillInfo> SelectBillsByDocument(CustomerInfoEx customer, PeriodInfo period, DocumentInfo document)
        {
            // Returns only type-1 rows, the bills placed in a document. Each result gets the
            // passed document, customer and period, which replaces the mapper's placeholder
            // DocumentInfo.
            return conn.Select(Bills, "customer_id=@customer_id" + " AND period=@period" + " AND document_id=@document_id AND type=1")
                .Parameters(customer.Id, period.ToString(), document.Id)
                .Many<BillInfo>(bill =>
                {
                    bill.DocumentInfo = document;
                    bill.Customer = customer;
                    bill.Period = period;
                });
        }

        /// <summary>
        /// 查询单据。
        /// </summary>
        /// <returns></returns>
        public static List<BillInfo> SelectBillsByDirectory(CustomerInfoEx customer, PeriodInfo period, GalvaRaDirectoryInfo directory)
        {
            // Returns the loose bills of one directory in a customer's period. Unlike
            // SelectBillsByAuxiliaryOrDirectory, it does not require aux_id to be NULL and has no
            // ordering.
            return conn.Select(Bills, "customer_id=@customer_id" + " AND period=@period" + " AND dir_id=@dir_id AND type=0")
                .Parameters(customer.Id, period.ToString(),directory.Id)
                .Many<BillInfo>(bill =>
                {
                    bill.DirectoryInfo = directory;
                    bill.Customer = customer;
                    bill.Period = period;
                });
        }
        /// <summary>
        /// 查询单据。
        /// </summary>
        /// <returns></returns>
        public static List<BillInfo> SelectBillsByDocument(CustomerInfoEx customer, PeriodInfo period, DocumentInfo document, UploadStateEnum uploadState)
        {
            // Same filter as the overload above plus an exact status match; for example, Waiting
            // picks only the bills already claimed by SelectBillsToUpload.
            return conn.Select(Bills, "status=@status" + " AND customer_id=@customer_id" + " AND period=@period" + " AND document_id=@document_id AND type=1")
                .Parameters((int)uploadState, customer.Id, period.ToString(), document.Id)
                .Many<BillInfo>(bill =>
                {
                    bill.DocumentInfo = document;
                    bill.Customer = customer;
                    bill.Period = period;
                });
        }

        /// <summary>
        /// 查询单据。
        /// </summary>
        /// <returns></returns>
        public static List<BillInfo> SelectBillsByAuxiliaryOrDirectory(CustomerInfoEx customer, PeriodInfo period, AuxiliaryInfo auxiliary, GalvaRaDirectoryInfo directory)
        {
            // The default clause selects root bills: loose rows with neither an auxiliary nor a
            // directory. It has no ORDER BY, unlike the two branches below.
            string where = "customer_id=@customer_id" + " AND period=@period" + " AND aux_id is null" + " AND dir_id is null AND type=0";
            string id = string.Empty;
            // An auxiliary takes precedence when both are given. The directory is then ignored for
            // filtering but still copied onto every result by the callback.
            if (auxiliary != null)
            {
                where = "customer_id=@customer_id" + " AND period=@period" + " AND aux_id=@aux_id" + " AND dir_id is null AND type=0 order by create_time asc";
                id = auxiliary.Id;
            }
            else if (directory != null)
            {
                where = "customer_id=@customer_id" + " AND period=@period" + " AND aux_id is null" + " AND dir_id=@dir_id AND type=0 order by create_time asc";
                id = directory.Id;
            }

            // The third argument is the id for @aux_id or @dir_id; the root clause has no third
            // placeholder.
            var data = conn.Select(Bills, where, customer.Id, period.ToString(), id)
            .Many<BillInfo>(bill =>
            {
                bill.Auxiliary = auxiliary;
                bill.DirectoryInfo = directory;
                bill.Customer = customer;
                bill.Period = period;
            });
            return data;
        }
        /// <summary>
        /// 从附件查询单据。
        /// </summary>
        /// <param name="attachment"></param>
        /// <returns></returns>
        public static BillInfo SelectBillByAttachment(AttachmentInfo attachment)
        {
            // The subquery reads the attachment's parent_id, so the owning bill is returned when
            // the parent is a bill. A document parent matches no bill row.
            return conn.Select(Bills, "id=(select parent_id from attachments where id=@id)", attachment.Id).Signle<BillInfo>(bill =>
            {
                bill.Customer = attachment.Customer;
                bill.Period = attachment.Period;
            });
        }
        /// <summary>
        /// 获取单据数量。
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        public static int GetBillsCount(string customerId, string period, DocumentInfo document)
        {
            // COUNT comes back from SQLite as a long. Signle<long>() returns it as long, and it is
            // narrowed to int here.
            return (int)conn.Count(Bills, "customer_id=@customer_id" + " AND period=@period" + " AND document_id=@document_id AND type=1")
                .Parameters(customerId, period, document.Id).Signle<long>();
        }
        /// <summary>
        /// 获取临时区单据数量。
        /// </summary>
        /// <param name="auxiliary"></param>
        /// <returns></returns>
        public static int GetBillsCount(string customerId, string period, AuxiliaryInfo auxiliary)
        {
            // Counts the loose bills of one auxiliary in one period. dir_id is not tested, so
            // bills that also name a directory are included.
            return (int)conn.Count(Bills, "customer_id=@customer_id" + " AND period=@period" + " AND aux_id=@aux_id AND type=0")
                .Parameters(customerId, period, auxiliary.Id).Signle<long>();
        }
        /// <summary>
        /// 获取临时区单据数量。
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public static int GetBillsCount(string customerId, string period, GalvaRaDirectoryInfo directory)
        {
            // Counts loose bills for a directory without testing aux_id.
            // UpdateDirectoryInfoTotalCountAuto counts differently, because it also includes
            // type-1 rows with this dir_id.
            return (int)conn.Count(Bills, "customer_id=@customer_id" + " AND period=@period" + " AND dir_id=@dir_id AND type=0")
                .Parameters(customerId, period, directory.Id).Signle<long>();
        }
        /// <summary>
        /// 获取未分类单据数量。
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static int GetBillsCount(string customerId)
        {
            // Counts the customer's loose bills across every period, with no location filter.
            return (int)conn.Count(Bills, "customer_id=@customer_id AND type=0", customerId).Signle<long>();
        }
        /// <summary>
        /// 是否存在未导入的单据。
        /// </summary>
        /// <returns></returns>
        public static bool IsExistDocBillImage(string customerId, string period)
        {
            // -1 is only a starting value; both branches overwrite it.
            int count = -1;
            // A null or empty period widens the check to every period of the customer. Rows are
            // matched on the literal status -1.
            if (string.IsNullOrEmpty(period))
            {
                count = (int)conn.Count(Bills, "status =-1 and customer_id=@customer_id", customerId).Signle<long>();
            }
            else
            {
                count = (int)conn.Count(Bills, "status =-1 and customer_id=@customer_id and period=@period", customerId, period).Signle<long>();
            }

            return count > 0;
        }
        /// <summary>
        /// 获取单据影像列表。
        /// </summary>
        /// <returns></returns>
        public static List<string> GetImageList(string customerId, string period)
        {
            // UNION removes duplicates, so a path shared by a bill and an attachment appears once.
            // The list holds the relative paths as stored.
            return conn.Sql(@"select image from bills where customer_id=@customer_id and period=@period 
                        union select image from documents where customer_id=@customer_id and period=@period
                        union select file_path as image from attachments where customer_id=@customer_id and period=@period", customerId, period).Many(r => (r["image"]).ToString());
        }
        /// <summary>
        /// 更新单据信息。
        /// </summary>
        /// <param name="billInfo"></param>
        public static void UpdateBillInfo(BillInfo billInfo)
        {
            // Writes the fields set during upload: numbers, status and the server image name.
            // Location, image and count are not touched.
            conn.UpdateSql(Bills, "number,reupload_number,status,image_name_svr", "id=@id")
                .Parameter("number", billInfo.Number)
                .Parameter("reupload_number", billInfo.ReuploadNumber)
                .Parameter("status", (int)billInfo.State)
                .Parameter("image_name_svr", billInfo.ImageNameServer)
                .Parameter("id", billInfo.Id)
            .NonQuery();
        }
        /// <summary>
        /// 更新单据信息。
        /// </summary>
        /// <param name="billInfo"></param>
        public static void UpdateBillInfo(BillInfo billInfo, UploadStateEnum uploadState)
        {
            // The object changes before the database here, so after a failed update the object
            // shows a state that the row does not have.
            billInfo.State = uploadState;
            conn.UpdateSql(Bills, "status", "id=@id")
                .Parameter("status", (int)billInfo.State)
                .Parameter("id", billInfo.Id)
            .NonQuery();
        }
        /// <summary>
        /// 更新单据信息。
        /// </summary>
        /// <param name="billInfo"></param>
        public static void UpdateBillInfoWithImage(BillInfo billInfo)
        {
            // Persists the image path and MD5 already set on the object. The old file is not
            // deleted here; Clear drops it once nothing references it.
            conn.UpdateSql(Bills, "md5,image", "id=@id", billInfo.Md5, billInfo.ImagePath, billInfo.Id).NonQuery();
        }
        /// <summary>
        /// 更新单据信息。
        /// </summary>
        /// <param name="billInfo"></param>
        public static void UpdateBillInfoWithReuploadNumber(BillInfo billInfo, string number)
        {
            // The row is written before the object, so the object only changes after the write
            // succeeds.
            conn.UpdateSql(Bills, "reupload_number", "id=@id", number, billInfo.Id).NonQuery();
            billInfo.ReuploadNumber = number;
        }
        /// <summary>
        /// 更新单据信息。
        /// </summary>
        /// <param name="billInfo"></param>
        public static void UpdateBillInfoWithDocument(BillInfo billInfo)
        {
            // A null DocumentInfo stores NULL. type is left as it was, unlike ChangeDocument and
            // ChangeAuxiliary, which set it.
            conn.UpdateSql(Bills, "document_id", "id=@id", billInfo.DocumentInfo?.Id, billInfo.Id).NonQuery();
        }
        /// <summary>
        /// 更新单据信息。
        /// </summary>
        /// <param name="billInfo"></param>
        public static void UpdateBillInfoTotalCountAuto(BillInfo billInfo)
        {
            // The recount uses kind-1 attachments, the ones belonging to this bill. Failures are
            // rolled back and swallowed, leaving both count and TotalCount unchanged.
            var tran = conn.BeginTransaction();
            try
            {
                // Full rows are loaded and only their number is used; for example, 3 attachments
                // with this parent_id and kind 1 give count 3.
                var attList = SelectAttachmentsByBill(billInfo);
                conn.UpdateSql(Bills, "count", "id=@id", attList.Count, billInfo.Id).NonQuery();
                billInfo.TotalCount = attList.Count;
                tran.Commit();
            }
            catch (Exception)
            {
                tran.Rollback();
            }
        }
        /// <summary>
        /// 检查是否已经存在相同影像。
        /// </summary>
        /// <param name="md5"></param>
        /// <returns></returns>
        public static bool Exsit(CustomerInfoEx customer, PeriodInfo period, string md5)
        {
            // Looks for the MD5 in all three tables within one customer and period; any hit means
            // the same image content is already stored there. The ?? turns a null result from Many
            // into an empty list.
            var entity = conn.Sql(@"select image from bills where md5=@md5 and customer_id=@customer_id and period=@period 
                 union select image from documents where md5=@md5  and customer_id=@customer_id and period=@period 
                 union select file_path as image from attachments where md5=@md5 and customer_id=@customer_id and period=@period",
            md5, customer.Id, period.ToString()).Many<string>(r => (r["image"]).ToString()) ?? new List<string>();
            return entity.Count > 0;
        }
        /// <summary>
        /// 切换期间。
        /// </summary>
        /// <param name="billList"></param>
        /// <param name="targetPeriod"></param>
        public static void ChangePeriod(List<BillInfo> billList, PeriodInfo targetPeriod)
        {
            // Only the period in the bills table changes. The bill's attachment rows keep their
            // own period values.
            var tran = conn.BeginTransaction();
            try
            {
                foreach (BillInfo bill in billList)
                {
                    conn.UpdateSql(Bills, "period", "id=@id and customer_id=@customer_id", targetPeriod.ToString(), bill.Id, bill.Customer.Id).NonQuery();
                }
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
            }
        }
        /// <summary>
        /// 更换辅助核算。
        /// </summary>
        /// <param name="billList"></param>
        /// <param name="aux"></param>
        public static void ChangeAuxiliary(List<BillInfo> billList, AuxiliaryInfo aux)
        {
            // Moves bills to an auxiliary, or to the root area when aux is null: document_id and
            // dir_id are cleared and type is set to 0. Nothing is recounted.
            var tran = conn.BeginTransaction();
            try
            {
                foreach (BillInfo bill in billList)
                {
                    conn.UpdateSql(Bills, "aux_id,document_id,dir_id,type", "id=@id and customer_id=@customer_id",
                        aux == null ? null : aux.Id, null, null, 0, bill.Id, bill.Customer.Id).NonQuery();
                }
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
            }
        }
        /// <summary>
        /// Moves bills into a directory as loose bills and clears auxiliary and document. dir.Id is
        /// read, so dir cannot be null, and unlike ChangeAuxiliary the rows are matched on id
        /// alone.
        /// </summary>
        public static void ChangeDirectory(List<BillInfo> billList, GalvaRaDirectoryInfo dir)
        {
            var tran = conn.BeginTransaction();
            try
            {
                foreach (BillInfo bill in billList)
                {
                    conn.UpdateSql(Bills, "aux_id,document_id,dir_id,type", "id=@id",
                        null, null, dir.Id, 0, bill.Id).NonQuery();
                }
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
            }
        }
        /// <summary>
        /// 更换单据。
        /// </summary>
        /// <param name="billList"></param>
        /// <param name="document"></param>
        public static void ChangeDocument(List<BillInfo> billList, DocumentInfo document)
        {
            // Places bills in a document as type 1, clears auxiliary and directory, then recounts
            // the target document inside the same transaction. The places the bills came from are
            // not recounted.
            var tran = conn.BeginTransaction();
            try
            {
                foreach (BillInfo bill in billList)
                {
                    conn.UpdateSql(Bills, "aux_id,document_id,dir_id,type", "id=@id and customer_id=@customer_id",
                        null, document.Id, null, 1, bill.Id, bill.Customer.Id).NonQuery();
                }
                // The recount queries by document.Customer and document.Period, so it only counts
                // moved bills whose own customer and period match the document's.
                UpdateDocumentInfoTotalCountAuto(document);
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
            }
        }
        /// <summary>
        /// 更换根影像区。
        /// </summary>
        /// <param name="billList"></param>
        public static void ChangeToRoot(List<BillInfo> billList)
        {
            // Root area means type 0 with no auxiliary, document or directory, which is what the
            // default clause of SelectBillsByAuxiliaryOrDirectory reads.
            var tran = conn.BeginTransaction();
            try
            {
                foreach (BillInfo bill in billList)
                {
                    conn.UpdateSql(Bills, "aux_id,document_id,dir_id,type", "id=@id",
                        null, null, null, 0, bill.Id).NonQuery();
                }
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
            }
        }
        /// <summary>
        /// 更改位置。
        /// </summary>
        /// <param name="billList"></param>
        /// <param name="document"></param>
        public static void ChangeLocation(List<BillInfo> billList, AuxiliaryInfo aux, DocumentInfo document, GalvaRaDirectoryInfo directory)
        {
            // Exactly one destination is used, checked in the order auxiliary, document,
            // directory, root. For example, when both aux and document are given, the bills move
            // to aux and document is ignored.
            if (aux != null)
            {
                ChangeAuxiliary(billList, aux);
            }
            else if (document != null)
            {
                ChangeDocument(billList, document);
            }
            else if (directory != null)
            {
                ChangeDirectory(billList, directory);
            }
            else
            {
                ChangeToRoot(billList);
            }
        }
        /// <summary>
        /// 更改位置。
        /// </summary>
        /// <param name="imageList"></param>
        /// <param name="document"></param>
        public static void ChangeLocation(List<string> imageList, AuxiliaryInfo aux, DocumentInfo document, GalvaRaDirectoryInfo directory)
        {
            // Unlike the bill-list overload, this writes all three location columns from the
            // arguments at once, so several can be non-null together, and type is 1 only when a
            // document is given. Rows are matched by image path alone, across customers and
            // periods.
            var tran = conn.BeginTransaction();
            try
            {
                foreach (string image in imageList)
                {
                    conn.UpdateSql(Bills, "aux_id,document_id,dir_id,type", "image=@image",
                        aux == null ? null : aux.Id, document == null ? null : document.Id, directory == null ? null : directory.Id, document == null ? 0 : 1, image)
                        .NonQuery();
                }
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
            }
        }
        /// <summary>
        /// 填充缩略图图片
        /// </summary>
        /// <param name="billInfo"></param>
        public static void LoadImage(BillInfo billInfo)
        {
            // PDF files get a thumbnail of the bundled pdf resource instead of their content.
            // ToLower makes the extension test case-insensitive.
            if (billInfo.ImagePath.ToLower().EndsWith(".pdf"))
            {
                billInfo.ThumbnailImage = ThumbnailProvider.GetThumbnailImage(Properties.Resources.pdf);
            }
            else
            {
                billInfo.ThumbnailImage = ThumbnailProvider.GetThumbnailImage(billInfo.ImagePath.ToAbsolutePath());
            }

        }
        /// <summary>
        /// 获取客户ID列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetCustomerList()
        {
            // Returns the distinct customers that have at least one bill with status -1. Documents
            // and attachments are not consulted.
            var entity = conn.Sql(@"select distinct customer_id from bills where status =-1").Many<string>(r => (string)r["customer_id"]) ?? new List<string>();

            return entity;
        }

        /// <summary>
        /// 初始化文件夹。
        /// </summary>
        public static void InitDirectories()
        {
            // type, settle_type and count are cast straight to their enums and int. Customer and
            // Period are not mapped; SelectDirectory's callback sets them.
            SqlContext.RegistMapper(r =>
            {
                var dir= new GalvaRaDirectoryInfo
                {
                    Id = r["id"] as string,
                    Name = r["name"] as string,
                    DirCode = r["dir_code"] as string,
                    DirPath = r["dir_path"] as string,
                    DirectoryType = (DirectoryType)((int)r["type"]),
                    SettleType = (SettleType)((int)r["settle_type"]),
                    TotalCount = (int)r["count"]
                };

                // aux_ids is the comma-joined list written by InsertDirectory, e.g. a1,a2 becomes
                // [a1, a2]. NULL or empty leaves Auxiliaries at the object's default.
                string auxIds = r["aux_ids"] as string;
                if (!string.IsNullOrEmpty(auxIds))
                {
                    string[] aids = auxIds.Split(',');
                    dir.Auxiliaries = new List<string>(aids);
                }

                // project_items is read back as the JSON list of ProjectInfo that InsertDirectory
                // serialized.
                string projectItems = r["project_items"] as string;
                if (!string.IsNullOrEmpty(projectItems))
                {
                    dir.ProjectInfos = JsonConvert.DeserializeObject<List<ProjectInfo>>(projectItems);
                }

                return dir;
            });
        }
        /// <summary>
        /// 更新文件夹表。
        /// </summary>
        /// <param name="conn"></param>
        public static void UpdateDirectoryTable(DbConnection conn)
        {
            // Creates the table in files made before directories existed. AddTable skips the
            // CREATE when the table is already there.
            AddTable(conn, Directory, CREATE_DIRECTORY_SQL);
        }
        /// <summary>
        /// 插入文件夹。
        /// </summary>
        /// <param name="directory"></param>
        public static void InsertDirectory(GalvaRaDirectoryInfo directory)
        {
            //辅助核算
            string auxIds = null;
            // An empty list is stored as NULL, the same as a missing one.
            if (directory.Auxiliaries != null && directory.Auxiliaries.Count > 0)
            {
                auxIds = string.Join(",", directory.Auxiliaries.ToArray());
            }
            string projectItems = null;
            if (directory.ProjectInfos != null && directory.ProjectInfos.Count > 0)
            {
                projectItems = JsonConvert.SerializeObject(directory.ProjectInfos);
            }
            
            // An Id is generated only when none is set. A caller-supplied id is kept, so inserting
            // the same directory twice fails on the primary key.
            if (string.IsNullOrEmpty(directory.Id))
            {
                directory.Id = Guid.NewGuid().ToString("N");
            }
            conn.Insert(Directory, "id,name,dir_code,dir_path,settle_type,aux_ids,project_items,type,count,customer_id,period")
                .Parameter("id", directory.Id)
                .Parameter("name", directory.Name)
                .Parameter("dir_code", directory.DirCode)
                .Parameter("dir_path", directory.DirPath)
                .Parameter("settle_type", (int)directory.SettleType)
                .Parameter("aux_ids", auxIds)
                .Parameter("project_items", projectItems)
                .Parameter("type", (int)directory.DirectoryType)
                .Parameter("count", directory.TotalCount)
                .Parameter("customer_id", directory.Customer.Id)
                .Parameter("period", directory.Period.ToString())
            .NonQuery();
        }
        /// <summary>
        /// 查询文件夹。
        /// </summary>
        /// <returns></returns>
        public static List<GalvaRaDirectoryInfo> SelectDirectory(string customerId, string period)
        {
            // This overload returns rows without Customer, Period or bill counts filled in.
            return conn.Select(Directory, "customer_id=@customer_id and period=@period", customerId, period)
                .Many<GalvaRaDirectoryInfo>();
        }
        /// <summary>
        /// Fills Customer and Period on each directory. Then one COUNT query per directory sets
        /// TotalCount to its loose bills in that period, replacing the value read from the count
        /// column.
        /// </summary>
        public static List<GalvaRaDirectoryInfo> SelectDirectory(CustomerInfoEx customer, PeriodInfo period)
        {
            List<GalvaRaDirectoryInfo> list = conn.Select(Directory, "customer_id=@customer_id and period=@period", customer.Id, period.period)
                .Many<GalvaRaDirectoryInfo>(i =>
                {
                    i.Customer = customer;
                    i.Period = period;
                });

            list.ForEach(dir =>
            {
                dir.TotalCount = DataProvider.GetBillsCount(customer.Id, period.ToString(), dir);
            });
            return list;
        }
        /// <summary>
        /// 删除文件夹。
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteDirectory(string id, bool check = false)
        {
            // When check is set, the folder is kept if any bill in it has a status other than -1 or
            // 3. Without check, the folder and all of its bills are removed unconditionally.
            if (check && conn.Count(Bills, "dir_id=@dir_id AND status!=@normal AND status!=@uploaded", id, (int)UploadStateEnum.Normal, (int)UploadStateEnum.Uploaded).Signle<long>() > 0)
            {
                return;
            }
            // Bills are deleted first, then the directory row. Their attachments are left for
            // Clear, which deletes attachments whose parent row no longer exists.
            conn.Delete(Bills, "dir_id=@dir_id", id).NonQuery();
            conn.Delete(Directory, "id=@id", id).NonQuery();
        }
        /// <summary>
        /// 生成文件夹的形象名称。
        /// </summary>
        /// <param name="DirectoryInfo"></param>
        /// <returns></returns>
        public static string GenerateNameForDirectory(GalvaRaDirectoryInfo DirectoryInfo)
        {
            // Collects the names in the same customer and period that begin with the directory
            // name and passes them to GenerateName, which returns only a suffix to append, or an
            // empty string.
            string name = DirectoryInfo.Name;
            return GenerateName(conn.Sql(@"SELECT name FROM directories WHERE name LIKE @name AND customer_id=@customer_id AND period=@period", name + "%", DirectoryInfo.Customer.Id, DirectoryInfo.Period.ToString()).Many(r => r[0] as string), name);
        }
        /// <summary>
        /// 从文件插入单据。
        /// </summary>
        /// <param name="file"></param>
        public static BillInfo InsertBillFromFile(CustomerInfoEx customer, PeriodInfo period, SelnoDex.Data.DirectoryEx.GalvaRaDirectoryInfo directory, string file)
        {
            // Directory variant of InsertBillFromFile: with no auxiliary or document, the bill is
            // type 0 and counts toward the directory.
            file = CopyToImageFolder(file);
            var bill = new BillInfo
            {
                Id = Guid.NewGuid().ToString("N"),
                ImagePath = file,
                Customer = customer,
                Period = period,
                State = UploadStateEnum.Normal,
                Md5 = Md5Helper.ComputeFileMd5(file.ToAbsolutePath()),
                Auxiliary = null,
                DocumentInfo = null,
                DirectoryInfo = directory,
                TotalCount = 0
            };
            InsertBill(bill);
            return bill;
        }
        /// <summary>
        /// 从文件列表插入单据。
        /// </summary>
        /// <param name="files"></param>
        public static bool InsertBillsFromFile(CustomerInfoEx customer, PeriodInfo period, GalvaRaDirectoryInfo directory, IEnumerable<string> files)
        {
            // Returns true only after every file is inserted and the directory count refreshed in
            // one committed transaction. Any failure rolls all of it back and returns false.
            var tran = conn.BeginTransaction();
            try
            {
                foreach (string file in files)
                {
                    InsertBillFromFile(customer, period, directory, file);
                }
                // The recount runs inside the transaction, so the stored count includes the bills
                // just added.
                UpdateDirectoryInfoTotalCountAuto(directory);
                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                _log.Error(ex);
            }
            return false;
        }

        /// <summary>
        /// Matches one bill by directory and image path. The path has to be in the stored relative
        /// form to match.
        /// </summary>
        public static BillInfo FindBill(GalvaRaDirectoryInfo directory, string file)
        {
            return conn.Select(Bills, "dir_id=@dir_id AND image=@image", directory.Id, file).Signle<BillInfo>();
        }
        /// <summary>
        /// 更新文件夹的信息。
        /// </summary>
        /// <param name="directory"></param>
        public static void UpdateDirectoryInfoTotalCountAuto(GalvaRaDirectoryInfo directory)
        {
            // The subquery counts every bill row with this dir_id, loose or not. Both @id
            // placeholders take the same value.
            conn.Sql("UPDATE directories SET count=(SELECT COUNT(*) FROM bills WHERE dir_id=@id) WHERE id=@id", directory.Id).NonQuery();
        }

        #region 清理
        /// <summary>
        /// 清理无效的数据。
        /// </summary>
        public static void Clear()
        {
            // Order matters: uploaded documents are removed first, so the next statement also
            // catches their type-1 bills, whose document_id then points nowhere.
            conn.Sql("DELETE FROM documents WHERE status=@status", (int)UploadStateEnum.Uploaded).NonQuery();
            conn.Sql("DELETE FROM bills WHERE type=1 AND document_id NOT IN (SELECT id FROM documents)").NonQuery();
            // Loose bills are removed once uploaded. Document bills go only together with their
            // document.
            conn.Sql("DELETE FROM bills WHERE type=0 AND status=@status", (int)UploadStateEnum.Uploaded).NonQuery();
            // Runs after the bill and document deletes, so attachments of rows just removed, or of
            // bills deleted earlier with a directory, are dropped too.
            conn.Sql("DELETE FROM attachments WHERE parent_id NOT IN(SELECT id FROM documents UNION SELECT id FROM bills)").NonQuery();
            try
            {
                // Every path still referenced by any row is loaded into a list. Each file in the
                // user's folder is then checked against that list.
                var images = conn.Sql("SELECT image FROM documents UNION SELECT image FROM bills UNION SELECT file_path as image FROM attachments").Many(r => (string)r["image"]);
                foreach (string file in System.IO.Directory.GetFiles(data_folder.ToAbsolutePath()))
                {
                    // The file name is rebuilt into the stored relative form for comparison. For
                    // data_folder data/u1/ and a file .../data/u1/abc.jpg, the lookup key is
                    // data/u1/abc.jpg.
                    string name = data_folder + Path.GetFileName(file);
                    if (!images.Contains(name))
                    {
                        string absFile = file.ToAbsolutePath();
                        if (File.Exists(absFile))
                        {
                            try
                            {
                                // The read-only flag is cleared first because File.Delete throws
                                // on a read-only file. Each failure is logged and the loop moves
                                // on, so one locked file does not stop the sweep.
                                if (File.GetAttributes(absFile).ToString().IndexOf("ReadOnly", StringComparison.Ordinal) != -1)
                                {
                                    File.SetAttributes(absFile, FileAttributes.Normal);
                                }
                            }
                            catch (Exception ex)
                            {
                                _log.Error("更改只读状态异常：" + ex.Message);
                            }
                            try
                            {
                                File.Delete(absFile);
                            }
                            catch (Exception ex)
                            {
                                _log.Error("删除文件异常：" + ex.Message);
                            }
                        }
                    }

                }
                // VACUUM runs after the deletes, so the file shrinks by the space they freed.
                ExecuteZip();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }

        }
        /// <summary>
        /// 清理无效的数据。
        /// </summary>
        public static void Clear(CustomerInfoEx customer, PeriodInfo period)
        {
            // The row deletes are limited to one customer and period. The file sweep below
            // compares against the references of all customers.
            conn.Sql("DELETE FROM documents WHERE customer_id=@customer_id AND period=@period AND status=@status", customer.Id, period.ToString(), (int)UploadStateEnum.Uploaded).NonQuery();
            conn.Sql("DELETE FROM bills WHERE customer_id=@customer_id AND period=@period AND type=1 AND document_id NOT IN (SELECT id FROM documents)", customer.Id, period.ToString()).NonQuery();
            conn.Sql("DELETE FROM bills WHERE customer_id=@customer_id AND period=@period AND type=0 AND status=@status", customer.Id, period.ToString(), (int)UploadStateEnum.Uploaded).NonQuery();
            conn.Sql("DELETE FROM attachments WHERE customer_id=@customer_id AND period=@period AND parent_id NOT IN(SELECT id FROM documents UNION SELECT id FROM bills)", customer.Id, period.ToString()).NonQuery();
            try
            {
                // Unlike Clear(), files are deleted without clearing the read-only flag. Any
                // failure leaves the loop through the outer catch and skips the remaining files
                // and the VACUUM.
                var images = conn.Sql("SELECT image FROM documents UNION SELECT image FROM bills UNION SELECT file_path FROM attachments").Many(r => (string)r["image"]);
                foreach (string file in System.IO.Directory.GetFiles(data_folder.ToAbsolutePath()))
                {
                    string name = data_folder + Path.GetFileName(file);
                    if (!images.Contains(name))
                    {
                        File.Delete(file);
                    }
                }
                ExecuteZip();
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }
        }
        /// <summary>
        /// 重置错误的数据状态，因为异常关机可能导致数据状态不对。
        /// </summary>
        public static void Reset()
        {
            // Any status other than HeaderUploaded or Uploaded, such as Waiting left by an
            // interrupted *ToUpload run, goes back to Normal so the rows are picked up again.
            // Documents, bills and attachments are treated alike.
            conn.Sql("UPDATE documents SET status=@normal WHERE status!=@header_uploaded and status!=@uploaded", (int)UploadStateEnum.Normal, (int)UploadStateEnum.HeaderUploaded, (int)UploadStateEnum.Uploaded).NonQuery();
            conn.Sql("UPDATE bills SET status=@normal WHERE status!=@uploaded and status!=@header_uploaded", (int)UploadStateEnum.Normal, (int)UploadStateEnum.Uploaded, (int)UploadStateEnum.HeaderUploaded).NonQuery();
            conn.Sql("UPDATE attachments SET status=@normal WHERE status!=@uploaded and status!=@header_uploaded", (int)UploadStateEnum.Normal, (int)UploadStateEnum.Uploaded, (int)UploadStateEnum.HeaderUploaded).NonQuery();
        }

        /// <summary>
        /// 是否有未上传单据
        /// </summary>
        /// <returns></returns>
        public static bool ExistUnUploadBill()
        {
            bool hasUnuploaded = false;
            try
            {
                // The result becomes true once a file on disk is still referenced by a row that is
                // not Uploaded.
                var images = conn.Sql("SELECT image FROM documents WHERE status!=@uploaded UNION SELECT image FROM bills WHERE status!=@uploaded UNION SELECT file_path FROM attachments WHERE status!=@uploaded", (int)UploadStateEnum.Uploaded).Many(r => (string)r["image"]);
                // Only files that exist on disk count, so a pending row whose image file is gone
                // does not make the result true.
                foreach (string file in System.IO.Directory.GetFiles(data_folder.ToAbsolutePath()))
                {
                    string name = data_folder + Path.GetFileName(file);
                    if (images.Contains(name))
                    {
                        hasUnuploaded = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            return hasUnuploaded;
        }


        /// <summary>
        /// 迁移。
        /// </summary>
        public static bool DataMigration(string userId)
        {
            // Migration is skipped, reported as success, when there is no old folder for this
            // user. A successful run deletes that folder, so the migration never repeats.
            if (!System.IO.Directory.Exists(userId))
            {
                return true;
            }
            // One transaction covers every bill and auxiliary written. Files copied before a
            // failure stay in the new folder, and the next Clear removes them because no row
            // references them.
            var tran = conn.BeginTransaction();
            try
            {
                string oldFolder = userId + "/data/";
                string newFolder = "data/" + userId + "/";
                if (!System.IO.Directory.Exists(newFolder))
                {
                    System.IO.Directory.CreateDirectory(newFolder);
                }
                // The customer list from the server decides which old customer folders are
                // migrated. A missing result, a Code other than "0" or no data aborts before
                // anything is written.
                var result = GalvaraApi.GetCustomerList();
                if (result == null || result.Code != "0" || result.Data == null)
                {
                    tran.Rollback();
                    return false;
                }
                var customerList = result.Data;
                foreach (var folder in System.IO.Directory.GetDirectories(oldFolder))
                {
                    // Old layout: <userId>/data/<customerId>/<period>/ holds the files without an
                    // auxiliary, and each subfolder of a period folder is named after an
                    // auxiliary.
                    string customerId = Path.GetFileName(folder);
                    var customer = customerList.FirstOrDefault(i => i.Id == customerId);
                    if (customer == null)
                    {
                        continue;
                    }
                    foreach (var subFolder in System.IO.Directory.GetDirectories(folder))
                    {
                        // The period folder name is passed straight to PeriodInfo.
                        var period = new PeriodInfo(Path.GetFileName(subFolder));
                        //无辅助核算
                        var fileList = System.IO.Directory.GetFiles(subFolder);
                        foreach (var file in fileList)
                        {
                            if (file.EndsWith(".uploaded"))
                            {
                                continue;
                            }
                            // Every copy gets a .jpg name whatever the source extension. When
                            // userId is the user given to InitDataBase, newFolder equals
                            // data_folder, so InsertBillFromFile sees the prefix and keeps this
                            // copy instead of copying it again.
                            string name = newFolder + Guid.NewGuid().ToString("N") + ".jpg";
                            File.Copy(file, name);
                            InsertBillFromFile(customer, period, null, null, name);
                        }
                        //有辅助核算
                        var auxResult = GalvaraApi.GetAuxiliaryFolder(customerId);
                        // The auxiliary list is fetched again for each period folder. A failed
                        // fetch skips only that period's auxiliary subfolders; the loose files
                        // above are already inserted.
                        if (auxResult == null || auxResult.Code != "0" || auxResult.Data == null)
                        {
                            continue;
                        }
                        var auxList = auxResult.Data;
                        foreach (var auxInfo in auxList)
                        {
                            // Deleting before inserting replaces an existing auxiliary with the
                            // same id for this customer, so repeated fetches across periods do not
                            // fail on the primary key.
                            DeleteAuxiliary(customerId, auxInfo);
                            InsertAuxiliary(customerId, auxInfo);
                        }
                        foreach (var auxFolder in System.IO.Directory.GetDirectories(subFolder))
                        {
                            string auxName = Path.GetFileName(auxFolder);
                            // Auxiliary folders are matched by exact name. Folders with no
                            // matching auxiliary are skipped together with their files.
                            var auxiliary = auxList.FirstOrDefault(i => i.Name == auxName);
                            if (auxiliary == null)
                            {
                                continue;
                            }
                            var auxFileList = System.IO.Directory.GetFiles(auxFolder);
                            foreach (var auxFile in auxFileList)
                            {
                                if (auxFile.EndsWith(".uploaded"))
                                {
                                    continue;
                                }
                                string name = newFolder + Guid.NewGuid().ToString("N") + ".jpg";
                                File.Copy(auxFile, name);
                                InsertBillFromFile(customer, period, auxiliary, null, name);
                            }
                        }
                    }
                }
                // The old folder is deleted only after the commit, so a failed migration leaves it
                // in place for the next attempt.
                tran.Commit();
                System.IO.Directory.Delete(userId, true);
                return true;
            }
            catch (Exception ex)
            {
                tran.Rollback();
                _log.Error(ex);
            }
            return false;
        }
        #endregion

        #region 单据

        /// <summary>
        /// 初始化单据信息。
        /// </summary>
        public static void InitDocuments()
        {
            // Unlike directories, documents keep aux_ids as JSON of AuxiliaryItem objects. The
            // null checks test the raw column value before deserializing.
            SqlContext.RegistMapper(r => new DocumentInfo
            {
                Id = r["id"].ToString(),
                Name = r["name"] as string,
                Number = r["number"] as string,
                ImageNameServer = r["image_name_svr"] as string,
                FolderId = r["folder_id"] as string,
                Kind = (DocumentKind)r["kind"],
                CostType = (DocumentCostType)r["cost_type"],
                ManagerId = r["manager_id"].ToString(),
                Manager = r["manager"].ToString(),
                DepartmentId = r["department_id"] as string,
                Department = r["department"] as string,
                Auxiliaries = r["aux_ids"] == null ? null :
                    JsonConvert.DeserializeObject<List<AuxiliaryItem>>(r["aux_ids"].ToString()),
                ProjectInfos = r["project_items"] == null ? null :
                    JsonConvert.DeserializeObject<List<ProjectInfo>>(r["project_items"].ToString()),
                UploadState = (UploadStateEnum)r["status"],
                ImagePath = r["image"].ToString(),
                Md5 = r["md5"].ToString(),
                TotalCount = (int)r["count"]
            });
        }
        /// <summary>
        /// 更新单据表。
        /// </summary>
        /// <param name="conn"></param>
        public static void UpdateDocumentTable(DbConnection conn)
        {
            // Three additive upgrades for older files; AddColumn checks and commits each one on
            // its own.
            AddColumn(conn, Documents, "aux_ids", "ntext");
            AddColumn(conn, Documents, "name", "varchar(255)");
            AddColumn(conn, Documents, "project_items", "ntext");
        }
        /// <summary>
        /// 预插入单据。
        /// </summary>
        /// <param name="id"></param>
        public static void PreInsertDocument(string id)
        {
            // Deletes the document's bills whatever their state, but deletes the document row only
            // while it is still Normal. If a transaction is open on conn, the VACUUM that follows
            // fails and is only logged.
            conn.Delete(Bills, "document_id=@document_id", id).NonQuery();
            conn.Delete(Documents, "id=@id and status=@status", id, (int)UploadStateEnum.Normal).NonQuery();
            ExecuteZip();
        }
        /// <summary>
        /// 创建单据。
        /// </summary>
        /// <param name="document"></param>
        public static DocumentInfo CreateDocument(DocumentInfo document, List<string> billList, List<string> attList)
        {
            // Rebuilds a document from scratch in one transaction. The old bills, document row and
            // attachments for this id are deleted and the document is inserted again, followed by
            // one type-1 bill per billList file and one kind-2 attachment per attList file.
            var tran = conn.BeginTransaction();
            try
            {
                //之前的附件
                conn.Delete(Bills, "document_id=@document_id", document.Id).NonQuery(); //旧附件
                conn.Delete(Documents, "id=@id", document.Id).NonQuery(); //旧单据
                conn.Delete(Attachments, "parent_id=@parent_id", document.Id).NonQuery(); //旧单据计价表
                                                                                          //单据
                InsertDocument(document);

                // A missing bill file makes the copy throw and rolls back the whole document. A
                // missing attachment file is skipped, because InsertAttachment returns null for
                // it.
                foreach (string file in billList)
                {
                    InsertBillFromFile(document.Customer, document.Period, null, document, file);
                }

                foreach (string file in attList)
                {
                    InsertAttachment(document, file);
                }
                // The count column keeps the TotalCount the document had when InsertDocument ran;
                // nothing here recounts the inserted bills and attachments.
                tran.Commit();
            }
            catch (Exception ex)
            {
                // Rolled back, the old rows stay as they were and null tells the caller so.
                tran.Rollback();
                _log.Error(ex);
                return null;
            }
            return document;
        }
        /// <summary>
        /// 清理单据。
        /// </summary>
        /// <param name="documentInfo"></param>
        public static void ClearDocument(DocumentInfo documentInfo)
        {
            // Deletes the document, its bills and its attachments together and leaves the files
            // for Clear. Failures are rolled back silently.
            var tran = conn.BeginTransaction();
            try
            {
                conn.Delete(Documents, "id=@id", documentInfo.Id).NonQuery();
                conn.Delete(Bills, "document_id=@document_id", documentInfo.Id).NonQuery();
                conn.Delete(Attachments, "parent_id=@parent_id", documentInfo.Id).NonQuery();
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
            }
        }
        /// <summary>
        /// 插入单据。
        /// </summary>
        /// <param name="documentInfo"></param>
        public static void InsertDocument(DocumentInfo documentInfo)
        {
            // aux_ids and project_items are stored as JSON, or NULL when the list is missing or
            // empty. image_name_svr and folder_id are not written here and start as NULL.
            string aux_ids = null;
            if (documentInfo.Auxiliaries != null && documentInfo.Auxiliaries.Count > 0)
            {
                aux_ids = JsonConvert.SerializeObject(documentInfo.Auxiliaries);
            }
            string project_items = null;
            if (documentInfo.ProjectInfos != null && documentInfo.ProjectInfos.Count > 0)
            {
                project_items = JsonConvert.SerializeObject(documentInfo.ProjectInfos);
            }
            conn.Insert(Documents, "id,name,number,kind,cost_type,manager_id,manager,department_id,department,aux_ids,project_items,status,image,md5,customer_id,period,count")
                .Parameter("id", documentInfo.Id)
                .Parameter("name", documentInfo.Name)
                .Parameter("number", documentInfo.Number)
                .Parameter("kind", (int)documentInfo.Kind)
                .Parameter("cost_type", (int)documentInfo.CostType)
                .Parameter("manager_id", documentInfo.ManagerId)
                .Parameter("manager", documentInfo.Manager)
                .Parameter("department_id", documentInfo.DepartmentId)
                .Parameter("department", documentInfo.Department)
                .Parameter("aux_ids", aux_ids)
                .Parameter("project_items", project_items)
                .Parameter("status", (int)documentInfo.UploadState)
                .Parameter("image", documentInfo.ImagePath)
                .Parameter("md5", documentInfo.Md5)
                .Parameter("customer_id", documentInfo.Customer.Id)
                .Parameter("period", documentInfo.Period.ToString())
                .Parameter("count", documentInfo.TotalCount)
            .NonQuery();
        }
        /// <summary>
        /// 删除单据。
        /// </summary>
        /// <param name="documentInfo"></param>
        public static void DeleteDocument(DocumentInfo documentInfo)
        {
            // Only the document row is removed. Its type-1 bills and attachments remain until
            // Clear deletes bills without a document and attachments without a parent.
            conn.Delete(Documents, "id=@id", documentInfo.Id).NonQuery();
        }
        /// <summary>
        /// 删除单据。
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteDocumentById(string id)
        {
            conn.Delete(Documents, "id=@id", id).NonQuery();
        }
        /// <summary>
        /// 查询单据。
        /// </summary>
        /// <param name="customer"></param>
        /// <param name="period"></param>
        /// <returns></returns>
        public static List<DocumentInfo> SelectDocuments(CustomerInfoEx customer, PeriodInfo period)
        {
            // There is no status filter, so uploaded documents are returned too until Clear
            // removes them.
            List<DocumentInfo> list = conn.Select(Documents, "customer_id=@customer_id AND period=@period", customer.Id, period.ToString())
                .Many<DocumentInfo>(doc =>
                {
                    doc.Customer = customer;
                    doc.Period = period;
                });
            return list;
        }
        /// <summary>
        /// 生成单据的形象名称。
        /// </summary>
        /// <param name="documentInfo"></param>
        /// <returns></returns>
        public static string GenerateNameForDocument(DocumentInfo documentInfo)
        {
            // Same suffix generation as for directories, applied to the document names of one
            // customer and period.
            string name = documentInfo.Name;
            return GenerateName(conn.Sql(@"SELECT name FROM documents WHERE name LIKE @name AND customer_id=@customer_id AND period=@period", name + "%", documentInfo.Customer.Id, documentInfo.Period.ToString()).Many(r => r[0] as string), name);
        }

        /// <summary>
        /// Returns the suffix that keeps a new name from clashing. It is empty when no listed name
        /// equals name or carries a full-width parenthesised number after it; otherwise it is one
        /// more than the highest number found.
        /// </summary>
        private static string GenerateName(List<string> list, string name)
        {
            if (list.Count == 0)
            {
                return string.Empty;
            }
            // index stays -1 while no exact or numbered match has been seen; an exact match counts
            // as 0.
            int index = -1;
            foreach (string item in list)
            {
                if (item == name)
                {
                    index = Math.Max(index, 0);
                }
                else
                {
                    int number;
                    // Only names of the form name（n） count. Example: for name Bill and list [Bill,
                    // Bill（2）, Billing], Bill gives 0, Bill（2） gives 2 and Billing is ignored, so
                    // the result is （3）.
                    if (item.StartsWith(name + "（") && int.TryParse(item.Substring(name.Length).TrimStart('（').TrimEnd('）'), out number))
                    {
                        if (index < number)
                        {
                            index = number;
                        }
                    }
                }
            }
            // For the list [Billing] alone nothing matches, so the name can be used as it is.
            if (index == -1)
            {
                return string.Empty;
            }
            // An exact match with no numbered copies yields （1）, and a lone Bill（0） gives the
            // same.
            if (index == 0)
            {
                return "（1）";
            }
            return string.Format("（{0}）", index + 1);
        }
        /// <summary>
        /// 从单据查询单据。
        /// </summary>
        /// <param name="bill"></param>
        /// <returns></returns>
        public static DocumentInfo SelectDocumentByBill(BillInfo bill)
        {
            // Returns the document a bill points at. The document gets the bill's customer and
            // period instead of values read from its own row.
            return conn.Select(Documents, "id=(select document_id from bills where id=@id)", bill.Id).Signle<DocumentInfo>(doc =>
            {
                doc.Customer = bill.Customer;
                doc.Period = bill.Period;
            });
        }
        /// <summary>
        /// 从附件查询单据。
        /// </summary>
        /// <param name="attachment"></param>
        /// <returns></returns>
        public static DocumentInfo SelectDocumentByAttachment(AttachmentInfo attachment)
        {
            return conn.Select(Documents, "id=(select parent_id from attachments where id=@id)", attachment.Id).Signle<DocumentInfo>(doc =>
            {
                doc.Customer = attachment.Customer;
                doc.Period = attachment.Period;
            });
        }
        /// <summary>
        /// 更新单据信息。
        /// </summary>
        /// <param name="documentInfo"></param>
        public static void UpdateDocumentInfo(DocumentInfo documentInfo)
        {
            // Writes the header fields, status and count. name, aux_ids, project_items, image and
            // the server fields are not updated here.
            conn.UpdateSql(Documents, "number,kind,cost_type,manager_id,manager,department_id,department,status,count", "id=@id")
                .Parameter("id", documentInfo.Id)
                .Parameter("number", documentInfo.Number)
                .Parameter("kind", (int)documentInfo.Kind)
                .Parameter("cost_type", (int)documentInfo.CostType)
                .Parameter("manager_id", documentInfo.ManagerId)
                .Parameter("manager", documentInfo.Manager)
                .Parameter("department_id", documentInfo.DepartmentId)
                .Parameter("department", documentInfo.Department)
                .Parameter("status", (int)documentInfo.UploadState)
                .Parameter("count", documentInfo.TotalCount)
            .NonQuery();
        }
        /// <summary>
        /// 更新单据信息。
        /// </summary>
        /// <param name="documentInfo"></param>
        public static void UpdateDocumentInfo(DocumentInfo documentInfo, UploadStateEnum status)
        {
            // The object changes before the row, as in the state overload of UpdateBillInfo.
            documentInfo.UploadState = status;
            conn.UpdateSql(Documents, "status", "id=@id")
                .Parameter("id", documentInfo.Id)
                .Parameter("status", (int)documentInfo.UploadState)
            .NonQuery();
        }
        /// <summary>
        /// 更新单据信息。
        /// </summary>
        /// <param name="documentInfo"></param>
        public static void UpdateDocumentInfoWithStatus(DocumentInfo documentInfo)
        {
            // Upload-result update covering the number, server image name, folder id and status.
            conn.UpdateSql(Documents, "number,image_name_svr,folder_id,status", "id=@id")
                .Parameter("id", documentInfo.Id)
                .Parameter("number", documentInfo.Number)
                .Parameter("image_name_svr", documentInfo.ImageNameServer)
                .Parameter("folder_id", documentInfo.FolderId)
                .Parameter("status", (int)documentInfo.UploadState)
            .NonQuery();
        }
        /// <summary>
        /// 更新单据信息。
        /// </summary>
        /// <param name="documentInfo"></param>
        public static void UpdateDocumentInfoWithImage(DocumentInfo documentInfo)
        {
            // The broadest document update: the header fields plus the image path and MD5. name,
            // aux_ids and project_items are still left out.
            conn.UpdateSql(Documents, "number,image_name_svr,folder_id,kind,cost_type,manager_id,manager,department_id,department,status,image,md5,count", "id=@id")
                .Parameter("id", documentInfo.Id)
                .Parameter("number", documentInfo.Number)
                .Parameter("image_name_svr", documentInfo.ImageNameServer)
                .Parameter("folder_id", documentInfo.FolderId)
                .Parameter("kind", (int)documentInfo.Kind)
                .Parameter("cost_type", (int)documentInfo.CostType)
                .Parameter("manager_id", documentInfo.ManagerId)
                .Parameter("manager", documentInfo.Manager)
                .Parameter("department_id", documentInfo.DepartmentId)
                .Parameter("department", documentInfo.Department)
                .Parameter("status", (int)documentInfo.UploadState)
                .Parameter("image", documentInfo.ImagePath)
                .Parameter("md5", documentInfo.Md5)
                .Parameter("count", documentInfo.TotalCount)
            .NonQuery();
        }
        /// <summary>
        /// 更新单据信息。
        /// </summary>
        /// <param name="documentInfo"></param>
        public static void UpdateDocumentInfoTotalCount(DocumentInfo documentInfo)
        {
            // Writes the in-memory TotalCount as it is. UpdateDocumentInfoTotalCountAuto computes
            // the value before calling this.
            conn.UpdateSql(Documents, "count", "id=@id", documentInfo.TotalCount, documentInfo.Id).NonQuery();
        }
        /// <summary>
        /// 更新单据的形象信息。
        /// </summary>
        /// <param name="documentInfo"></param>
        public static void UpdateDocumentInfoTotalCountAuto(DocumentInfo documentInfo)
        {
            // Counts type-1 bills through document.Customer and document.Period, plus kind-2
            // attachments. For example, 3 bills and 2 attachments give 5.
            int billCount = SelectBillsByDocument(documentInfo.Customer, documentInfo.Period, documentInfo).Count;
            int attCount = SelectAttachmentsByDocument(documentInfo).Count;
            documentInfo.TotalCount = billCount + attCount;
            UpdateDocumentInfoTotalCount(documentInfo);
        }
        /// <summary>
        /// 批量添加单据。
        /// </summary>
        /// <param name="documentInfo"></param>
        /// <param name="billInfos"></param>
        public static void AddBills(DocumentInfo documentInfo, List<BillInfo> billInfos)
        {
            // Inserts each bill under the document with Normal state and no auxiliary. A
            // DirectoryInfo already on a bill is still written as dir_id.
            foreach (var bi in billInfos)
            {
                bi.DocumentInfo = documentInfo;
                bi.Auxiliary = null;
                bi.State = UploadStateEnum.Normal;
                InsertBill(bi);
            }
            // TotalCount grows only in memory; UpdateDocumentInfoTotalCount or the Auto variant is
            // what stores it.
            documentInfo.TotalCount += billInfos.Count;
        }
        /// <summary>
        /// 填充缩略图图片
        /// </summary>
        /// <param name="doc"></param>
        public static void LoadImage(DocumentInfo doc)
        {
            doc.ThumbnailImage = ThumbnailProvider.GetThumbnailImage(doc.ImagePath.ToAbsolutePath());
        }
        /// <summary>
        /// 统计待上传数量。
        /// </summary>
        /// <returns></returns>
        public static int CountToUpload()
        {
            // Counts distinct image paths whose rows are exactly Normal, over all customers. The
            // customer overloads below count everything not yet Uploaded instead.
            return conn.Sql(@"select image from bills where status=@status
union select image from documents where status=@status
union select file_path as image from attachments where status=@status", (int)UploadStateEnum.Normal).Many(r => (r["image"] as string)).Count;
        }
        /// <summary>
        /// 统计待上传数量。
        /// </summary>
        /// <returns></returns>
        public static int CountToUpload(CustomerInfoEx customer)
        {
            return FilesToUpload(customer).Count;
        }

        /// <summary>
        /// 统计待上传数量。
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, long> CountsToUpload()
        {
            try
            {
                // Counts rows, not distinct paths, per customer and table, taking every status
                // except Uploaded. COUNT arrives as long, hence the long values.
                var billCounts = conn.Sql("select customer_id,count(id) from bills where status!=@status group by customer_id ", (int)UploadStateEnum.Uploaded).Many(r => new KeyValuePair<string, long>((string)r[0], (long)r[1]));
                var documentCounts = conn.Sql("select customer_id,count(id) from documents where status!=@status group by customer_id ", (int)UploadStateEnum.Uploaded).Many(r => new KeyValuePair<string, long>((string)r[0], (long)r[1]));
                var attachmentCounts = conn.Sql("select customer_id,count(id) from attachments where status!=@status group by customer_id ", (int)UploadStateEnum.Uploaded).Many(r => new KeyValuePair<string, long>((string)r[0], (long)r[1]));
                // The three lists are summed per customer; for example, customer A with 2 bills, 1
                // document and 3 attachments pending gives A = 6. Any failure is logged and null
                // is returned.
                var counts = new Dictionary<string, long>();
                foreach (var item in billCounts)
                {
                    if (counts.ContainsKey(item.Key))
                    {
                        counts[item.Key] += item.Value;
                    }
                    else
                    {
                        counts[item.Key] = item.Value;
                    }
                }
                foreach (var item in documentCounts)
                {
                    if (counts.ContainsKey(item.Key))
                    {
                        counts[item.Key] += item.Value;
                    }
                    else
                    {
                        counts[item.Key] = item.Value;
                    }
                }
                foreach (var item in attachmentCounts)
                {
                    if (counts.ContainsKey(item.Key))
                    {
                        counts[item.Key] += item.Value;
                    }
                    else
                    {
                        counts[item.Key] = item.Value;
                    }
                }

                return counts;
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }


            return null;
        }
        /// <summary>
        /// 待上传影像文件列表。
        /// </summary>
        /// <returns></returns>
        public static List<string> FilesToUpload(CustomerInfoEx customer)
        {
            // Returns distinct paths across the three tables for one customer in any period; UNION
            // collapses a path shared by several rows.
            return conn.Sql(@"select image from bills where status!=@status and customer_id=@customer_id
union select image from documents where status!=@status and customer_id=@customer_id
union select file_path as image from attachments where status!=@status and customer_id=@customer_id", (int)UploadStateEnum.Uploaded, customer.Id).Many(r => (r["image"] as string));
        }
        /// <summary>
        /// 统计待上传数量。
        /// </summary>
        /// <returns></returns>
        public static int CountToUpload(CustomerInfoEx customer, PeriodInfo period)
        {
            return FilesToUpload(customer, period).Count;
        }
        /// <summary>
        /// 待上传影像文件列表。
        /// </summary>
        /// <returns></returns>
        public static List<string> FilesToUpload(CustomerInfoEx customer, PeriodInfo period)
        {
            return conn.Sql(@"select image from bills where status!=@status and customer_id=@customer_id and period=@period
union select image from documents where status!=@status and customer_id=@customer_id and period=@period
union select file_path as image from attachments where status!=@status and customer_id=@customer_id and period=@period", (int)UploadStateEnum.Uploaded, customer.Id, period.ToString()).Many(r => (r["image"] as string));
        }
        /// <summary>
        /// 是否全部已上传。
        /// </summary>
        /// <returns></returns>
        public static bool IsAllUploadedInDocument(CustomerInfoEx customer, PeriodInfo period, DocumentInfo document)
        {
            // True when no type-1 bill of the document and no attachment with the document as
            // parent_id is outside Uploaded. Attachment kind is not checked, so parent_id alone
            // links them.
            return ((int)conn.Count(Bills, "status!=@status" + " AND customer_id=@customer_id" + " AND period=@period" + " AND document_id=@document_id AND type=1")
                .Parameters((int)UploadStateEnum.Uploaded, customer.Id, period.ToString(), document.Id).Signle<long>()
                +
                (int)conn.Count(Attachments, "status!=@status" + " AND customer_id=@customer_id" + " AND period=@period" + " AND parent_id=@document_id")
                .Parameters((int)UploadStateEnum.Uploaded, customer.Id, period.ToString(), document.Id).Signle<long>())
                == 0;
        }
        /// <summary>
        /// 是否全部已上传。
        /// </summary>
        /// <returns></returns>
        public static bool IsAllUploadedInBill(CustomerInfoEx customer, PeriodInfo period, BillInfo bill)
        {
            // Only attachments are checked; the bill's own status is not part of the result.
            return ((int)conn.Count(Attachments, "status!=@status" + " AND customer_id=@customer_id" + " AND period=@period" + " AND parent_id=@bill_id")
                .Parameters((int)UploadStateEnum.Uploaded, customer.Id, period.ToString(), bill.Id).Signle<long>())
                == 0;
        }
        /// <summary>
        /// 查询等待上传的单据。
        /// </summary>
        /// <returns></returns>
        public static List<BillInfo> SelectBillsToUpload(CustomerInfoEx customer, PeriodInfo period)
        {
            // Claims pending bills for upload by reading Normal rows and switching them to Waiting
            // in one transaction, so a second call does not return the same rows. Loose bills are
            // taken as they are; document bills are taken only once their document is
            // HeaderUploaded.
            var tran = conn.BeginTransaction();
            try
            {
                // The read has to come before the update with the same condition, because
                // afterwards the rows are Waiting and no longer match status=@normal. The callback
                // already marks the objects Waiting to match.
                List<BillInfo> billList = conn.Select(Bills, "status=@normal" + " AND customer_id=@customer_id" + " AND period=@period AND type=0")
                    .Parameters((int)UploadStateEnum.Normal, customer.Id, period.ToString())
                    .Many<BillInfo>(bill =>
                    {
                        bill.State = UploadStateEnum.Waiting;
                        bill.Customer = customer;
                        bill.Period = period;
                    });
                conn.UpdateSql(Bills, "status", "status=@normal" + " AND customer_id=@customer_id" + " AND period=@period AND type=0")
                    .Parameters((int)UploadStateEnum.Waiting, (int)UploadStateEnum.Normal, customer.Id, period.ToString()).NonQuery();
                // Raw SELECT * is used here because the filter needs a subquery on documents; the
                // rows still go through the InitBills mapper.
                List<BillInfo> documentBills = conn.Sql("select * from bills where status=@normal" + " AND customer_id=@customer_id" + " AND period=@period AND type=1" + " AND document_id in (select id from documents where status=@header_uploaded)")
                    .Parameters((int)UploadStateEnum.Normal, customer.Id, period.ToString(), (int)UploadStateEnum.HeaderUploaded)
                    .Many<BillInfo>(bill =>
                    {
                        bill.State = UploadStateEnum.Waiting;
                        bill.Customer = customer;
                        bill.Period = period;
                    });
                conn.UpdateSql(Bills, "status", "status=@normal" + " AND customer_id=@customer_id" + " AND period=@period AND type=1" + " AND document_id in (select id from documents where status=@header_uploaded)")
                    .Parameters((int)UploadStateEnum.Waiting, (int)UploadStateEnum.Normal, customer.Id, period.ToString(), (int)UploadStateEnum.HeaderUploaded).NonQuery();
                // Loose bills come first in the result, followed by document bills.
                billList.AddRange(documentBills);
                //==============关联单据
                var doc_dic = new Dictionary<string, DocumentInfo>();
                // The mapper's placeholder DocumentInfo objects are replaced by full document
                // rows, fetched once per id and shared among bills of the same document.
                foreach (var item in billList.Where(i => i.DocumentInfo != null))
                {
                    if (doc_dic.ContainsKey(item.DocumentInfo.Id))
                    {
                        item.DocumentInfo = doc_dic[item.DocumentInfo.Id];
                        continue;
                    }
                    var d = conn.Select(Documents, "id=@id", item.DocumentInfo.Id).Signle<DocumentInfo>();
                    item.DocumentInfo = d;
                    doc_dic.Add(item.DocumentInfo.Id, d);
                }
                // Same replacement for directories. These full objects get no Customer or Period,
                // because no callback is passed.
                var dir_dic = new Dictionary<string, GalvaRaDirectoryInfo>();
                foreach (var item in billList.Where(i => i.DirectoryInfo != null))
                {
                    if (dir_dic.ContainsKey(item.DirectoryInfo.Id))
                    {
                        item.DirectoryInfo = dir_dic[item.DirectoryInfo.Id];
                        continue;
                    }
                    var dir = conn.Select(Directory, "id=@id", item.DirectoryInfo.Id).Signle<GalvaRaDirectoryInfo>();
                    item.DirectoryInfo = dir;
                    dir_dic.Add(item.DirectoryInfo.Id, dir);
                }

                // After the commit the rows stay Waiting until a later status update. If that
                // update never comes, Reset turns them back to Normal on the next start.
                tran.Commit();
                return billList;
            }
            catch
            {
                tran.Rollback();
            }
            // A failure rolls back the status change and returns an empty list, which looks the
            // same to the caller as nothing pending.
            return new List<BillInfo>();
        }
        /// <summary>
        /// 查询等待上传的单据。
        /// </summary>
        /// <returns></returns>
        public static List<DocumentInfo> SelectDocumentsToUpload(CustomerInfoEx customer, PeriodInfo period)
        {
            var tran = conn.BeginTransaction();
            try
            {
                // Same claim pattern for documents: Normal rows of the customer and period are
                // read and marked Waiting in memory, then the same set is updated in the database.
                var docList = conn.Select(Documents, "status=@normal" + " AND customer_id=@customer_id" + " AND period=@period")
                    .Parameters((int)UploadStateEnum.Normal, customer.Id, period.ToString())
                    .Many<DocumentInfo>(doc =>
                    {
                        doc.UploadState = UploadStateEnum.Waiting;
                        doc.Customer = customer;
                        doc.Period = period;
                    });
                conn.UpdateSql(Documents, "status", "status=@normal" + " AND customer_id=@customer_id" + " AND period=@period")
                    .Parameters((int)UploadStateEnum.Waiting, (int)UploadStateEnum.Normal, customer.Id, period.ToString()).NonQuery();
                tran.Commit();
                return docList;
            }
            catch
            {
                tran.Rollback();
            }
            return new List<DocumentInfo>();
        }
        /// <summary>
        /// 查询等待上传的单据。
        /// </summary>
        /// <returns></returns>
        public static List<AttachmentInfo> SelectAttachmentsToUpload(CustomerInfoEx customer, PeriodInfo period)
        {
            var tran = conn.BeginTransaction();
            try
            {
                // Only Normal attachments whose parent document or bill is already HeaderUploaded
                // are claimed, so an attachment waits until its parent's header has been uploaded.
                var attList = conn.Sql(@"SELECT * FROM attachments WHERE status=@normal
                    AND customer_id=@customer_id" + " AND period=@period" + @" AND parent_id in 
                    (SELECT id FROM documents WHERE status=@header_uploaded UNION SELECT id FROM bills WHERE status=@header_uploaded)")
                    .Parameters((int)UploadStateEnum.Normal, customer.Id, period.ToString(), (int)UploadStateEnum.HeaderUploaded)
                    .Many<AttachmentInfo>(att =>
                    {
                        att.UploadState = UploadStateEnum.Waiting;
                        att.Customer = customer;
                        att.Period = period;
                    });
                // Each parent is looked up as a bill first, and as a document only when no bill
                // has that id, which costs one or two queries per attachment.
                foreach (var att in attList)
                {
                    var bill = conn.Select(Bills, "id=@id", att.ParentId).Signle<BillInfo>(b =>
                    {
                        b.Customer = customer;
                        b.Period = period;
                    });
                    if (bill != null)
                    {
                        att.Bill = bill;
                    }
                    else
                    {
                        var doc = conn.Select(Documents, "id=@id", att.ParentId).Signle<DocumentInfo>(d =>
                        {
                            d.Customer = customer;
                            d.Period = period;
                        });
                        if (doc != null)
                        {
                            att.Document = doc;
                        }
                    }
                }
                // The update repeats the select's condition inside the same transaction, so
                // exactly the returned rows become Waiting.
                conn.UpdateSql(Attachments, "status", "status=@normal" + " AND customer_id=@customer_id" + " AND period=@period" + @" AND parent_id in
                    (SELECT id FROM documents WHERE status=@header_uploaded UNION SELECT id FROM bills WHERE status=@header_uploaded)")
                    .Parameters((int)UploadStateEnum.Waiting, (int)UploadStateEnum.Normal, customer.Id, period.ToString(), (int)UploadStateEnum.HeaderUploaded).NonQuery();
                tran.Commit();
                return attList;
            }
            catch
            {
                tran.Rollback();
            }
            return new List<AttachmentInfo>();
        }

        #endregion
    }
}
