/*
 * Keeps one SQLite database file reachable through the shared static ConnString and runs SQL
 * against it. CreateDbTable sets that string and runs a schema script when the file is missing or
 * when forced, so it, or a direct ConnString assignment, must happen before any other call. Every
 * other method opens its own connection from the string. Reads fill a DataSet or DataTable through
 * SQLiteDataAdapter, or hand back an open reader; writes run ExecuteNonQuery, in some methods
 * inside a transaction. Many methods catch failures, store the message in the shared StrLastError
 * and return null, 0, false or an empty result. GetMaxId, GetSingle and Exists are built on
 * GetDataTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.IO;
namespace SelnoDex.Core.Data
{
    /// <summary>
    /// SQLite数据库操作类
    /// </summary>
    public class DbHelperSqlite
    {
        /// <summary>
        /// 处理失败时的错误信息
        /// </summary>
        public static string StrLastError = string.Empty;
        /// <summary>
        /// 数据库链接字符串
        /// </summary>
        public static string ConnString { get; set; } = "";

        /// <summary>
        /// 数据适配器命令类型
        /// </summary>
        public enum SdaCmd
        {
            /// <summary>
            /// The numeric values only pick which adapter property DataAdapter assigns the command
            /// to; none of them changes what Fill executes.
            /// </summary>
            Select = 0,
            Delete = 1,
            Update = 2,
            Insert = 3
        }
        /// <summary>
        /// 创建数据库表(当数据库不存在时)
        /// </summary>
        public static void CreateDbTable(string strDbpath, string sql, bool alwaysCreate = false)
        {                                                                           //这段代码是创建数据库文件
            // The single | evaluates both operands, so File.Exists runs even when alwaysCreate is
            // true. With alwaysCreate the existing file is not deleted first, so the script runs
            // against the current contents. CreateDbTable has no catch, so a script error reaches
            // the caller after ConnString has already been set.
            if (!File.Exists(strDbpath) | alwaysCreate)                                                                 // 如果数据库文件不存在或始终创建新数据库（alwaysCreate为true）
            {
                // The string is stored before anything opens, so later helpers use it even if the
                // script below throws. FailIfMissing=false lets Open create the file when it does
                // not exist.
                ConnString = "Data Source=" + strDbpath + ";Pooling=false;FailIfMissing=false;syncchronous=normal;";   // 设置数据库连接字符串，包括同步设置等

                SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString);                 // 创建SQLite数据库连接对象

                SQLiteCommand command = new SQLiteCommand();                                                        // 创建SQLite命令对象

                // Because FailIfMissing=false, this Open creates an empty file at strDbpath when
                // none exists, and the script then runs into it.
                connection.Open();                                                                                  // 打开数据库连接

                command.CommandText = sql;
                command.Connection = connection;
                command.ExecuteNonQuery();                                                                          // 执行SQL语句创建数据库表            

                // Closing before the size check and before File.Delete releases the connection;
                // with Pooling=false no pooled connection keeps the file open.
                connection.Close();

                FileInfo file = new FileInfo(strDbpath);                                                            // 获取创建的数据库文件信息

                // A zero-length file after the script means nothing was written to it. The file is
                // deleted and the same script is run once more on a fresh file, and the size after
                // that second run is not checked again.
                if (file.Length == 0)                                                                               // 如果数据库文件大小为0，删除后重新创建数据库表
                {
                    File.Delete(strDbpath);

                    // Reuses the ConnString set above; Open recreates the deleted file because
                    // FailIfMissing=false.
                    connection = new System.Data.SQLite.SQLiteConnection(ConnString);

                    SQLiteCommand dbCommand = new SQLiteCommand();

                    connection.Open();

                    dbCommand.CommandText = sql;
                    dbCommand.Connection = connection;
                    dbCommand.ExecuteNonQuery();

                    connection.Close();
                }
            }
            else
            {
                // An existing file only gets the connection string; the script is not run, so
                // schema in sql reaches an existing file only when alwaysCreate is true.
                ConnString = "Data Source=" + strDbpath + ";Pooling=false;FailIfMissing=false;syncchronous=normal;";    // 数据库已经存在，设置连接字符串
            }
        }
        /// <summary>
        /// 执行数据集
        /// </summary>
        /// <param name="sSqlCmd">命令语句</param>
        /// <param name="command">SELECT,DELETE,UPDATE,INSERT</param>
        /// <param name="tabName">表名称</param>
        /// <param name="paraList">参数列表</param>
        public static DataSet DataAdapter(string sSqlCmd, SdaCmd command, string tabName, params SQLiteParameter[] paraList)
        {
            // 创建一个新的 DataSet 对象，用于存储查询结果
            DataSet ds = new DataSet();
            // Every step is inside the try, so on failure the caller still gets ds, which is empty
            // or partly filled. Only StrLastError tells that apart from an empty result, and
            // nothing in this class clears it on success, so it may hold a message from an earlier
            // call.
            try
            {
                // 使用 SQLiteConnection 连接到数据库
                SQLiteConnection cnn = new System.Data.SQLite.SQLiteConnection(ConnString);

                // 创建 SQLiteCommand 命令对象
                // Connection 属性用于指定命令将在哪个连接上执行
                // CommandText 属性设置 SQL 语句
                SQLiteCommand dbCommand = new SQLiteCommand()
                {
                    Connection = cnn,
                    CommandText = sSqlCmd
                };

                // Called with no extra arguments, params gives an empty array and the loop adds
                // nothing; null appears only when a caller passes null explicitly.
                if (paraList != null)
                {
                    dbCommand.CommandType = CommandType.Text;
                    foreach (SQLiteParameter p in paraList)
                    {
                        dbCommand.Parameters.Add(p);
                    }
                }

                // 创建 SQLiteDataAdapter 数据适配器对象
                // 根据传入的 command 参数确定要执行的命令类型（SELECT、DELETE、UPDATE、INSERT）
                // 根据命令类型设置适配器的相应属性
                SQLiteDataAdapter da = new SQLiteDataAdapter();
                // Fill reads through SelectCommand, which is set just before Fill for every
                // command type. The matching adapter property is also set here.
                switch (command)
                {
                    case SdaCmd.Select:
                        da.SelectCommand = dbCommand;
                        break;
                    case SdaCmd.Insert:
                        da.InsertCommand = dbCommand;
                        break;
                    case SdaCmd.Update:
                        da.UpdateCommand = dbCommand;
                        break;
                    case SdaCmd.Delete:
                        da.DeleteCommand = dbCommand;
                        break;
                }

                // 使用适配器填充 DataSet，将数据写入本地的 DataSet 中
                // 第一个表的名称由 tabName 参数指定，将使用该名称作为默认表名
                da.SelectCommand = dbCommand;
                // The connection was never opened here, so Fill opens it and closes it again
                // itself. The first result table is named tabName; further result sets from the
                // same command get tabName1, tabName2 and so on.
                da.Fill(ds, tabName);

                cnn.Close();

                // ClearAllPools empties every SQLite connection pool in the process, not only the
                // one for this string. Connections built from the Pooling=false string of
                // CreateDbTable are not pooled at all.
                SQLiteConnection.ClearAllPools();

            }
            catch (Exception e)
            {
                // 处理在数据库操作过程中可能出现的异常
                StrLastError = e.Message;
            }

            // 返回操作数据库得到的 DataSet
            return ds;
        }

        /// <summary>
        /// 执行SQL语句，返回DataTable
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="parameters">SQLiteParameter参数数组</param>
        /// <returns>返回一个DataTable对象</returns>
        public static DataTable ExecuteDataTable(string strSql, SQLiteParameter[] parameters)
        {
            // 创建SQLite连接对象，使用连接字符串
            try
            {
                // The using blocks dispose the command and connection even when Fill throws; Fill
                // opens and closes the connection, so no explicit Open is needed.
                using (SQLiteConnection connection = new SQLiteConnection(ConnString))
                {
                    //创建SqlCommand对象
                    using (SQLiteCommand cmd = new SQLiteCommand(strSql, connection))
                    {
                        // 如果传入了参数，将参数添加到SqlCommand对象中
                        if (parameters != null)
                        {
                            // Unlike some overloads below, an empty but non-null array also
                            // reaches AddRange, which adds nothing.
                            cmd.Parameters.AddRange(parameters);
                        }
                        // 创建SqlDataAdapter对象，用于填充DataTable
                        SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                        // 创建一个新的DataTable对象，用于返回查询结果
                        DataTable dataTable = new DataTable();
                        // 使用SqlDataAdapter填充DataTable
                        adapter.Fill(dataTable);

                        // Runs only on success; when Fill throws, control jumps to the catch and
                        // pools are not cleared.
                        SQLiteConnection.ClearAllPools();
                        // 返回填充后的DataTable
                        return dataTable;
                    }
                }
            }
            catch (Exception e)
            {

                StrLastError = e.Message;
                // Returns null on failure, so callers must check for null before reading Rows.
                return null;
            }
        }
        /// <summary>
        /// 执行SQL语句，返回DataTable
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns></returns>
        public static DataTable ExecuteDataTable(string strSql)
        {
            // 创建一个SQLite连接对象，使用连接字符串
            try
            {
                // Same path as the overload above without parameters, except that the result table
                // is named ResultData instead of being unnamed.
                using (SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString))
                {
                    // 创建SqlCommand对象
                    using (SQLiteCommand cmd = new SQLiteCommand(strSql, connection))
                    {
                        // 创建SqlDataAdapter对象，用于填充DataTable
                        SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                        // 创建一个新的DataTable对象，用于返回查询结果
                        DataTable dataTable = new DataTable("ResultData");
                        // 使用SqlDataAdapter填充DataTable
                        adapter.Fill(dataTable);
                        SQLiteConnection.ClearAllPools();
                        // 返回填充后的DataTable
                        return dataTable;
                    }
                }
            }
            catch (Exception e)
            {

                StrLastError = e.Message;
                return null;
            }
        }
        /// <summary>
        ///执行sql脚本并返回受影响行数
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="parameters">SQLiteParameter参数数组</param>
        /// <returns>返回受影响的行数</returns>
        public static int ExecuteNonQuery(string strSql, SQLiteParameter[] parameters)
        {
            try
            {
                int reNum;
                using (SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString))
                {
                    connection.Open();

                    // The single statement runs inside a transaction. If ExecuteNonQuery throws,
                    // Commit is skipped and disposing the uncommitted transaction rolls it back
                    // before the catch runs.
                    using (DbTransaction dbTransaction = connection.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(connection))
                        {
                            cmd.CommandText = strSql;
                            //检查参数 当然可以直接在这添加参数，但是考虑保持函数一致 外面没有参数却又添加参数，会报错
                            if (parameters != null && parameters.Length > 0)
                            {
                                // Parameters are added only when the array has entries, so SQL
                                // without placeholders is not given unused parameters.
                                cmd.Parameters.AddRange(parameters);
                            }

                            reNum = cmd.ExecuteNonQuery();// ExecuteNonQuery()方法主要用于执行非查询操作，包括更新、插入和删除等操作。它的返回值是受影响的行数。所以如果要执行插入操作，并且数据库受到影响在执行过程中ExecuteNonQuery()方法就会返回值。
                        }
                        // Commit comes after the count is read; the count is returned only once
                        // the change is committed.
                        dbTransaction.Commit();
                    }
                }

                SQLiteConnection.ClearAllPools();
                return reNum;
            }
            catch (Exception e)
            {
                StrLastError = e.Message;
                // 0 is returned both on failure and when the statement touched no rows;
                // StrLastError is the only way to tell them apart.
                return 0;
            }
        }
        /// <summary>
        /// 执行sql脚本并返回受影响行数
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>返回受影响的行数</returns>
        public static int ExecuteNonQuery(string strSql)
        {
            int reNum;
            try
            {
                using (SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString))
                {
                    connection.Open();

                    using (DbTransaction dbTransaction = connection.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(connection))
                        {
                            cmd.CommandText = strSql;
                            // Same transaction handling as the overload above, for SQL that
                            // carries no parameters.
                            reNum = cmd.ExecuteNonQuery(); // ExecuteNonQuery()方法主要用于执行非查询操作，包括更新、插入和删除等操作。它的返回值是受影响的行数。所以如果要执行插入操作，并且数据库受到影响在执行过程中ExecuteNonQuery()方法就会返回值。
                        }
                        dbTransaction.Commit();
                    }
                }

                SQLiteConnection.ClearAllPools();
                return reNum;
            }
            catch (Exception e)
            {
                StrLastError = e.Message;
                // As above, 0 means either a failure or no affected rows.
                return 0;
            }
        }

        /// <summary>
        /// 执行SQL语句，返回SqlDataReader
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="parameters">SQLiteParameter参数数组</param>
        /// <returns>返回一个SqlDataReader对象</returns>
        public static SQLiteDataReader ExecuteReader(string strSql, SQLiteParameter[] parameters)
        {
            // Declared outside the try so the catch can close a connection that was opened before
            // the failure.
            SQLiteConnection connection = null;
            try
            {
                connection = new System.Data.SQLite.SQLiteConnection(ConnString);
                // 创建一个SqlCommand对象，使用SQL语句和连接对象
                SQLiteCommand cmd = new SQLiteCommand(strSql, connection);
                // 如果传入了参数，将参数添加到SqlCommand对象中
                if (parameters != null)
                {
                    // AddRange runs before Open, so a bad parameter fails before any connection is
                    // opened.
                    cmd.Parameters.AddRange(parameters);
                }
                // 打开连接
                connection.Open();
                // 执行SqlCommand对象，返回SqlDataReader对象
                // 设置CommandBehavior.CloseConnection，以确保连接在Reader关闭后被释放
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                // The connection is closed here only on failure. On success it stays open until
                // the caller closes or disposes the returned reader, because of
                // CommandBehavior.CloseConnection, so the caller must dispose it.
                if (connection != null)
                {
                    connection.Close();
                }
                StrLastError = e.Message;
                // A null return means the command failed; the message is in StrLastError.
                return null;
            }
        }
        /// <summary>
        /// 执行SQL语句，返回SqlDataReader
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>返回一个SqlDataReader对象</returns>
        public static SQLiteDataReader ExecuteReader(string strSql)
        {
            // Same reader handling as the overload above, without parameters.
            SQLiteConnection connection = null;
            try
            {
                // 创建一个SqlConnection对象，使用连接字符串
                connection = new System.Data.SQLite.SQLiteConnection(ConnString);
                // 创建一个SqlCommand对象，使用SQL语句和连接对象
                SQLiteCommand cmd = new SQLiteCommand(strSql, connection);
                // 打开连接
                connection.Open();
                // 执行SqlCommand对象，返回SqlDataReader对象
                // 设置CommandBehavior.CloseConnection，以确保连接在Reader关闭后被释放
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception e)
            {
                if (connection != null)
                {
                    connection.Close();
                }
                StrLastError = e.Message;
                // As above, null signals a failure recorded in StrLastError.
                return null;
            }
        }
        /// <summary>
        /// 执行SQL语句，返回DataTable
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="parameters">SQLiteParameter参数数组</param>
        /// <returns>返回一个DataTable对象</returns>
        public static object ExecuteScalar(string strSql, SQLiteParameter[] parameters)
        {
            // The result is the whole filled DataTable returned as object, not a single cell. A
            // caller wanting the first value must cast to DataTable and read Rows[0][0], or use
            // GetSingle, which returns that cell directly.
            try
            {
                // 创建一个 SqlConnection 对象，连接到数据库
                using (SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString))
                {
                    // 创建一个 SqlCommand 对象，指定 SQL 语句和连接
                    using (SQLiteCommand cmd = new SQLiteCommand(strSql, connection))
                    {
                        // 如果传入了参数，则将参数添加到 SqlCommand 对象中
                        if (parameters != null)
                        {
                            cmd.Parameters.AddRange(parameters);
                        }
                        // The adapter opens and closes the connection during Fill, so the using
                        // blocks only need to dispose it.
                        SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                        // 创建一个新的DataTable对象，用于返回查询结果
                        DataTable dataTable = new DataTable();
                        // 使用SqlDataAdapter填充DataTable
                        adapter.Fill(dataTable);
                        SQLiteConnection.ClearAllPools();
                        // 返回填充后的DataTable
                        return dataTable;
                    }
                }
            }
            catch (Exception e)
            {
                StrLastError = e.Message;
                // null on failure; on success the object is a DataTable, possibly with zero rows.
                return null;
            }
        }
        /// <summary>
        /// 执行SQL语句，返回DataTable
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>返回一个DataTable对象</returns>
        public static object ExecuteScalar(string strSql)
        {
            // Same table-as-object result as the overload above, for SQL without parameters.
            try
            {
                // 创建一个 SqlConnection 对象，连接到数据库
                using (SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString))
                {
                    // 创建一个 SqlCommand 对象，指定 SQL 语句和连接
                    using (SQLiteCommand cmd = new SQLiteCommand(strSql, connection))
                    {
                        // 使用SqlDataAdapter填充DataTable
                        SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);

                        // 创建一个新的DataTable对象，用于返回查询结果
                        DataTable dataTable = new DataTable();

                        // 使用SqlDataAdapter填充DataTable
                        adapter.Fill(dataTable);
                        SQLiteConnection.ClearAllPools();
                        // 返回填充后的DataTable
                        return dataTable;
                    }
                }
            }
            catch (Exception e)
            {
                StrLastError = e.Message;
                // null on failure, otherwise a DataTable boxed as object.
                return null;
            }
        }

        /// <summary>
        /// 执行事务
        /// </summary>
        /// <param name="sqlStringList">sql脚本及参数数组表</param>
        public static bool ExecuteSqlTran(IDictionary sqlStringList)
        {
            // 创建一个 SqlConnection 对象，连接到数据库
            SQLiteConnection connection = new SQLiteConnection(ConnString);
            // Open sits before the try, so a connection failure here throws to the caller instead
            // of returning false.
            connection.Open();
            // One transaction and one reused command cover every entry, so the whole dictionary
            // commits together or not at all.
            using (SQLiteTransaction transaction = connection.BeginTransaction())
            {
                // 创建一个 SqlCommand 对象，指定 SQL 语句和连接
                SQLiteCommand cmd = new SQLiteCommand();
                // 循环执行 SQL 语句
                try
                {
                    // Statements run in the table's enumeration order: an OrderedDictionary keeps
                    // the order they were added in, a Hashtable does not. Keys are unique, so the
                    // same SQL text can appear only once per call.
                    foreach (DictionaryEntry myDE in sqlStringList)
                    {
                        // 获取 SQL 语句
                        string cmdText = myDE.Key.ToString();
                        // 获取参数
                        SQLiteParameter[] cmdParms = (SQLiteParameter[])myDE.Value;
                        // 准备 SQL 语句
                        PrepareCommand(cmd, connection, transaction, cmdText, cmdParms);
                        // 执行 SQL 语句
                        cmd.ExecuteNonQuery();
                        // Clearing after each statement stops one entry's parameters from being
                        // carried into the next, since PrepareCommand only appends. Without it the
                        // second statement would hold both sets of parameters.
                        cmd.Parameters.Clear();
                    }
                    // Reached only after every entry ran without an exception. An empty dictionary
                    // commits nothing and still returns true.
                    transaction.Commit();//提交事务 我们可以获取到我们想要的值
                    return true;
                }
                catch (Exception ex)
                {
                    // 回滚事务
                    transaction.Rollback();
                    // Every statement run earlier in this call is undone by the rollback. A value
                    // that is not a SQLiteParameter[] also lands here through an
                    // InvalidCastException; a null value casts to null and runs the statement
                    // without parameters.
                    StrLastError = ex.Message;
                    return false;
                }
                finally
                {
                    // The finally closes the connection before the using block disposes the
                    // transaction, on both success and failure.
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// 压缩数据库，收缩碎片
        /// </summary>
        public static void ExecuteZip()
        {
            //顾名思义，vacuum数据库中有可能会有碎片，对于频繁操作的数据库来说日积月累，
            //就会浪费空间，这时执行vacuum命令可以清除碎片，回收空间这样插入速度就能得到提高
            using (SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString))
            {
                // VACUUM rebuilds the whole file and cannot run inside a transaction, so this
                // method opens none.
                using (SQLiteCommand cmd = new SQLiteCommand("VACUUM", connection))
                {
                    // Only SQLiteException is caught; any other exception from Open or the command
                    // propagates to the caller.
                    try
                    {
                        //放在try / catch中，以捕获SQLite异常
                        connection.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (SQLiteException ex)
                    {
                        //记录并继续
                        connection.Close();
                        // Records the failure and returns normally, so callers learn of it only
                        // through StrLastError.
                        StrLastError = ex.Message;
                    }
                }
            }
        }
        /// <summary>
        /// 执行SQL语句，返回DataSet
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public static DataSet GetDataSet(string strSql)
        {
            // Stays null only if the failure happens before the DataSet is created, such as in
            // Open. A failure inside Fill returns the already created, partly filled DataSet
            // instead.
            DataSet dataSet = null;
            try
            {
                // 创建一个 SqlConnection 对象，连接到数据库
                SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString);
                // The connection is opened explicitly, so Fill leaves it open and the Close below
                // ends it.
                connection.Open();
                // 创建一个 SqlCommand 对象，指定 SQL 语句和连接
                SQLiteCommand cmd = new SQLiteCommand()
                {
                    CommandText = strSql,
                    Connection = connection
                };

                //创建SqlDataAdapter对象，用于填充DataSet
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);

                //创建一个新的DataSet对象，用于存储查询结果
                dataSet = new DataSet();

                //使用SqlDataAdapter填充DataSet
                adapter.Fill(dataSet);
                connection.Close();
            }
            catch (Exception e)
            {
                StrLastError = e.Message;
            }
            finally
            {
                // The finally clears pools on both success and failure.
                SQLiteConnection.ClearAllPools();
            }
            return dataSet;
        }

        /// <summary>
        /// DataSet
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="paraList"></param>
        /// <returns></returns>
        public static DataSet GetDataSet(string strSql, params SQLiteParameter[] paraList)
        {
            // Same null-versus-partial rule as the overload above: null only when the failure
            // comes before the DataSet is created.
            DataSet dataSet = null;
            try
            {
                // 创建一个 SqlConnection 对象，连接到数据库
                SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString);

                connection.Open();
                // 创建一个 SqlCommand 对象，指定 SQL 语句和连接
                SQLiteCommand cmd = new SQLiteCommand()
                {
                    CommandText = strSql
                };
                // A null or empty paraList adds no parameters; any other array is attached in
                // full.
                if (paraList != null && paraList.Length > 0)
                {
                    cmd.Parameters.AddRange(paraList);
                }

                // Setting Connection after the parameters makes no difference; it only has to
                // happen before Fill.
                cmd.Connection = connection;

                //创建SqlDataAdapter对象，用于填充DataSet
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                //创建一个新的DataSet对象，用于存储查询结果
                dataSet = new DataSet();
                //使用SqlDataAdapter填充DataSet

                adapter.Fill(dataSet);
                connection.Close();
            }
            catch (Exception e)
            {
                StrLastError = e.Message;
            }
            finally
            {
                // Pools are cleared whether Fill succeeded or not.
                SQLiteConnection.ClearAllPools();
            }
            return dataSet;
        }
        /// <summary>
        /// 执行SQL语句，返回DataTable
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>返回一个DataTable对象</returns>
        public static DataTable GetDataTable(string strSql)
        {
            // Returns null if Open fails; if Fill fails, the created and possibly partly filled
            // table is returned instead, with the message in StrLastError.
            DataTable dataTable = null;

            try
            {
                // 创建一个 SqlConnection 对象，连接到数据库
                SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString);
                connection.Open();
                // 创建一个 SqlCommand 对象，指定 SQL 语句和连接
                SQLiteCommand cmd = new SQLiteCommand()
                {
                    CommandText = strSql,
                    Connection = connection
                };
                //创建SqlDataAdapter对象，用于填充DataTable
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                //创建一个新的DataTable对象，用于返回查询结果
                dataTable = new DataTable();
                //使用SqlDataAdapter填充DataTable
                adapter.Fill(dataTable);
                connection.Close();

            }
            catch (Exception e)
            {
                StrLastError = e.Message;
            }
            finally
            {
                SQLiteConnection.ClearAllPools();
            }

            return dataTable;
        }
        /// <summary>
        /// 执行SQL语句，返回DataTable
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="paraList">参数组</param>
        /// <returns></returns>
        public static DataTable GetDataTable(string strSql, params SQLiteParameter[] paraList)
        {
            // Parameterized form of GetDataTable, with the same null and partial-result rules.
            // GetMaxId, GetSingle and Exists rely on it.
            DataTable dataTable = null;
            try
            {
                // 创建一个 SqlConnection 对象，连接到数据库
                SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString);

                connection.Open();
                // 创建一个 SqlCommand 对象，指定 SQL 语句和连接
                SQLiteCommand cmd = new SQLiteCommand()
                {
                    CommandText = strSql
                };
                // A null or empty paraList leaves the command without parameters.
                if (paraList != null && paraList.Length > 0)
                {
                    cmd.Parameters.AddRange(paraList);
                }
                cmd.Connection = connection;
                //创建SqlDataAdapter对象，用于填充DataTable
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                //创建一个新的DataTable对象，用于返回查询结果
                dataTable = new DataTable();
                //使用SqlDataAdapter填充DataTable
                adapter.Fill(dataTable);
                connection.Close();
            }
            catch (Exception e)
            {
                StrLastError = e.Message;
            }
            finally
            {
                // Runs after both the success path and the catch.
                SQLiteConnection.ClearAllPools();
            }
            return dataTable;
        }

        /// <summary>
        /// 获取最大ID
        /// </summary>
        /// <param name="sKeyField">主键ID</param>
        /// <param name="sTableName">表名</param>
        /// <returns>返回最大数值</returns>
        public static int GetMaxId(string sKeyField, string sTableName)
        {
            // Builds bracket-quoted identifiers and doubles any ] so a name stays one identifier.
            // For example, "Id" and "Users" give select ifnull(max([Id]),0) as MaxID from [Users],
            // while a table named a]b becomes [a]]b]. A null name becomes an empty one, and ifnull
            // makes an empty table yield 0.
            DataTable dt = GetDataTable("select ifnull(max([" + (sKeyField ?? string.Empty).Replace("]", "]]") + "]),0) as MaxID from [" + (sTableName ?? string.Empty).Replace("]", "]]") + "]");
            if (dt != null && dt.Rows.Count > 0)
            {
                // The cell is converted through its string form, so a non-integer maximum such as
                // 2.5, or a value above int range such as 3000000000, throws FormatException or
                // OverflowException here, outside any catch.
                return Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            else
            {
                // 0 covers a failed query (dt is null) as well as a table with no rows, so it
                // cannot tell the two apart.
                return 0;
            }
        }
        /// <summary>
        /// 获取最大ID
        /// </summary>
        /// <param name="sKeyField">主键ID</param>
        /// <param name="sTableName">表名</param>
        /// <returns>返回最大数值</returns>
        public static int GetMaxId(string sKeyField, string sTableName, params SQLiteParameter[] paraList)
        {
            // Same query and quoting as the overload above, with paraList passed on to
            // GetDataTable.
            DataTable dt = GetDataTable("select ifnull(max([" + (sKeyField ?? string.Empty).Replace("]", "]]") + "]),0) as MaxID from [" + (sTableName ?? string.Empty).Replace("]", "]]") + "]", paraList);
            if (dt != null && dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0][0].ToString());
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 获取数据库中所有的表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetSchema()
        {
            // No try here: Open or schema failures throw to the caller rather than setting
            // StrLastError.
            using (SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString))
            {
                connection.Open();
                // The TABLES schema collection of the provider holds one row per table in the
                // database.
                DataTable tables = connection.GetSchema("TABLES");
                connection.Close();
                SQLiteConnection.ClearAllPools();
                // The returned DataTable is detached data, so it stays readable after the
                // connection is closed and disposed.
                return tables;
            }
        }
        /// <summary>
        /// 返回第一行第一列数据,第一列为空或没数据返回null
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public static object GetSingle(string strSql, params SQLiteParameter[] paraList)
        {
            // Returns the first column of the first row. A SQL NULL there comes back as
            // DBNull.Value, while no rows or a failed query come back as null.
            DataTable dt = GetDataTable(strSql, paraList);
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0];
            }
            return null;
        }
        /// <summary>
        /// Parameterless form of GetSingle, with the same null and DBNull.Value results.
        /// </summary>
        public static object GetSingle(string strSql)
        {
            DataTable dt = GetDataTable(strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                return dt.Rows[0][0];
            }
            return null;
        }

        /// <summary>
        /// 判断改条件的数据是否存在
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static bool IsExist(string strSql, params SQLiteParameter[] paraList)
        {
            // Fills its own table instead of calling GetDataTable. It expects a query whose first
            // column holds a count or similar number.
            DataTable dt;
            try
            {
                // 创建一个 SqlConnection 对象，连接到数据库
                SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString);

                connection.Open();
                // 创建一个 SqlCommand 对象，指定 SQL 语句和连接
                SQLiteCommand cmd = new SQLiteCommand()
                {
                    CommandText = strSql
                };
                if (paraList != null && paraList.Length > 0)
                {
                    cmd.Parameters.AddRange(paraList);
                }
                cmd.Connection = connection;
                //创建SqlDataAdapter对象，用于填充DataTable
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                //创建一个新的DataTable对象，用于返回查询结果
                dt = new DataTable();
                //使用SqlDataAdapter填充DataTable
                adapter.Fill(dt);
                connection.Close();
                SQLiteConnection.ClearAllPools();
            }
            catch (Exception e)
            {
                StrLastError = e.Message;
                // Any failure inside the try, including Open, counts as not existing.
                return false;
            }
            // True only when a row exists and its first cell converts to an int above 0: a count
            // of 3 gives true, 0 or a negative number gives false. A DBNull or non-numeric first
            // cell throws here, outside the try.
            if (dt.Rows.Count > 0 && Convert.ToInt32(dt.Rows[0][0]) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 执行Update命令,返回是否执行成功
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="bUseTransaction"></param>
        /// <returns>是否执行成功</returns>
        public static bool UpdateData(string strSql, bool bUseTransaction)
        {
            // iret is set to -1 on failure. The final iret > 0 then makes a failure and a
            // statement that affected no rows both return false; an UPDATE matching nothing gives
            // 0 and false.
            int iret;
            //事务处理
            if (!bUseTransaction)
            {
                try
                {
                    // 创建一个 SqlConnection 对象，连接到数据库
                    SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString);

                    connection.Open();

                    // The command is held through the DbCommand base type; ExecuteNonQuery returns
                    // the number of rows changed.
                    DbCommand dbCommand = new SQLiteCommand(connection);
                    dbCommand.CommandText = strSql;
                    iret = dbCommand.ExecuteNonQuery();

                    connection.Close();
                }
                catch (Exception e)
                {
                    StrLastError = e.Message;
                    iret = -1;
                }
            }
            else
            {
                // 创建一个 SqlConnection 对象，连接到数据库
                SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString);

                // In this branch Open and BeginTransaction are outside the try, so failures there
                // throw instead of returning false.
                connection.Open();

                DbTransaction tran = connection.BeginTransaction();
                try
                {
                    DbCommand dbCommand = new SQLiteCommand(connection);
                    dbCommand.CommandText = strSql;
                    iret = dbCommand.ExecuteNonQuery();

                    // Commit comes before Close, so the change is saved before the connection
                    // ends.
                    tran.Commit();
                    connection.Close();
                }
                catch (Exception e)
                {
                    iret = -1;
                    // Rollback undoes anything the statement changed before it failed.
                    tran.Rollback();
                    StrLastError = e.Message;
                }
            }

            // Runs after both branches, whether they succeeded or failed.
            SQLiteConnection.ClearAllPools();
            return iret > 0;
        }
        /// <summary>
        /// 执行Update命令,返回是否执行成功
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="bUseTransaction"></param>
        /// <param name="paraList">参数列表</param>
        /// <returns>是否执行成功</returns>
        public static bool UpdateData(string strSql, bool bUseTransaction, params SQLiteParameter[] paraList)
        {
            // Same rules as the overload above: -1 on failure, and true only when at least one row
            // was affected.
            int iret;
            //事务处理
            if (!bUseTransaction)
            {
                try
                {
                    // 创建一个 SqlConnection 对象，连接到数据库
                    SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString);

                    connection.Open();

                    SQLiteCommand dbCommand = new SQLiteCommand(connection);
                    dbCommand.CommandText = strSql;
                    // A null or empty paraList runs the SQL without parameters.
                    if (paraList != null && paraList.Length > 0)
                    {
                        dbCommand.Parameters.AddRange(paraList);
                    }
                    iret = dbCommand.ExecuteNonQuery();
                    connection.Close();
                }
                catch (Exception e)
                {
                    iret = -1;
                    StrLastError = e.Message;
                }
            }
            else
            {
                // 创建一个 SqlConnection 对象，连接到数据库
                SQLiteConnection connection = new System.Data.SQLite.SQLiteConnection(ConnString);

                connection.Open();

                // As in the overload above, Open and BeginTransaction here can throw straight to
                // the caller.
                DbTransaction tran = connection.BeginTransaction();
                try
                {
                    SQLiteCommand dbCommand = new SQLiteCommand(connection);
                    dbCommand.CommandText = strSql;
                    if (paraList != null && paraList.Length > 0)
                    {
                        dbCommand.Parameters.AddRange(paraList);
                    }
                    iret = dbCommand.ExecuteNonQuery();

                    tran.Commit();
                    connection.Close();
                }
                catch (Exception e)
                {
                    iret = -1;
                    // Rolls back the single statement and records the message; the method then
                    // returns false.
                    tran.Rollback();
                    StrLastError = e.Message;
                }
            }
            SQLiteConnection.ClearAllPools();
            return iret > 0;
        }

        /// <summary>
        /// 准备执行SQL语句
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="conn"></param>
        /// <param name="trans"></param>
        /// <param name="cmdText"></param>
        /// <param name="cmdParms"></param>
        private static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, string cmdText, SQLiteParameter[] cmdParms)
        {
            // 检查连接是否已经打开，如果没有打开则打开连接
            if (conn.State != ConnectionState.Open)
                conn.Open();

            // 设置命令的连接
            cmd.Connection = conn;

            // 设置命令的文本
            cmd.CommandText = cmdText;

            // 如果有事务，设置命令所属的事务
            if (trans != null)
                cmd.Transaction = trans;
            // Sets plain text mode explicitly, since the command object is reused across
            // statements by ExecuteSqlTran.
            cmd.CommandType = CommandType.Text;

            // 如果有参数，逐个添加到命令中
            if (cmdParms != null)
            {
                // Parameters are appended to whatever the command already holds, which is why
                // ExecuteSqlTran clears them after each statement.
                foreach (SQLiteParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
        }


        /// <summary>
        /// 判断是否存在某个数据
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <returns>返回是否存在</returns>
        public static bool Exists(string strSql)
        {
            // 执行 SQL 语句并获取结果
            object result = DbHelperSqlite.GetSingle(strSql);

            // Treats the first cell from GetSingle as a count.
            int count;
            // Covers both no result (no row or a failed query, giving null) and a SQL NULL cell
            // (DBNull.Value); both count as 0.
            if (Object.Equals(result, null) || Object.Equals(result, System.DBNull.Value))
            {
                // 如果查询结果为 null 或数据库返回 DBNull.Value，则设置计数器为0
                count = 0;
            }
            else
            {
                // 否则，将查询结果转换为整数
                count = int.Parse(result.ToString());

            }
            // 如果计数器为0，表示不存在匹配项，返回false；否则，返回true
            if (count == 0)
            {
                // Only an exact 0 gives false. A result of 5 or -1 gives true, and a value like
                // 2.5 or text makes int.Parse throw FormatException, which is not caught. IsExist
                // differs here: it needs a value above 0.
                return false;
            }
            // Any non-zero parsed count means the data exists.
            return true;
        }
        /// <summary>
        /// 判断是否存在某个数据
        /// </summary>
        /// <param name="strSql">SQL语句</param>
        /// <param name="cmdParms">SQLiteParameter参数数组</param>
        /// <returns>返回是否存在</returns>
        public static bool Exists(string strSql, params SQLiteParameter[] cmdParms)
        {
            // 执行 SQL 语句并获取结果
            object result = DbHelperSqlite.GetSingle(strSql, cmdParms);

            // Same count rules as the overload above, with cmdParms passed through GetSingle to
            // GetDataTable.
            int count;
            if (Object.Equals(result, null) || Object.Equals(result, System.DBNull.Value))
            {
                // 如果查询结果为 null 或数据库返回 DBNull.Value，则设置计数器为0
                count = 0;
            }
            else
            {
                // 否则，将查询结果转换为整数
                count = int.Parse(result.ToString());

            }
            // 如果计数器为0，表示不存在匹配项，返回false；否则，返回true
            if (count == 0)
            {
                // As above, only a parsed value of exactly 0 returns false.
                return false;
            }
            return true;
        }


    }
}
