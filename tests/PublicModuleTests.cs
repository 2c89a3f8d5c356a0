/*
 * Drives a FormBase subclass shaped like a sheet screen against sheet 1 of BRT_ShopRatioSheet in
 * the session's database. RatioSheet loads the header and detail rows into ds and binds the header
 * to bsMain; Edit changes Remark through that binding. SavedRemark reads the stored value with its
 * own query, so it sees only what reached the database. The tests check that Save writes the edit
 * and a queued event, and that Close asks before losing a pending change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClientSys;
using HX.PublicModule;
using Xunit;

namespace Tests
{
    /// <summary>FormBase as the sheet screens use it (here the way 50040 keeps BRT_ShopRatioSheet).</summary>
    [Collection("Session")]
    public class PublicModuleTests
    {
        /// <summary>A sheet screen in the shape of P050's: InitData sets the tables, ds, da and the header binding.</summary>
        private class RatioSheet : FormBase
        {
            public readonly BindingSource bsMain = new BindingSource();

            public RatioSheet()
            {
                // InitData runs in the constructor so that ds, da and the binding exist before any
                // Edit, AddEvent or Save call.
                InitData();
            }

            public override void InitData()
            {
                SheetName = "50040、商场会员卡承担比例维护";
                Name = "F001";
                FormCheckOut = true;
                Tables = new string[] { "BRT_ShopRatioSheet", "BRT_ShopRatioDetail", "BP_SheetEvent" };
                MainTableName = "BRT_ShopRatioSheet";
                DetailTableName = "BRT_ShopRatioDetail";
                BindingSourceObjs = new BindingSource[] { bsMain };
                da = User.RemotingFactory.CreatePDataAccess();
                ds = new DataSet();
                ds.Merge(da.DataSetLoad(User.HostName, MainTableName, "select * from BRT_ShopRatioSheet where SheetID = 1"));
                ds.Merge(da.DataSetLoad(User.HostName, DetailTableName, "select * from BRT_ShopRatioDetail where SheetID = 1"));
                // Marks every loaded row as unchanged, so afterwards HasChanges reports only the
                // edits made by the test.
                ds.AcceptChanges();
                bsMain.DataSource = ds;
                bsMain.DataMember = MainTableName;
            }

            public void Edit(string remark)
            {
                // With DataSource set to ds and DataMember set to the main table, Current is the
                // DataRowView of the loaded header row.
                DataRowView drv = (DataRowView)bsMain.Current;
                drv["Remark"] = remark;
            }
        }

        private static object SavedRemark()
        {
            DataTable dt = User.RemotingFactory.CreatePDataAccess()
                .DataSetLoad(User.HostName, "BRT_ShopRatioSheet", "select Remark from BRT_ShopRatioSheet where SheetID = 1").Tables[0];
            return dt.Rows[0]["Remark"];
        }

        [Fact]
        public void SaveWritesTheChangedRowAndItsEvent()
        {
            Session.LoginCashier();
            // A fresh remark on each run, so a value left from an earlier run cannot pass the
            // equality check or the single-event count.
            string remark = "save " + Guid.NewGuid().ToString("N").Substring(0, 12);
            using (RatioSheet form = new RatioSheet())
            {
                form.Edit(remark);
                // The event is queued before Save so that the same Save writes it to
                // BP_SheetEvent; the test then finds it by its remark.
                form.AddEvent("50040", "商场会员卡承担比例维护", "1", "FT000001", 1, remark);
                Assert.True(form.Save());
                Assert.False(form.ds.HasChanges());
            }
            Assert.Equal(remark, SavedRemark());
            object events = User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "BP_SheetEvent",
                "select * from BP_SheetEvent where SheetTypeID = 50040 and SheetID = 1 and EventTypeID = 1").Tables[0]
                .Select("Remark = '" + remark + "'").Length;
            Assert.Equal(1, events);
        }

        [Fact]
        public void ClosingAsksBeforeLosingAChange()
        {
            Session.LoginCashier();
            string remark = "close " + Guid.NewGuid().ToString("N").Substring(0, 12);
            // Not in a using block, because the form must stay open after the Cancel answer; the
            // Yes answer later disposes it.
            RatioSheet form = new RatioSheet();
            form.Show();
            form.Edit(remark);
            using (DialogDriver driver = new DialogDriver { Answer = DialogResult.Cancel })
            {
                form.Close();
                Assert.Equal(new[] { "数据已更改，是否保存?" }, driver.Messages);
            }
            // Cancel keeps the form open with the change still pending.
            Assert.False(form.IsDisposed);
            Assert.True(form.Visible);
            Assert.True(form.ds.HasChanges());
            // The database still holds the earlier remark, so Cancel wrote nothing.
            Assert.NotEqual((object)remark, SavedRemark());

            using (DialogDriver driver = new DialogDriver { Answer = DialogResult.Yes })
            {
                form.Close();
                Assert.Single(driver.Messages);
            }
            // Yes saves, then the form closes.
            Assert.True(form.IsDisposed);
            Assert.Equal(remark, SavedRemark());
        }
    }
}
