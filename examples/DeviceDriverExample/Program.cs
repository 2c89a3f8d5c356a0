// The example of DeviceDriver, run from out/ with the servers and the gateway stand-in running
// (scripts/servers.sh start --sample) and Mono told to let the serial lines of a pseudo-terminal
// through (LD_PRELOAD=libserialsignals.so): see the README. It reads the card on the reader
// (cardreader.txt), pays through Swiftpass and Fuiou, looks a card up by its pay code and sends a
// message through the ERP member API, tries the Allinpay terminal, and serves the handheld
// terminal stand-in through CommProcessor on COM2.
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using DeviceDriver;
using DeviceDriver.CommModule;

namespace DeviceDriverExample
{
    public static class Program
    {
        public static int Main()
        {
            Console.WriteLine("== card reader (dcrf32)");
            ReadCardLR reader = new ReadCardLR();
            Console.WriteLine("card on the reader: " + reader.ReadCardID(true));
            reader.Exit();

            Console.WriteLine("== Swiftpass");
            string error, shown;
            SwiftpassInterface swiftpass = new SwiftpassInterface();
            string order = DateTime.Now.ToString("yyyyMMddHHmmss");
            Console.WriteLine("pay 12.34: " + swiftpass.Pay(12.34m, order + "1", "134567890123456789", DateTime.Now, out error) + " " + error);
            Console.WriteLine("pay 1888.00 (the payer enters a password; the order is queried): "
                + swiftpass.Pay(1888m, order + "2", "134567890123456789", DateTime.Now, out error) + " " + error);
            Console.WriteLine("pay 0: " + swiftpass.Pay(0m, order + "3", "134567890123456789", DateTime.Now, out error) + " " + error);

            Console.WriteLine("== Fuiou");
            Console.WriteLine("pay 25: " + new FuioupassInterface().Pay("POS 0001", 25, order, "284567890123456789", "1001", out error, out shown) + " " + shown);
            Console.WriteLine("pay 0: " + new FuioupassInterface().Pay("POS 0001", 0, order, "284567890123456789", "1001", out error, out shown) + " " + shown);

            Console.WriteLine("== ERP member API (" + OBROTIXInterface.Url + ")");
            string msg;
            string card = OBROTIXInterface.GetCardByPayCode("281234567890123456", out msg);
            Console.WriteLine("card of pay code 281234567890123456: " + card + " " + msg);
            ERPInterface.Model.Response.ResponseModel sent = OBROTIXInterface.SendWXMsg("13800000001", "1", "", "100202",
                "EXAMPLE", "", "500.00", DateTime.Today.ToString("yyyy-MM-dd"), "", "", card);
            Console.WriteLine("message to the member of card " + card + ": " + sent.body.respcode + " " + sent.body.respdesc);

            Console.WriteLine("== Allinpay terminal (COM)");
            string rejCode, explain, trace, transId, terminal, batch, host;
            AllinpayInterface.CallInterface(1m, AllinpayTransType.微信支付, "134567890123456789", out rejCode, out explain, out trace, out transId, out terminal, out batch, out host);
            Console.WriteLine("RejCode: " + (rejCode ?? "none: the terminal's component is not registered"));

            Console.WriteLine("== handheld terminal on COM2");
            Client.Program.Connect();
            if (!new LoginForm("store").Login("1001", "1001", out msg)) { Console.WriteLine("login: " + msg); return 1; }
            Process handheld = Handheld("COM2", 1, "price 6900000000011 scan 2 6900000000011 scan 2 6900000000028 scan 2 6900000000011 submit 2 confirm 2");
            CommProcessor processor = new CommProcessor();
            processor.Exec();
            handheld.WaitForExit();
            processor.Stop();

            DataSet ds = User.RemotingFactory.CreatePDataAccess().DataSetLoad(User.HostName, "Sheet",
                "select SheetCode, StatusID, Quantity, PosID, MakerID from BRT_AfterSaleOrderSheet order by SheetID desc");
            foreach (DataRow row in ds.Tables[0].Rows)
                Console.WriteLine("sheet in the database: {0} status {1} quantity {2:0} POS {3} maker {4}", row["SheetCode"], row["StatusID"], row["Quantity"], row["PosID"], row["MakerID"]);
            return 0;
        }

        /// <summary>Starts the handheld terminal stand-in (out/handheld) on port with those commands; returns once its port is there.</summary>
        static Process Handheld(string port, int address, string commands)
        {
            Process p = new Process
            {
                StartInfo = new ProcessStartInfo(Path.Combine(Application.StartupPath, "handheld"), port + " " + address + " " + commands)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                },
            };
            p.OutputDataReceived += (s, e) => { if (e.Data != null) Console.WriteLine("handheld: " + e.Data); };
            p.Start();
            p.BeginOutputReadLine();
            for (int i = 0; i < 100 && !File.Exists(port); i++) System.Threading.Thread.Sleep(50);
            return p;
        }
    }
}
