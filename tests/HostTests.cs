/*
 * Drives the program's own sheet browser, form loader and printing against the shared test
 * session, checking the results in its data, its forms and the printer's output files. Each test
 * logs in first; the printing test counts output before and after, so it does not depend on
 * earlier runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClientSys;
using ClientUtility;
using HX.PublicModule;
using Xunit;

namespace Tests
{
    /// <summary>The program on this machine as in the shop: culture, the names the code gives files, the printer.</summary>
    [Collection("Session")]
    public class HostTests
    {
        [Fact]
        public void SheetBrowseFindsTodaysSheetWithItsDefaultDates()
        {
            Session.LoginCashier();
            Assert.True(SheetManage.LoadSheetsDef());
            using (Client.MainForm main = new Client.MainForm())
            using (new DialogDriver())
            {
                main.Show();
                FormBase browse = (FormBase)SheetManage.Open("50011", null, main);
                browse.Search();
                // The seeded sale XS0001000001 falls within the browser's default date range, so
                // Search finds it without any date being set.
                Assert.Contains(browse.ds.Tables["BRT_PosSheet"].Rows.Cast<System.Data.DataRow>(), r => r["SheetCode"].ToString() == "XS0001000001");
                browse.Dispose();
                // Cleared after the browse form is gone, so the shared User state does not keep
                // the main window that the using block disposes.
                User.ParentForm = null;
            }
        }

        [Fact]
        public void FormsAreBuiltFromTheFileNamesTheCodeGives()
        {
            Session.LoginCashier();
            // The constructor arguments are the app ID, title, mode and sheet code; the assembly
            // and type are found from the DLL file name and the full type name.
            using (Form events = SheetManage.CreateInstance("P001.DLL", "P001.M050.F001", new object[] { "50010", "零售单", 1, "XS0001000001" }))
                Assert.IsType<P001.M050.F001>(events);
        }

        [Fact]
        public void ReceiptsAndDrawerCommandsReachThePrinter()
        {
            string raw = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rawprint", "PDF.bin");
            int before = Screens.PdfCount();
            // Zero when the raw file does not exist yet, so the first run also expects exactly
            // rawBefore + 4.
            long rawBefore = File.Exists(raw) ? new FileInfo(raw).Length : 0;

            new PrintBill().StartPrint("零售小票 XS0001000001\n合计 89.10", "");
            Assert.True(PrintBill.SendStringToPrinter("", "\x1b\x70\x00\x3c"));

            // The drawer command is the four-byte ESC/POS sequence ESC p 0 60, and only it goes to
            // the raw file; the receipt is expected as a PDF instead.
            Assert.Equal(rawBefore + 4, new FileInfo(raw).Length);
            // The PDF can appear late, so this polls up to 100 times at 200 ms (about 20 seconds)
            // before requiring exactly one new file.
            for (int i = 0; i < 100 && Screens.PdfCount() == before; i++) Thread.Sleep(200);
            Assert.Equal(before + 1, Screens.PdfCount());
        }
    }
}
