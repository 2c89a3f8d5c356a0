/*
 * Picks a report layout file (.repx) from the Report folder under the startup path and previews it
 * through the static Report properties. Print maps a sheet name to a bare report name through
 * ReportManage and lets the user choose a style variant when variant files exist. It then sets
 * RptName, ExtendName, FilePath and RptDataSet before opening PreviewForm modally. PrintDirect is
 * separate: it shows PreviewFormDirect for a named report assembly and report, either modally or
 * as an MDI child.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using HX.Report;

namespace ClientUtility
{
    /// <summary>
    /// 报表打印
    /// </summary>
    public class Prints
	{
		public Prints(){}

        public void Print(string FileName,DataSet ds)
        {
            try
            {
                // An empty or unknown sheet name gives an empty report name.
                string rptName = GetPrintFileName(FileName);
                Report.RptName = rptName;
                string extendName = GetPrintExtendName(rptName, ds);
                Report.ExtendName = extendName;
                // null means the style dialog was cancelled; RptName and ExtendName are already
                // assigned, but FilePath and the data set stay unchanged.
                if (extendName == null) return;
                if (extendName == "")
                {
                    Report.FilePath = Application.StartupPath + "\\Report\\" + rptName + ".repx";
                }
                else
                {
                    // Example: report "Sale" with style "A" resolves to Report\Sale.A.repx.
                    Report.FilePath = Application.StartupPath + "\\Report\\" + rptName + "." + extendName + ".repx";
                }
                Cursor.Current = Cursors.WaitCursor;
                // The previous data set is disposed and the caller's data is merged into a new
                // one, so Report does not keep the caller's DataSet object.
                if (Report.RptDataSet != null)
                {
                    Report.RptDataSet.Dispose();
                }
                Report.RptDataSet = new DataSet();
                Report.RptDataSet.Merge(ds);
                PreviewForm form = new PreviewForm();
                // ShowDialog blocks until the preview closes, and only then is the cursor reset.
                form.ShowDialog();
                Application.DoEvents();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Reduces a configured path to the bare name: "Rpt\\Sale.repx" becomes "Sale". Only the
        /// part before the first dot is kept, so "Sale.A.repx" also becomes "Sale".
        /// </summary>
        private string GetPrintFileName(string FileName)
        {
            string fileName;
            if (FileName != null && FileName.Trim() != "")
            {
                fileName = ReportManage.GetReportName(FileName);
            }
            else
            {
                return "";
            }
            string[] pathParts;
            pathParts = fileName.Split('\\');
            fileName = pathParts[pathParts.Length - 1];
            if (fileName.EndsWith(".repx"))
            {
                string[] nameParts = fileName.Split('.');
                fileName = nameParts[0];
            }
            return fileName;
        }
        private string GetPrintExtendName(string fileName, DataSet ds)
        {
            string folder = Application.StartupPath + "\\Report\\";
            // Variant layouts follow the pattern name.style.repx; the base name.repx does not
            // match this pattern.
            string[] files = Directory.GetFiles(folder, fileName + ".*.repx");
            SelectStyle frm = new SelectStyle(files, folder);
            string result = "";
            if (files.Length > 0)
            {
                // The dialog appears only when variants exist; any result other than OK returns
                // null, which Print treats as cancel.
                DialogResult dr = frm.ShowDialog();
                Application.DoEvents();
                if (dr != DialogResult.OK)
                {
                    return null;
                }
                result = frm.SelectValue;
            }
            else
            {
                // With no variants, a missing base layout is generated from the data set, so the
                // preview always has a file to open. An empty result selects this base layout.
                string baseLayoutPath = folder + fileName + ".repx";

                if (!File.Exists(baseLayoutPath))
                {
                    Report.CreatReport(baseLayoutPath, ds);
                }
            }
            return result;
        }
        public static void PrintDirect(Form parent, string rptdll, string rptname, object[] obj)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                PreviewFormDirect form = new PreviewFormDirect(rptdll, rptname, obj);
                // With no parent the preview is modal. Otherwise it becomes a non-blocking MDI
                // child, and the parent must be an MDI container for the MdiParent assignment to
                // succeed.
                if (parent == null)
                {
                    form.ShowDialog();
                }
                else
                {
                    form.MdiParent = parent;
                    form.Show();
                }
                Application.DoEvents();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;                
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
