/*
 * Shows a sheet's event history in a read-only grid. InitGrid and Load are shared with the
 * approval window, which lists the same history.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace P001.M050
{
    /// <summary>The event history of a sheet (BP_SheetEvent): what was done to it, when and by whom.</summary>
    public class F001 : DevExpress.XtraEditors.XtraForm
    {
        readonly DataGridView grid = new DataGridView();

        /// <param name="sheetTypeID">the sheet's module code, e.g. "50010"</param>
        public F001(string sheetTypeID, string sheetTypeName, int sheetID, string sheetCode)
        {
            this.Text = sheetTypeName + " " + sheetCode + " 事件记录";
            this.Size = new Size(700, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            InitGrid(this.grid);
            this.Controls.Add(this.grid);
            // The module code must be numeric text: "50010" becomes 50010, and anything else makes
            // Convert.ToInt32 throw before the form shows.
            this.grid.DataSource = Load(Convert.ToInt32(sheetTypeID), sheetID);
        }

        internal static void InitGrid(DataGridView grid)
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>The sheet's events, oldest first, with captions for the grid.</summary>
        internal static DataTable Load(int sheetTypeID, int sheetID)
        {
            string sql = "select EventName, EventDate, UserName, Remark from BP_SheetEvent where SheetTypeID = @SheetTypeID and SheetID = @SheetID order by EventDate, EventID";
            Hashtable parameters = new Hashtable { { "@SheetTypeID", sheetTypeID }, { "@SheetID", sheetID } };
            // Tables[0] is read without a count check, so the load must return at least one table.
            DataTable dt = ClientSys.User.RemotingFactory.CreatePDataAccess().DataSetLoad(ClientSys.User.HostName, "BP_SheetEvent", sql, parameters).Tables[0];
            string[] captions = { "事件", "时间", "操作人", "备注" };
            // Captions replace column names by position, so they follow the select list's order:
            // EventName becomes 事件, EventDate becomes 时间, and so on. Any columns beyond the four
            // captions keep their names.
            for (int i = 0; i < captions.Length && i < dt.Columns.Count; i++) dt.Columns[i].ColumnName = captions[i];
            return dt;
        }
    }
}
