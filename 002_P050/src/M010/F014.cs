/*
 * Checks a user code and password against FOT_User. Unless that user is a system user, it then
 * compares the user's MinDiscount in this POS's FOR_PosUser rows with the requested discount
 * before returning the user's ID with DialogResult.OK. Each failure shows a message and leaves the
 * dialog open for another try.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RemotingUtility;

namespace P050.M010
{
    /// <summary>
    /// 折扣授权: a discount below the cashier's lowest allowed discount needs a user of this POS
    /// whose own lowest discount allows it (or a system user) to sign in with password; that user
    /// comes back as PermissionUserID with DialogResult.OK.
    /// </summary>
    public class F014 : XtraForm
    {
        public string PermissionUserID = "";
        readonly DataSet dsCommon;
        readonly IRDataAccess da;
        readonly decimal discount;
        readonly TextEdit txtUserCode = new TextEdit();
        readonly TextEdit txtPassword = new TextEdit();

        public F014(DataSet dsCommon, IRDataAccess da, decimal discount)
        {
            this.dsCommon = dsCommon;
            this.da = da;
            this.discount = discount;
            SaleDialog.Frame(this, "折扣授权", 330, 150);
            // The "0.##" format drops trailing zeros, so 8.50 shows as 8.5.
            Controls.Add(new LabelControl { Text = "折扣 " + discount.ToString("0.##") + " 低于您的最低折扣，请授权：", Location = new System.Drawing.Point(12, 10), AutoSize = true });
            SaleDialog.Row(this, "授权人编号：", txtUserCode, 36);
            SaleDialog.Row(this, "密码：", txtPassword, 66);
            txtPassword.Properties.PasswordChar = '*';
            SaleDialog.Buttons(this, Check);
        }

        void Check()
        {
            // The query is parameterised and skips deleted users. The code is trimmed, but the
            // password is sent exactly as typed.
            DataTable user = da.DataSetLoad(ClientSys.User.HostName, "FOT_User",
                "select UserID, IsSys from FOT_User where UserCode = @UserCode and Password = @Password and isnull(IsDeleted,0)=0",
                new Hashtable { { "@UserCode", txtUserCode.Text.Trim() }, { "@Password", txtPassword.Text } }).Tables["FOT_User"];
            if (user.Rows.Count == 0)
            {
                MessageBox.Show("授权人编号或密码错误！", "系统提示");
                // Only the password is cleared, so the user code stays for the retry.
                txtPassword.Text = "";
                return;
            }
            string userID = user.Rows[0]["UserID"].ToString();
            // A null IsSys counts as false. A system user is approved without any discount check.
            if (!Convert.ToBoolean(user.Rows[0]["IsSys"] == DBNull.Value ? false : user.Rows[0]["IsSys"]))
            {
                DataRow[] drs = dsCommon.Tables["FOR_PosUser"].Select("UserID = '" + userID + "' and isnull(IsDeleted,false) = false");
                // The user is refused if absent from this POS or if their MinDiscount is greater
                // than the discount. For example, a MinDiscount of 8 refuses 7.5 but allows 8, and
                // a null MinDiscount sets no limit.
                if (drs.Length == 0 || (drs[0]["MinDiscount"] != DBNull.Value && Convert.ToDecimal(drs[0]["MinDiscount"]) > discount))
                {
                    MessageBox.Show("授权人没有此折扣的权限！", "系统提示");
                    return;
                }
            }
            // PermissionUserID is written only on success, so after Cancel it keeps its empty
            // default.
            PermissionUserID = userID;
            DialogResult = DialogResult.OK;
        }
    }
}
