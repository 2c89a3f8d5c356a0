using System;
using System.Collections;
using System.Data;

namespace RemotingUtility
{
    /// <summary>
    /// The application server's session service: account sets, login, renewal and logout.
    /// </summary>
    public interface IRUsersManage
    {
        DateTime GetServerSystemDateTime();
        /// <summary>Every account set the server serves, as AccountStruct items.</summary>
        ArrayList GetDatabaseNameList();
        /// <summary>
        /// Checks the user code and password on the account set. On success it returns the new
        /// session key and the user's row (FOT_User with its location); on failure null, with the reason in message.
        /// </summary>
        string Login(string databaseName, string userCode, string password, out DataTable userRow, out string message);
        bool ServerLogout(string hostName);
        /// <summary>Keeps the session alive.</summary>
        bool UserRenewal(string hostName);
    }

    /// <summary>One account set: its database name and description.</summary>
    [Serializable]
    public class AccountStruct
    {
        public string DatabaseName;
        public string Remark;

        public AccountStruct(string databaseName, string remark)
        {
            DatabaseName = databaseName;
            Remark = remark;
        }

        public override string ToString()
        {
            return Remark;
        }
    }

    public static class Collection
    {
        /// <summary>Adds every item of source to target.</summary>
        public static void ArrayListCopy(ArrayList target, ArrayList source)
        {
            target.AddRange(source);
        }
    }
}
