// Part of the stand-in for the application server: the RemotingUtility services the client
// calls (IRUsersManage, IRDataAccess, IRDownLoadFile), each a well-known singleton, working on
// the session's account set (a MariaDB database) through Db.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using MySqlConnector;
using RemotingUtility;

namespace AppServer
{
    /// <summary>A logged-in client: its account set and user, keyed by the session key (User.HostName).</summary>
    public class Session
    {
        public string Database;
        public string UserID;
        public string LocID;
        public string LocCode;
        public DateTime LastSeen;
        /// <summary>The procedures exported to this client, by name, with the parameters of their last export: its sync data.</summary>
        public readonly ConcurrentDictionary<string, Tuple<ArrayList, ArrayList>> Exports = new ConcurrentDictionary<string, Tuple<ArrayList, ArrayList>>(StringComparer.OrdinalIgnoreCase);

        static readonly ConcurrentDictionary<string, Session> All = new ConcurrentDictionary<string, Session>();

        public static string Add(Session s)
        {
            string key = Guid.NewGuid().ToString();
            s.LastSeen = DateTime.Now;
            All[key] = s;
            return key;
        }

        public static Session Find(string hostName)
        {
            if (hostName != null && All.TryGetValue(hostName, out Session s))
            {
                s.LastSeen = DateTime.Now;
                return s;
            }
            return null;
        }

        public static Session Get(string hostName)
        {
            return Find(hostName) ?? throw new InvalidOperationException("会话不存在或已过期，请重新登录。");
        }

        public static bool Remove(string hostName)
        {
            return hostName != null && All.TryRemove(hostName, out _);
        }
    }

    /// <summary>Base of the services: they live as long as the server, and only exceptions the client knows leave them.</summary>
    public abstract class Service : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        protected static T Guard<T>(string what, Func<T> work)
        {
            try { return work(); }
            catch (Exception ex)
            {
                Console.Error.WriteLine("AppServer: " + what + ": " + ex.Message);
                var asm = ex.GetType().Assembly;
                if (ex is RemoteSqlException || asm == typeof(object).Assembly || asm == typeof(Uri).Assembly || asm == typeof(DataSet).Assembly) throw;
                throw new Exception(ex.Message); // a type of MySqlConnector or this server: the client can't load it
            }
        }
    }

    public class UsersManage : Service, IRUsersManage
    {
        public DateTime GetServerSystemDateTime() { return DateTime.Now; }

        public ArrayList GetDatabaseNameList()
        {
            var list = new ArrayList();
            foreach (var a in Db.AccountSets) list.Add(new AccountStruct(a.Key, a.Value));
            return list;
        }

        public string Login(string databaseName, string userCode, string password, out DataTable userRow, out string message)
        {
            DataTable row = null;
            string msg = "";
            string key = Guard("Login", () =>
            {
                string db = Db.CheckDatabase(databaseName);
                Db.Run(db, c =>
                {
                    using (var cmd = new MySqlCommand("select * from FOT_User where UserCode = @code", c))
                    {
                        cmd.Parameters.AddWithValue("@code", userCode ?? "");
                        using (var r = cmd.ExecuteReader()) row = Db.ReadTable(r, "FOT_User");
                    }
                    if (row.Rows.Count == 0 || !row.Columns.Contains("LocID")) return;
                    // the user's store: its code and organization, where the user's row lacks them
                    using (var cmd = new MySqlCommand("select LocCode, OrgID from FOT_Location where LocID = @loc", c))
                    {
                        cmd.Parameters.AddWithValue("@loc", row.Rows[0]["LocID"]);
                        using (var r = cmd.ExecuteReader())
                        {
                            var loc = Db.ReadTable(r, "FOT_Location");
                            foreach (DataColumn col in loc.Columns)
                            {
                                if (row.Columns.Contains(col.ColumnName)) continue;
                                row.Columns.Add(col.ColumnName, col.DataType);
                                if (loc.Rows.Count > 0) row.Rows[0][col.ColumnName] = loc.Rows[0][col];
                            }
                        }
                    }
                });
                if (row.Rows.Count == 0) { msg = "用户不存在！"; return null; }
                var u = row.Rows[0];
                if (!string.Equals(u["Password"].ToString(), password ?? "", StringComparison.Ordinal)) { msg = "密码错误！"; row = null; return null; }
                row.Columns.Remove("Password");
                row.AcceptChanges();
                msg = "";
                return Session.Add(new Session { Database = db, UserID = u["UserID"].ToString(),
                    LocID = row.Columns.Contains("LocID") ? u["LocID"].ToString() : "", LocCode = row.Columns.Contains("LocCode") ? u["LocCode"].ToString() : "" });
            });
            userRow = row;
            message = msg;
            return key;
        }

        public bool ServerLogout(string hostName) { return Session.Remove(hostName); }

        public bool UserRenewal(string hostName) { return Session.Find(hostName) != null; }
    }

    public class DataAccess : Service, IRDataAccess
    {
        public DataSet DataSetLoad(string hostName, string tableName, string sql)
        {
            return Guard("DataSetLoad", () => Db.Load(Session.Get(hostName).Database, tableName, sql));
        }

        public DataSet DataSetLoad(string hostName, string tableName, string sql, Hashtable parameters)
        {
            return Guard("DataSetLoad", () => Db.Load(Session.Get(hostName).Database, tableName, sql, parameters: parameters));
        }

        public DataSet DataSetLoad(string hostName, string[] tableNames, string[] sqls)
        {
            return Guard("DataSetLoad", () =>
            {
                DataSet ds = new DataSet();
                for (int i = 0; i < tableNames.Length; i++) ds.Merge(Db.Load(Session.Get(hostName).Database, tableNames[i], sqls[i]));
                return ds;
            });
        }

        public DataSet DataSetLoadByPage(string hostName, string tableName, string sql, int startRow, int maxRows)
        {
            // A negative start row is read as 0, and a maxRows of 0 or less means every row.
            // DbDataAdapter.Fill also reads every row for a max of 0, but it throws on a negative
            // start or max.
            return Guard("DataSetLoadByPage", () => Db.Load(Session.Get(hostName).Database, tableName, sql, Math.Max(0, startRow), maxRows <= 0 ? int.MaxValue : maxRows));
        }

        public void DataSetSave(string hostName, DataSet ds, string[] tables)
        {
            Guard("DataSetSave", () => { Db.Save(Session.Get(hostName).Database, ds, tables ?? new string[0]); return 0; });
        }

        public object GetFieldValue(string hostName, string sql)
        {
            return Guard("GetFieldValue", () => Db.Scalar(Session.Get(hostName).Database, sql));
        }

        public object GetFieldValue(string hostName, string sql, Hashtable parameters)
        {
            return Guard("GetFieldValue", () => Db.Scalar(Session.Get(hostName).Database, sql, parameters));
        }

        public object GetFieldValuebyDbName(string databaseName, string sql)
        {
            return Guard("GetFieldValuebyDbName", () => Db.Scalar(Db.CheckDatabase(databaseName), sql));
        }

        public bool ExecuteSQL(string hostName, string sql)
        {
            return Guard("ExecuteSQL", () => { Db.Execute(Session.Get(hostName).Database, sql); return true; });
        }

        public bool ExecuteSQL(string hostName, string sql, Hashtable parameters)
        {
            return Guard("ExecuteSQL", () => { Db.Execute(Session.Get(hostName).Database, sql, parameters); return true; });
        }

        public object GetSerialNumber(string hostName, int locationID, string tableName)
        {
            return Serial(hostName, locationID, tableName, DateTime.Today, null);
        }

        public object GetSerialNumber(string hostName, int locationID, string tableName, DateTime sheetDate, int posID)
        {
            return Serial(hostName, locationID, tableName, sheetDate, posID);
        }

        /// <summary>
        /// "SheetID,SheetCode": the table's next id, and the code of the store's (or the POS's)
        /// next sheet of that day: LocCode + yyyyMMdd + a 4-digit number for a store; for a POS
        /// yyyyMMdd + the number, its callers putting the POS code before it.
        /// </summary>
        object Serial(string hostName, int locationID, string tableName, DateTime date, int? posID)
        {
            return Guard("GetSerialNumber", () =>
            {
                var s = Session.Get(hostName);
                string result = null;
                Db.Run(s.Database, c =>
                {
                    int id = Db.NextId(c, s.Database, tableName, "SheetID");
                    string day = date.ToString("yyyyMMdd");
                    string table = tableName.ToLowerInvariant();
                    string code;
                    if (posID.HasValue)
                        code = day + Db.NextCounter(c, table, "P" + posID.Value + "-" + day, 1).ToString("0000");
                    else
                    {
                        string loc = locationID.ToString() == s.LocID && s.LocCode != "" ? s.LocCode : locationID.ToString();
                        code = loc + day + Db.NextCounter(c, table, "L" + locationID + "-" + day, 1).ToString("0000");
                    }
                    result = id + "," + code;
                });
                return (object)result;
            });
        }

        public int GetTableID(string hostName, string tableName)
        {
            return Guard("GetTableID", () =>
            {
                var s = Session.Get(hostName);
                int id = 0;
                Db.Run(s.Database, c => id = Db.NextId(c, s.Database, tableName, null));
                return id;
            });
        }

        public DateTime GetSystemDateTime() { return DateTime.Now; }

        public DataSet LoadDS(string hostName, string procedureName, ArrayList parameterNames, ArrayList parameterValues)
        {
            return Guard("LoadDS", () => Db.CallProcedure(Session.Get(hostName).Database, procedureName, parameterNames, parameterValues));
        }

        public DataTable LoadSP(string hostName, string tableName, string procedureName, ArrayList parameterNames, ArrayList parameterValues)
        {
            return Guard("LoadSP", () =>
            {
                var ds = Db.CallProcedure(Session.Get(hostName).Database, procedureName, parameterNames, parameterValues);
                DataTable dt = ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
                ds.Tables.Remove(dt);
                dt.TableName = tableName;
                return dt;
            });
        }

        public string GetConn(string hostName)
        {
            return Guard("GetConn", () =>
            {
                var b = new MySqlConnectionStringBuilder(Db.ServerConnection) { Database = Session.Get(hostName).Database };
                // the server first, spelled "localhost", as the client replaces it with its server's address
                return "Server=localhost;Port=" + b.Port + ";Database=" + b.Database + ";User ID=" + b.UserID + ";Password=" + b.Password + ";CharSet=utf8mb4";
            });
        }
    }

    public class DownLoadFile : Service, IRDownLoadFile
    {
        /// <summary>The procedure's tables as one XML data file in a zip (the client reads it into tables it already has).</summary>
        public byte[] DataExport(string hostName, string procedureName, ArrayList parameterNames, ArrayList parameterValues)
        {
            return Guard("DataExport", () => Zip(hostName, procedureName, parameterNames, parameterValues, XmlWriteMode.IgnoreSchema));
        }

        /// <summary>The same with the schema inline, for a client that reads it into an empty DataSet.</summary>
        public byte[] DataExport_XSD(string hostName, string procedureName, ArrayList parameterNames, ArrayList parameterValues)
        {
            return Guard("DataExport_XSD", () => Zip(hostName, procedureName, parameterNames, parameterValues, XmlWriteMode.WriteSchema));
        }

        /// <summary>
        /// The client's sync data: every procedure exported to it in this session, run again with
        /// the parameters of its last export, one XML data file each in a zip; nothing (0 bytes)
        /// before its first export.
        /// </summary>
        public byte[] DataExportSyncData(string hostName)
        {
            return Guard("DataExportSyncData", () =>
            {
                var s = Session.Get(hostName);
                if (s.Exports.IsEmpty) return new byte[0];
                var files = new List<KeyValuePair<string, DataSet>>();
                foreach (var e in s.Exports)
                    files.Add(new KeyValuePair<string, DataSet>(e.Key, Db.CallProcedure(s.Database, e.Key, e.Value.Item1, e.Value.Item2)));
                return Zip(files, XmlWriteMode.IgnoreSchema);
            });
        }

        static byte[] Zip(string hostName, string procedureName, ArrayList names, ArrayList values, XmlWriteMode mode)
        {
            var s = Session.Get(hostName);
            var ds = Db.CallProcedure(s.Database, procedureName, names, values);
            string name = procedureName.Trim().Trim('[', ']');
            s.Exports[name] = Tuple.Create(names, values);
            return Zip(new[] { new KeyValuePair<string, DataSet>(name, ds) }, mode);
        }

        /// <summary>Each DataSet as the XML data file name.xml, in one zip.</summary>
        static byte[] Zip(IEnumerable<KeyValuePair<string, DataSet>> files, XmlWriteMode mode)
        {
            var zipped = new MemoryStream();
            using (var zip = new ZipOutputStream(zipped) { IsStreamOwner = false, UseZip64 = UseZip64.Off })
            {
                zip.SetLevel(6);
                foreach (var file in files)
                {
                    var xml = new MemoryStream();
                    file.Value.WriteXml(xml, mode);
                    zip.PutNextEntry(new ZipEntry(file.Key + ".xml") { DateTime = DateTime.Now, Size = xml.Length });
                    xml.Position = 0;
                    xml.CopyTo(zip);
                    zip.CloseEntry();
                }
                zip.Finish();
            }
            return zipped.ToArray();
        }
    }
}
