using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DevExpress.XtraEditors;
using Xunit;

using static Tests.Screens;

namespace Tests
{
    /// <summary>
    /// 50020 promotion plans and 50090 price adjustments made by the system user, saved and posted
    /// as their screens do, then seen by the 50010 sale screen's own lookups; the sheet list reopens
    /// a saved sheet.
    /// </summary>
    [Collection("Session")]
    public class PromotionPlanTests : IDisposable
    {
        /// <summary>The plans and adjustments a test posted are undone again, so that the other tests' sales keep the sample's prices.</summary>
        public void Dispose()
        {
            var da = User.RemotingFactory.CreatePDataAccess();
            da.ExecuteSQL(User.HostName, "update BRT_PromotionSheet set StatusID = 2 where PromPlan like 'T_-%'");
            da.ExecuteSQL(User.HostName, "update BRT_PromotionRetailSheet set StatusID = 2 where StatusID = 1");
        }

        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);

        static DataTable Rows(string sql) =>
            User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "t", sql).Tables[0];

        static void LoginAdmin()
        {
            Client.Program.Connect();
            string message;
            Assert.True(new LoginForm(Session.Database).Login("admin", "admin", out message), message);
            Assert.True(PermissionManage.LoadPermission());
            Assert.True(SysOptionManage.LoadSysOption());
            Assert.True(SheetManage.LoadSheetsDef());
        }

        /// <summary>Ticks the rows of a pop-up's pick list whose column has the value and presses its OK.</summary>
        static void Pick(Form screen, string popup, DataTable list, string column, string value, string ok)
        {
            Field<PopupContainerEdit>(screen, popup).ShowPopup();
            foreach (DataRow r in list.Rows) r["IsSelected"] = r[column].ToString() == value;
            Field<SimpleButton>(screen, ok).PerformClick();
        }

        /// <summary>
        /// A new plan of the chosen type (新增 → type chooser → the editor on that type's page) with
        /// store 0001 and card type 01, its first row set by the page's pickers, saved and posted.
        /// </summary>
        static string PostPlan(int mode, Action<DataRowView, DataRowView> fill)
        {
            string plan = "T" + mode + "-" + DateTime.Now.Ticks % 1000000;
            using (var driver = new DialogDriver { Answer = DialogResult.OK })
            using (Form f = SheetManage.Open("50021", new object[] { mode }, null))
            {
                var head = (DataRowView)Field<BindingSource>(f, "bsMain").Current;
                head["PromPlan"] = plan;
                head["OperateType"] = -1; // 不限制经营类型
                fill(head, (DataRowView)Field<BindingSource>(f, "bsRange1").Current);
                DataSet ds = ((HX.PublicModule.FormBase)f).ds;
                Pick(f, "popup_Pos", ds.Tables["FOT_Pos"], "PosCode", "0001", "btnOK");
                Pick(f, "popup_CardType", ds.Tables["FCD_CardType"], "Code", "01", "btn2_OK");
                Assert.True(((HX.PublicModule.FormBase)f).Save());
                Field<SimpleButton>(f, "btn_OK").PerformClick();
                Assert.Empty(driver.Messages.Where(m => m != "您确认单据过帐吗?"));
                Assert.Equal(1, Convert.ToInt32(head["StatusID"]));
            }
            return plan;
        }

        static void Range(DataRowView row, int rangeID, string rangeName, int typeID, string typeCode, decimal value)
        {
            row["RangeID"] = rangeID;
            row["RangeName"] = rangeName;
            row["TypeID"] = typeID;
            row["TypeCode"] = typeCode;
            row["Value"] = value;
            row.EndEdit();
        }

        /// <summary>The 50010 sale screen of the cashier, opened as the menu opens it (its POS taken as offered).</summary>
        static Form OpenSale()
        {
            Session.LoginCashier();
            Assert.True(SheetManage.LoadSheetsDef());
            using (new DialogDriver(d => { if (d.Modal && d.AcceptButton != null) d.AcceptButton.PerformClick(); }))
                return SheetManage.Open("50010", null, null);
        }

        /// <summary>The goods of the barcode as the sale screen finds it (its queryGoodsSql at its storage and POS).</summary>
        static DataRow SaleGoods(Form sale, string barcode)
        {
            string sql = string.Format(Field<string>(sale, "queryGoodsSql"), Field<object>(sale, "storageid"), Field<object>(sale, "posid"))
                + " and FGT_GoodsCode.BarCode = '" + barcode + "'";
            return Rows(sql).Rows[0];
        }

        /// <summary>
        /// A type-1 plan (单款打折) of goods T00101 at a rate of 80 for store 0001 and card type 01,
        /// saved and posted, keeps its row; the sale screen's promotions then give a member of card
        /// type 01 buying T00101 the plan's 80 instead of the sample plan's 90.
        /// </summary>
        [Fact]
        public void PostedSingleGoodsPlanDiscountsTheSale()
        {
            LoginAdmin();
            string plan = PostPlan(1, (head, row) => { head["DiscTypeID"] = 1; Range(row, 9, "商品", 1, "T00101", 80); });
            DataTable saved = Rows("select r.RangeID, r.TypeID, r.Value from BRT_PromotionRang1 r join BRT_PromotionSheet s on s.SheetID = r.SheetID where s.PromPlan = '" + plan + "'");
            Assert.Equal(80m, Convert.ToDecimal(((DataRow)Assert.Single(saved.Rows))["Value"]));

            using (Form sale = OpenSale())
            {
                Call(sale, "GetPromotData");
                DataRow line = ((HX.PublicModule.FormBase)sale).ds.Tables["BRT_PosSheetDetail"].NewRow();
                HX.PublicModule.SelectDataInfo.CopyTo(SaleGoods(sale, "6900000000011"), line);
                line["BusiTypeId"] = 1;
                Assert.Equal(80m, (decimal)Call(sale, "GetPromot", "1", line, 100m));
                Assert.Equal(plan, line["PSheetCode"]);
            }
        }

        /// <summary>
        /// A type-3 plan (返现: a return of 10 on 100 of sales) of goods T00101 saved and posted keeps
        /// its row, and the sale screen's promotions hold that row by its range code F (goods).
        /// </summary>
        [Fact]
        public void PostedCashBackPlanReachesTheSale()
        {
            LoginAdmin();
            string plan = PostPlan(3, (head, row) =>
            {
                head["PromTypeID"] = 1;
                head["GiftsCondition"] = 1;
                head["GiftsFull"] = 100;
                head["GiftsGain"] = 10;
                Range(row, 9, "商品", 1, "T00101", 0);
            });
            using (Form sale = OpenSale())
            {
                Call(sale, "GetPromotData");
                DataSet promot = Field<DataSet>(sale, "dsPromot");
                DataRow head = promot.Tables["BRT_PromotionSheet"].Select("PromPlan = '" + plan + "'").Single();
                DataRow row = promot.Tables["BRT_PromotionRang1"].Select("SheetID = " + head["SheetID"]).Single();
                Assert.Equal("F", row["RangeCode"]);
                Assert.Equal(1, Convert.ToInt32(row["TypeID"]));
            }
        }

        /// <summary>A new 50090 sheet for storage 0001 with a row of style T001 typed in the grid.</summary>
        static Form NewAdjustment(decimal newPrice)
        {
            Form f = SheetManage.Open("50090", null, null);
            DataSet ds = ((HX.PublicModule.FormBase)f).ds;
            Pick(f, "popup_Sto", ds.Tables["FOT_Storage"], "StoCode", "000101", "btnOK");
            ((HX.PublicModule.FormBase)f).Add();
            var row = (DataRowView)Field<BindingSource>(f, "bsDetail").Current;
            row["HelpCode"] = "T001";
            row["ColorHelpCode"] = "01";
            row["NewPrice"] = newPrice;
            row.EndEdit();
            return f;
        }

        /// <summary>
        /// 50090: T001 black at 79 for storage 0001 saved and posted; the row holds the goods T00101
        /// and the sale screen's goods query charges 79 for its barcode 6900000000011.
        /// </summary>
        [Fact]
        public void PostedPriceAdjustmentChangesTheSalePrice()
        {
            LoginAdmin();
            using (var driver = new DialogDriver { Answer = DialogResult.OK })
            using (Form f = NewAdjustment(79))
            {
                var head = (DataRowView)Field<BindingSource>(f, "bsMain").Current;
                head["PromPlan"] = "TJ79";
                head["PromPlanName"] = "T恤黑色79";
                head["BeginDate"] = User.DDate;
                head["EndDate"] = User.DDate;
                Assert.True(((HX.PublicModule.FormBase)f).Save());
                Field<SimpleButton>(f, "btn_OK").PerformClick();
                Assert.Equal(1, Convert.ToInt32(head["StatusID"]));
                Assert.Equal(1, Convert.ToInt32(Rows("select GoodsID from BRT_PromotionRetailDetail where SheetID = " + head["SheetID"]).Rows[0]["GoodsID"]));
            }
            using (Form sale = OpenSale())
                Assert.Equal(79m, Convert.ToDecimal(SaleGoods(sale, "6900000000011")["Price"]));
        }

        /// <summary>
        /// 50090: OK with no storage ticked on a new sheet, then Cancel on the storage pop-up of a
        /// saved sheet, leaves the saved sheet its storage.
        /// </summary>
        [Fact]
        public void CancelledStoragePickKeepsTheSheetsStorage()
        {
            LoginAdmin();
            using (new DialogDriver())
            using (Form f = NewAdjustment(88))
            {
                var screen = (HX.PublicModule.FormBase)f;
                Assert.True(screen.Save());
                BindingSource heads = Field<BindingSource>(f, "bsMain");
                object saved = ((DataRowView)heads.Current)["SheetID"];
                screen.NewSheet();
                Pick(f, "popup_Sto", screen.ds.Tables["FOT_Storage"], "StoCode", "", "btnOK");
                heads.Position = heads.Find("SheetID", saved);
                Field<PopupContainerEdit>(f, "popup_Sto").ShowPopup();
                Field<SimpleButton>(f, "btnCancel").PerformClick();
                Assert.Single(screen.ds.Tables["BRT_PromotionRetailSheet_Sto"].Select("SheetID = " + saved));
            }
        }

        /// <summary>
        /// A failed import into a plan's ranges (its second row's value is not a number) takes back
        /// only the rows it added: the range row the user filled stays.
        /// </summary>
        [Fact]
        public void FailedRangeImportKeepsTheUsersRow()
        {
            LoginAdmin();
            using (var driver = new DialogDriver())
            using (Form f = SheetManage.Open("50021", new object[] { 1 }, null))
            {
                BindingSource ranges = Field<BindingSource>(f, "bsRange1");
                Range((DataRowView)ranges.Current, 9, "商品", 1, "T00101", 80);
                DataTable file = new DataTable();
                foreach (string c in new[] { "RangeCode", "TypeCode", "Value" }) file.Columns.Add(c);
                file.Rows.Add("A", "", "5");
                file.Rows.Add("A", "", "x");
                Call(Field<P050.M020.F002C000>(f, "CurrentModule"), "importEvent", file);
                Assert.Equal("T00101", ((DataRowView)ranges.Cast<object>().Single())["TypeCode"]);
                Assert.Equal(new[] { "系统导入第1行的时候,导入失败！" }, driver.Messages);
            }
        }

        /// <summary>
        /// The "…" of 50090's sheet code opens the sheet list 50091, which finds today's saved sheet;
        /// 确定 loads it into the screen with its row.
        /// </summary>
        [Fact]
        public void SheetListReopensASavedSheet()
        {
            LoginAdmin();
            object sheetID;
            using (new DialogDriver())
            using (Form f = NewAdjustment(88))
            {
                Assert.True(((HX.PublicModule.FormBase)f).Save());
                sheetID = ((DataRowView)Field<BindingSource>(f, "bsMain").Current)["SheetID"];
            }
            using (Form f = SheetManage.Open("50090", null, null))
            {
                DataTable listed = null;
                using (new DialogDriver(list =>
                {
                    listed = Field<DataTable>(list, "list");
                    var gv = Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gv");
                    gv.FocusedRowHandle = listed.Rows.IndexOf(listed.Select("SheetID = " + sheetID).Single());
                    Call(list, "OpenSheet");
                }))
                {
                    ButtonEdit code = Field<ButtonEdit>(f, "txt_SheetCode");
                    code.PerformClick(code.Properties.Buttons[0]);
                }
                Assert.NotNull(listed);
                var head = (DataRowView)Field<BindingSource>(f, "bsMain").Current;
                Assert.Equal(sheetID, head["SheetID"]);
                Assert.Equal(88m, Convert.ToDecimal(((DataRowView)Field<BindingSource>(f, "bsDetail").Current)["NewPrice"]));
            }
        }
    }
}
