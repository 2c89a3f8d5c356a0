/*
 * Drives five sheet screens end to end on the logged-in cashier's session and checks what they
 * show, store and print. Each test logs in, opens its screen through SheetManage or the
 * reconciliation form's own constructor, presses buttons by their field names and reads grids and
 * bound rows back, often confirming the result with a query on the database. The tests share
 * static session state, so the Session collection keeps them from running in parallel.
 * Reconciliation tests clean up the team's sheets in a finally block, and browse and after-sale
 * tests clear User.ParentForm at the end.
 */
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

using static Tests.Screens;

namespace Tests
{
    /// <summary>Sheet browse (50011), stock query (50012), cash reconciliation (50018) and the after-sale sheet (50110), each through its own code.</summary>
    [Collection("Session")]
    public class BrowseAndReconciliationTests
    {
        /// <summary>
        /// Presses a button by its field name and then pumps the message queue, so handlers and
        /// repaints the click queued have run before the caller asserts.
        /// </summary>
        static void Click(object owner, string button)
        {
            Field<SimpleButton>(owner, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each child before its own descendants, so a
        /// control nested at any depth is found; an empty Controls collection ends that branch.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }

        /// <summary>
        /// Counts the rows the grid control actually displays; Single throws unless the grid holds
        /// exactly one DataGridView, which turns a changed layout into a failure rather than a
        /// wrong count.
        /// </summary>
        static int ShownRows(object owner, string grid)
        {
            return Field<Control>(owner, grid).Controls.OfType<DataGridView>().Single().Rows.Count;
        }

        [Fact]
        public void SheetBrowseShowsTheSheetsGoodsAndPaymentsAndOpensItInTheSaleScreen()
        {
            Session.LoginCashier();
            Assert.True(SheetManage.LoadSheetsDef());
            // The dialog handler clicks the accept button of any modal form that has one, so
            // confirmation prompts raised while opening a sheet do not block the test.
            using (Client.MainForm main = new Client.MainForm())
            using (new DialogDriver(f => { if (f.Modal && f.AcceptButton != null) f.AcceptButton.PerformClick(); }))
            {
                main.Show();
                FormBase browse = (FormBase)SheetManage.Open("50011", null, main);
                Click(browse, "btn_Search");                                      // 查找
                BindingSource bsHeader = Field<BindingSource>(browse, "bsHeader");
                // Find returns the index of the sheet whose code matches; moving Position to it
                // makes it current, and the DoEvents that follows lets the goods and payment grids
                // follow the header before they are counted.
                bsHeader.Position = bsHeader.Find("SheetCode", "XS0001000001");
                Application.DoEvents();
                Assert.Equal(1, ShownRows(browse, "gcGoods"));                    // T00101 S
                Assert.Equal(1, ShownRows(browse, "gcPay"));                      // 现金 89.10
                Click(browse, "btn_OK");                                          // 打开
                Form sale = main.MdiChildren.Single(f => f is P050.M010.F001);
                Assert.Equal("XS0001000001", ((DataRowView)Field<BindingSource>(sale, "bsHeader").Current)["SheetCode"]);
                // The sale screen opened from the browse is disposed with every other MDI child
                // before the main form goes.
                foreach (Form child in main.MdiChildren) child.Dispose();
            }
            User.ParentForm = null;
        }

        /// <summary>50012 lists the POS's storage and finds T001's stock; its printout (打印, a generated layout) shows each row's last columns too.</summary>
        [Fact]
        public void StockQueryFromTheMenuListsThePosStorageAndFindsTheStock()
        {
            Session.LoginCashier();
            Assert.True(SheetManage.LoadSheetsDef());
            using (Client.MainForm main = new Client.MainForm())
            using (new DialogDriver(f => { if (f is HX.Report.PreviewForm) { f.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick(); f.Close(); } }))
            {
                main.Show();
                FormBase stock = (FormBase)SheetManage.Open("50012", null, main);
                // The POS is bound to exactly one storage; Single fails if the query returned none
                // or several.
                Assert.Equal("000101", stock.ds.Tables["FOT_Storage"].Rows.Cast<DataRow>().Single()["StoCode"]);
                Control query = All(stock).OfType<P050.M010.F003C001>().Single();
                Field<TextEdit>(query, "txtGoodsCode").Text = "T001";
                stock.Search();                                                   // 查询: the POS's default storage
                DataTable found = (DataTable)Field<DevExpress.XtraGrid.GridControl>(query, "gc").DataSource;
                Assert.Equal(new[] { "T00101M", "T00101S", "T00102M" }, found.Rows.Cast<DataRow>().Select(r => r["GCodeCode"].ToString()));
                // The PDF count is read before printing and handed to PrintedText afterwards.
                int pdfs = PdfCount();
                stock.Print();
                string printed = PrintedText(pdfs);
                // The five values of each row are joined with no separator and must appear back to
                // back in the printed text, so a printout that drops or truncates the rightmost
                // columns fails here.
                foreach (DataRow r in found.Rows)                                   // the row's last columns: price, stock, reserved, for sale, amount
                    Assert.Contains(string.Concat(new[] { "Price", "BalQuantity", "YLQuantity", "Quantity", "Amount" }.Select(c => Convert.ToString(r[c]))), printed);
                stock.Dispose();
            }
            User.ParentForm = null;
        }

        /// <summary>50018 as the sale screen's 功能 → 收银对账 opens it (F001 Func_19): today's POS and team, the POS's payments and parameters.</summary>
        static Form OpenReconciliationFromSale()
        {
            // Builds the shared dataset the reconciliation form expects: the POS's active payments
            // in code order and its parameters, both for PosID 1, matching the "1" passed as the
            // POS in the parameter list.
            DataSet dsCommon = new P050.M010.DSF002();
            dsCommon.Merge(User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, new[] { "PosPayment", "FOR_PosParameters" }, new[] {
                "SELECT * FROM FOT_PosPayment where PosID = '1' and IsDeleted = 0 and IsUse=1 order by PaymentCode",
                "select * from FOR_PosParameters where PosID = '1'" }));
            object[] parameters = { User.DDate, "1", "0001", "一号收银台", "1", "全天班", dsCommon, "", "", "" };
            // The parameters are passed in the order the F018 constructor takes them; changing
            // their order or count would make CreateInstance pick a different constructor or fail.
            Form form = SheetManage.CreateInstance("P050.DLL", "P050.M010.F018", parameters);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Takes today's reconciliations away again: a confirmed one closes the sale screen for the team.</summary>
        static void RemoveReconciliations()
        {
            RemotingUtility.IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
            // Details go first because their subquery finds SheetIDs through BRT_CashAccSheet;
            // deleting the sheets first would leave the detail rows unreachable by this statement.
            da.ExecuteSQL(User.HostName, "delete from BRT_CashAccDetail where SheetID in (select SheetID from BRT_CashAccSheet where TeamID = 1)");
            da.ExecuteSQL(User.HostName, "delete from BRT_CashAccSheet where TeamID = 1");
        }

        [Fact]
        public void ReconciliationShowsTheDifferenceOfCountedAndBookedAmountsAndPrintsWholeColumns()
        {
            Session.LoginCashier();
            try
            {
                // Answer Yes accepts every question the form asks; Messages collects the texts
                // shown, which the print check reads.
                using (DialogDriver driver = new DialogDriver { Answer = DialogResult.Yes })
                using (Form form = OpenReconciliationFromSale())
                {
                    DataRowView sheet = (DataRowView)Field<BindingSource>(form, "bsMain").Current;
                    // The cash line is the detail row with PaymentID 1 under the sheet's
                    // self-named relation; Single fails if the sheet lacks it or has it twice.
                    DataRow cash = sheet.Row.GetChildRows("FK_BRT_CashAccDetail_BRT_CashAccDetail").Single(r => (int)r["PaymentID"] == 1);
                    cash["OKAmount"] = 100m;                       // the counted cash, typed into 确认金额
                    Click(form, "btn_SaveOK");                     // 确认收款金额: books 89.10 from today's sale
                    Assert.Equal(89.10m, (decimal)cash["AccAmount"]);
                    // The difference is counted minus booked: 100 − 89.10 = 10.90, on the line and
                    // on the sheet total.
                    Assert.Equal(10.90m, (decimal)cash["DiffAmount"]);
                    Assert.Equal(10.90m, (decimal)sheet["DiffAmount"]);
                    // The saved sheet is read back from the database so the check covers the
                    // stored difference, not just the in-memory row.
                    object stored = User.RemotingFactory.CreatePDataAccess().GetFieldValue(User.HostName,
                        "select DiffAmount from BRT_CashAccSheet where SheetID = @SheetID", new Hashtable { { "@SheetID", sheet["SheetID"] } });
                    Assert.Equal(10.90m, Convert.ToDecimal(stored));

                    Click(form, "btn_Print");                      // 打印对账单
                    Assert.DoesNotContain("对账单打印失败！", driver.Messages);
                    // The slip is read in GB2312 because its Chinese column headings would not
                    // match under the default encoding.
                    string slip = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrintBill.txt"), Encoding.GetEncoding("GB2312"));
                    Assert.Contains("   支付方式   确认金额   账面金额   差异金额", slip);
                }
            }
            finally { RemoveReconciliations(); }
        }

        [Fact]
        public void ReconciliationPostingIsSentThenItsUndoIsSent()
        {
            Session.LoginCashier();
            try
            {
                using (new DialogDriver())
                {
                    // Confirming from the sale screen leaves a sheet for today that the 50018
                    // screen then opens as its current row.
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
                        // 4 is the value IsAcc holds once the sheet has been sent for posting; 5
                        // below is the value after its undo is sent.
                        Assert.Equal(4, Convert.ToInt32(da.GetFieldValue(User.HostName, isAcc, sheet)));
                        // The head office posts what was sent; 撤销过账 is open on a posted sheet.
                        da.ExecuteSQL(User.HostName, "update BRT_CashAccSheet set IsAcc = 1 where SheetID = @SheetID", sheet);
                        // 收银对账 from the sale screen again keeps the posted sheet as the team's sheet of the day.
                        OpenReconciliationFromSale().Dispose();
                        // Reopening from the sale screen must reuse the posted sheet, so team 1
                        // still has exactly one.
                        Assert.Equal(1, Convert.ToInt32(da.GetFieldValue(User.HostName, "select count(*) from BRT_CashAccSheet where TeamID = 1")));
                        // The status filter is set to -1 before searching again; the test then
                        // expects the posted sheet among the results and the visible rows to equal
                        // the binding source's count.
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
            finally { RemoveReconciliations(); }
        }

        [Fact]
        public void AfterSaleSheetTakesASizeIsPostedAndHandled()
        {
            Session.LoginCashier();
            Assert.True(SheetManage.LoadSheetsDef());
            using (DialogDriver driver = new DialogDriver { Answer = DialogResult.OK })
            using (Client.MainForm main = new Client.MainForm())
            {
                main.Show();
                FormBase form = (FormBase)SheetManage.Open("50110", null, main);   // a new sheet (right 50110999)
                DataRowView sheet = (DataRowView)Field<BindingSource>(form, "bsMain").Current;
                sheet["PosID"] = 1;
                sheet["Remark"] = "顾客返修";
                // Add puts a new detail line in bsDetail and makes it current, so the next read of
                // its Current returns the empty line to fill.
                form.Add();                                                       // 新增
                DataRowView line = (DataRowView)Field<BindingSource>(form, "bsDetail").Current;
                // Help codes rather than ids are set; EndEdit commits them, after which the line
                // shows the goods' size band in the F columns and its Quantity.
                line["HelpCode"] = "YLTX";                                        // 圆领T恤, sizes S M L
                line["ColorHelpCode"] = "HS";
                line["F2"] = 1m;
                line["Describe"] = "开线";
                line.EndEdit();
                DevExpress.XtraGrid.Views.Grid.GridView gv = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gv_Detail");
                // The goods' sizes S, M and L land in F1 to F3, so the single 1 entered under F2
                // is one M, and Quantity reads 1.
                Assert.Equal("M", gv.Columns["F2"].Caption);
                Assert.Equal(1m, (decimal)line["Quantity"]);

                Click(form, "btn_OK");                                            // 过账: saved, then posted
                // Only the posting prompt itself may appear; any other message means the save or
                // post raised an error.
                Assert.Empty(driver.Messages.Where(m => !m.Contains("过帐")));
                Assert.Equal(1, Convert.ToInt32(sheet["StatusID"]));
                // After posting the grid stays editable only for Result; the size quantities are
                // locked.
                Assert.True(gv.Columns["Result"].OptionsColumn.AllowEdit && gv.OptionsBehavior.Editable);
                Assert.False(gv.Columns["F2"].OptionsColumn.AllowEdit);
                line["Result"] = "更换新品";
                line.EndEdit();
                Click(form, "btn_Handle");                                        // 处理
                Hashtable id = new Hashtable { { "@SheetID", sheet["SheetID"] } };
                RemotingUtility.IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
                // The handled sheet is read back: status 7, quantity 1, and the line's F2 and
                // Result, where F2 comes back with four decimals.
                Assert.Equal(7, Convert.ToInt32(da.GetFieldValue(User.HostName, "select StatusID from BRT_AfterSaleOrderSheet where SheetID = @SheetID", id)));
                Assert.Equal(1m, Convert.ToDecimal(da.GetFieldValue(User.HostName, "select Quantity from BRT_AfterSaleOrderSheet where SheetID = @SheetID", id)));
                Assert.Equal("1.0000|更换新品", string.Join("|", da.GetFieldValue(User.HostName, "select concat(F2, '|', Result) from BRT_AfterSaleOrderDetail where SheetID = @SheetID", id)));
                form.Dispose();
            }
            User.ParentForm = null;
        }
        /// <summary>
        /// 50110 in its window as it opens: a new sheet of two lines, saved with the grid scrolled to
        /// its last column, keeps its grid (the lines reload with the size band as it was); its saved
        /// line deleted for a new one, it posts.
        /// </summary>
        [Fact]
        public void AfterSaleSheetKeepsItsGridOnSave()
        {
            Session.LoginCashier();
            Assert.True(SheetManage.LoadSheetsDef());
            using (DialogDriver driver = new DialogDriver())
            using (Client.MainForm main = new Client.MainForm())
            {
                main.Show();
                FormBase form = (FormBase)SheetManage.Open("50110", null, main);
                DataRowView sheet = (DataRowView)Field<BindingSource>(form, "bsMain").Current;
                sheet["PosID"] = 1;
                sheet["Remark"] = "顾客返修";
                // Two lines are added, one S and one L, so the saved sheet has more than one line
                // to reload.
                foreach (string size in new[] { "F1", "F3" })
                {
                    form.Add();
                    DataRowView line = (DataRowView)Field<BindingSource>(form, "bsDetail").Current;
                    line["HelpCode"] = "YLTX";
                    line["ColorHelpCode"] = "HS";
                    line[size] = 1m;
                    line["Describe"] = "开线";
                    line.EndEdit();
                }
                DevExpress.XtraGrid.Views.Grid.GridView gv = Field<DevExpress.XtraGrid.Views.Grid.GridView>(form, "gv_Detail");
                // Focusing Result scrolls the grid to its rightmost column before saving.
                gv.FocusedColumn = gv.Columns["Result"];
                Application.DoEvents();
                Exception painting = null;
                // Exceptions thrown on the UI thread while the grid paints go to
                // Application.ThreadException rather than into the test, so they are caught here
                // and asserted afterwards; the handler is removed in finally so later tests are
                // not affected.
                System.Threading.ThreadExceptionEventHandler caught = (s, e) => painting = e.Exception;
                Application.ThreadException += caught;
                try
                {
                    Assert.True(form.Save());
                    Application.DoEvents();                                            // the grid paints
                }
                finally { Application.ThreadException -= caught; }
                Assert.Null(painting);
                DataGridView grid = Field<Control>(form, "gc_Detail").Controls.OfType<DataGridView>().Single();
                // After the save reloads the lines, the columns bound to F fields must still carry
                // the band's headings in order.
                Assert.Equal(new[] { "S", "M", "L" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.DataPropertyName.StartsWith("F")).Select(c => c.HeaderText));

                // Delete removes the current line; a new M line takes its place so the sheet still
                // has lines to post.
                form.Delete();                                                     // the saved line, for a new one
                form.Add();
                DataRowView other = (DataRowView)Field<BindingSource>(form, "bsDetail").Current;
                other["HelpCode"] = "YLTX";
                other["ColorHelpCode"] = "HS";
                other["F2"] = 1m;
                other["Describe"] = "开线";
                other.EndEdit();
                // The driver was made with no Answer; OK is set only now so that the posting
                // prompt is accepted.
                driver.Answer = DialogResult.OK;
                Click(form, "btn_OK");                                             // 过账 passes over the deleted line
                Assert.Equal(1, Convert.ToInt32(sheet["StatusID"]));
                form.Dispose();
            }
            User.ParentForm = null;
        }
    }
}
