/*
 * Drives the program's start through Init.Login with the login window filled in by a DialogDriver
 * handler. The handler first submits a wrong password and then the seeded cashier's one. The test
 * then checks the recorded message boxes and the session state that the login left behind.
 */
using System.Linq;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DevExpress.XtraEditors;
using Xunit;

namespace Tests
{
    /// <summary>The start as TOPMR.exe runs it: connection, then Init.Login with its login window.</summary>
    [Collection("Session")]
    public class StartTests
    {
        [Fact]
        public void InitLoginRefusesAWrongPasswordThenLogsTheCashierIn()
        {
            Client.Program.Connect();
            // Clears any user left by an earlier test in the collection, so the asserts below can
            // only pass through this login.
            User.UserCode = null;
            User.PosLoginUser = null;
            DialogDriver driver = null;
            driver = new DialogDriver(form =>
            {
                if (!(form is LoginForm)) return;
                TextEdit[] edits = form.Controls.OfType<TextEdit>().ToArray();
                SimpleButton ok = form.Controls.OfType<SimpleButton>().First(b => b.Text == "登录");
                edits[0].Text = Session.CashierCode;
                edits[1].Text = "wrong";
                ok.PerformClick();
                // The refused login leaves the window open; the driver has already closed its
                // message box with OK.
                Assert.True(form.Visible);
                edits[1].Text = Session.CashierPassword;
                ok.PerformClick();
            });
            using (driver)
            {
                // The driver's timer fires inside the modal loops this call runs.
                Assert.True(new Init().Login());
            }
            // Exactly one message, so the second, correct click raised none.
            Assert.Equal(new[] { "密码错误！" }, driver.Messages);
            Assert.Equal(Session.CashierCode, User.UserCode);
            Assert.False(User.IsSys);
            Assert.NotNull(User.PosLoginUser);
            Assert.Equal("1", User.PosLoginUser.PosID);
            Assert.Equal("1", User.PosLoginUser.StoID);
            Assert.NotEqual("", User.PosLoginUser.PosWorkID);
            Assert.True(PermissionManage.Permission("50010", false));
            Assert.Equal(User.DDate, User.PosLoginUser.NowDate);
        }
    }
}
