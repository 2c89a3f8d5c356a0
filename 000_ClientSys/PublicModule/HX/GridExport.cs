/*
 * Export asks the user for a target file, then Write turns the grid's visible columns into a
 * caption header line plus one line per row and saves it as UTF-8 text. The .xls choice uses tabs
 * as separators and the csv choice uses commas, and Cell escapes each value to suit the separator.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace HX.PublicModule
{
    /// <summary>Writes a grid's visible columns and rows to a file the user picks.</summary>
    internal static class GridExport
    {
        public static void Export(GridView gv, string name, bool excel)
        {
            // A null grid returns quietly, with no dialog and no message.
            if (gv == null) return;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.FileName = name + (excel ? ".xls" : ".csv");
                dlg.Filter = excel ? "Excel(*.xls)|*.xls" : "Csv(*.csv)|*.csv";
                // Cancelling returns before anything is written or announced.
                if (dlg.ShowDialog() != DialogResult.OK) return;
                Write(gv, dlg.FileName, excel ? "\t" : ",");
            }
            MessageBox.Show("导出成功！", "系统提示");
        }

        /// <summary>Excel reads the tab-separated text; the csv quotes every cell.</summary>
        public static void Write(GridView gv, string file, string sep)
        {
            StringBuilder sb = new StringBuilder();
            string line = "";
            foreach (GridColumn c in gv.Columns)
                if (c.Visible) line += (line == "" ? "" : sep) + Cell(c.Caption, sep);
            sb.AppendLine(line);
            for (int i = 0; i < gv.RowCount; i++)
            {
                line = "";
                // A flag marks the first cell rather than an empty-line test, because with tabs an
                // empty first value leaves the line empty.
                bool first = true;
                foreach (GridColumn c in gv.Columns)
                {
                    if (!c.Visible) continue;
                    object v = gv.GetRowCellValue(i, c.FieldName);
                    // Both null and DBNull become an empty cell.
                    line += (first ? "" : sep) + Cell(v == null || v == DBNull.Value ? "" : v.ToString(), sep);
                    first = false;
                }
                sb.AppendLine(line);
            }
            File.WriteAllText(file, sb.ToString(), Encoding.UTF8);
        }

        static string Cell(string s, string sep)
        {
            s = (s ?? "").Replace("\r", " ").Replace("\n", " ");
            // For csv, He said "hi" becomes "He said ""hi""". Tab output is not quoted; tabs
            // inside a value become spaces.
            return sep == "," ? "\"" + s.Replace("\"", "\"\"") + "\"" : s.Replace("\t", " ");
        }
    }
}
