using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DevExpress.XtraEditors;
using HX.PublicModule;
using Xunit;

namespace Tests
{
    /// <summary>Sheet browse (50011), stock query (50012), cash reconciliation (50018) and the after-sale sheet (50110), each through its own code.</summary>
    [Collection("Session")]
    public class BrowseAndReconciliationTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static void Click(object owner, string button)
        {
            Field<SimpleButton>(owner, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>50018 as the sale screen's 功能 → 收银对账 opens it (F001 Func_19): today's POS and team, the POS's payments and parameters.</summary>
        static Form OpenReconciliationFromSale()
        {
            DataSet dsCommon = new P050.M010.DSF002();
            dsCommon.Merge(User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, new[] { "PosPayment", "FOR_PosParameters" }, new[] {
                "SELECT * FROM FOT_PosPayment where PosID = '1' and IsDeleted = 0 and IsUse=1 order by PaymentCode",
                "select * from FOR_PosParameters where PosID = '1'" }));
            object[] parameters = { User.DDate, "1", "0001", "一号收银台", "1", "全天班", dsCommon, "", "", "" };
            Form form = SheetManage.CreateInstance("P050.DLL", "P050.M010.F018", parameters);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ReconciliationShowsTheDifferenceOfCountedAndBookedAmountsAndPrintsWholeColumns()
        {
            Session.LoginCashier();
            using (DialogDriver driver = new DialogDriver { Answer = DialogResult.Yes })
            using (Form form = OpenReconciliationFromSale())
            {
                DataRowView sheet = (DataRowView)Field<BindingSource>(form, "bsMain").Current;
                DataRow cash = sheet.Row.GetChildRows("FK_BRT_CashAccDetail_BRT_CashAccDetail").Single(r => (int)r["PaymentID"] == 1);
                cash["OKAmount"] = 100m;                       // the counted cash, typed into 确认金额
                Click(form, "btn_SaveOK");                     // 确认收款金额: books 89.10 from today's sale
                Assert.Equal(89.10m, (decimal)cash["AccAmount"]);
                Assert.Equal(10.90m, (decimal)cash["DiffAmount"]);
                Assert.Equal(10.90m, (decimal)sheet["DiffAmount"]);
                object stored = User.RemotingFactory.CreatePDataAccess().GetFieldValue(User.HostName,
                    "select DiffAmount from BRT_CashAccSheet where SheetID = @SheetID", new Hashtable { { "@SheetID", sheet["SheetID"] } });
                Assert.Equal(10.90m, Convert.ToDecimal(stored));

                Click(form, "btn_Print");                      // 打印对账单
                Assert.DoesNotContain("对账单打印失败！", driver.Messages);
                string slip = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintBill.txt"), Encoding.GetEncoding("GB2312"));
                Assert.Contains("   支付方式   确认金额   账面金额   差异金额", slip);
            }
        }

        [Fact]
        public void ReconciliationPostingIsSentThenItsUndoIsSent()
        {
            Session.LoginCashier();
            using (new DialogDriver())
            {
                using (Form pos = OpenReconciliationFromSale()) Click(pos, "btn_SaveOK");   // today's sheet, confirmed
                Assert.True(SheetManage.LoadSheetsDef());
                using (Client.MainForm main = new Client.MainForm())
                {
                    main.Show();
                    FormBase form = (FormBase)SheetManage.Open("50018", null, main);
                    BindingSource bsMain = Field<BindingSource>(form, "bsMain");
                    object sheetID = ((DataRowView)bsMain.Current)["SheetID"];
                    Hashtable sheet = new Hashtable { { "@SheetID", sheetID } };
                    string isAcc = "select IsAcc from BRT_CashAccSheet where SheetID = @SheetID";
                    RemotingUtility.IRDataAccess da = User.RemotingFactory.CreatePDataAccess();

                    Click(form, "btn_OK");                                          // 确认过账: sent for posting
                    Assert.Equal(4, Convert.ToInt32(da.GetFieldValue(User.HostName, isAcc, sheet)));
                    // The head office posts what was sent; 撤销过账 is open on a posted sheet.
                    da.ExecuteSQL(User.HostName, "update BRT_CashAccSheet set IsAcc = 1 where SheetID = @SheetID", sheet);
                    Field<ImageComboBoxEdit>(form, "icbe_Status").EditValue = -1;
                    Click(form, "btn_Search");                                      // a second 查找
                    Assert.Equal(bsMain.Count, Field<Control>(form, "gc_Main").Controls.OfType<DataGridView>().Single().Rows.Count);
                    bsMain.Position = bsMain.Find("SheetID", sheetID);
                    Assert.Equal(1, Convert.ToInt32(((DataRowView)bsMain.Current)["IsAcc"]));
                    Click(form, "btn_Cancel");                                      // 撤销过账: its undo sent
                    Assert.Equal(5, Convert.ToInt32(da.GetFieldValue(User.HostName, isAcc, sheet)));
                    form.Dispose();
                }
                User.ParentForm = null;
            }
        }
    }
}
