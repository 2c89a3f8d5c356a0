/*
 * Opens mall and store screens inside a real main window and works them the way a user would:
 * picking in pop-ups, typing in grid cells and pressing toolbar or form buttons. Controls are
 * reached by name through Field and TypeInCell, and the saved results are read back from the
 * database with Scalar. WithScreen owns each screen's lifetime, and DialogDriver scopes catch or
 * answer the message boxes and dialogs raised while they are open. Each test logs in as admin or
 * cashier before opening its screen.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Xunit;

using static Tests.Screens;

namespace Tests
{
    /// <summary>The mall and store screens 50040, 50050, 50060, 50070, 50080, opened from the menu into the main window.</summary>
    [Collection("Session")]
    public class MallAndStoreTests
    {
        /// <summary>Clicks a toolbar button, as the user does.</summary>
        static void Command(Form form, string name)
        {
            // Only the form's direct children are searched for barTool, and Items[name] gives null
            // for an unknown name, which makes the next line throw.
            ToolStripItem item = ((ToolStrip)form.Controls.Find("barTool", false)[0]).Items[name];
            // A button the user could not see fails the test, with its name in the message.
            Assert.True(item.Visible, name + " is not shown");
            item.PerformClick();
            // Pumps queued messages so that the effects of the click are in place before the test
            // reads them.
            Application.DoEvents();
        }

        static object Scalar(string sql)
        {
            // Uses the same remote data access as the screens, against User.HostName, and returns
            // one field; callers compare it through ToString().
            return User.RemotingFactory.CreatePDataAccess().GetFieldValue(User.HostName, sql);
        }

        /// <summary>Opens an app of the menu in a main window, runs the test on it, and closes both.</summary>
        static void WithScreen(string appID, Action<Form> test, Action<Form> onDialog = null)
        {
            // A failed definition load fails the test here, before Open is asked for the app ID.
            Assert.True(SheetManage.LoadSheetsDef());
            Client.MainForm main = new Client.MainForm();
            main.Show();
            try
            {
                Form screen;
                // The driver only covers the opening, so onDialog sees just the dialogs shown
                // while the screen opens; later dialogs need their own driver.
                using (new DialogDriver(onDialog))
                    screen = SheetManage.Open(appID, null, main);
                Application.DoEvents();
                // A null screen or one that is not shown fails with the app ID in the message.
                Assert.True(screen != null && screen.Visible, appID + " did not open");
                test(screen);
            }
            finally
            {
                // Done in finally, so a failing assertion still leaves no child windows, main
                // window or User.ParentForm behind for the next test.
                foreach (Form child in main.MdiChildren) child.Dispose();
                main.Dispose();
                User.ParentForm = null;
            }
        }

        [Fact]
        public void ShopRatioSheetSavesAndPostsThePickedStoreAndCardType()
        {
            Session.LoginAdmin();
            WithScreen("50040", f =>
            {
                P001.M010.PopupContainerEditBase pos = Field<P001.M010.PopupContainerEditBase>(f, "pceb_Pos");
                // Search("0001") returns the matching stores, and the first row is picked as if
                // clicked.
                pos.Properties.Pick(pos, pos.Properties.Search("0001").Rows[0]);
                GridView gv = Field<GridView>(f, "gv_Detail");
                TypeInCell(gv, 0, "CardTypeCode", "01");                                  // the card type's code, looked up on Enter
                // Card type code 01 resolves to 普通会员卡 when the cell is committed.
                Assert.Equal("普通会员卡", gv.GetRowCellValue(0, "CardTypeName"));
                gv.SetRowCellValue(0, gv.Columns["Points"], 12m);
                gv.SetRowCellValue(0, gv.Columns["Ratios"], 30m);
                using (DialogDriver driver = new DialogDriver())
                {
                    Command(f, "Refresh");                                                 // the new sheet stays one to save
                    Command(f, "Save");
                    // Neither Refresh nor Save raised a message box.
                    Assert.Empty(driver.Messages);
                }
                DataRowView sheet = (DataRowView)Field<BindingSource>(f, "bsMain").Current;
                // The ID of the saved sheet comes from the bound current row, and every later
                // query uses it.
                string where = " from BRT_ShopRatioSheet where SheetID = " + Convert.ToInt32(sheet["SheetID"]);
                // The header holds PosID 1 and its detail holds CardTypeID 1, the IDs behind store
                // 0001 and card type 01.
                Assert.Equal("1", Scalar("select PosID" + where).ToString());
                Assert.Equal("1", Scalar("select CardTypeID from BRT_ShopRatioDetail where SheetID = " + Convert.ToInt32(sheet["SheetID"])).ToString());

                // Answering OK confirms each of the four prompts, which the driver records in
                // order.
                using (DialogDriver driver = new DialogDriver { Answer = DialogResult.OK })
                {
                    Field<SimpleButton>(f, "btn_OK").PerformClick();
                    // StatusID becomes 1 on posting, returns to 0 on undo, becomes 2 on cancel,
                    // and is 0 again after the cancel is undone.
                    Assert.Equal("1", Scalar("select StatusID" + where).ToString());
                    Field<SimpleButton>(f, "btn_UndoOK").PerformClick();
                    // Cancel and its undo sit in the btn_Func pop-up, so it is opened before each
                    // of them.
                    Field<PopupContainerEdit>(f, "btn_Func").ShowPopup();
                    Field<SimpleButton>(f, "btn_Cancel").PerformClick();
                    Assert.Equal("2", Scalar("select StatusID" + where).ToString());
                    Field<PopupContainerEdit>(f, "btn_Func").ShowPopup();
                    Field<SimpleButton>(f, "btn_UndoCancel").PerformClick();
                    Assert.Equal(new[] { "您确认单据过帐吗?", "您确认撤消过帐吗?", "您确认取消单据吗?", "您确认撤消取消吗?" }, driver.Messages);
                }
                Assert.Equal("0", Scalar("select StatusID" + where).ToString());
            });
        }

        /// <summary>50040: the sample's sheet reopened from the sheet list (50041) shows its store.</summary>
        [Fact]
        public void ShopRatioSheetReopenedFromItsListShowsItsStore()
        {
            Session.LoginAdmin();
            WithScreen("50040", f =>
            {
                using (new DialogDriver(w =>
                {
                    // Only the sheet list dialog is handled; any other window the button opens is
                    // left alone.
                    if (!(w is P050.SheetList list)) return;
                    // The start date is moved back to 1 January 2024 so that the query also covers
                    // older sheets.
                    Field<DateEdit>(list, "deBegin").EditValue = new DateTime(2024, 1, 1);
                    list.Query();
                    DataTable listed = Field<DataTable>(list, "list");
                    // Single fails unless FT000001 is listed exactly once, and its row is focused
                    // before OpenSheet loads it.
                    Field<GridView>(list, "gv").FocusedRowHandle = listed.Rows.IndexOf(listed.Select("SheetCode = 'FT000001'").Single());
                    list.OpenSheet();
                }))
                {
                    ButtonEdit code = Field<ButtonEdit>(f, "txt_SheetCode");
                    // The first button of the sheet code editor opens the list while the driver
                    // above is active.
                    code.PerformClick(code.Properties.Buttons[0]);
                }
                Assert.Equal("FT000001", ((DataRowView)Field<BindingSource>(f, "bsMain").Current)["SheetCode"]);
                // The reloaded store shows by its name, not by its code 0001.
                Assert.Equal("一号收银台", Field<P001.M010.PopupContainerEditBase>(f, "pceb_Pos").Text);
            });
        }

        [Fact]
        public void StatementPricesTheSaleWithTheMallRates()
        {
            Session.LoginCashier();
            WithScreen("50050", f =>
            {
                P001.M010.PopupContainerEditBase pos = Field<P001.M010.PopupContainerEditBase>(f, "pceb_Pos");
                pos.Properties.Pick(pos, pos.Properties.Search("0001").Rows[0]);
                Field<DevExpress.XtraEditors.DateEdit>(f, "de_StartDate").EditValue = new DateTime(2024, 1, 1);
                Command(f, "Search");
                // ds is read by reflection as a public instance field; if it is not a DataSet,
                // sale stays null and the next assertion throws.
                DataRow sale = f.GetType().GetField("ds", BindingFlags.Instance | BindingFlags.Public).GetValue(f) is DataSet ds
                    ? ds.Tables["PosSheet"].Rows.Cast<DataRow>().Single() : null;
                Assert.Equal("XS0001000001", sale["SheetCode"]);
                Assert.Equal(89.10m, (decimal)sale["Amount"]);
                // These are exact decimals: 89.10 × 15 / 100 = 13.365, and 9.90 × 50 / 100 = 4.95.
                Assert.Equal(89.10m * 15 / 100, (decimal)sale["ActAmount"]);     // the goods' own rate
                Assert.Equal(9.90m * 50 / 100, (decimal)sale["ShopAmount"]);     // the card type's share of the discount
            });
        }

        [Fact]
        public void DiscountSheetImportsItsGoodsFromACsvAndPostsForThePickedStorage()
        {
            Session.LoginAdmin();
            // The file has a fixed name in the temp folder and is overwritten on every run; it
            // holds one line: style K00101, size S, reference price 150.
            string csv = Path.Combine(Path.GetTempPath(), "50060-import.csv");
            File.WriteAllText(csv, "款号,尺码,参考价\nK00101,S,150\n");
            WithScreen("50060", f =>
            {
                PopupContainerEdit sto = Field<PopupContainerEdit>(f, "pceb_Sto");
                // Opening the storage pop-up, ticking its first row and pressing btnOK stores the
                // pick on the sheet.
                sto.ShowPopup();
                GridView gvSto = Field<GridView>(f, "gv_Sto");
                gvSto.SetRowCellValue(0, gvSto.Columns["IsSelected"], true);
                Field<SimpleButton>(f, "btnOK").PerformClick();

                using (DialogDriver driver = new DialogDriver { Answer = DialogResult.OK })
                {
                    Field<PopupContainerEdit>(f, "btn_Send").ShowPopup();
                    Field<SimpleButton>(f, "btn_SendFromCase").PerformClick();
                    // Single fails unless exactly one import form is open.
                    P001.M070.F001 import = Application.OpenForms.OfType<P001.M070.F001>().Single();
                    import.LoadFile(csv);
                    import.Import();
                    // The import's only message is 导入成功！; Answer = OK then confirms the prompt
                    // that btn_OK raises.
                    Assert.Equal(new[] { "导入成功！" }, driver.Messages);
                    Field<SimpleButton>(f, "btn_OK").PerformClick();
                }
                DataRowView sheet = (DataRowView)Field<BindingSource>(f, "bsMain").Current;
                int id = Convert.ToInt32(sheet["SheetID"]);
                Assert.Equal("1", Scalar("select StatusID from BRT_DiscountAdjSheet where SheetID = " + id).ToString());
                Assert.Equal("1", Scalar("select StoID from BRR_DisAdjStorage where SheetID = " + id).ToString());
                // K00101 in size S becomes goods code ID 6 with reference price 150.00; concat
                // returns both values as one string.
                Assert.Equal("6 150.00", Scalar("select concat(GCodeID, ' ', RefPrice) from BRT_DiscountAdjDetail where SheetID = " + id).ToString());
            });
        }

        /// <summary>
        /// 50060: a goods code typed into a line's cell is looked up on Enter, and the line is saved
        /// with its goods code and price; a code that names no goods opens the goods window
        /// instead, and closed, the line takes nothing.
        /// </summary>
        [Fact]
        public void DiscountSheetLooksUpTheGoodsCodeTypedInALine()
        {
            Session.LoginAdmin();
            WithScreen("50060", f =>
            {
                GridView gv = Field<GridView>(f, "gv_Detail");
                bool asked = false;
                // X999 names no goods, so the goods window opens; the handler notes this and
                // closes it without picking anything.
                using (new DialogDriver(w => { if (w is P001.M030.F001) { asked = true; w.Close(); } }))
                    TypeInCell(gv, 0, "GCodeCode", "X999");
                Assert.True(asked);
                // Closing the window leaves GCodeID at -1.
                Assert.Equal(-1, Convert.ToInt32(gv.GetRowCellValue(0, "GCodeID")));
                TypeInCell(gv, 0, "GCodeCode", "K00101M");
                Command(f, "Save");
                int id = Convert.ToInt32(((DataRowView)Field<BindingSource>(f, "bsMain").Current)["SheetID"]);
                // K00101M resolves to goods code ID 4, and the saved line carries its price
                // 199.00.
                Assert.Equal("4 199.00", Scalar("select concat(GCodeID, ' ', Price) from BRT_DiscountAdjDetail where SheetID = " + id).ToString());
            });
        }

        [Fact]
        public void StoreManagerSavesAGuideAndClosesWithoutAsking()
        {
            Session.LoginCashier();
            // The onDialog handler presses the accept button of any modal dialog shown while the
            // screen opens.
            WithScreen("50070", f =>
            {
                XtraTabControl tabs = Field<XtraTabControl>(f, "xtraTabControl");
                // The guide tab is selected before Add, so the new row lands in the guide grid.
                tabs.SelectedTabPage = Field<XtraTabPage>(f, "PF001C008");
                Application.DoEvents();
                Command(f, "Add");
                P050.M070.F001C008 guides = f.Controls.Find("F001C008", true).OfType<P050.M070.F001C008>().Single();
                GridView gv = Field<GridView>(guides, "gv_Guide");
                // The added row is the last one, so RowCount - 1 addresses it.
                gv.SetRowCellValue(gv.RowCount - 1, gv.Columns["Code"], "G901");
                gv.SetRowCellValue(gv.RowCount - 1, gv.Columns["Name"], "王导购");
                Command(f, "Save");
                Assert.Equal("王导购", Scalar("select Name from FOT_PosGuide where Code = 'G901' and PosID = 1"));
                using (DialogDriver driver = new DialogDriver())
                {
                    f.Close();
                    // After a successful save, closing the screen raises no prompt.
                    Assert.Empty(driver.Messages);
                }
                Assert.True(f.IsDisposed);
            }, dialog => { if (dialog.Modal && dialog.AcceptButton != null) dialog.AcceptButton.PerformClick(); });
        }

        [Fact]
        public void UnshippedQueryFindsTheStoreTickedInItsRow()
        {
            Session.LoginCashier();
            WithScreen("50080", f =>
            {
                // The first Search fills the store grid of F001C002, so there is a row to tick
                // before the second Search runs on that tab.
                Command(f, "Search");
                P050.M080.F001C002 stores = f.Controls.Find("F001C002", true).OfType<P050.M080.F001C002>().Single();
                GridView gvSto = Field<GridView>(stores, "gvSto");
                gvSto.SetRowCellValue(0, gvSto.Columns["IsSelect"], true);
                XtraTabControl tabs = Field<XtraTabControl>(f, "xtraTabControl");
                tabs.SelectedTabPage = Field<XtraTabPage>(f, "PF001C002");
                Application.DoEvents();
                Command(f, "Search");
                // GetField("ds") finds only a public field; any other kind of member gives null
                // here, and the cast then throws.
                DataSet ds = (DataSet)f.GetType().GetField("ds").GetValue(f);
                DataRow row = ds.Tables["PosSto"].Rows.Cast<DataRow>().Single();
                Assert.Equal("K00101M", row["GCodeCode"]);
                // One unshipped row is expected: 2 of K00101M for the ticked store.
                Assert.Equal(2m, Convert.ToDecimal(row["Quantity"]));
            });
        }
    }
}
