/*
 * Sends output to printers in two ways. The static methods hand bytes straight to the Windows
 * spooler with the "RAW" data type. They go through the open printer, start document, start page,
 * write, end page, end document and close printer sequence, after copying managed data into
 * unmanaged memory and freeing it afterwards. The instance path uses a PrintDocument instead. A
 * StartPrint overload stores either a stream or a text and calls Print, which raises PrintPage.
 * docToPrint_PrintPage then draws the stream in one piece or splits the text on "{图片:path}"
 * markers and draws each image between the text blocks.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;

using System.Runtime.InteropServices;
using ClientSys;

namespace ClientUtility
{
    public class PrintBill
    {        
        // Structure and API declarions:
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
        public class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }
        #region IMPORTED PROTOTYPES

        /// <summary>
        /// The ANSI entry points are named explicitly, so strings are marshalled as single-byte
        /// code page text.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint="OpenPrinterA", SetLastError=true, CharSet=CharSet.Ansi,ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        [DllImport("winspool.Drv", EntryPoint="ClosePrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint="StartDocPrinterA", SetLastError=true, CharSet=CharSet.Ansi, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

        [DllImport("winspool.Drv", EntryPoint="EndDocPrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint="StartPagePrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint="EndPagePrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        [DllImport("winspool.Drv", EntryPoint="WritePrinter", SetLastError=true, ExactSpelling=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);
        #endregion
        
        /// <summary>
        /// Each End or Close call runs only after its matching Start or Open succeeded, so handles
        /// are released on every path that acquired them. The result is true only when WritePrinter
        /// itself returned true.
        /// </summary>
        public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, Int32 dwCount)
        {
            Int32 dwError = 0, dwWritten = 0;
            IntPtr hPrinter = new IntPtr(0);
            DOCINFOA di = new DOCINFOA();
            bool bSuccess = false;

            // "RAW" makes the spooler pass the bytes to the device unchanged, without driver
            // rendering.
            di.pDataType = "RAW";

            if (OpenPrinter(szPrinterName, out hPrinter, IntPtr.Zero))
            {

                if (StartDocPrinter(hPrinter, 1, di))
                {

                    if (StartPagePrinter(hPrinter))
                    {

                        bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);

                        EndPagePrinter(hPrinter);

                    }

                    EndDocPrinter(hPrinter);

                }

                ClosePrinter(hPrinter);

            }
            if (bSuccess == false)
            {

                // Possible only because the imports set SetLastError; it is read just when sending
                // failed.
                dwError = Marshal.GetLastWin32Error();

            }
            return bSuccess;
        }
        /// <summary>
        /// Reads the whole file into memory. FileMode.Open throws when the file does not exist, and
        /// Convert.ToInt32 throws OverflowException for files longer than Int32.MaxValue bytes.
        /// </summary>
        public static bool SendFileToPrinter(string szPrinterName, string szFileName)
        {

            using (FileStream fs = new FileStream(szFileName, FileMode.Open))
            using (BinaryReader br = new BinaryReader(fs))
            {
            Byte[] rgBytes = new Byte[fs.Length];
            bool bSuccess = false;

            IntPtr pUnmanagedBytes = new IntPtr(0);
            int nLength;
            nLength = Convert.ToInt32(fs.Length);

            rgBytes = br.ReadBytes(nLength);
            // The finally block frees this buffer even when copying or sending throws.
            pUnmanagedBytes = Marshal.AllocCoTaskMem(nLength);
            try
            {
            Marshal.Copy(rgBytes, 0, pUnmanagedBytes, nLength);

            bSuccess = SendBytesToPrinter(szPrinterName, pUnmanagedBytes, nLength);
            }
            finally
            {
            Marshal.FreeCoTaskMem(pUnmanagedBytes);
            }

            return bSuccess;
            }
        }
        /// <summary>
        /// An empty printer name falls back to the default printer, read from a new PrintDocument's
        /// settings.
        /// </summary>
        public static bool SendStringToPrinter(string szPrinterName,string szString)
        {
            if (szPrinterName == "")
            {
                PrintDocument pd = new PrintDocument();
                szPrinterName = pd.PrinterSettings.PrinterName;
            }
            IntPtr pBytes;
            Int32 dwCount;

            dwCount = szString.Length;
            // Encoding.Default is the system code page, so the byte count can differ from
            // szString.Length; for example, a double-byte code page turns each Chinese character
            // into two bytes. Only bts.Length is passed on.
            byte[] bts = System.Text.Encoding.Default.GetBytes(szString);
            pBytes = Marshal.AllocCoTaskMem( bts.Length);
            Marshal.Copy(bts, 0, pBytes, bts.Length);

            bool bSent = SendBytesToPrinter(szPrinterName,pBytes, bts.Length);
            Marshal.FreeCoTaskMem(pBytes);
            return bSent;

        }

        // Print the file.
        StreamReader streamToPrint;
        /// <summary>
        /// One document per instance; the constructor hooks its PrintPage handler once, and each
        /// StartPrint reuses it.
        /// </summary>
        PrintDocument docToPrint = new PrintDocument();
        /// <summary>
        /// Text for the string overload of StartPrint; it is used only while streamToPrint is null.
        /// </summary>
        string context = "";
        public PrintBill()
        {
            docToPrint.PrintPage += new PrintPageEventHandler(docToPrint_PrintPage);
        }
        /// <summary>
        /// Margins are zeroed and an empty printer name keeps the current printer; Print runs
        /// synchronously and raises PrintPage. Because the handler checks the stream first, a
        /// stream set on this instance takes precedence over any later context.
        /// </summary>
        public void StartPrint(StreamReader streamToPrint,string printer)
        {
            this.streamToPrint = streamToPrint;
            docToPrint.DefaultPageSettings.Margins.Left = 0;
            docToPrint.DefaultPageSettings.Margins.Top = 0;
            if (printer != "")
                docToPrint.PrinterSettings.PrinterName = printer;
            docToPrint.Print();
        }
        public void StartPrint(string context,string printer)
        {
            this.context = context;
            docToPrint.DefaultPageSettings.Margins.Left = 0;
            docToPrint.DefaultPageSettings.Margins.Top = 0;
            if (printer != "")
                docToPrint.PrinterSettings.PrinterName = printer;
            docToPrint.Print();
        }
        private void docToPrint_PrintPage(object sender,PrintPageEventArgs e)
        {
            // Font family and size come from the shared User settings.
            Font printFont = new Font(User.FamilyName, User.PosFontSize, FontStyle.Regular);
            if (streamToPrint != null)
            {
                string streamLine = null;
                // The rest of the stream is drawn as a single string at the margin origin.
                // HasMorePages is never set, so everything lands on one page.
                streamLine = streamToPrint.ReadToEnd();
                e.Graphics.DrawString(streamLine, printFont, Brushes.Black, e.MarginBounds.X, e.MarginBounds.Y);
            }
            else
            {           
                float yPos= e.MarginBounds.Y;
                string str = context;
                // The marker is four characters long, so the image path starts at index + 4.
                int index = str.IndexOf("{图片:");
                while (index >= 0)
                {
                    int nextindex = str.IndexOf("}",index);
                    // A closing brace must come after the marker; if none follows, the loop stops
                    // and the rest prints as plain text. Example: "abc{图片:x.png}def" has index 3
                    // and nextindex 12, so pic is Substring(7, 5), "x.png".
                    if (nextindex > index + 3)
                    {
                        string pic = str.Substring(index+4, nextindex - index-4);
                        string textBefore = str.Substring(0, index);
                        // Measuring is limited to the page width, so the wrapped height can
                        // advance yPos correctly.
                        SizeF szValue = e.Graphics.MeasureString(textBefore, printFont, e.PageBounds.Width);
                        RectangleF txtValue = new RectangleF(e.PageBounds.X, yPos, szValue.Width, szValue.Height);
                        e.Graphics.DrawString(textBefore, printFont, Brushes.Black, txtValue);
                        yPos += szValue.Height;
                        Image image = Image.FromFile(pic);
                        RectangleF imgValue = new RectangleF(e.PageBounds.X,yPos, image.Width, image.Height);
                        // Wider images are scaled to the page width and keep their aspect ratio,
                        // so 1200x600 on an 800-wide page becomes 800x400. Narrower images keep
                        // their size and are centred horizontally.
                        if (image.Width > e.PageBounds.Width)
                        {
                            imgValue.Width = e.PageBounds.Width;
                            imgValue.Height = (e.PageBounds.Width * image.Height) / image.Width;
                        }
                        else
                        {
                            imgValue.Width = image.Width;
                            imgValue.X = e.PageBounds.X+(e.PageBounds.Width - image.Width) / 2;
                        }
                        e.Graphics.DrawImage(image, imgValue);
                        yPos += imgValue.Height;
                        index=nextindex+1;
                        // Trimming str to the text after the brace lets the next textBefore start
                        // at the new beginning, "def" in the example above.
                        str=str.Substring(index);
                        index= str.IndexOf("{图片:");
                    }
                    else
                    {
                        break;
                    }
                }
                // Any text after the last marker is drawn below the last image or text block, on
                // the same single page.
                e.Graphics.DrawString(str, printFont, Brushes.Black,e.PageBounds.X, yPos);
            }
        }
    }
}
