// Part of the stand-in for the application server: the store database on MariaDB. Runs the
// client's statements (rewritten by TSql), fills DataSets with the column types the client
// reads, saves changed rows by primary key and raises MariaDB's errors as SQL Server's.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using MySqlConnector;

namespace AppServer
{
    public static class Db
    {
        /// <summary>Server, port and user of MariaDB, without a database (App.config "MySql").</summary>
        public static string ServerConnection = ConfigurationManager.AppSettings["MySql"] ?? "Server=127.0.0.1;Port=3407;User ID=root;Password=";

        /// <summary>The account sets: database name and remark, from App.config keys "AccountSet.NAME".</summary>
        public static readonly List<KeyValuePair<string, string>> AccountSets = ReadAccountSets();

        static readonly bool Trace = Environment.GetEnvironmentVariable("APPSERVER_TRACE") == "1";
        static readonly ConcurrentDictionary<string, Tuple<DateTime, Dictionary<string, ColumnKind>>> Columns = new ConcurrentDictionary<string, Tuple<DateTime, Dictionary<string, ColumnKind>>>(StringComparer.OrdinalIgnoreCase);

        static List<KeyValuePair<string, string>> ReadAccountSets()
        {
            var list = new List<KeyValuePair<string, string>>();
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
                if (key.StartsWith("AccountSet.", StringComparison.OrdinalIgnoreCase))
                    list.Add(new KeyValuePair<string, string>(key.Substring(11), ConfigurationManager.AppSettings[key]));
            return list;
        }

        /// <summary>The account set of that name, or an error: only configured databases are served.</summary>
        public static string CheckDatabase(string database)
        {
            foreach (var a in AccountSets)
                if (string.Equals(a.Key, database, StringComparison.OrdinalIgnoreCase)) return a.Key;
            throw new ArgumentException("账套不存在: " + database);
        }

        public static string ConnectionString(string database)
        {
            var b = new MySqlConnectionStringBuilder(ServerConnection)
            {
                Database = database,
                CharacterSet = "utf8mb4",
                AllowUserVariables = true,
                TreatTinyAsBoolean = true,
                ConvertZeroDateTime = true,
                GuidFormat = MySqlGuidFormat.None,
                DefaultCommandTimeout = 120,
            };
            return b.ConnectionString;
        }

        public static MySqlConnection Open(string database)
        {
            var c = new MySqlConnection(ConnectionString(database));
            try { c.Open(); }
            catch (MySqlException ex) { c.Dispose(); throw ToSqlException(ex); }
            return c;
        }

        public static void Log(string text)
        {
            if (Trace) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
        }

        /// <summary>The MariaDB form of the client's T-SQL, logged when APPSERVER_TRACE=1.</summary>
        public static string Prepare(string database, string sql, Hashtable parameters = null)
        {
            var kinds = ColumnKinds(database);
            string result = TSql.Rewrite(sql, name => name.StartsWith("@") ? ParameterKind(parameters, name)
                : kinds.TryGetValue(name, out ColumnKind k) ? k : ColumnKind.Unknown);
            Log("SQL  " + sql.Trim() + (result == sql ? "" : "\n  => " + result.Trim())
                + (parameters == null ? "" : "\n  with " + string.Join(", ", parameters.Keys.Cast<object>().Select(key => key + "=" + parameters[key]))));
            return result;
        }

        /// <summary>A parameter's kind by its value: a string or a date (for "+" and "date + n"), else unknown.</summary>
        static ColumnKind ParameterKind(Hashtable parameters, string name)
        {
            object value = null;
            if (parameters != null)
                foreach (DictionaryEntry e in parameters)
                    if (string.Equals(e.Key.ToString(), name, StringComparison.OrdinalIgnoreCase)) value = e.Value;
            return value is string ? ColumnKind.String : value is DateTime ? ColumnKind.Date : ColumnKind.Unknown;
        }

        /// <summary>A statement of the client's T-SQL on the connection, each "@Name" key's value bound (null as NULL).</summary>
        static MySqlCommand Command(MySqlConnection c, string database, string sql, Hashtable parameters)
        {
            var cmd = new MySqlCommand(Prepare(database, sql, parameters), c);
            if (parameters != null)
                foreach (DictionaryEntry e in parameters)
                {
                    string name = e.Key.ToString();
                    cmd.Parameters.AddWithValue(name.StartsWith("@") ? name : "@" + name, e.Value ?? DBNull.Value);
                }
            return cmd;
        }

        /// <summary>
        /// Per column name of the database: String or Date when every column of that name is one,
        /// else Other. Read again after a minute, as the scripts may reload the database.
        /// </summary>
        static Dictionary<string, ColumnKind> ColumnKinds(string database)
        {
            if (Columns.TryGetValue(database, out var cached) && cached.Item1 > DateTime.Now.AddMinutes(-1)) return cached.Item2;
            var fresh = ReadColumnKinds(database);
            Columns[database] = Tuple.Create(DateTime.Now, fresh);
            return fresh;
        }

        static Dictionary<string, ColumnKind> ReadColumnKinds(string db)
        {
            {
                var kinds = new Dictionary<string, ColumnKind>(StringComparer.OrdinalIgnoreCase);
                using (var c = Open(db))
                using (var cmd = new MySqlCommand("select COLUMN_NAME, DATA_TYPE from information_schema.COLUMNS where TABLE_SCHEMA = @db", c))
                {
                    cmd.Parameters.AddWithValue("@db", db);
                    using (var r = cmd.ExecuteReader())
                        while (r.Read())
                        {
                            string type = r.GetString(1).ToLowerInvariant();
                            var k = type.Contains("char") || type.Contains("text") ? ColumnKind.String
                                : type.StartsWith("date") || type == "timestamp" ? ColumnKind.Date : ColumnKind.Other;
                            string name = r.GetString(0);
                            kinds[name] = kinds.TryGetValue(name, out ColumnKind old) && old != k ? ColumnKind.Other : k;
                        }
                }
                return kinds;
            }
        }

        #region reading

        /// <summary>Runs the statement and returns its first result as a table of that name.</summary>
        public static DataSet Load(string database, string tableName, string sql, int startRow = 0, int maxRows = int.MaxValue, Hashtable parameters = null)
        {
            var ds = new DataSet();
            Run(database, c =>
            {
                using (var cmd = Command(c, database, sql, parameters))
                using (var r = cmd.ExecuteReader())
                {
                    while (r.FieldCount == 0 && r.NextResult()) { } // past statements that return no rows
                    // Only this first result becomes a table, and any results after it are
                    // dropped. DbDataAdapter.Fill into a DataSet would instead add each further
                    // result as a table of its own, named tableName1, tableName2 and so on.
                    ds.Tables.Add(ReadTable(r, tableName, startRow, maxRows));
                }
            });
            return ds;
        }

        /// <summary>As ExecuteScalar: the first column of the first row, DBNull for a NULL, null when there is no row.</summary>
        public static object Scalar(string database, string sql, Hashtable parameters = null)
        {
            object value = null;
            Run(database, c =>
            {
                using (var cmd = Command(c, database, sql, parameters))
                using (var r = cmd.ExecuteReader())
                {
                    do
                    {
                        if (r.FieldCount > 0)
                        {
                            if (r.Read()) value = r.IsDBNull(0) ? (object)DBNull.Value : ClientValue(r.GetValue(0), r.GetFieldType(0), r.GetDataTypeName(0));
                            break;
                        }
                    } while (r.NextResult());
                }
            });
            return value;
        }

        public static void Execute(string database, string sql, Hashtable parameters = null)
        {
            Run(database, c =>
            {
                using (var cmd = Command(c, database, sql, parameters))
                    cmd.ExecuteNonQuery();
            });
        }

        /// <summary>Runs the work on an open connection; MariaDB's errors leave as SQL Server's.</summary>
        public static void Run(string database, Action<MySqlConnection> work)
        {
            using (var c = Open(database))
            {
                try { work(c); }
                catch (MySqlException ex)
                {
                    Console.Error.WriteLine("AppServer: " + ex.Message);
                    throw ToSqlException(ex);
                }
            }
        }

        /// <summary>
        /// One result as a DataTable with the types the client reads: a computed whole number
        /// (count(*), ifnull(int, 0)) is an int as on SQL Server, a table's columns keep their type.
        /// </summary>
        public static DataTable ReadTable(MySqlDataReader r, string tableName, int startRow = 0, int maxRows = int.MaxValue)
        {
            var dt = new DataTable(tableName);
            var schema = r.GetColumnSchema();
            var types = new Type[r.FieldCount];
            for (int i = 0; i < r.FieldCount; i++)
            {
                types[i] = r.GetFieldType(i);
                if (types[i] == typeof(long) && string.IsNullOrEmpty(schema[i].BaseTableName)) types[i] = typeof(int);
                if (types[i] == typeof(ulong) || types[i] == typeof(uint)) types[i] = typeof(long);
                // MariaDB's unsigned tinyint arrives as byte and is widened to short here, whereas
                // SqlClient reads SQL Server's tinyint as byte.
                if (types[i] == typeof(sbyte) || types[i] == typeof(byte) || types[i] == typeof(ushort)) types[i] = typeof(short);
                if (types[i] == typeof(float)) types[i] = typeof(double);
            }
            var rows = new List<object[]>();
            int index = 0;
            while (r.Read())
            {
                if (index++ < startRow) continue;
                if (rows.Count >= maxRows) break;
                var values = new object[r.FieldCount];
                r.GetValues(values);
                for (int i = 0; i < values.Length; i++)
                {
                    // A computed whole number beyond int range turns its column back to long here.
                    // On SQL Server, count(*) past that range raises an arithmetic overflow error
                    // instead.
                    if (types[i] == typeof(int) && values[i] is long l && (l > int.MaxValue || l < int.MinValue)) types[i] = typeof(long);
                }
                rows.Add(values);
            }
            for (int i = 0; i < r.FieldCount; i++)
            {
                string name = r.GetName(i);
                if (name == "") name = "Column" + (i + 1);
                string unique = name;
                for (int n = 1; dt.Columns.Contains(unique); n++) unique = name + n;
                dt.Columns.Add(unique, types[i]);
            }
            dt.BeginLoadData();
            foreach (var values in rows)
            {
                for (int i = 0; i < values.Length; i++)
                    if (values[i] != DBNull.Value && values[i].GetType() != types[i])
                        values[i] = Convert.ChangeType(values[i], types[i]);
                dt.LoadDataRow(values, true);
            }
            dt.EndLoadData();
            return dt;
        }

        static object ClientValue(object value, Type type, string dbType)
        {
            if (value is long l && l >= int.MinValue && l <= int.MaxValue && dbType.IndexOf("BIGINT", StringComparison.OrdinalIgnoreCase) >= 0) return (int)l;
            if (value is ulong || value is uint) return Convert.ToInt64(value);
            return value;
        }

        #endregion

        #region procedures

        /// <summary>
        /// Calls the procedure with the caller's @Name values bound to its parameters by name
        /// (@LocationID goes to p_LocationID; one the caller doesn't send is NULL). Each result is
        /// a table named from the procedure's COMMENT ("SaleOrder" or "PosSheet,ActPoint"), else
        /// Table, Table1, … as SQL Server's adapter names them.
        /// </summary>
        public static DataSet CallProcedure(string database, string procedureName, ArrayList names, ArrayList values)
        {
            string proc = procedureName.Trim().Trim('[', ']');
            int dot = proc.LastIndexOf('.');
            if (dot >= 0) proc = proc.Substring(dot + 1).Trim('[', ']');
            var ds = new DataSet();
            Run(database, c =>
            {
                string comment = null;
                var parameters = new List<KeyValuePair<string, string>>();
                using (var cmd = new MySqlCommand("select ROUTINE_NAME, ROUTINE_COMMENT from information_schema.ROUTINES where ROUTINE_SCHEMA = @db and ROUTINE_TYPE = 'PROCEDURE' and ROUTINE_NAME = @p", c))
                {
                    cmd.Parameters.AddWithValue("@db", database);
                    cmd.Parameters.AddWithValue("@p", proc);
                    using (var r = cmd.ExecuteReader())
                    {
                        if (!r.Read()) throw new RemoteSqlException(2812, "找不到存储过程 '" + proc + "'。");
                        proc = r.GetString(0);
                        comment = r.IsDBNull(1) ? "" : r.GetString(1);
                    }
                }
                using (var cmd = new MySqlCommand("select PARAMETER_NAME, DATA_TYPE from information_schema.PARAMETERS where SPECIFIC_SCHEMA = @db and SPECIFIC_NAME = @p and ROUTINE_TYPE = 'PROCEDURE' order by ORDINAL_POSITION", c))
                {
                    cmd.Parameters.AddWithValue("@db", database);
                    cmd.Parameters.AddWithValue("@p", proc);
                    using (var r = cmd.ExecuteReader())
                        while (r.Read()) parameters.Add(new KeyValuePair<string, string>(r.GetString(0), r.GetString(1)));
                }
                using (var cmd = new MySqlCommand { Connection = c })
                {
                    var args = new List<string>();
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        // A parameter the caller doesn't send goes as NULL, and a name the
                        // procedure lacks is ignored. SQL Server would use the parameter's
                        // default, or raise an error when it has none, and it rejects a name that
                        // is not a parameter of the procedure.
                        object value = DBNull.Value;
                        for (int k = 0; names != null && k < names.Count; k++)
                            if (string.Equals("p_" + names[k].ToString().TrimStart('@'), parameters[i].Key, StringComparison.OrdinalIgnoreCase))
                                value = values != null && k < values.Count && values[k] != null ? values[k] : DBNull.Value;
                        // Here '' becomes 0 for a decimal parameter too. SQL Server turns '' into
                        // 0 only for the integer and floating types and raises a conversion error
                        // for decimal.
                        if (value is string s && s == "" && IsNumeric(parameters[i].Value)) value = 0; // as SQL Server converts '' to a number
                        cmd.Parameters.AddWithValue("@a" + i, value);
                        args.Add("@a" + i);
                    }
                    cmd.CommandText = "call `" + proc + "`(" + string.Join(", ", args) + ")";
                    Log("CALL " + cmd.CommandText + " " + string.Join(", ", cmd.Parameters.Cast<MySqlParameter>().Select(p => p.ParameterName + "=" + p.Value)));
                    var tableNames = comment.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).Where(n => n.Length > 0).ToArray();
                    using (var r = cmd.ExecuteReader())
                    {
                        int n = 0;
                        do
                        {
                            if (r.FieldCount == 0) continue;
                            string name = n < tableNames.Length ? tableNames[n] : n == 0 ? "Table" : "Table" + n;
                            ds.Tables.Add(ReadTable(r, name));
                            n++;
                        } while (r.NextResult());
                    }
                }
            });
            return ds;
        }

        static bool IsNumeric(string dataType)
        {
            switch (dataType.ToLowerInvariant())
            {
                case "int": case "bigint": case "smallint": case "tinyint": case "mediumint":
                case "decimal": case "double": case "float": case "bit":
                    return true;
                default:
                    return false;
            }
        }

        #endregion

        #region saving

        class TableInfo
        {
            public string Name;
            public List<string> Keys = new List<string>();
            public Dictionary<string, string> Columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase); // name -> spelling
            public HashSet<string> Skip = new HashSet<string>(StringComparer.OrdinalIgnoreCase); // auto_increment and generated
        }

        static TableInfo ReadTableInfo(MySqlConnection c, MySqlTransaction tx, string database, string table)
        {
            var info = new TableInfo();
            using (var cmd = new MySqlCommand("select TABLE_NAME, COLUMN_NAME, COLUMN_KEY, EXTRA from information_schema.COLUMNS where TABLE_SCHEMA = @db and TABLE_NAME = @t order by ORDINAL_POSITION", c, tx))
            {
                cmd.Parameters.AddWithValue("@db", database);
                cmd.Parameters.AddWithValue("@t", table);
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        info.Name = r.GetString(0);
                        string col = r.GetString(1);
                        info.Columns[col] = col;
                        if (r.GetString(2) == "PRI") info.Keys.Add(col);
                        string extra = r.IsDBNull(3) ? "" : r.GetString(3).ToLowerInvariant();
                        if (extra.Contains("auto_increment") || extra.Contains("generated")) info.Skip.Add(col);
                    }
            }
            if (info.Name == null) throw new RemoteSqlException(208, "对象名 '" + table + "' 无效。");
            return info;
        }

        /// <summary>
        /// Writes the added, changed and deleted rows of each named table to the same-named table
        /// by its primary key, in one transaction: deletes first (details before headers, so the
        /// tables in reverse order), then inserts and updates in the order given.
        /// </summary>
        public static void Save(string database, DataSet ds, string[] tables)
        {
            Run(database, c =>
            {
                using (var tx = c.BeginTransaction())
                {
                    var infos = new Dictionary<string, TableInfo>(StringComparer.OrdinalIgnoreCase);
                    var named = tables.Where(t => ds.Tables.Contains(t)).ToList();
                    foreach (var t in named) infos[t] = ReadTableInfo(c, tx, database, t);
                    for (int i = named.Count - 1; i >= 0; i--)
                        foreach (DataRow row in ds.Tables[named[i]].Rows)
                            if (row.RowState == DataRowState.Deleted) SaveRow(c, tx, infos[named[i]], row);
                    foreach (var t in named)
                        foreach (DataRow row in ds.Tables[t].Rows)
                            if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified) SaveRow(c, tx, infos[t], row);
                    tx.Commit();
                }
            });
        }

        static void SaveRow(MySqlConnection c, MySqlTransaction tx, TableInfo info, DataRow row)
        {
            var cols = row.Table.Columns.Cast<DataColumn>().Where(dc => info.Columns.ContainsKey(dc.ColumnName)).ToList();
            using (var cmd = new MySqlCommand { Connection = c, Transaction = tx })
            {
                int n = 0;
                Func<object, string> param = v =>
                {
                    string p = "@v" + n++;
                    cmd.Parameters.AddWithValue(p, v ?? DBNull.Value);
                    return p;
                };
                string Q(string col) => "`" + info.Columns[col] + "`";
                Func<string> keyWhere = () =>
                {
                    if (info.Keys.Count == 0) throw new InvalidOperationException("表 " + info.Name + " 没有主键，不能保存。");
                    return string.Join(" and ", info.Keys.Select(k =>
                    {
                        object v = row.Table.Columns.Contains(k) ? row[k, DataRowVersion.Original] : DBNull.Value;
                        return v == DBNull.Value ? Q(k) + " is null" : Q(k) + " = " + param(v);
                    }));
                };
                if (row.RowState == DataRowState.Added)
                {
                    var ins = cols.Where(dc => !info.Skip.Contains(dc.ColumnName)).ToList();
                    cmd.CommandText = "insert into `" + info.Name + "` (" + string.Join(", ", ins.Select(dc => Q(dc.ColumnName)))
                        + ") values (" + string.Join(", ", ins.Select(dc => param(row[dc]))) + ")";
                }
                else if (row.RowState == DataRowState.Deleted)
                {
                    cmd.CommandText = "delete from `" + info.Name + "` where " + keyWhere();
                }
                else
                {
                    var set = cols.Where(dc => !info.Skip.Contains(dc.ColumnName)
                        && !Equals(row[dc, DataRowVersion.Original], row[dc, DataRowVersion.Current])).ToList();
                    if (set.Count == 0) return;
                    string assignments = string.Join(", ", set.Select(dc => Q(dc.ColumnName) + " = " + param(row[dc])));
                    cmd.CommandText = "update `" + info.Name + "` set " + assignments + " where " + keyWhere();
                }
                Log("SAVE " + cmd.CommandText + " " + string.Join(", ", cmd.Parameters.Cast<MySqlParameter>().Select(p => p.ParameterName + "=" + p.Value)));
                int affected = cmd.ExecuteNonQuery();
                if (affected == 0 && row.RowState != DataRowState.Added)
                    throw new DBConcurrencyException("并发冲突: " + (row.RowState == DataRowState.Deleted ? "DeleteCommand" : "UpdateCommand") + " 影响了预期 1 条记录中的 0 条 (" + info.Name + ")。");
            }
        }

        #endregion

        #region serial numbers

        /// <summary>
        /// The next value of a counter kept in the database's AppServer_Serial table (made on
        /// first use), never below floor: one transaction, so two callers never get the same value.
        /// </summary>
        public static int NextCounter(MySqlConnection c, string table, string key, int floor)
        {
            using (var cmd = new MySqlCommand(
                "create table if not exists AppServer_Serial (TableName varchar(64) not null, SerialKey varchar(100) not null, Value int not null, primary key (TableName, SerialKey))", c))
                cmd.ExecuteNonQuery();
            using (var tx = c.BeginTransaction())
            using (var cmd = new MySqlCommand(
                "insert into AppServer_Serial (TableName, SerialKey, Value) values (@t, @k, @f) on duplicate key update Value = greatest(Value + 1, @f); " +
                "select Value from AppServer_Serial where TableName = @t and SerialKey = @k", c, tx))
            {
                cmd.Parameters.AddWithValue("@t", table);
                cmd.Parameters.AddWithValue("@k", key);
                cmd.Parameters.AddWithValue("@f", floor);
                int value = Convert.ToInt32(cmd.ExecuteScalar());
                tx.Commit();
                return value;
            }
        }

        /// <summary>The next id of the table: above both its counter and max(key) of its rows.</summary>
        public static int NextId(MySqlConnection c, string database, string table, string preferredKey)
        {
            var info = ReadTableInfo(c, null, database, table);
            string key = preferredKey != null && info.Columns.ContainsKey(preferredKey) ? info.Columns[preferredKey]
                : info.Keys.Count > 0 ? info.Keys[0]
                : info.Columns.ContainsKey("ID") ? info.Columns["ID"] : null;
            if (key == null) throw new InvalidOperationException("表 " + table + " 没有主键。");
            int max;
            using (var cmd = new MySqlCommand("select ifnull(max(`" + key + "`), 0) from `" + info.Name + "`", c))
                max = Convert.ToInt32(cmd.ExecuteScalar());
            return NextCounter(c, info.Name.ToLowerInvariant(), "ID", max + 1);
        }

        #endregion

        #region SQL Server's errors

        /// <summary>
        /// MariaDB's error as the SqlException SQL Server raises (the client reads ex.Number):
        /// a duplicate key is 2627, a foreign key (key in use, or no such parent) 547.
        /// </summary>
        public static RemoteSqlException ToSqlException(MySqlException ex)
        {
            int number;
            switch (ex.Number)
            {
                // Every MariaDB duplicate entry becomes 2627 here, while SQL Server raises 2601
                // for a duplicate in a unique index that is not a constraint.
                case 1062: number = 2627; break;           // ER_DUP_ENTRY
                case 1451: case 1452: case 1216: case 1217: number = 547; break; // foreign key
                case 1048: number = 515; break;            // column cannot be null
                case 1406: number = 8152; break;           // data too long
                case 1146: number = 208; break;            // no such table
                case 1054: number = 207; break;            // no such column
                case 1064: number = 102; break;            // syntax
                default: number = ex.Number > 0 ? ex.Number : 50000; break;
            }
            return new RemoteSqlException(number, ex.Message);
        }

        #endregion
    }
}
