/*
 * Opens single screens the way the menu does and checks how their controls behave. A cashier
 * session is logged in, the sheet definitions are loaded, a main window is shown, and SheetManage
 * opens the screen by its app ID inside that window. OnScreen wraps each test so the screen's
 * pending DataSet changes are rejected and the window is disposed even when an assertion fails.
 * Controls are fetched by field name with Field, and non-public methods are run through Call.
 * Tests that insert database rows delete them again in finally blocks.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using HX.PublicModule;
using Xunit;

using static Tests.Screens;

namespace Tests
{
    /// <summary>What every screen rests on: pop-up buttons, grids bound through relations, edits posted before a command, flag types, T-SQL forms.</summary>
    [Collection("Session")]
    public class ScreenBaseTests
    {
        /// <summary>
        /// Looks up an instance method that is not public by name and invokes it. If the name is
        /// not found, GetMethod returns null and the call throws NullReferenceException. An
        /// exception thrown inside the method arrives wrapped in TargetInvocationException.
        /// </summary>
        static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        /// <summary>Opens a menu item as the menu does, runs the test on it, and closes the window.</summary>
        static void OnScreen(string appID, Action<FormBase> test)
        {
            Session.LoginCashier();
            Assert.True(SheetManage.LoadSheetsDef());
            // The DialogDriver callback clicks the accept button of any modal form that has one,
            // so a prompt raised while the screen opens or works does not block the test thread.
            using (Client.MainForm main = new Client.MainForm())
            using (new DialogDriver(d => { if (d.Modal && d.AcceptButton != null) d.AcceptButton.PerformClick(); }))
            {
                main.Show();
                FormBase screen = (FormBase)SheetManage.Open(appID, null, main);
                // Lets queued window messages run, such as Load, layout and binding, before the
                // test reads the screen.
                Application.DoEvents();
                try { test(screen); }
                finally
                {
                    // Rejecting changes before Dispose keeps rows added or edited by the test from
                    // staying pending in the screen's DataSet.
                    screen.ds.RejectChanges();
                    screen.Dispose();
                    User.ParentForm = null;
                }
            }
        }

        [Fact]
        public void TheSaleScreensFunctionButtonOpensItsPopup()
        {
            OnScreen("50010", sale =>
            {
                PopupContainerEdit functions = Field<PopupContainerEdit>(sale, "btn_A");
                // Clicking the editor's first button is what opens the popup; it is closed again
                // so it does not outlive the test.
                functions.PerformClick(functions.Properties.Buttons[0]);
                Assert.True(functions.IsPopupOpen);
                functions.ClosePopup();
            });
        }

        [Fact]
        public void AFoundSheetShowsItsGoodsAndPaymentsInTheGrids()
        {
            OnScreen("50011", browse =>
            {
                browse.Search();
                BindingSource sheets = Field<BindingSource>(browse, "bsHeader");
                // Moving the header position is what drives the goods and payment grids, which are
                // bound through relations to the current sheet. DoEvents lets them refresh before
                // their rows are read.
                sheets.Position = sheets.Find("SheetCode", "XS0001000001");
                Application.DoEvents();
                GridView goods = Field<GridView>(browse, "gvGoods");
                GridView pay = Field<GridView>(browse, "gvPay");
                Assert.Equal("6900000000011", goods.GetRowCellValue(0, "BarCode"));
                Assert.Equal(89.10m, Convert.ToDecimal(pay.GetRowCellValue(0, "PayAmount")));
                // Single throws unless the goods grid hosts exactly one DataGridView.
                // FormattedValue checks the text as displayed, not the raw cell value.
                DataGridView shown = goods.GridControl.Controls.OfType<DataGridView>().Single();
                Assert.Contains(shown.Rows[0].Cells.Cast<DataGridViewCell>(), c => "T00101".Equals(c.FormattedValue));
            });
        }

        [Fact]
        public void AStoreTickedInItsRowIsSeenByTheToolbarsQuery()
        {
            OnScreen("50080", query =>
            {
                // The stores' tab lists them (查询), one is ticked in its row, then the goods tab queries.
                ToolStripButton search = (ToolStripButton)Field<ToolStrip>(query, "barTool").Items["Search"];
                search.PerformClick();
                DataTable stores = query.ds.Tables["FOT_Pos"];
                // Searches every nested control for the first grid whose view has an IsSelect
                // column, which is the stores list.
                GridView grid = query.Controls.Cast<Control>().SelectMany(All).OfType<GridControl>()
                    .Select(g => g.MainView as GridView).First(v => v.Columns.Any(c => c.FieldName == "IsSelect"));
                Assert.True(grid.RowCount > 0);
                grid.SetRowCellValue(0, grid.Columns.First(c => c.FieldName == "IsSelect"), true);
                DevExpress.XtraTab.XtraTabControl tabs = Field<DevExpress.XtraTab.XtraTabControl>(query, "xtraTabControl");
                tabs.SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(query, "PF001C002");
                // Only one row of FOT_Pos may have IsSelect true after the goods query, so the
                // tick set in the view has to have reached the table.
                search.PerformClick();
                Assert.Single(stores.Select("IsSelect=true"));
            });
        }

        /// <summary>
        /// Depth first: yields the control itself, then each child's whole subtree in Controls
        /// order.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            yield return c;
            foreach (Control child in c.Controls)
                foreach (Control d in All(child)) yield return d;
        }

        [Fact]
        public void ASaleStillReachesPaymentWhenTheDayHasAnOpenReconciliationSheet()
        {
            OnScreen("50010", sale =>
            {
                RemotingUtility.IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
                // int.Parse throws if the logged-in user's TeamID is not numeric.
                Hashtable row = new Hashtable { { "@TeamID", int.Parse(User.PosLoginUser.TeamID) } };
                // Adds an open reconciliation sheet dated today for the cashier's team, with
                // StatusID, IsAcc and IsSaveAmount all zero. If SheetID 9001 already exists, the
                // insert fails and the assertion stops the test.
                Assert.True(da.ExecuteSQL(User.HostName, "insert into BRT_CashAccSheet (SheetID, SheetCode, SheetDate, TeamID, StatusID, IsAcc, IsSaveAmount) "
                    + "values (9001, 'DZ9001', CURDATE(), @TeamID, 0, 0, 0)", row));
                try
                {
                    // The steps run in this order: RunFunc("1"), then a barcode in txt_Code, then
                    // Func_1. After that, isSaveAmount must return false even though the open
                    // sheet exists.
                    Call(sale, "RunFunc", "1");
                    Field<Control>(sale, "txt_Code").Text = "6900000000011";
                    Call(sale, "Func_1");
                    Assert.False((bool)Call(sale, "isSaveAmount"));
                }
                finally
                {
                    da.ExecuteSQL(User.HostName, "delete from BRT_CashAccSheet where SheetID = 9001");
                }
            });
        }

        [Fact]
        public void PlansAreListedBetweenTheDatesFilledIn()
        {
            OnScreen("50020", plans =>
            {
                // CX000001 must be inside the range from the start date up to today for the
                // assertion to hold.
                Field<DevExpress.XtraEditors.DateEdit>(plans, "deStartDate").EditValue = new DateTime(2024, 1, 1);
                Field<DevExpress.XtraEditors.DateEdit>(plans, "deEndDate").EditValue = DateTime.Today;
                plans.Search();
                Assert.Contains(plans.ds.Tables["BRT_PromotionSheet"].Rows.Cast<DataRow>(), r => r["SheetCode"].ToString() == "CX000001");
            });
        }
    }
}
