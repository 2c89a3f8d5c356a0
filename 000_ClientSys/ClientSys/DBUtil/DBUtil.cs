using System;
using System.Data;
using System.Data.SqlClient;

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
            return new SqlDbAccess(new SqlConnection(connStr));
        }
    }

    internal class SqlDbAccess : IDbAccess
    {
        private readonly SqlConnection connection;

        public SqlDbAccess(SqlConnection connection)
        {
            this.connection = connection;
        }

        public IDbConnection conn { get { return connection; } }
        public bool IsKeepConnect { get; set; }

        public DataTable GetDataTable(string sql)
        {
            DataTable table = new DataTable();
            Run(() => new SqlDataAdapter(new SqlCommand(sql, connection)).Fill(table));
            return table;
        }

        public string GetFirstColumnString(string sql, bool throwIfNone)
        {
            object value = null;
            Run(() => value = new SqlCommand(sql, connection).ExecuteScalar());
            if (value == null || value == DBNull.Value)
            {
                if (throwIfNone) throw new InvalidOperationException("查询无结果：" + sql);
                return "";
            }
            return value.ToString();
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
