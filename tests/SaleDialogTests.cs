/*
 * Shows the retail sheet's POS login and payment dialogs modally, and a DialogDriver callback
 * presses their OK buttons while the dialogs are open. The login test picks the POS the dialog
 * offers first and checks the session user it sets, along with its open work log. The payment test
 * scripts cash and card amounts against 100 due and checks the refusals and the stored change.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClientSys;
using DevExpress.XtraEditors;
using P050.M010;
using Xunit;

namespace Tests
{
    /// <summary>The retail sheet's dialogs that carry a rule: POS login (F009) and payment (F005).</summary>
    [Collection("Session")]
    public class SaleDialogTests
    {
        /// <summary>
        /// Walks depth-first and yields each control before its descendants; the starting control
        /// itself is not yielded.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }

        [Fact]
        public void PosLoginOpensTheDayWorkLogOfThePickedPos()
        {
            Session.LoginCashier();
            PosUser before = User.PosLoginUser;
            // Cleared so that the NotNull check proves F009 set the user itself.
            User.PosLoginUser = null;
            try
            {
                F009 frm = new F009();
                using (new DialogDriver(form => { if (form == frm) ((Button)frm.AcceptButton).PerformClick(); }))
                    Assert.Equal(DialogResult.OK, frm.ShowDialog());
                Assert.Equal(1, frm.PosID);
                Assert.Equal("1", frm.DefaultStoID);
                Assert.NotNull(User.PosLoginUser);
                Assert.Equal("1", User.PosLoginUser.TeamID);
                object open = User.RemotingFactory.CreatePDataAccess().GetFieldValue(User.HostName,
                    "select IsEnd from BRT_PosWorkLog where PosWorkID = " + int.Parse(User.PosLoginUser.PosWorkID));
                Assert.Equal("False", open.ToString());
            }
            finally
            {
                // Puts back the earlier user only if the login left none.
                if (User.PosLoginUser == null) User.PosLoginUser = before;
            }
        }

        [Fact]
        public void PaymentRefusesTooLittleAndNoChangeFromACard()
        {
            Session.LoginCashier();
            DSF002 dsCommon = new DSF002();
            // A cash row with PaymentID 1 and a card row with PaymentID 3; the binding starts on
            // the cash row.
            dsCommon.Tables["PosPayment"].Rows.Add(1, 1, "01", "现金", "1", true, false, true, true, false, 1);
            dsCommon.Tables["PosPayment"].Rows.Add(3, 1, "03", "银行卡", "3", false, false, false, true, false, 3);
            F005 frm = new F005(dsCommon, new DataTable()) { amount = 100 };
            DialogDriver driver = null;
            driver = new DialogDriver(form =>
            {
                if (form != frm) return;
                TextEdit amount = All(frm).OfType<TextEdit>().First();
                Button ok = (Button)frm.AcceptButton;
                amount.Text = "40"; ok.PerformClick();      // cash 40
                amount.Text = ""; ok.PerformClick();        // refused: 60 short
                Assert.True(frm.Visible);
                ((BindingSource)typeof(F005).GetField("bs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(frm)).MoveNext();
                amount.Text = "80"; ok.PerformClick();      // refused: a card gives no change
                amount.Text = "60"; ok.PerformClick();      // card 60, then the cash row is focused again
                // Replaces the earlier 40 cash: 50 + 60 = 110 against 100 due, so the change is 10
                // and 50 - 10 = 40 is kept as cash.
                amount.Text = "50"; ok.PerformClick();      // cash 50: 110 paid, 10 change
                amount.Text = ""; ok.PerformClick();
            });
            using (driver)
                Assert.Equal(DialogResult.Yes, frm.ShowDialog());
            Assert.Contains("付款金额不足，还差 60.00！", driver.Messages);
            Assert.Contains(driver.Messages, m => m.Contains("不能找零"));
            DataRow cash = frm.dsPayment.Tables["PosPayment"].Select("PaymentID = 1")[0];
            Assert.Equal(50m, (decimal)cash["PayAmount"]);
            Assert.Equal(10m, (decimal)cash["ChangeAmount"]);
            Assert.Equal(40m, (decimal)cash["CurrencyAmount"]);
            Assert.Equal(60m, (decimal)frm.dsPayment.Tables["PosPayment"].Select("PaymentID = 3")[0]["PayAmount"]);
        }
    }
}
