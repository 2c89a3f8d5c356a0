/*
 * Loads the current user's function permissions once into shared static state and answers
 * permission checks from it. LoadPermission asks the remote data service for the functions granted
 * to the user, both directly and through roles, and merges the result into ds as table "Func".
 * SetPermission then copies each row into alPerm. Permission scans alPerm, and GetUserFun filters
 * ds by parent. System users skip both lookups, and for everyone else LoadPermission must run
 * first.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using RemotingUtility ;
using ClientSys;

namespace ClientUtility
{
    /// <summary>
    /// One granted function as copied from a row of the "Func" table; DBNull columns arrive here as
    /// empty strings.
    /// </summary>
    public struct PermissionStruct
    {
        public string FuncID;
        public string FuncCode;
        public string FuncName;
        public PermissionStruct(string FuncID, string FuncCode, string FuncName)
        {
            this.FuncID = FuncID;
            this.FuncCode = FuncCode;
            this.FuncName = FuncName;
        }
    }
    /// <summary>
	/// 权限管理。
	/// </summary>
    public class PermissionManage
    {
        /// <summary>
        /// Filled only by SetPermission and read by Permission; holds one PermissionStruct per row
        /// of the last load.
        /// </summary>
        private static ArrayList alPerm = new ArrayList();//存放用户权限

        public static bool LoadPermission()
        {
            try
            {
                ds = new DataSet();
                IRDataAccess rda = User.RemotingFactory.CreatePDataAccess();
                // Doubling single quotes lets the ID sit inside the SQL string literals below; a
                // null ID becomes an empty string.
                string userID = (User.UserID ?? "").Replace("'", "''");
                string strSQL;
                // The union all joins direct grants with role grants, and distinct drops a
                // function reached both ways. A user with no role still yields a row with a null
                // FuncID through the left joins, and IDs absent from FOT_Function keep null
                // columns.
                strSQL = "select distinct FOT_Function.FuncID,FOT_Function.FuncCode,FOT_Function.FuncName,FOT_Function.ParentID "
                        + " from  ((select FuncID from FOR_UserFunction where FOR_UserFunction.UserID = '"
                        + userID
                        + "') union all " 
                        + " (select FuncID from FOT_User left outer join  FOR_UserRole on FOT_User.UserID = FOR_UserRole.UserID " 
                        + " left outer join  FOR_RoleFunction on FOR_RoleFunction.RoleID = FOR_UserRole.RoleID " 
                        + " where FOT_User.UserID = '"
                        + userID
                        + "')) as A left join FOT_Function on FOT_Function.FuncID=A.FuncID";
                // The merged table is named "Func", the name SetPermission and GetUserFun look up.
                ds.Merge(rda.DataSetLoad(User.HostName, "Func", strSQL));
                SetPermission(ds);
            }
            catch (Exception ex)
            {
                // Any failure is shown as a warning and returns false; if it happens before
                // SetPermission, alPerm keeps its earlier contents while ds has already been
                // replaced.
                MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null for system users, so callers must handle that; otherwise maps FuncName to
        /// FuncID for children of sheetName, and on a duplicate name the first ID is kept. Relies
        /// on ds having been filled by LoadPermission.
        /// </summary>
        public static SortedList GetUserFun(string sheetName)
        {
            //权限编码，权限名
            SortedList sl = new SortedList();
            if (User.IsSys)
            {
                return null;
            }
            // sheetName is appended to the filter expression exactly as given.
            DataRow[] drs = ds.Tables["Func"].Select("ParentID=" + sheetName);

            foreach (DataRow dr in drs)
            {
                string fid = dr["FuncID"].ToString();
                string fname = dr["FuncName"].ToString();
                if (!sl.ContainsKey(fname))
                {
                    sl.Add(fname, fid);
                }
            }

            return sl;
        }
        
        /// <summary>
        /// Clears first so a reload never keeps functions from an earlier user.
        /// </summary>
        public static void SetPermission(DataSet ds)
        {
            alPerm.Clear();
            for (int i = 0; i < ds.Tables["Func"].Rows.Count; i++)
            {
                string fid = ds.Tables["Func"].Rows[i]["FuncID"].ToString();
                string fcode = ds.Tables["Func"].Rows[i]["FuncCode"].ToString();
                string fname = ds.Tables["Func"].Rows[i]["FuncName"].ToString();
                PermissionStruct per = new PermissionStruct(fid, fcode, fname);
                alPerm.Add(per);
            }
        }
        /// <summary>
        /// 验证权限
        /// </summary>
        /// <param name="func">权限编码或权限名</param>
        /// <param name="showMessage">是否需要显示相应信息</param>
        /// <returns></returns>
        public static bool Permission(string func,bool showMessage)
        {
            // A null code is denied without showing any message.
            if (func == null) return false;
            string permVal = func.Trim();
            if (func == "") return false;
            
            // System users are allowed even when alPerm is empty.
            if (User.IsSys)
            {
                return true;
            }
            // Linear, case-sensitive scan; the trimmed input may match either the code or the
            // name, so " Save " matches a FuncName of "Save".
            foreach (PermissionStruct ps in alPerm)
            {
                if (ps.FuncCode == permVal || ps.FuncName == permVal )
                {
                    return true;
                }
            }
            // The message appears only on denial and only when the caller asks for it.
            if (showMessage)
            {
                MessageBox.Show("无权限");
            }
            return false;
        }        
        
        /// <summary>
        /// Set by LoadPermission and read by GetUserFun.
        /// </summary>
        private static DataSet ds=null;
    }
}
