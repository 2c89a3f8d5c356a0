/*
 * Builds database access objects from connection strings. The default string is fetched once
 * through a remoting data-access provider and then cached. Participant strings come from the
 * FOT_RelatedUnit table, and a top-level string comes from the Version table when option 1022 is
 * on. IsParticipate caches its answer and the top string, and GetTopIDb and GetTopName call it
 * first themselves. CloseIDbs closes the connections of objects callers obtained here.
 */
using System;
using ClientSys;
using DBUtil;

namespace ClientUtility
{
    public class DBHelper
    {

        #region 属性
        private static string _connstr = null;
        #endregion

        #region 获取IDb

        /// <summary>
        /// A blank argument means the cached default string is used. The first such call fills the
        /// cache under a lock and re-checks inside it, so only one thread fetches the string. Every
        /// result is created as MsSql2000.
        /// </summary>
        public static DBUtil.IDbAccess GetIDb(string connStr = null)
        {
            if (string.IsNullOrWhiteSpace(connStr))
            {
                if (string.IsNullOrWhiteSpace(_connstr))
                {
                    lock (typeof(DBHelper))
                    {
                        if (string.IsNullOrWhiteSpace(_connstr))
                        {
                            RemotingUtility.IRDataAccess provider = User.RemotingFactory.CreatePDataAccess();
                            _connstr = provider.GetConn(User.HostName);

                            var hostName = AppDomain.CurrentDomain.GetData("__serverip").ToString();
                            // Only the segment before the first semicolon is lowercased and has
                            // "localhost" replaced by the "__serverip" AppDomain value. The rest
                            // is appended unchanged, so "Server=localhost;Database=X" with host
                            // "h1" becomes "server=h1;Database=X". The fetched string must contain
                            // a semicolon, or Substring gets -1 and throws.
                            connStr = _connstr =
                            _connstr.Split(';')[0].ToLower().Replace("localhost", hostName) + _connstr.Substring(_connstr.IndexOf(';'));
                        }
                    }
                }
                else
                    connStr = _connstr;
            }
            return DBUtil.IDBFactory.CreateIDB(connStr, DBUtil.DataBaseType.MsSql2000);
        }

        /// <summary>
        /// 获取参与方IDb
        /// </summary>
        /// <param name="relID"></param>
        /// <returns></returns>
        public static IDbAccess GetParticipateIDb(int relID)
        {
            string sql = "select * from FOT_RelatedUnit where RelID='" + relID + "' and CSTypeID='1' and UnitTypeID=1 and UnitSubTypeID=5";
            var iDb = GetIDb();
            var dt = iDb.GetDataTable(sql);
            // Only the first matching row counts; the result is null when there is no row or its
            // DBConn is blank.
            if (dt.Rows.Count > 0)
            {
                var conn = dt.Rows[0]["DBConn"].ToString();
                if (string.IsNullOrWhiteSpace(conn))
                    return null;
                else
                    return GetIDb(conn);
            }
            else
                return null;
        }
        private static bool? _isParticipate = null;
        private static string _topConnstr = null;

        public static string GetTopName()
        {
            if (IsParticipate())
            {
                var topDb = GetIDb(_topConnstr);
                return topDb.GetFirstColumnString("select Name from FOD_Company", false);
            }
            // Non-participating callers get an empty string rather than null.
            return "";
        }
        public static string GetCompanyName()
        {
            var iDb = GetIDb();
            return iDb.GetFirstColumnString("select Name from FOD_Company", false);
        }
        public static bool IsParticipate()
        {
            // While the option is not "y" (case-insensitive), the answer is false with no query.
            // After the first query, the cached answer is reused.
            if (SysOptionManage.GetStringOption("1022").ToLower() == "y")
            {
                if (_isParticipate == null)
                {
                    var iDb = GetIDb();
                    var dt = iDb.GetDataTable("select * from Version");
                    var value = dt.Rows[0]["IsParticipate"].ToString();
                    // Any non-blank IsParticipate value in the first Version row, even "0", counts
                    // as participating and stores TopDBConn for GetTopIDb and GetTopName.
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        _isParticipate = false;
                    }
                    else
                    {
                        _isParticipate = true;
                        _topConnstr = dt.Rows[0]["TopDBConn"].ToString();
                    }
                }
                return _isParticipate.Value;
            }
            return false;
        }


        public static IDbAccess GetTopIDb()
        {
            if (IsParticipate())
            {
                return GetIDb(_topConnstr);
            }
            else
                return null;
        }

        public static void CloseIDbs(params DBUtil.IDbAccess[] iDbs)
        {
            if (iDbs == null || iDbs.Length == 0)
                return;
            foreach (var idb in iDbs)
            {
                // Each close error is swallowed, so one failure does not stop the remaining
                // connections from closing.
                try
                {
                    idb.conn.Close();
                }
                catch { }
            }
        }
        #endregion
    }
}
