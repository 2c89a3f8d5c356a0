using System.Data;
using ClientSys;
using ClientUtility;
using Xunit;

namespace Tests
{
    [Collection("Session")]
    public class ClientUtilityTests
    {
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
            Assert.Equal(-1, SysOptionManage.GetOption("1022"));
            Assert.Equal(-1, SysOptionManage.GetOption("none"));
            Assert.True(SysOptionManage.GetBoolOption("2001"));
            Assert.False(SysOptionManage.GetBoolOption("1022"));
            Assert.Equal("y", SysOptionManage.GetStringOption("1022"));
            Assert.Equal("", SysOptionManage.GetStringOption(""));
            Assert.Equal("{0:f3}", SysOptionManage.GetSumFormat("QTY"));

            SysOptionManage.SetOption("QTY", "1");
            Assert.Equal(1, SysOptionManage.GetOption("QTY"));
        }

        [Fact]
        public void PosValuesAreCutCarriedOrRounded()
        {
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
    }
}
