/*
 * Confirms the logged-in user's password before the caller may leave. Check asks FOT_User for the
 * current UserID with the typed password. Any non-empty result closes with OK. Otherwise the
 * dialog clears the box and stays open.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace P050.M010
{
    /// <summary>
    /// 退出确认: leaving the retail screen (POS parameter 007) needs the logged-in cashier's
    /// password; DialogResult.OK lets the screen close.
    /// </summary>
    public class F010 : XtraForm
    {
        public string PosID = "-1";
        readonly TextEdit txtPassword = new TextEdit();

        public F010()
        {
            SaleDialog.Frame(this, "退出确认", 320, 110);
            SaleDialog.Row(this, "收银员：", new TextEdit { Text = ClientSys.User.UserCode + " " + ClientSys.User.UserName, Enabled = false }, 12);
            SaleDialog.Row(this, "密码：", txtPassword, 42);
            txtPassword.Properties.PasswordChar = '*';
            SaleDialog.Buttons(this, Check);
        }

        void Check()
        {
            RemotingUtility.IRDataAccess da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            // Both values go in as parameters. The password is compared exactly as typed, without
            // trimming.
            object id = da.GetFieldValue(ClientSys.User.HostName, "select UserID from FOT_User where UserID = @UserID and Password = @Password",
                new Hashtable { { "@UserID", ClientSys.User.UserID }, { "@Password", txtPassword.Text } });
            // No matching row gives null or an empty value; either case counts as a wrong
            // password.
            if (id == null || id.ToString() == "")
            {
                MessageBox.Show("密码错误！", "系统提示");
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
