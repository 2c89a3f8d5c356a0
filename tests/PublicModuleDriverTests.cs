using System;
using System.Configuration;
using System.Data;
using System.IO;
using ClientUtility;
using DeviceDriver;
using Xunit;

namespace Tests
{
    /// <summary>The shared module's helpers as the sale screen uses them: the member pay code and the receipt template.</summary>
    [Collection("Session")]
    public class PublicModuleDriverTests
    {
        /// <summary>A pay code of 18 digits (F026) becomes the card number the member API (its stand-in, from the store database) gives; an unknown code, or the API down, gives "" and a reason.</summary>
        [Fact]
        public void GetCardByPayCodeAsksTheMemberApi()
        {
            string url = OBROTIXInterface.Url;
            OBROTIXInterface.Url = ConfigurationManager.OpenExeConfiguration(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TOPMR.exe"))
                .AppSettings.Settings["OBROTIXInterfaceUrl"].Value;
            try
            {
                string msg;
                Assert.Equal("8800000001", ClientSys.Driver.GetCardByPayCode("281234567890123456", out msg));
                Assert.Equal("", ClientSys.Driver.GetCardByPayCode("281234567890000000", out msg));
                Assert.Equal("付款码不存在", msg);

                OBROTIXInterface.Url = "http://127.0.0.1:1/erp";
                Assert.Equal("", ClientSys.Driver.GetCardByPayCode("281234567890123456", out msg));
                Assert.NotEqual("", msg);
            }
            finally
            {
                OBROTIXInterface.Url = url;
            }
        }

        /// <summary>A receipt as F001 fills it: header fields from the row (with formats), named values, then the unfilled fields taken out.</summary>
        [Fact]
        public void ReceiptTemplateFillsFieldsAndDropsTheUnfilled()
        {
            DataTable header = new DataTable("BRT_PosSheet");
            header.Columns.Add("SheetCode", typeof(string));
            header.Columns.Add("Amount", typeof(decimal));
            header.Columns.Add("SheetDate", typeof(DateTime));
            header.Columns.Add("VIPName", typeof(string));
            DataRow row = header.Rows.Add("S0001", 128.5m, new DateTime(2024, 3, 5), DBNull.Value);
            string content = "单号:{sheetcode}\n金额:{Amount:0.00}\n日期:{SheetDate:yyyy-MM-dd}\n会员:{VIPName}\n余额:{余额:0.00}\n积分:{剩余积分}\n";

            content = TextTemplate.TemplateReplce(content, row);
            content = TextTemplate.PrintColumnReplace(content, "余额", 20m);

            Assert.Equal("单号:S0001\n金额:128.50\n日期:2024-03-05\n会员:\n余额:20.00\n积分:{剩余积分}\n", content);
            Assert.Equal("单号:S0001\n金额:128.50\n日期:2024-03-05\n会员:\n余额:20.00\n积分:\n", ClientSys.Driver.RemoveNullFiled(content, false));
            Assert.Equal("单号:S0001\n金额:128.50\n日期:2024-03-05\n会员:\n余额:20.00\n", ClientSys.Driver.RemoveNullFiled(content, true));
        }
    }
}
