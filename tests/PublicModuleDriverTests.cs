using System;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ClientUtility;
using DeviceDriver;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The shared module's helpers as the sale screen uses them: the member pay code and the receipt template.</summary>
    [Collection("Session")]
    public class PublicModuleDriverTests
    {
        /// <summary>A pay code of 18 digits (F026) becomes the card number the member API gives; with the API down, "" and a reason.</summary>
        [Fact]
        public void GetCardByPayCodeAsksTheMemberApi()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = OBROTIXInterface.Url;
            OBROTIXInterface.Url = "http://127.0.0.1:" + port + "/erp";
            HttpListener erp = new HttpListener();
            erp.Prefixes.Add("http://127.0.0.1:" + port + "/");
            erp.Start();
            try
            {
                JObject asked = null;
                Task serve = Task.Run(() =>
                {
                    HttpListenerContext context = erp.GetContext();
                    asked = JObject.Parse(context.Request.QueryString["data"]);
                    byte[] reply = Encoding.UTF8.GetBytes("{\"body\":{\"respcode\":\"S0000\",\"respdesc\":\"\",\"data\":[{\"cardno\":\"VC20240001\"}]}}");
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                });
                string msg;
                Assert.Equal("VC20240001", ClientSys.Driver.GetCardByPayCode("281234567890123456", out msg));
                Assert.True(serve.Wait(5000));
                Assert.Equal("getcardbybar", (string)asked["head"]["datatype"]);
                Assert.Equal("281234567890123456", (string)asked["body"]["bybar"]);

                erp.Stop();
                Assert.Equal("", ClientSys.Driver.GetCardByPayCode("281234567890123456", out msg));
                Assert.NotEqual("", msg);
            }
            finally
            {
                erp.Close();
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
