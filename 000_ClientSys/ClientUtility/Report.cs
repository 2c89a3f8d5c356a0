using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace HX.Report
{
    /// <summary>
    /// The report to preview next: its layout file and its data. A layout (.repx here) is an XML
    /// list of the tables and columns to print, made from the data the first time it is needed.
    /// </summary>
    public static class Report
    {
        public static string RptName;
        public static string ExtendName;
        public static string FilePath;
        public static DataSet RptDataSet;

        /// <summary>Writes a layout that prints every table and column of ds.</summary>
        public static void CreatReport(string filePath, DataSet ds)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            using (XmlWriter w = XmlWriter.Create(filePath, new XmlWriterSettings { Indent = true }))
            {
                w.WriteStartElement("Report");
                foreach (DataTable table in ds.Tables)
                {
                    w.WriteStartElement("Table");
                    w.WriteAttributeString("Name", table.TableName);
                    foreach (DataColumn column in table.Columns)
                    {
                        w.WriteStartElement("Column");
                        w.WriteAttributeString("Name", column.ColumnName);
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>The report's text lines: for each layout table its name, the column names, then one line a row.</summary>
        internal static List<string> Lines(string filePath, DataSet ds)
        {
            List<string> lines = new List<string>();
            XmlDocument layout = new XmlDocument();
            layout.Load(filePath);
            foreach (XmlElement t in layout.SelectNodes("/Report/Table"))
            {
                DataTable table = ds.Tables[t.GetAttribute("Name")];
                if (table == null) continue;
                List<string> columns = new List<string>();
                foreach (XmlElement c in t.SelectNodes("Column"))
                    if (table.Columns.Contains(c.GetAttribute("Name"))) columns.Add(c.GetAttribute("Name"));
                lines.Add(table.TableName);
                lines.Add(string.Join("  ", columns));
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    lines.Add(string.Join("  ", columns.ConvertAll(c => Convert.ToString(row[c]))));
                }
                lines.Add("");
            }
            return lines;
        }
    }

    /// <summary>Previews and prints a document: a print preview with a print button.</summary>
    public class PreviewFormBase : Form
    {
        protected readonly PrintPreviewControl preview = new PrintPreviewControl { Dock = DockStyle.Fill };

        public PreviewFormBase()
        {
            Text = "打印预览";
            WindowState = FormWindowState.Maximized;
            ToolStrip bar = new ToolStrip { Dock = DockStyle.Top };
            // Mono's preview leaves its own controller on the document: printing takes the printer's back.
            bar.Items.Add("打印", null, (s, e) =>
            {
                if (preview.Document == null) return;
                preview.Document.PrintController = new StandardPrintController();
                preview.Document.Print();
            });
            bar.Items.Add("关闭", null, (s, e) => Close());
            Controls.Add(preview);
            Controls.Add(bar);
        }
    }

    /// <summary>Previews Report.RptDataSet laid out by Report.FilePath.</summary>
    public class PreviewForm : PreviewFormBase
    {
        public PreviewForm()
        {
            Text = "打印预览 - " + Report.RptName;
            List<string> lines = Report.Lines(Report.FilePath, Report.RptDataSet);
            int next = 0;
            List<string> printed = null;
            PrintDocument document = new PrintDocument { DocumentName = Report.RptName };
            document.BeginPrint += (s, e) => { next = 0; printed = null; };
            document.PrintPage += (s, e) =>
            {
                // Mono's printer (not the preview) takes the page's hundredths of an inch for points: scaled back, the lines fit the paper.
                if (!(document.PrintController is PreviewPrintController)) e.Graphics.ScaleTransform(0.72F, 0.72F);
                using (Font font = new Font(FontFamily.GenericMonospace, 9F))
                {
                    // A line wider than the page goes on over the lines below it, so every column is printed.
                    if (printed == null) printed = lines.SelectMany(l => Wrap(e.Graphics, font, l, e.MarginBounds.Width)).ToList();
                    float y = e.MarginBounds.Top;
                    for (; next < printed.Count && y + font.Height <= e.MarginBounds.Bottom; next++, y += font.Height)
                        e.Graphics.DrawString(printed[next], font, Brushes.Black, e.MarginBounds.Left, y);
                }
                e.HasMorePages = next < printed.Count;
            };
            preview.Document = document;
        }

        /// <summary>A line in pieces that each fit the width, broken between its columns.</summary>
        static List<string> Wrap(Graphics g, Font font, string line, float width)
        {
            List<string> pieces = new List<string>();
            string piece = null;
            foreach (string cell in line.Split(new[] { "  " }, StringSplitOptions.None))
            {
                string longer = piece == null ? cell : piece + "  " + cell;
                if (piece != null && g.MeasureString(longer, font).Width > width) { pieces.Add(piece); piece = cell; }
                else piece = longer;
            }
            pieces.Add(piece);
            return pieces;
        }
    }

    /// <summary>Previews a report class of a report DLL, made with the given arguments (a PrintDocument).</summary>
    public class PreviewFormDirect : PreviewFormBase
    {
        public PreviewFormDirect(string rptdll, string rptname, object[] obj)
        {
            Assembly assembly = Assembly.LoadFrom(Path.Combine(Application.StartupPath, rptdll));
            Type type = assembly.GetType(rptname, true);
            preview.Document = (PrintDocument)Activator.CreateInstance(type, obj);
        }
    }

    /// <summary>Lets the user pick one style of a report (Report\name.style.repx); SelectValue holds the style.</summary>
    public class SelectStyle : Form
    {
        private readonly ListBox list = new ListBox();
        public string SelectValue = "";

        public SelectStyle(string[] files, string folder)
        {
            Text = "选择打印样式";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 200);
            list.SetBounds(10, 10, 240, 145);
            foreach (string file in files)
            {
                string[] parts = Path.GetFileName(file).Split('.');
                list.Items.Add(parts[parts.Length - 2]);
            }
            if (list.Items.Count > 0) list.SelectedIndex = 0;
            Button ok = new Button { Text = "确定", Bounds = new Rectangle(90, 165, 75, 25) };
            Button cancel = new Button { Text = "取消", Bounds = new Rectangle(175, 165, 75, 25), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => { SelectValue = (string)list.SelectedItem ?? ""; DialogResult = DialogResult.OK; };
            list.DoubleClick += (s, e) => ok.PerformClick();
            Controls.AddRange(new Control[] { list, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
