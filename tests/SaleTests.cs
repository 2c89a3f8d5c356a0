using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DevExpress.XtraEditors;
using HX.PublicModule;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The retail sheet 50010 (P050.M010.F001) opened through SheetManage into the main window
    /// and driven by its own function keys: RunFunc for a key, Enter for what is typed into the
    /// entry box; the dialogs it opens are answered by DialogDriver.
    /// </summary>
    [Collection("Session")]
    public class SaleTests
    {
        const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic;

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        static void Key(Form sale, string key) => sale.GetType().GetMethod("RunFunc", Own).Invoke(sale, new object[] { key });

        /// <summary>Types the text into the entry box and presses Enter.</summary>
        static void Type(Form sale, string text)
        {
            ((Control)sale.GetType().GetField("txt_Code", Own).GetValue(sale)).Text = text;
            sale.GetType().GetMethod("XtraForm_KeyDown", Own).Invoke(sale, new object[] { sale, new KeyEventArgs(Keys.Return) });
        }

        static DataSet Data(Form sale) => ((FormBase)sale).ds;

        static object Db(string sql) => User.RemotingFactory.CreatePDataAccess().GetFieldValue(User.HostName, sql);

        /// <summary>
        /// Pays in the payment dialog F005: each amount on the focused way of paying ("next" moves
        /// to the next way), then an empty OK; a value card is read from the reader (F026 确定).
        /// </summary>
        static Action<Form> Pay(params string[] steps) => form =>
        {
            if (form is P050.M010.F026) ((SimpleButton)form.GetType().GetField("btnOK", Own).GetValue(form)).PerformClick();
            if (!(form is P050.M010.F005)) return;
            TextEdit amount = All(form).OfType<TextEdit>().First();
            Button ok = (Button)form.AcceptButton;
            foreach (string a in steps)
            {
                if (a == "next") ((BindingSource)form.GetType().GetField("bs", Own).GetValue(form)).MoveNext();
                else { amount.Text = a; ok.PerformClick(); }
            }
            amount.Text = ""; ok.PerformClick();
        };

        /// <summary>Logs the cashier in and opens 50010 in a new main window, as the menu does.</summary>
        static Form Open(out Client.MainForm main)
        {
            Session.LoginCashier();
            Assert.True(SysOptionManage.LoadSysOption());   // as at login: other tests change the options in memory
            Assert.True(SheetManage.LoadSheetsDef());
            main = new Client.MainForm();
            main.Show();
            return SheetManage.Open("50010", null, main);
        }

        static void Close(Client.MainForm main)
        {
            foreach (Form child in main.MdiChildren) child.Dispose();
            main.Dispose();
            User.ParentForm = null;
        }

        static string Out(string name) => System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);

        /// <summary>
        /// A sale: guide G01, card C0001 (member prices 89 and 179), two T-shirts at the
        /// promotion's 90 % (80.10 each) and trousers at 80 % (143.20), paid 400 in cash: change
        /// 96.60. Posting saves the amounts, prints the receipt to the printer, opens the drawer
        /// and starts a new, blank sheet; the sheet's 过帐时间 is the posting's time. The header shows the
        /// card and the guide as they are given.
        /// </summary>
        [Fact]
        public void ASaleIsPaidInCashAndPosted()
        {
            Session.LoginCashier();
            int pdfs = Screens.PdfCount();
            string drawer = Out("rawprint/PDF.bin");
            long drawerBytes = System.IO.File.Exists(drawer) ? new System.IO.FileInfo(drawer).Length : 0;
            object last = Db("select max(SheetID) from BRT_PosSheet");
            Client.MainForm main = null;
            try
            {
                DialogDriver driver = new DialogDriver(Pay("400"));
                using (driver)
                {
                    Form sale = Open(out main);
                    Func<string> shown = () => string.Join(" ", new[] { "txt_CardID", "txt_GuideUserName" }.Select(f => ((Control)sale.GetType().GetField(f, Own).GetValue(sale)).Text));
                    Type(sale, "G01"); Type(sale, "C0001");   // the guide, the member's card
                    Assert.Equal("C0001 李四", shown());
                    Type(sale, "6900000000011");
                    Key(sale, "3"); Type(sale, "2");
                    Type(sale, "6900000000042");
                    Key(sale, "5"); Type(sale, "80");
                    DataTable lines = Data(sale).Tables["BRT_PosSheetDetail"];
                    Assert.Equal(new[] { 89m, 179m }, lines.Rows.Cast<DataRow>().Select(r => (decimal)r["Price"]));
                    Key(sale, "f1");   // payment
                    Key(sale, "f1");   // post
                    Assert.Empty(driver.Messages);
                    Assert.Equal(0, Data(sale).Tables["BRT_PosSheet"].Rows.Count);
                    Assert.Equal(" ", shown());
                }
                string sheet = "(select max(SheetID) from BRT_PosSheet)";
                Assert.NotEqual(last.ToString(), Db("select max(SheetID) from BRT_PosSheet").ToString());
                Assert.Equal("1 303.40 400.00 96.60 303.40 1 1", Db("select concat_ws(' ', StatusID, Amount, PayAmount, ChangeAmount, CurrencyAmount, PrintCount, AccDate >= SheetDate) from BRT_PosSheet where SheetID = " + sheet));
                Assert.Equal("2.0000 90.0000 160.20 P001,1.0000 80.0000 143.20 ", Db("select group_concat(concat_ws(' ', Quantity, Discount, Amount, ifnull(PSheetCode, '')) order by DetailID) from BRT_PosSheetDetail where SheetID = " + sheet));
                Assert.Equal("1 400.00", Db("select concat_ws(' ', PaymentID, PayAmount) from BRT_PosSheetPay where SheetID = " + sheet));
                Assert.True(new System.IO.FileInfo(drawer).Length > drawerBytes);
                for (int i = 0; i < 100 && Screens.PdfCount() == pdfs; i++) System.Threading.Thread.Sleep(200);
                Assert.Equal(pdfs + 1, Screens.PdfCount());
            }
            finally
            {
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// 原单退货: the sample's posted sheet XS0001000001 is opened through 编号 … (the sheet
        /// browse 50011 and its 确定), copied as a return (F034 确定: the original payment) and
        /// posted as a negative sheet that names the original.
        /// </summary>
        [Fact]
        public void APostedSheetIsReturnedWithItsOriginalPayment()
        {
            Client.MainForm main = null;
            try
            {
                DialogDriver driver = new DialogDriver(form => { if (form is P050.M010.F034) form.AcceptButton.PerformClick(); });
                using (driver)
                {
                    Form sale = Open(out main);
                    ButtonEdit sheetCode = (ButtonEdit)sale.GetType().GetField("txt_SheetCode", Own).GetValue(sale);
                    sale.GetType().GetMethod("txtSheetID_ButtonClick", Own).Invoke(sale, new object[] { sheetCode, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(sheetCode.Properties.Buttons[0]) });
                    FormBase browse = (FormBase)main.MdiChildren.Single(f => f is P050.M010.F002);
                    browse.Search();
                    BindingSource found = (BindingSource)browse.GetType().GetField("bsHeader", Own).GetValue(browse);
                    found.Position = found.Find("SheetCode", "XS0001000001");
                    browse.GetType().GetMethod("btn_OK_Click", Own).Invoke(browse, new object[] { null, EventArgs.Empty });
                    DataRow original = Data(sale).Tables["BRT_PosSheet"].Select("SheetCode = 'XS0001000001'")[0];
                    Assert.Single(Data(sale).Tables["BRT_PosSheetDetail"].Select("SheetID = " + original["SheetID"]));
                    Assert.Equal("XS0001000001", ((DataRowView)((BindingSource)sale.GetType().GetField("bsHeader", Own).GetValue(sale)).Current)["SheetCode"]);
                    driver.Answer = DialogResult.OK;   // 再次复制 when a run before returned it already
                    Key(sale, "copysheet");
                    Assert.All(driver.Messages, m => Assert.Contains("已被复制过", m));
                }
                Assert.Equal("1 -1.0000 -89.10 -89.10 -->XS0001000001", Db("select concat_ws(' ', StatusID, Quantity, Amount, PayAmount, Description) from BRT_PosSheet where SheetID = (select max(SheetID) from BRT_PosSheet)"));
                Assert.Equal("-1.0000 -89.10", Db("select concat_ws(' ', Quantity, Amount) from BRT_PosSheetDetail where SheetID = (select max(SheetID) from BRT_PosSheet)"));
            }
            finally
            {
                if (main != null) Close(main);
            }
        }

        /// <summary>A barcode no goods has is refused with a message and adds no line.</summary>
        [Fact]
        public void AnUnknownBarcodeIsRefused()
        {
            Client.MainForm main = null;
            try
            {
                using (DialogDriver driver = new DialogDriver())
                {
                    Form sale = Open(out main);
                    Type(sale, "G01"); Type(sale, "");
                    Type(sale, "6900000009999");
                    Assert.Equal(new[] { "款号无效！" }, driver.Messages);
                    Assert.Equal(0, Data(sale).Tables["BRT_PosSheetDetail"].Rows.Count);
                }
            }
            finally
            {
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// A T-shirt (99 at the promotion's 90 %: 89.10) paid 50.00 by the value card on the
        /// reader and 39.10 in cash: after posting the card's balance is 50.00 lower, and the
        /// receipt printed shows the line and the card's new balance.
        /// </summary>
        [Fact]
        public void AValueCardOnTheReaderPaysPartOfASale()
        {
            Session.LoginCashier();
            System.IO.File.WriteAllText(Out("cardreader.txt"), "3052046001");
            decimal balance = Convert.ToDecimal(Db("select Balance from VC_ValueCard where SerialNum = '3052046001'"));
            int pdfs = Screens.PdfCount();
            Client.MainForm main = null;
            try
            {
                using (DialogDriver driver = new DialogDriver(Pay("next", "50", "39.10")))
                {
                    Form sale = Open(out main);
                    Type(sale, "G01"); Type(sale, "");
                    Type(sale, "6900000000011");
                    Key(sale, "f1"); Key(sale, "f1");
                    Assert.Empty(driver.Messages);
                }
                Assert.Equal("2 50.00 3052046001,1 39.10 ", Db("select group_concat(concat_ws(' ', PaymentID, PayAmount, VCSerialNum) order by PaymentID desc) from BRT_PosSheetPay where SheetID = (select max(SheetID) from BRT_PosSheet)"));
                Assert.Equal(balance - 50, Convert.ToDecimal(Db("select Balance from VC_ValueCard where SerialNum = '3052046001'")));
                string receipt = Screens.PrintedText(pdfs);
                Assert.Contains("89.10x1=89.10", receipt);
                Assert.Contains("储值卡:50.00储值卡余额:" + (balance - 50).ToString("0.00"), receipt);
            }
            finally
            {
                System.IO.File.Delete(Out("cardreader.txt"));
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// 储值卡 (I): the unsold card VC0002 typed by its serial number is a line of its type's
        /// goods (200); paid in cash and posted, the card is in use at this POS.
        /// </summary>
        [Fact]
        public void AnUnsoldValueCardIsSold()
        {
            Session.LoginCashier();
            Db("update VC_ValueCard set StatusID = 0, PosID = null where SerialNum = '3052046002'");
            Client.MainForm main = null;
            try
            {
                using (DialogDriver driver = new DialogDriver(Pay("200")))
                {
                    Form sale = Open(out main);
                    Type(sale, "G01"); Type(sale, "");
                    Key(sale, "i"); Type(sale, "3052046002");
                    Key(sale, "f1"); Key(sale, "f1");
                    Assert.Empty(driver.Messages);
                }
                Assert.Equal("7 200.00 3052046002", Db("select concat_ws(' ', GCodeID, Amount, VCSerialNum) from BRT_PosSheetDetail where SheetID = (select max(SheetID) from BRT_PosSheet)"));
                Assert.Equal("1 1", Db("select concat_ws(' ', StatusID, PosID) from VC_ValueCard where SerialNum = '3052046002'"));
            }
            finally
            {
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// Three pairs of trousers at full price (597, the payment-time promotion declined) and no
        /// member card reach the card type's 500 (option 1012): the open-card dialog offers that type.
        /// </summary>
        [Fact]
        public void ASaleAboveTheThresholdOffersACard()
        {
            Client.MainForm main = null;
            try
            {
                Action<Form> pay = Pay("597");
                string offered = null;
                using (DialogDriver driver = new DialogDriver(form =>
                {
                    if (form is P005.M070.F002) { offered = All(form).OfType<Label>().First().Text; form.Close(); }
                    else pay(form);
                }))
                {
                    Form sale = Open(out main);
                    Type(sale, "G01"); Type(sale, "");
                    Type(sale, "6900000000059");
                    Key(sale, "3"); Type(sale, "3");
                    Key(sale, "f1"); Key(sale, "f1");
                    Assert.Equal(new[] { "您要使用促销方案[两件八折]吗？" }, driver.Messages);
                }
                Assert.Equal("卡类型：普通会员卡", offered);
                Assert.Equal("597.00", Db("select Amount from BRT_PosSheet where SheetID = (select max(SheetID) from BRT_PosSheet)").ToString());
            }
            finally
            {
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// 报表查询 (B) opens F013: its sales summary lists today's sales of this POS and its stock
        /// tab the store's stock.
        /// </summary>
        [Fact]
        public void TheReportQueryShowsTodaysSalesAndTheStock()
        {
            Client.MainForm main = null;
            try
            {
                Form sale = Open(out main);
                Key(sale, "b");
                FormBase report = (FormBase)main.MdiChildren.Single(f => f is P050.M010.F013);
                DevExpress.XtraTab.XtraTabControl tabs = report.Controls.OfType<DevExpress.XtraTab.XtraTabControl>().Single();
                Func<int, IEnumerable<DataRow>> shown = i => ((DataTable)All(tabs.TabPages[i]).OfType<DevExpress.XtraGrid.GridControl>().Single().DataSource).Rows.Cast<DataRow>();
                report.Search();
                Assert.Contains(shown(0), r => r["GoodsCode"].ToString() == "T00101");
                tabs.SelectedTabPage = tabs.TabPages[2];
                report.Search();
                Assert.Contains(shown(2), r => r["GCodeCode"].ToString() == "T00101S");
            }
            finally
            {
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// 事件查看器 (F11) on the sample's posted sheet, opened through 编号 … (the sheet browse),
        /// lists its events.
        /// </summary>
        [Fact]
        public void APostedSheetListsItsEvents()
        {
            Client.MainForm main = null;
            try
            {
                Form sale = Open(out main);
                ButtonEdit sheetCode = (ButtonEdit)sale.GetType().GetField("txt_SheetCode", Own).GetValue(sale);
                sale.GetType().GetMethod("txtSheetID_ButtonClick", Own).Invoke(sale, new object[] { sheetCode, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(sheetCode.Properties.Buttons[0]) });
                FormBase browse = (FormBase)main.MdiChildren.Single(f => f is P050.M010.F002);
                browse.Search();
                BindingSource found = (BindingSource)browse.GetType().GetField("bsHeader", Own).GetValue(browse);
                found.Position = found.Find("SheetCode", "XS0001000001");
                browse.GetType().GetMethod("btn_OK_Click", Own).Invoke(browse, new object[] { null, EventArgs.Empty });
                Key(sale, "f11");
                Form events = main.MdiChildren.Single(f => f is P001.M050.F001);
                DataTable rows = (DataTable)All(events).OfType<DataGridView>().Single().DataSource;
                Assert.Equal(new[] { "过账" }, rows.Rows.Cast<DataRow>().Select(r => r["事件"].ToString()));
            }
            finally
            {
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// 储值卡合并 (L, F027): the card on the reader and the card typed by its number (VC0002,
        /// in use) are listed and their merge is saved as a submitted sheet of the two cards.
        /// </summary>
        [Fact]
        public void TwoValueCardsAreMerged()
        {
            Session.LoginCashier();
            Db("update VC_ValueCard set StatusID = 1 where SerialNum = '3052046002'");
            System.IO.File.WriteAllText(Out("cardreader.txt"), "3052046001");
            object last = Db("select ifnull(max(SheetID), 0) from VC_BalanceCombineSheet");
            Client.MainForm main = null;
            try
            {
                using (DialogDriver driver = new DialogDriver(form =>
                {
                    if (!(form is P050.M010.F027)) return;
                    Func<string, SimpleButton> button = name => (SimpleButton)form.GetType().GetField(name, Own).GetValue(form);
                    button("btn_ReadCard").PerformClick();
                    System.IO.File.Delete(Out("cardreader.txt"));
                    ((Control)form.GetType().GetField("txt_CardNum", Own).GetValue(form)).Text = "8800000002";
                    button("btn_ReadCard").PerformClick();
                    button("btn_OK").PerformClick();
                }) { Answer = DialogResult.OK })
                {
                    Form sale = Open(out main);
                    Key(sale, "l");
                    Assert.Equal(new[] { "您确认要合并卡余额吗?", "合并成功！" }, driver.Messages);
                }
                Assert.Equal("4 1 1,2", Db("select concat_ws(' ', s.StatusID, s.MainVCID, group_concat(d.VCID order by d.VCID)) from VC_BalanceCombineSheet s join VC_BalanceCombineDetail d on d.SheetID = s.SheetID where s.SheetID > " + last + " group by s.SheetID"));
            }
            finally
            {
                System.IO.File.Delete(Out("cardreader.txt"));
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// Coupon QC0001 (100 off 20) through 核销券 (J) on trousers of 179 for C0001's member and a
        /// T-shirt under the promotion P001 (80.10): the sale is 239.10, the T-shirt keeps its
        /// promotion; the coupon way of paying (F031 确定) does not count it again, so 240 is paid
        /// in cash. Posted, the coupon is used by that sheet and refused on the next.
        /// </summary>
        [Fact]
        public void ACouponIsUsedOnceAndThenRefused()
        {
            Session.LoginCashier();
            Db("update VC_VipCoupon set IsUse = 0, UseSheetID = null where CouponCode = 'QC0001'");
            Client.MainForm main = null;
            try
            {
                Action<Form> pay = Pay("next", "next", "next", "20", "240");
                using (DialogDriver driver = new DialogDriver(form =>
                {
                    if (form is P050.M010.F031) ((SimpleButton)form.GetType().GetField("btnUse", Own).GetValue(form)).PerformClick();
                    else pay(form);
                }))
                {
                    Form sale = Open(out main);
                    Type(sale, "G01"); Type(sale, "C0001");
                    Type(sale, "6900000000042");
                    Type(sale, "6900000000011");
                    Key(sale, "j"); Type(sale, "QC0001");
                    Assert.Empty(driver.Messages);
                    Assert.Equal(239.10m, (decimal)Data(sale).Tables["BRT_PosSheet"].Rows[0]["Amount"]);
                    Key(sale, "f1"); Key(sale, "f1");
                    Assert.Empty(driver.Messages);
                    Type(sale, "G01"); Type(sale, "C0001");
                    Type(sale, "6900000000042");
                    Key(sale, "j"); Type(sale, "QC0001");
                    Assert.Equal(new[] { "优惠券已使用！" }, driver.Messages);
                }
                string sheet = "(select max(SheetID) from BRT_PosSheet)";
                Assert.Equal("239.10", Db("select Amount from BRT_PosSheet where SheetID = " + sheet).ToString());
                Assert.Equal(",P001", Db("select group_concat(ifnull(PSheetCode, '') order by DetailID) from BRT_PosSheetDetail where SheetID = " + sheet));
                Assert.Equal("1 240.00", Db("select group_concat(concat_ws(' ', PaymentID, PayAmount)) from BRT_PosSheetPay where SheetID = " + sheet));
                Assert.Equal("1 1", Db("select concat_ws(' ', c.IsUse, count(p.CouponID)) from VC_VipCoupon c join BRT_PosSheetCoupon p on p.CouponID = c.CouponID and p.SheetID = c.UseSheetID where c.CouponCode = 'QC0001' and c.UseSheetID = " + sheet));
            }
            finally
            {
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// The same coupon on the same sale for a cashier without the promotion right 50010001:
        /// the T-shirt under P001 may not take the rounding difference, but its amount still counts,
        /// so the coupon is taken, the sale comes to 239.10 as well and nothing is left over to take
        /// off at payment.
        /// </summary>
        [Fact]
        public void ACouponWithoutThePromotionRightKeepsTheSaleTotal()
        {
            Session.LoginCashier();
            RemotingUtility.IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
            Db("update VC_VipCoupon set IsUse = 0, UseSheetID = null where CouponCode = 'QC0001'");
            da.ExecuteSQL(User.HostName, "delete from FOR_RoleFunction where RoleID = 1 and FuncID = 50010001");
            Client.MainForm main = null;
            try
            {
                using (DialogDriver driver = new DialogDriver())
                {
                    Form sale = Open(out main);
                    Type(sale, "G01"); Type(sale, "C0001");
                    Type(sale, "6900000000042");
                    Type(sale, "6900000000011");
                    Key(sale, "j"); Type(sale, "QC0001");
                    Assert.Empty(driver.Messages);
                    DataRow header = Data(sale).Tables["BRT_PosSheet"].Rows[0];
                    Assert.Single(((DataSet)sale.GetType().GetField("dsCommon", Own).GetValue(sale)).Tables["VC_VipCoupon"].Rows);
                    Assert.Equal(0m, header["RemoveCoin"] as decimal? ?? 0m);        // nothing to take off at payment
                    Assert.Equal(239.10m, (decimal)header["Amount"]);
                }
            }
            finally
            {
                da.ExecuteSQL(User.HostName, "insert into FOR_RoleFunction (RoleID, FuncID) values (1, 50010001)");
                PermissionManage.LoadPermission();
                if (main != null) Close(main);
            }
        }

        /// <summary>The welfare pack picker F032 (核销福利包 M) with no row to pick: OK leaves it open, and it is left with Cancel.</summary>
        [Fact]
        public void AWelfarePickWithNoRowIsNoChoice()
        {
            DataTable none = new DataTable("VC_Welfare");
            foreach (string column in new[] { "WelfareID", "WelfareCode", "WelfareName", "HorizonDate", "LocName" }) none.Columns.Add(column);
            using (P050.M010.F032 picker = new P050.M010.F032(none))
            using (new DialogDriver(form =>
            {
                ((SimpleButton)form.GetType().GetField("btn_OK", Own).GetValue(form)).PerformClick();
                Assert.True(form.Visible);
                ((SimpleButton)form.GetType().GetField("btn_Cancel", Own).GetValue(form)).PerformClick();
            }))
                Assert.Equal(DialogResult.Cancel, picker.ShowDialog());
        }

        /// <summary>
        /// Two pairs of trousers at full price (2 × 199) meet the payment-time promotion P002
        /// (two pieces at 80 %): payment offers it, and taken, and the sheet is posted at 318.40.
        /// </summary>
        [Fact]
        public void APromotionIsAppliedAtPayment()
        {
            Session.LoginCashier();
            Client.MainForm main = null;
            try
            {
                using (DialogDriver driver = new DialogDriver(Pay("400")) { Answer = DialogResult.OK })
                {
                    Form sale = Open(out main);
                    Type(sale, "G01"); Type(sale, "");
                    Type(sale, "6900000000059");
                    Key(sale, "3"); Type(sale, "2");
                    Key(sale, "f1"); Key(sale, "f1");
                    Assert.Equal(new[] { "您要使用促销方案[两件八折]吗？" }, driver.Messages);
                }
                Assert.Equal("2.0000 80.0000 318.40 2.2", Db("select concat_ws(' ', Quantity, Discount, Amount, PSheetID) from BRT_PosSheetDetail where SheetID = (select max(SheetID) from BRT_PosSheet)"));
            }
            finally
            {
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// A stored-value gift by percent of whole hundreds (mode 9: 5 % from 100, 10 % from 300)
        /// on two pairs of trousers for C0001's member (358): payment takes it, and it tops the card
        /// up by 10 × 3 = 30.
        /// </summary>
        [Fact]
        public void AStoredValueGiftTakesTheTierWithTheLargerGift()
        {
            Session.LoginCashier();
            RemotingUtility.IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
            foreach (string sql in new[] {
                "insert into BRT_PromotionSheet (SheetID, SheetCode, SheetDate, AccDate, SheetLocID, MakerID, AuditorID, StatusID, ModeID, PromTypeID, DiscTypeID, PromPlan, PromPlanName, "
                    + "BeginDate, EndDate, IsEffect, IsVisible, OperateType, GiftsCondition, GiftsMultiple, PrintCount, Remark) values "
                    + "(9, 'CX000009', '2024-01-01', '2024-01-01', 1, 1, 1, 1, 9, 1, 2, 'P009', '消费返储值', '2024-01-01', '2030-12-31', 1, 1, -1, 1, 0, 0, '消费返储值')",
                "insert into BRT_PromotionRang1 (SheetID, DetailID, RangeID, RangeCode, TypeID, TypeCode, TypeName, Value, ShowOrder) values (9, 1, 1, 'A', -1, '*', '全部商品', 0, 1)",
                "insert into BRT_PromotionDiscount (SheetID, DetailID, TypeID, Value1, Value2, IsVisible, ShowOrder) values (9, 1, 2, 100, 5, 1, 1), (9, 2, 2, 300, 10, 1, 2)",
                "insert into BRR_PosPromotion (SheetID, PosID, IsVisible) values (9, 1, 1)",
                "insert into BRR_CardTypePromotion (SheetID, TypeID, IsVisible) values (9, -1, 1), (9, 1, 1)",
                "delete from BRR_PosPromotion where SheetID = 2" })                 // P002 (two pieces at 80 %) is not offered meanwhile
                da.ExecuteSQL(User.HostName, sql);
            Client.MainForm main = null;
            try
            {
                object gift = null;
                Form sale = null;
                using (DialogDriver driver = new DialogDriver(form =>
                {
                    if (!(form is P050.M010.F005)) return;
                    gift = ((DataSet)sale.GetType().GetField("dsCommon", Own).GetValue(sale)).Tables["VC_ValueCardOfPromotion"].Rows.Cast<DataRow>().Single()["AddBalance"];
                    form.Close();
                }) { Answer = DialogResult.OK })
                {
                    sale = Open(out main);
                    Type(sale, "G01"); Type(sale, "C0001");
                    Type(sale, "6900000000042");
                    Key(sale, "3"); Type(sale, "2");
                    Key(sale, "f1");                                                  // 付款: the gift is taken before the payment dialog
                    Assert.Empty(driver.Messages);
                }
                Assert.Equal(30m, Convert.ToDecimal(gift));
            }
            finally
            {
                foreach (string table in new[] { "BRT_PromotionSheet", "BRT_PromotionRang1", "BRT_PromotionDiscount", "BRR_PosPromotion", "BRR_CardTypePromotion" })
                    da.ExecuteSQL(User.HostName, "delete from " + table + " where SheetID = 9");
                da.ExecuteSQL(User.HostName, "insert into BRR_PosPromotion (SheetID, PosID, IsVisible) values (2, 1, 1)");
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// A pair of black socks meets P004 (mode 4, a gift for one piece): payment opens 选择赠品
        /// (F021) listing the white socks of the store, at most 1; one ticked, the promotion is
        /// taken and the line is posted under it.
        /// </summary>
        [Fact]
        public void AGiftIsChosenForAPromotionAtPayment()
        {
            Client.MainForm main = null;
            try
            {
                Action<Form> pay = Pay("29");
                DataRow gift = null;
                using (DialogDriver driver = new DialogDriver(form =>
                {
                    if (!(form is P050.M010.F021 gifts)) { pay(form); return; }
                    gift = gifts.ds.Tables["View_NoGoodsCode"].Rows.Cast<DataRow>().Single();
                    gift["IsSelected"] = true; gift["PromotQuantity"] = 1;
                    ((SimpleButton)form.GetType().GetField("btn_OK", Own).GetValue(form)).PerformClick();
                }) { Answer = DialogResult.OK })
                {
                    Form sale = Open(out main);
                    Type(sale, "G01"); Type(sale, "");
                    Type(sale, "6900000000080");
                    Key(sale, "f1"); Key(sale, "f1");
                    Assert.Equal(new[] { "您要使用促销方案[买黑袜赠白袜]吗？" }, driver.Messages);
                }
                Assert.Equal("W00102 1.0000", gift["GoodsCode"] + " " + gift["Quantity"]);
                Assert.Equal("8 29.00 4.4 P004", Db("select concat_ws(' ', GCodeID, Amount, PSheetID, PSheetCode) from BRT_PosSheetDetail where SheetID = (select max(SheetID) from BRT_PosSheet)"));
                Assert.Equal("1.0000 0.00 3", Db("select concat_ws(' ', Quantity, Amount, BusiTypeId) from BRT_PosSheetDetail where GCodeID <> 8 and SheetID = (select max(SheetID) from BRT_PosSheet)"));
            }
            finally
            {
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// A T-shirt under the forced promotion P001 given as a gift (数量 z1) is free and out of the
        /// promotion; the whole-sheet price (a50) on a sheet of gifts alone leaves it so.
        /// </summary>
        [Fact]
        public void ALineGivenAsAGiftIsFree()
        {
            Client.MainForm main = null;
            try
            {
                using (new DialogDriver())
                {
                    Form sale = Open(out main);
                    Type(sale, "G01"); Type(sale, "");
                    Type(sale, "6900000000011");
                    Key(sale, "3"); Type(sale, "z1");
                    DataRow line = Data(sale).Tables["BRT_PosSheetDetail"].Rows.Cast<DataRow>().Single();
                    Assert.Equal("3 0 0", string.Join(" ", line["BusiTypeId"], Convert.ToInt32(line["Discount"]), Convert.ToInt32(line["Amount"])));
                    Key(sale, "6"); Type(sale, "a50");
                    Assert.Equal(0m, Convert.ToDecimal(line["Amount"]));
                }
            }
            finally
            {
                if (main != null) Close(main);
            }
        }

        /// <summary>
        /// A pair of grey socks (29) meets P006 (mode 6, a T-shirt bound at 50 %): payment opens
        /// 选择捆绑商品 (F020), where two T-shirts asked for are cut to the one the pair allows;
        /// taken, the sheet is posted at 29 + 49.50.
        /// </summary>
        [Fact]
        public void ABoundItemIsAddedAtPayment()
        {
            Client.MainForm main = null;
            try
            {
                Action<Form> pay = Pay("78.50");
                using (DialogDriver driver = new DialogDriver(form =>
                {
                    if (!(form is P050.M010.F020)) { pay(form); return; }
                    DataSet bind = (DataSet)form.GetType().GetField("ds", Own).GetValue(form);
                    bind.Tables["View_GoodsCode"].Select("GCodeID = 1")[0]["Quantity"] = 2m;
                    ((SimpleButton)form.GetType().GetField("btn_OK", Own).GetValue(form)).PerformClick();
                }) { Answer = DialogResult.OK })
                {
                    Form sale = Open(out main);
                    Type(sale, "G01"); Type(sale, "");
                    Type(sale, "6900000000103");
                    Key(sale, "f1"); Key(sale, "f1");
                    Assert.Equal(new[] { "您要使用促销方案[灰袜搭T恤半价]吗？" }, driver.Messages);
                }
                Assert.Equal("10 1.0000 29.00 6.6,1 1.0000 49.50 6.6", Db("select group_concat(concat_ws(' ', GCodeID, Quantity, Amount, PSheetID) order by DetailID) from BRT_PosSheetDetail where SheetID = (select max(SheetID) from BRT_PosSheet)"));
            }
            finally
            {
                if (main != null) Close(main);
            }
        }
    }
}
