using System;
using System.Collections;
using System.Data;

namespace RemotingUtility
{
    /// <summary>
    /// The application server's data service, reached over .NET Remoting. Every call but the
    /// date and the by-database one carries the session key (User.HostName) first.
    /// </summary>
    public interface IRDataAccess
    {
        /// <summary>Runs the query and returns its rows in a table of the given name.</summary>
        DataSet DataSetLoad(string hostName, string tableName, string sql);
        /// <summary>The same, the query's @Name placeholders taking the values of the "@Name" keys (null is NULL).</summary>
        DataSet DataSetLoad(string hostName, string tableName, string sql, Hashtable parameters);
        /// <summary>Runs each query and returns its rows in a table of the name at the same index.</summary>
        DataSet DataSetLoad(string hostName, string[] tableNames, string[] sqls);
        /// <summary>Rows startRow .. startRow+maxRows-1 of the query, in a table of the given name.</summary>
        DataSet DataSetLoadByPage(string hostName, string tableName, string sql, int startRow, int maxRows);
        /// <summary>Writes the changed rows of each named table back to the same-named table in one transaction.</summary>
        void DataSetSave(string hostName, DataSet ds, string[] tables);
        /// <summary>The first column of the first row (DBNull for a NULL), or null when there is no row.</summary>
        object GetFieldValue(string hostName, string sql);
        /// <summary>The same, the query's @Name placeholders taking the values of the "@Name" keys (null is NULL).</summary>
        object GetFieldValue(string hostName, string sql, Hashtable parameters);
        /// <summary>GetFieldValue on a named account set, before login.</summary>
        object GetFieldValuebyDbName(string databaseName, string sql);
        bool ExecuteSQL(string hostName, string sql);
        /// <summary>The same, the statement's @Name placeholders taking the values of the "@Name" keys (null is NULL).</summary>
        bool ExecuteSQL(string hostName, string sql, Hashtable parameters);
        /// <summary>The next "SheetID,SheetCode" of the table for the store.</summary>
        object GetSerialNumber(string hostName, int locationID, string tableName);
        /// <summary>The next "SheetID,SheetCode" of the table for the store's POS on that date.</summary>
        object GetSerialNumber(string hostName, int locationID, string tableName, DateTime sheetDate, int posID);
        /// <summary>The next id of the table.</summary>
        int GetTableID(string hostName, string tableName);
        DateTime GetSystemDateTime();
        /// <summary>Calls the procedure with the @names and values; its result tables come back as a DataSet.</summary>
        DataSet LoadDS(string hostName, string procedureName, ArrayList parameterNames, ArrayList parameterValues);
        /// <summary>Calls the procedure with the @names and values; its first result comes back as a table of the given name.</summary>
        DataTable LoadSP(string hostName, string tableName, string procedureName, ArrayList parameterNames, ArrayList parameterValues);
        /// <summary>The connection string of the session's account set.</summary>
        string GetConn(string hostName);
    }
}
