using System;
using System.Data;
using AppServer;
using MySqlConnector;

namespace DBUtil
{
    /// <summary>The database kinds a connection string can be for.</summary>
    public enum DataBaseType
    {
        MsSql2000
    }

    /// <summary>
    /// Direct access to a database by connection string. With IsKeepConnect the connection stays
    /// open between calls until the caller closes conn; otherwise each call opens and closes it.
    /// MariaDB stands in for SQL Server here: the connection is MariaDB's, and each statement's
    /// T-SQL is rewritten by the AppServer stand-in's TSql.
    /// </summary>
    public interface IDbAccess
    {
        IDbConnection conn { get; }
        bool IsKeepConnect { get; set; }
        DataTable GetDataTable(string sql);
        /// <summary>The first column of the first row as text; "" when there is none, unless throwIfNone.</summary>
        string GetFirstColumnString(string sql, bool throwIfNone);
    }

    public static class IDBFactory
    {
        public static IDbAccess CreateIDB(string connStr, DataBaseType type)
        {
            return new SqlDbAccess(new MySqlConnection(connStr));
        }
    }

    internal class SqlDbAccess : IDbAccess
    {
        private readonly MySqlConnection connection;

        public SqlDbAccess(MySqlConnection connection)
        {
            this.connection = connection;
        }

        public IDbConnection conn { get { return connection; } }
        public bool IsKeepConnect { get; set; }

        public DataTable GetDataTable(string sql)
        {
            DataTable table = new DataTable();
            Run(() => new MySqlDataAdapter(Command(sql)).Fill(table));
            return table;
        }

        public string GetFirstColumnString(string sql, bool throwIfNone)
        {
            object value = null;
            Run(() => value = Command(sql).ExecuteScalar());
            if (value == null || value == DBNull.Value)
            {
                if (throwIfNone) throw new InvalidOperationException("查询无结果：" + sql);
                return "";
            }
            return value.ToString();
        }

        private MySqlCommand Command(string sql)
        {
            return new MySqlCommand(TSql.Rewrite(sql, null), connection);
        }

        private void Run(Action action)
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            try
            {
                action();
            }
            finally
            {
                if (!IsKeepConnect) connection.Close();
            }
        }
    }
}
