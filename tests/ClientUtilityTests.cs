/*
 * Tests the client utility layer on shared static state. The Table helper builds option and
 * permission tables, which the tests load and then look up. Printing, sync-data export and
 * franchisee export run for a logged-in cashier. The Session collection keeps these tests from
 * running in parallel with each other, since the option store, the User flags and the sync folder
 * are shared.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using Xunit;

namespace Tests
{
    [Collection("Session")]
    public class ClientUtilityTests
    {
        /// <summary>
        /// The first row gives the column names and each later row one data row, so at least one
        /// row is needed.
        /// </summary>
        private static DataSet Table(string name, params string[][] rows)
        {
            DataTable table = new DataTable(name);
            foreach (string column in rows[0]) table.Columns.Add(column);
            for (int i = 1; i < rows.Length; i++) table.Rows.Add(rows[i]);
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return ds;
        }

        [Fact]
        public void OptionsAreFoundByCodeOrDescription()
        {
            SysOptionManage.SetOption(Table("FOD_Parameter",
                new[] { "ParaCode", "ParaDescribe", "IsUse", "DefaultValue" },
                new[] { "QTY", "数量小数位", "True", "3" },
                new[] { "1022", "加盟", "True", "y" },
                new[] { "2001", "启用会员", "True", "True" }));

            Assert.Equal(3, SysOptionManage.GetOption(" qty "));
            Assert.Equal(3, SysOptionManage.GetOption("数量小数位"));
            // A value that is not a number (1022 holds y) gives -1 from GetOption, just as a
            // missing option does, while GetStringOption still returns the raw y.
            Assert.Equal(-1, SysOptionManage.GetOption("1022"));
            Assert.Equal(-1, SysOptionManage.GetOption("none"));
            Assert.True(SysOptionManage.GetBoolOption("2001"));
            Assert.False(SysOptionManage.GetBoolOption("1022"));
            Assert.Equal("y", SysOptionManage.GetStringOption("1022"));
            Assert.Equal("", SysOptionManage.GetStringOption(""));
            Assert.Equal("{0:f3}", SysOptionManage.GetSumFormat("QTY"));

            // Setting by code replaces the value loaded from the table, so QTY reads 1 afterwards.
            SysOptionManage.SetOption("QTY", "1");
            Assert.Equal(1, SysOptionManage.GetOption("QTY"));
        }

        [Fact]
        public void PosValuesAreCutCarriedOrRounded()
        {
            // Y cuts extra decimals (3.149 to 3.14), N carries any remainder up (3.141 to 3.15)
            // and A rounds (3.145 to 3.15); values with two decimals or fewer come back unchanged.
            Assert.Equal(3.14m, SysOptionManage.GetPosFormatValue(3.149m, "Y", "2"));
            Assert.Equal(3.15m, SysOptionManage.GetPosFormatValue(3.141m, "N", "2"));
            Assert.Equal(3.15m, SysOptionManage.GetPosFormatValue(3.145m, "A", "2"));
            Assert.Equal(3.1m, SysOptionManage.GetPosFormatValue(3.1m, "Y", "2"));
            Assert.Equal(7m, SysOptionManage.GetPosFormatValue(7m, "A", "2"));
        }

        [Fact]
        public void PermissionByCodeOrNameAndForTheSystemUser()
        {
            PermissionManage.SetPermission(Table("Func",
                new[] { "FuncID", "FuncCode", "FuncName" },
                new[] { "1", "50010010", "查看库存" }));
            // User.IsSys is static, so finally restores it for the other tests that share it.
            bool wasSys = User.IsSys;
            try
            {
                User.IsSys = false;
                Assert.True(PermissionManage.Permission("50010010", false));
                Assert.True(PermissionManage.Permission(" 查看库存 ", false));
                Assert.False(PermissionManage.Permission("50010099", false));
                Assert.False(PermissionManage.Permission(null, false));
                User.IsSys = true;
                Assert.True(PermissionManage.Permission("50010099", false));
            }
            finally
            {
                User.IsSys = wasSys;
            }
        }

        [Fact]
        public void HelpCodeIsTheInitialsOfAChineseName()
        {
            Assert.Equal("ZSF", HelpCode.getHelpCode("张三丰"));
            Assert.Equal("WXYa1", HelpCode.getHelpCode("王小云a1"));
        }

        [Fact]
        public void PrintsPreviewsASheetByTheLayoutReportDefNames()
        {
            Assert.True(ReportManage.LoadReportDef());
            string layout = Path.Combine(Application.StartupPath, "Report", "P050_M010_F001.repx");
            // The layout is deleted first, so the later File.Exists check proves that printing
            // wrote it; File.Delete does nothing when the file is absent.
            File.Delete(layout);
            // The driver is given a callback that closes the form, and the test expects no
            // messages to be collected.
            using (DialogDriver driver = new DialogDriver(form => form.Close()))
            {
                new Prints().Print("P050.M010.F001", Table("Sheet", new[] { "SheetCode" }, new[] { "XS1" }));
                Assert.Empty(driver.Messages);
            }
            Assert.Equal("P050_M010_F001", HX.Report.Report.RptName);
            Assert.True(File.Exists(layout));
        }

        private static readonly ArrayList ReportNames = new ArrayList { "@query", "@UserID", "@LocID", "@StoID", "@IsSys" };

        [Fact]
        public void SyncDataHoldsTheProceduresSyncedToTheClient()
        {
            Session.LoginCashier();
            ArrayList values = new ArrayList { "", User.UserID, User.LocationID, "", User.IsSys };
            DataSet synced = DataManage.SyncDataExport("Report_TerminalReport", ReportNames, values);
            Assert.Single(synced.Tables["TerminalReport"].Select("SheetCode = 'XS0001000001'"));
            string folder = Path.Combine(Application.StartupPath, "SyncData", User.LocationCode + "_" + User.UserCode);
            // Directory.Delete throws when the folder is missing, so it must exist here; the
            // assertion below reads it back after DataExportSyncData.
            Directory.Delete(folder, true);
            DataManage.DataExportSyncData();
            Assert.Single(DataManage.ReadXml(folder).Tables["TerminalReport"].Select("SheetCode = 'XS0001000001'"));
        }

        [Fact]
        public void FranchiseeExportReadsTheFranchiseesDatabase()
        {
            Session.LoginCashier();
            // The fourth list names the franchisee whose database is read; each row is expected to
            // start with that name before GoodsCode, and J00101 sorts first of exactly two rows.
            DataSet ds = DataManage.DataExport("", new ArrayList { "@sql" },
                new ArrayList { "select top 100000 * from (select GoodsCode from FGT_Goods) t" }, new ArrayList { "示例加盟商" });
            DataRow[] rows = ds.Tables[0].Select("", "GoodsCode");
            Assert.Equal(new object[] { "示例加盟商", "J00101" }, rows[0].ItemArray);
            Assert.Equal(2, rows.Length);
        }
    }
}
