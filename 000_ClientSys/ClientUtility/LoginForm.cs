using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClientSys;
using DevExpress.XtraEditors;
using RemotingUtility;

namespace ClientUtility
{
    /// <summary>
    /// The login window of one account set: the server checks the user code and password; on
    /// success the session (User) and the cashier's POS (User.PosLoginUser) are filled and the
    /// window closes with DialogResult.OK. The settings window opens from here.
    /// </summary>
    public class LoginForm : XtraForm
    {
        private readonly string databaseName;
        private readonly TextEdit txtUserCode = new TextEdit();
        private readonly TextEdit txtPassword = new TextEdit();
        private readonly SimpleButton btnOK = new SimpleButton();
        private readonly SimpleButton btnCancel = new SimpleButton();
        private readonly SimpleButton btnConfig = new SimpleButton();

        public LoginForm(string DatabaseName)
        {
            databaseName = DatabaseName;
            Text = "登录 - " + DatabaseName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 140);
            AddRow("用户编号：", txtUserCode, 20);
            AddRow("密码：", txtPassword, 55);
            txtPassword.Properties.PasswordChar = '*';
            txtUserCode.Text = Utility.GetUserName();
            AddButton(btnOK, "登录", 20, (s, e) => DoLogin());
            AddButton(btnCancel, "取消", 110, (s, e) => { DialogResult = DialogResult.Cancel; });
            AddButton(btnConfig, "设置", 200, (s, e) => new ConfigForm().ShowDialog(this));
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void AddRow(string caption, TextEdit edit, int top)
        {
            Controls.Add(new LabelControl { Text = caption, Location = new Point(20, top + 3), AutoSize = true });
            edit.Location = new Point(100, top);
            edit.Size = new Size(170, 21);
            Controls.Add(edit);
        }

        private void AddButton(SimpleButton button, string caption, int left, EventHandler click)
        {
            button.Text = caption;
            button.Location = new Point(left, 95);
            button.Size = new Size(80, 26);
            button.Click += click;
            Controls.Add(button);
        }

        /// <summary>
        /// Logs in as the given user; false (with the server's reason in message) when the server
        /// refuses. On success User and User.PosLoginUser hold the session.
        /// </summary>
        public bool Login(string userCode, string password, out string message)
        {
            IRUsersManage usersManage = User.RemotingFactory.CreatePUsersManage();
            DataTable userRow;
            string hostName = usersManage.Login(databaseName, userCode, password, out userRow, out message);
            if (hostName == null) return false;

            DataRow row = userRow.Rows[0];
            User.HostName = hostName;
            User.UserID = row["UserID"].ToString();
            User.UserCode = row["UserCode"].ToString();
            User.UserName = row["UserName"].ToString();
            User.IsSys = Convert.ToBoolean(row["IsSys"]);
            User.LocationID = row["LocID"].ToString();
            User.LocationCode = row["LocCode"].ToString();
            User.OrganizationID = row["OrgID"].ToString();
            User.PosLoginUser = LoadPosUser(null, null);
            return true;
        }

        /// <summary>
        /// Logs the user in to a POS and team (procedure Login_PosUser: the POS with its team and
        /// today's work log, then the user's rights in FOR_PosUser). Without a POS, the first POS
        /// the user works at in the store; without a team, the team on duty. Null when the user is
        /// no POS user.
        /// </summary>
        public static PosUser LoadPosUser(object posID, object teamID)
        {
            IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
            DataSet ds = da.LoadDS(User.HostName, "Login_PosUser", new ArrayList { "@UserID", "@LocID", "@PosID", "@TeamID" },
                new ArrayList { User.UserID, User.LocationID, posID, teamID });
            DataTable pos = ds.Tables[0];
            if (pos.Rows.Count == 0) return null;
            DataRow row = pos.Rows[0];
            PosUser posUser = new PosUser
            {
                PosID = row["PosID"].ToString(),
                PosCode = row["PosCode"].ToString(),
                PosName = row["PosName"].ToString(),
                PosWorkID = row["PosWorkID"].ToString(),
                StoID = row["StoID"].ToString(),
                TeamID = row["TeamID"].ToString(),
                TeamName = row["TeamName"].ToString(),
                WeatherID = row["WeatherID"].ToString(),
                NowDate = User.RemotingFactory.CreatePUsersManage().GetServerSystemDateTime().Date,
                PosPrinter = row["PosPrinter"].ToString(),
                PosBillHeader = row["PosBillHeader"].ToString(),
                PosBillBottom = row["PosBillBottom"].ToString()
            };
            posUser.DtPosUser = ds.Tables[1];
            return posUser;
        }

        private void DoLogin()
        {
            string message;
            try
            {
                if (!Login(txtUserCode.Text.Trim(), txtPassword.Text, out message))
                {
                    MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtPassword.Text = "";
                    txtPassword.Focus();
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法连接服务器：" + ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Utility.SaveUserName(User.UserCode);
            DialogResult = DialogResult.OK;
        }
    }
}
