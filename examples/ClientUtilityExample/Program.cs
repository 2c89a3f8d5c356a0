// An example of ClientUtility's calls that the program itself does not make: it logs the seeded
// cashier in as TOPMR.exe does, prints a sheet through Prints (with the layout ReportDef.xml
// names, and with a report class of its own), gets a help code, exports and syncs a procedure's
// data through DataManage and runs one franchisee export through DBHelper. Run it from out/
// with the servers started (scripts/servers.sh start --sample).
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;

namespace ClientUtilityExample
{
    /// <summary>The example's own report for Prints.PrintDirect: a sheet's lines, one a row.</summary>
    public class SheetReport : PrintDocument
    {
        public SheetReport(DataTable lines)
        {
            DocumentName = "ClientUtilityExample";
            PrintPage += (s, e) =>
            {
                using (Font font = new Font(FontFamily.GenericMonospace, 10F))
                {
                    float y = e.MarginBounds.Top;
                    e.Graphics.DrawString("零售单 " + lines.Rows[0]["SheetCode"], font, Brushes.Black, e.MarginBounds.Left, y);
                    foreach (DataRow row in lines.Rows)
                        e.Graphics.DrawString(row["GoodsCode"] + "  " + row["GoodsName"] + "  x" + row["Quantity"] + "  " + row["SaleAmount"],
                            font, Brushes.Black, e.MarginBounds.Left, y += 2 * font.Height);
                }
            };
        }
    }

    public static class Program
    {
        [STAThread]
        public static int Main()
        {
            Client.Program.Connect();
            string message;
            if (!new LoginForm("store").Login("1001", "1001", out message) || !PermissionManage.LoadPermission()
                || !SysOptionManage.LoadSysOption() || !ReportManage.LoadReportDef())
            {
                Console.WriteLine("login failed: " + message);
                return 1;
            }
            Console.WriteLine("logged in: " + User.UserCode + " at store " + User.LocationCode);

            // The store's retail sales lines (procedure Report_TerminalReport), asked for as the
            // terminal report of the sale screen (F013C002) asks for them.
            ArrayList names = new ArrayList { "@query", "@UserID", "@LocID", "@StoID", "@IsSys" };
            ArrayList values = new ArrayList { "", User.UserID, User.LocationID, "", User.IsSys };
            DataSet exported = DataManage.DataExport_XSD("Report_TerminalReport", names, values);
            string[] shown = { "SheetCode", "GoodsCode", "GoodsName", "Quantity", "SaleAmount" };
            Rows("exported", exported.Tables["TerminalReport"], shown);
            DataSet synced = DataManage.SyncDataExport("Report_TerminalReport", names, values);
            Rows("synced", synced.Tables["TerminalReport"], shown);
            DataManage.DataExportSyncData();
            string syncFolder = Path.Combine(Path.Combine(Application.StartupPath, "SyncData"), User.LocationCode + "_" + User.UserCode);
            foreach (DataTable table in DataManage.ReadXml(syncFolder).Tables)
                Rows("sync data in " + syncFolder, table, shown);

            // The sale's lines printed: by the layout ReportDef.xml names for the retail sheet
            // browse screen, then by the report class above. Each preview's print button is pressed.
            DataTable lines = new DataView(exported.Tables["TerminalReport"]).ToTable("Sheet", false, shown);
            DataSet sheet = new DataSet();
            sheet.Tables.Add(lines);
            string pdfFolder = Path.Combine(Application.StartupPath, "pdf");
            int pdfs = Directory.Exists(pdfFolder) ? Directory.GetFiles(pdfFolder, "*.pdf").Length : 0;
            Timer press = new Timer { Interval = 300 };
            press.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.OfType<HX.Report.PreviewFormBase>().ToList())
                {
                    ToolStripItem print = form.Controls.OfType<ToolStrip>().First().Items.Cast<ToolStripItem>().First(i => i.Text == "打印");
                    print.PerformClick();
                    Console.WriteLine("printed: " + form.Text);
                    form.Close();
                }
            };
            press.Start();
            new Prints().Print("P050.M010.F002", sheet);
            Console.WriteLine("layout: " + HX.Report.Report.FilePath);
            Prints.PrintDirect(null, "ClientUtilityExample.exe", typeof(SheetReport).FullName, new object[] { lines });
            press.Stop();
            for (int i = 0; i < 40 && (!Directory.Exists(pdfFolder) || Directory.GetFiles(pdfFolder, "*.pdf").Length < pdfs + 2); i++)
                System.Threading.Thread.Sleep(500);
            string[] printed = Directory.Exists(pdfFolder) ? Directory.GetFiles(pdfFolder, "*.pdf").OrderBy(File.GetLastWriteTime).Skip(pdfs).ToArray() : new string[0];
            foreach (string pdf in printed)
                Console.WriteLine("PDF: " + pdf);
            if (printed.Length == 0)
                Console.WriteLine("no new PDF in " + pdfFolder + " (the printer writes where the last scripts/servers.sh start pointed it)");

            Console.WriteLine("help code of 零售开单 ab1: " + HelpCode.getHelpCode("零售开单 ab1"));

            // The franchisees' goods (option 1022 on): each franchisee's database reached through
            // DBHelper by the DBConn of its FOT_RelatedUnit row.
            ArrayList customer = new ArrayList { "a" };
            DataSet franchisee = DataManage.DataExport("", new ArrayList { "@sql" },
                new ArrayList { "select top 100000 * from (select GoodsCode, GoodsName, Price from FGT_Goods) t" }, customer);
            foreach (DataTable table in franchisee.Tables)
                Rows("franchisee rows", table, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            return 0;
        }

        private static void Rows(string what, DataTable table, string[] columns)
        {
            Console.WriteLine(what + ": " + table.TableName + ", " + table.Rows.Count + " rows");
            Console.WriteLine("  " + string.Join("  ", columns));
            foreach (DataRow row in table.Rows)
                Console.WriteLine("  " + string.Join("  ", columns.Select(c => row[c])));
        }
    }
}
