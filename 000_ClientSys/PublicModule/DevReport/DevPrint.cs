using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HX.Report;

namespace DevReport
{
    /// <summary>
    /// Prints a sheet through a report template: the layout Report\name.repx beside the program
    /// (made from the data the first time it is needed), titled with the name that
    /// ReportTemplate.xml's Report table gives the report's number (R50024 is ID 50024).
    /// </summary>
    public static class DevPrint
    {
        /// <summary>What to do with the report: print to the default printer, preview, or choose the printer first.</summary>
        public enum ReportOP
        {
            Print = 0,
            Preview = 1,
            Setup = 2
        }

        public static void PrintDevReport(int op, string rptName, params object[] args)
        {
            PrintDevReport((ReportOP)op, rptName, args);
        }

        /// <summary>args: the screen's DataSet, then the SheetID whose rows are printed (all rows without it).</summary>
        public static void PrintDevReport(ReportOP op, string rptName, params object[] args)
        {
            if (!Enum.IsDefined(typeof(ReportOP), op)) return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Report.RptName = Title(rptName);
                Report.RptDataSet = SheetData(args.OfType<DataSet>().First(), args.Length > 1 && args[1] != null ? args[1].ToString() : null);
                Report.FilePath = Path.Combine(Path.Combine(Application.StartupPath, "Report"), rptName + ".repx");
                if (!File.Exists(Report.FilePath)) Report.CreatReport(Report.FilePath, Report.RptDataSet);
                using (SheetPreview form = new SheetPreview())
                {
                    Cursor.Current = Cursors.Default;
                    if (op == ReportOP.Preview)
                    {
                        form.ShowDialog();
                        return;
                    }
                    if (op == ReportOP.Setup)
                    {
                        using (PrintDialog dialog = new PrintDialog { Document = form.Document, UseEXDialog = true })
                            if (dialog.ShowDialog() != DialogResult.OK) return;
                    }
                    form.Document.Print();
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>The report's name from ReportTemplate.xml, or rptName when it names none.</summary>
        internal static string Title(string rptName)
        {
            DataTable reports = ClientSys.User.DSReportTemplate.Tables["Report"];
            string id = Regex.Match(rptName, @"\d+$").Value;
            if (reports != null && id != "" && reports.Columns.Contains("ID") && reports.Columns.Contains("Name"))
                foreach (DataRow row in reports.Rows)
                    if (Convert.ToString(row["ID"]) == id) return Convert.ToString(row["Name"]);
            return rptName;
        }

        /// <summary>A copy of ds holding, in every table with a SheetID column, only that sheet's rows.</summary>
        internal static DataSet SheetData(DataSet ds, string sheetId)
        {
            DataSet copy = ds.Copy();
            copy.EnforceConstraints = false;
            if (string.IsNullOrEmpty(sheetId)) return copy;
            foreach (DataTable table in copy.Tables)
            {
                if (!table.Columns.Contains("SheetID")) continue;
                foreach (DataRow row in table.Select().Where(r => Convert.ToString(r["SheetID"]) != sheetId).ToArray())
                    table.Rows.Remove(row);
            }
            return copy;
        }

        /// <summary>The report preview, whose document also prints without being shown.</summary>
        private class SheetPreview : PreviewForm
        {
            public PrintDocument Document { get { return preview.Document; } }
        }
    }
}
