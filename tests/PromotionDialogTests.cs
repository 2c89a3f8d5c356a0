/*
 * Opens two promotion dialogs directly, F004 for the end date and F003 for the price intervals,
 * and drives their controls as a user would. Controls are found by walking each dialog's control
 * tree and matching buttons by their captions. The date test changes the shared business date and
 * always restores it. The price test builds its own dataset and binding sources and reads the
 * dialog's results back from the dataset rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClientSys;
using DevExpress.XtraEditors;
using Xunit;

namespace Tests
{
    /// <summary>The dialogs of the promotion screens (50020, 50060, 50090) as their screens open them.</summary>
    [Collection("Session")]
    public class PromotionDialogTests
    {
        /// <summary>
        /// Walks the control tree depth first, returning each control before its children, so
        /// controls nested in panels are found too.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// 更新结束日期 refuses an end date before the business date with a message and stays
        /// open; a later date closes it with OK and comes back in EndDate.
        /// </summary>
        [Fact]
        public void EndDateBeforeTheBusinessDateIsRefused()
        {
            DateTime saved = User.DDate;
            // User.DDate is shared by the whole collection, so it is set to 10 March 2026 here and
            // restored in finally.
            User.DDate = new DateTime(2026, 3, 10);
            try
            {
                var frm = new P050.M020.F004();
                using (var driver = new DialogDriver(form =>
                {
                    DateEdit date = All(form).OfType<DateEdit>().Single();
                    SimpleButton ok = All(form).OfType<SimpleButton>().Single(b => b.Text == "确定");
                    date.EditValue = new DateTime(2026, 3, 9);
                    ok.PerformClick();
                    Assert.True(form.Visible);
                    date.EditValue = new DateTime(2026, 3, 12);
                    ok.PerformClick();
                }))
                {
                    Assert.Equal(DialogResult.OK, frm.ShowDialog());
                    Assert.Single(driver.Messages);
                    // Exactly one message was shown, the refusal of 9 March, which contains 不能早于.
                    Assert.Contains("不能早于", driver.Messages[0]);
                }
                Assert.Equal(new DateTime(2026, 3, 12), frm.EndDate);
            }
            finally
            {
                User.DDate = saved;
            }
        }

        /// <summary>
        /// 添加新价格 of 50090 adds intervals to the open sheet through its binding sources, and OK
        /// sets each detail's new price: 150 in [100, 200) at 0.8 is 120, which the small interval
        /// [118, 122) turns into 119; 50 in [0, 100) at 0.9 is 45; 300 is in no interval and stays 0.
        /// </summary>
        [Fact]
        public void PriceIntervalsSetTheNewRetailPrices()
        {
            // The typed dataset is filled by hand: one head with SheetID -1 and status 0, and
            // three details priced 150, 50 and 300 whose last value, 0, is the starting NewPrice.
            var ds = new P050.M090.DSF001();
            DataRow head = ds.Tables["BRT_PromotionRetailSheet"].NewRow();
            head["SheetID"] = -1;
            head["StatusID"] = 0;
            ds.Tables["BRT_PromotionRetailSheet"].Rows.Add(head);
            DataTable detail = ds.Tables["BRT_PromotionRetailDetail"];
            foreach (decimal price in new[] { 150m, 50m, 300m })
                detail.Rows.Add(-1, detail.Rows.Count + 1, null, null, null, price, null, 0m);
            var bsMain = new BindingSource(ds, "BRT_PromotionRetailSheet");
            // Each source is chained through a data relation, so bsBig lists only the current
            // head's big intervals and bsSmall only the current big interval's small ones.
            var bsBig = new BindingSource(bsMain, "BRT_PromotionRetailSheet_BRT_SelectBigAdjustInterval");
            var bsSmall = new BindingSource(bsBig, "BRT_SelectBigAdjustInterval_BRT_SelectSmallAdjustInterval");

            using (var frm = new P050.M090.F003(ds, bsBig, bsSmall))
            {
                frm.Show();
                Application.DoEvents();
                SimpleButton[] add = All(frm).OfType<SimpleButton>().Where(b => b.Text == "新增").ToArray();
                // add[0] adds a big interval, which is then given an end of 100 and a rate of 0.9.
                add[0].PerformClick();
                ((DataRowView)bsBig.Current)["EndValue"] = 100m;
                ((DataRowView)bsBig.Current)["Value"] = 0.9m;
                // The second big interval starts where the first one ends, at 100.
                add[0].PerformClick();
                DataRowView big = (DataRowView)bsBig.Current;
                Assert.Equal(100m, big["BeginValue"]);
                big["EndValue"] = 200m;
                big["Value"] = 0.8m;
                // add[1] adds a small interval under the current big one, linked to it by
                // BigDetailID.
                add[1].PerformClick();
                DataRowView small = (DataRowView)bsSmall.Current;
                Assert.Equal(big["DetailID"], small["BigDetailID"]);
                small["BeginValue"] = 118m;
                small["EndValue"] = 122m;
                small["Value"] = 119m;
                All(frm).OfType<SimpleButton>().Single(b => b.Text == "确定").PerformClick();

                Assert.Equal(DialogResult.OK, frm.DialogResult);
                // The new prices follow the detail rows' order of 150, 50 and 300.
                Assert.Equal(new[] { 119m, 45m, 0m }, detail.Rows.Cast<DataRow>().Select(r => (decimal)r["NewPrice"]).ToArray());
                // OK also copies the intervals into the sheet's own interval tables: two big rows,
                // and small rows stamped with the head's SheetID of -1.
                Assert.Equal(2, ds.Tables["BRT_PromotionRetailSheet_BigInterval"].Rows.Count);
                Assert.Equal(-1, ds.Tables["BRT_PromotionRetailSheet_SmallInterval"].Rows[0]["SheetID"]);
            }
        }
    }
}
