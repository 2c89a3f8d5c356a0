/*
 * Calls ClientUtility's permission, option and save routines against the server and database after
 * a cashier login. The first test loads permissions with User.IsSys set to false, then loads the
 * system options and checks known values. The second takes a serial number from the server, saves
 * a new BRT_PosSheet row through Utility.Save and reads it back. It then saves a second row with
 * the same SheetID and code and expects the save to fail with exactly one message.
 */
using System;
using System.Data;
using ClientSys;
using ClientUtility;
using RemotingUtility;
using Xunit;

namespace Tests
{
    /// <summary>ClientUtility's own calls through the RemotingFactory, against the AppServer stand-in and db/.</summary>
    [Collection("Session")]
    public class ServerTests
    {
        [Fact]
        public void PermissionsAndOptionsOfTheCashierLoadFromTheServer()
        {
            Session.LoginCashier();
            User.IsSys = false;
            Assert.True(PermissionManage.LoadPermission());
            Assert.True(PermissionManage.Permission("50010", false));
            Assert.False(PermissionManage.Permission("no such function", false));
            Assert.True(SysOptionManage.LoadSysOption());
            Assert.Equal(2, SysOptionManage.GetOption("单价小数位"));
            Assert.Equal("y", SysOptionManage.GetStringOption("1017"));
        }

        [Fact]
        public void SavedSheetReadsBackAndADuplicateKeyIsRefused()
        {
            Session.LoginCashier();
            IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
            // The serial number's string form holds the SheetID and the SheetCode separated by a
            // comma: id[0] and id[1].
            string[] id = da.GetSerialNumber(User.HostName, Convert.ToInt32(User.LocationID), "BRT_PosSheet").ToString().Split(',');
            // The condition 1 = 0 returns no rows but the table's columns, so NewRow gets the full
            // schema.
            DataSet ds = da.DataSetLoad(User.HostName, "BRT_PosSheet", "select top 1 * from BRT_PosSheet where 1 = 0");
            ds.Tables["BRT_PosSheet"].Rows.Add(NewSheet(ds.Tables["BRT_PosSheet"], id));
            string[] tables = { "BRT_PosSheet" };

            using (DialogDriver driver = new DialogDriver())
            {
                // The save must succeed without raising any message.
                Assert.True(Utility.Save(da, ds, tables, false));
                Assert.Empty(driver.Messages);
            }
            DataSet back = da.DataSetLoad(User.HostName, "BRT_PosSheet", "select * from BRT_PosSheet where SheetID = " + Convert.ToInt32(id[0]));
            Assert.Equal(id[1], back.Tables[0].Rows[0]["SheetCode"]);
            // Equal compares boxed values, so this passes only if Amount comes back as a decimal.
            Assert.Equal(128.50m, back.Tables[0].Rows[0]["Amount"]);

            DataSet again = da.DataSetLoad(User.HostName, "BRT_PosSheet", "select top 1 * from BRT_PosSheet where 1 = 0");
            // Reuses the same id array, so this row repeats the saved SheetID and SheetCode.
            again.Tables[0].Rows.Add(NewSheet(again.Tables[0], id));
            using (DialogDriver driver = new DialogDriver())
            {
                Assert.False(Utility.Save(da, again, tables, false));
                // The save must fail with exactly this one message and no others.
                Assert.Equal(new[] { "数据重复,请核对后重新输入！" }, driver.Messages);
            }
        }

        /// <summary>
        /// Fills the columns the save needs. The same id array always gives the same key, which the
        /// duplicate check relies on.
        /// </summary>
        private static DataRow NewSheet(DataTable table, string[] id)
        {
            DataRow row = table.NewRow();
            row["SheetID"] = Convert.ToInt32(id[0]);
            row["SheetCode"] = id[1];
            row["SheetDate"] = DateTime.Today;
            row["SheetLocID"] = User.LocationID;
            row["MakerID"] = User.UserID;
            row["StatusID"] = 0;
            row["Amount"] = 128.50m;
            return row;
        }
    }
}
