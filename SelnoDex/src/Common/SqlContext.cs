/*
 * Builds SQL text with SqlExtension and wraps it in a SqlQuery, which collects positional and
 * named arguments. Nothing runs until NonQuery, Many or Signle calls Execute. Execute locks the
 * connection, creates a command, binds parameters by scanning the SQL for @names, and runs the
 * action. Rows are turned into objects by mapper delegates registered per type in SqlContext. Each
 * mapper receives a SqlRow holding a copy of one row's values. Many<T>() needs a mapper registered
 * for T beforehand, or it throws.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace SelnoDex.Common
{
    /// <summary>
    /// 行映射注册表。每个类型一个映射方法，后注册的覆盖先注册的。
    /// </summary>
    public static class SqlContext
    {
        /// <summary>
        /// Keyed by the exact type: a mapper registered for a base type is not found when looking
        /// up a derived type.
        /// </summary>
        private static readonly Dictionary<Type, Delegate> Mappers = new Dictionary<Type, Delegate>();

        public static void RegistMapper<T>(System.Func<SqlRow, T> mapper)
        {
            // The lock lets registration and lookup run on different threads.
            lock (Mappers)
            {
                Mappers[typeof(T)] = mapper;
            }
        }

        internal static System.Func<SqlRow, T> GetMapper<T>()
        {
            lock (Mappers)
            {
                Delegate mapper;
                // Returns null when nothing is registered. Mapper<T> then throws, while Signle<T>
                // falls back to a scalar read.
                return Mappers.TryGetValue(typeof(T), out mapper) ? (System.Func<SqlRow, T>)mapper : null;
            }
        }
    }

    /// <summary>
    /// 查询结果的一行，值与读取器给出的相同：映射方法对可空列（如bills.number）调用ToString()，
    /// 所以DBNull保持为DBNull；用“as string”读取的可空列得到null。
    /// </summary>
    public class SqlRow
    {
        /// <summary>
        /// A copy of the row's values, so the row stays readable after the reader moves on.
        /// </summary>
        private readonly object[] values;
        /// <summary>
        /// One column-name map, shared by every row of the same result set.
        /// </summary>
        private readonly Dictionary<string, int> names;

        internal SqlRow(DbDataReader reader, Dictionary<string, int> names)
        {
            this.names = names;
            values = new object[reader.FieldCount];
            reader.GetValues(values);
        }

        public object this[int index]
        {
            get { return values[index]; }
        }

        public object this[string name]
        {
            // An unknown column name throws KeyNotFoundException from the dictionary.
            get { return values[names[name]]; }
        }
    }

    /// <summary>
    /// 一条待执行的SQL语句及其参数。
    /// 值总是作为参数传入；位置参数按SQL中@名称首次出现的顺序绑定，多余的忽略。
    /// 命令在连接上执行，因此处于该连接已开启的事务中（SQLite的事务属于连接）。
    /// 界面线程和上传线程共用同一连接，所以每条命令在连接锁内执行并读完结果。
    /// </summary>
    public class SqlQuery
    {
        private static readonly Regex ParameterName = new Regex(@"@(\w+)");

        private readonly DbConnection conn;
        private readonly string sql;
        private readonly List<object> positional = new List<object>();
        private readonly Dictionary<string, object> named = new Dictionary<string, object>();

        internal SqlQuery(DbConnection conn, string sql, object[] args)
        {
            this.conn = conn;
            this.sql = sql;
            // Constructor arguments go into the positional list, and Parameters can append more
            // later.
            Parameters(args);
        }

        public SqlQuery Parameter(string name, object value)
        {
            named[name.TrimStart('@')] = value;
            return this;
        }

        public SqlQuery Parameters(params object[] values)
        {
            // A null array, such as the one Insert passes, adds nothing.
            if (values != null)
            {
                positional.AddRange(values);
            }
            return this;
        }

        public int NonQuery()
        {
            return Execute(cmd => cmd.ExecuteNonQuery());
        }

        public List<T> Many<T>()
        {
            // Without a registered mapper for T, Mapper<T> throws InvalidOperationException before
            // any SQL runs.
            return Many(Mapper<T>());
        }

        public List<T> Many<T>(System.Action<T> after)
        {
            List<T> list = Many<T>();
            // after runs on each item once the reader is closed and the connection lock has been
            // released.
            list.ForEach(after);
            return list;
        }

        public List<T> Many<T>(System.Func<SqlRow, T> mapper)
        {
            // Every row is read inside Execute, so the connection stays locked until the reader is
            // closed.
            return Execute(cmd =>
            {
                var list = new List<T>();
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    var names = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                    // Walking from the last column down leaves a repeated name mapped to its first
                    // index: two "id" columns at 0 and 3 give id → 0. Lookups ignore case.
                    for (int i = reader.FieldCount - 1; i >= 0; i--)
                    {
                        names[reader.GetName(i)] = i;
                    }
                    while (reader.Read())
                    {
                        list.Add(mapper(new SqlRow(reader, names)));
                    }
                }
                return list;
            });
        }

        /// <summary>
        /// 有映射的类型取第一行，没有则取第一行第一列的值（如COUNT(*)）。无结果时为默认值。
        /// </summary>
        public T Signle<T>()
        {
            // A registered mapper takes priority, so such a type never uses the scalar path, even
            // for a single-column query.
            var mapper = SqlContext.GetMapper<T>();
            if (mapper != null)
            {
                List<T> list = Many(mapper);
                // All rows are mapped before the first one is returned.
                return list.Count == 0 ? default(T) : list[0];
            }
            // ExecuteScalar gives the first column of the first row, or null when there is no row.
            object value = Execute(cmd => cmd.ExecuteScalar());
            if (value == null || value == DBNull.Value)
            {
                return default(T);
            }
            // A COUNT(*) that arrives as a long 3 is not an int, so Signle<int>() converts it with
            // Convert.ChangeType to 3. A value already of type T is only cast.
            return value is T ? (T)value : (T)Convert.ChangeType(value, typeof(T));
        }

        public T Signle<T>(System.Action<T> after)
        {
            T item = Signle<T>();
            // after is skipped only for a null result. For value types, a default such as 0 is
            // still passed to after.
            if (item != null)
            {
                after(item);
            }
            return item;
        }

        private static System.Func<SqlRow, T> Mapper<T>()
        {
            var mapper = SqlContext.GetMapper<T>();
            if (mapper == null)
            {
                throw new InvalidOperationException("No row mapper registered for " + typeof(T).Name);
            }
            return mapper;
        }

        private TResult Execute<TResult>(System.Func<DbCommand, TResult> action)
        {
            // The connection object is the lock, so commands from all threads are serialized. The
            // lock is taken per command, so two commands from one thread can have another thread's
            // command run between them.
            lock (conn)
            {
                using (DbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    // Each distinct name is bound once, compared ignoring case, so @id used twice
                    // takes a single value.
                    var bound = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    int index = 0;
                    foreach (Match match in ParameterName.Matches(sql))
                    {
                        string name = match.Groups[1].Value;
                        if (!bound.Add(name))
                        {
                            continue;
                        }
                        object value;
                        // A named value wins, but index still advances for every bound name, so a
                        // positional value matches the name's place among the distinct names. For
                        // "a=@a AND b=@b" with named a=5 and positional [7, 8], b takes 8.
                        if (!named.TryGetValue(name, out value))
                        {
                            if (index >= positional.Count)
                            {
                                // Names beyond the end of the positional list get no parameter.
                                continue;
                            }
                            value = positional[index];
                        }
                        index++;
                        DbParameter p = cmd.CreateParameter();
                        p.ParameterName = "@" + name;
                        // A null argument is sent as DBNull.Value, that is, SQL NULL.
                        p.Value = value ?? DBNull.Value;
                        cmd.Parameters.Add(p);
                    }
                    return action(cmd);
                }
            }
        }
    }

    /// <summary>
    /// DbConnection上的SQL扩展方法。给定的SQL原样使用。
    /// </summary>
    public static class SqlExtension
    {
        public static SqlQuery Sql(this DbConnection conn, string sql, params object[] args)
        {
            return new SqlQuery(conn, sql, args);
        }

        public static SqlQuery Select(this DbConnection conn, string table, string where, params object[] args)
        {
            return new SqlQuery(conn, "SELECT * FROM " + table + " WHERE " + where, args);
        }

        public static SqlQuery Count(this DbConnection conn, string table, string where, params object[] args)
        {
            return new SqlQuery(conn, "SELECT COUNT(*) FROM " + table + " WHERE " + where, args);
        }

        public static SqlQuery Delete(this DbConnection conn, string table, string where, params object[] args)
        {
            return new SqlQuery(conn, "DELETE FROM " + table + " WHERE " + where, args);
        }

        public static SqlQuery Insert(this DbConnection conn, string table, string columns)
        {
            string[] names = columns.Split(',');
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = names[i].Trim();
            }
            return new SqlQuery(conn, "INSERT INTO " + table + "(" + string.Join(",", names) + ") VALUES(@" + string.Join(",@", names) + ")", null);
        }

        public static SqlQuery UpdateSql(this DbConnection conn, string table, string columns, string where, params object[] args)
        {
            string[] names = columns.Split(',');
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = names[i].Trim() + "=@" + names[i].Trim();
            }
            return new SqlQuery(conn, "UPDATE " + table + " SET " + string.Join(",", names) + " WHERE " + where, args);
        }
    }
}
