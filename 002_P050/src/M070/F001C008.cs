/*
 * Edits the guide list of one store, kept in the FOT_PosGuide table of the DataSet shared with the
 * owning form. SetPos sets the store, and ShowControl loads that store's rows from the server once
 * and filters the grid to them. Add, Delete and the Enter key on the last row change the list in
 * memory. Importing opens an import form from P001.DLL, whose importEvent returns a DataTable; its
 * rows are appended, tracked in importedRows and saved at once, and RollBack removes them again if
 * an exception occurs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using RemotingUtility;
using HX.PublicModule;
using P001.M070;
using ClientUtility;

namespace P050.M070
{
    public partial class F001C008 : ModuleControl
    {
        private IRDataAccess da = null;
        private BindingSource bsGuide = new BindingSource();
        /// <summary>
        /// The value -1 means no store has been set yet; the import menu refuses to run while it
        /// holds.
        /// </summary>
        private int posid = -1;
        private string posname = "";
        private string poscode = "";
        /// <summary>
        /// Rows appended by the latest import, kept so that RollBack removes only those rows.
        /// </summary>
        private List<DataRow> importedRows = new List<DataRow>();

        /// <summary>
        /// Import form from the latest import click; importEvent closes it once all rows have been
        /// appended.
        /// </summary>
        private P001.M070.F001 frm = null;

        public F001C008()
        {
            InitializeComponent();
            
        }

        public F001C008(IRDataAccess da, DataSet ds)
            : base(ds)
        {
            InitializeComponent();
            this.da = da;
        }
        

        public override void LoadControl()
        {
            bsGuide.DataSource = ds;
            bsGuide.DataMember = "FOT_PosGuide";

            gc_Guide.DataSource = bsGuide;
            gv_Guide.KeyDown += new KeyEventHandler(FormKeyDown);

            // Registers the grid view and binding source with the ModuleControl base so it can end
            // their edits.
            this.GridViewObjs = new object[] {  gv_Guide };
            this.BindingSourceObjs = new object[] { bsGuide };
        }

        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Pressing Enter in the Name cell of the last row appends a blank guide row
                    // and puts the cursor on its Code cell, allowing continuous keyboard entry.
                    if (gv_Guide.FocusedColumn.FieldName == "Name" && gv_Guide.IsLastRow)
                    {
                        Add();
                        gv_Guide.MoveLast();
                        gv_Guide.FocusedColumn = gv_Guide.Columns["Code"];
                    }
                }
            }
            catch
            {
            }
        }

        public override void ShowControl()
        {
            try
            {
                // Guide rows are fetched while the table holds no rows for the current store.
                if (ds.Tables["FOT_PosGuide"].Select("PosID = '" + posid + "'").Length == 0)
                {
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "FOT_PosGuide",
                             "select * from FOT_PosGuide where IsDeleted = 0 and PosID ='" + posid + "'"));
                }
                // The table may hold rows for several stores loaded earlier, so the filter limits
                // the grid to the current posid.
                bsGuide.Filter = "PosID = '" + posid + "'";
            }
            catch
            {
            }
        }

        public void SetPos(int posid, string posname, string poscode)
        {
            this.posid = posid;
            this.posname = posname;
            this.poscode = poscode;
            // For example, poscode "A01" and posname "East" display as "A01—East"; an empty code
            // shows only the name.
            txt_Pos.Text = poscode == "" ? posname : poscode + "—" + posname;
        }

        public override void Add()
        {
            try
            {
                DataRow nrow = ds.Tables["FOT_PosGuide"].NewRow();
                // Each new row gets its ID from the server through GetTableID; if that call
                // throws, the empty catch means no row is added.
                nrow["ID"] = da.GetTableID(
                    ClientSys.User.HostName, "FOT_PosGuide");
                nrow["Code"] = "";
                nrow["Name"] = "";
                nrow["PosID"] = posid;
                nrow["IsDeleted"] = false;
                ds.Tables["FOT_PosGuide"].Rows.Add(nrow);
                gv_Guide.MoveLast();
            }
            catch
            {
            }
        }

        public override void Delete()
        {
            if (bsGuide.Current != null)
            {
                // On a DataView source, a row that was just added is removed outright, while a
                // loaded row is only marked Deleted so a later save can remove it.
                bsGuide.RemoveCurrent();
            }
        }

        private void 导出ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportDetailToExcel(gv_Guide, "5078");
        }

        private void importEvent(DataTable dt)
        {
            int rowindex = 0;
            importedRows.Clear();
            try
            {
                // An empty table does nothing at all: no rows are added, no save runs and the
                // import form stays open.
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    foreach (DataRow item in dt.Rows)
                    {
                        DataRow nrow = ds.Tables["FOT_PosGuide"].NewRow();
                        nrow["ID"] = da.GetTableID(
                            ClientSys.User.HostName, "FOT_PosGuide");
                        // Missing Code or Name columns produce empty strings rather than an
                        // exception, so a sheet with only one of them still imports.
                        if (dt.Columns.Contains("Code"))
                        {
                            nrow["Code"] = item["Code"].ToString();
                        }
                        else
                        {
                            nrow["Code"] = "";
                        }
                        if (dt.Columns.Contains("Name"))
                        {
                            nrow["Name"] = item["Name"].ToString();
                        }
                        else
                        {
                            nrow["Name"] = "";
                        }
                        nrow["PosID"] = posid;
                        nrow["IsDeleted"] = false;
                        ds.Tables["FOT_PosGuide"].Rows.Add(nrow);
                        importedRows.Add(nrow);
                        rowindex++;
                    }
                    frm.Close();
                    // Only FOT_PosGuide is saved here. If Save returns false, no message appears
                    // and the added rows stay unsaved in the table.
                    if (Utility.Save(da, ds, new string[] { "FOT_PosGuide" }, false))
                    {
                        MessageBox.Show("导入成功！");
                    }
                }
            }
            catch
            {
                // The count passed is the number of rows added before the exception, shown as 1
                // when none were added.
                RollBack(rowindex == 0 ? rowindex + 1 : rowindex);
            }
        }

        private void RollBack(int rows)
        {
            // Only the unsaved rows added by the import are removed; earlier unsaved edits stay.
            foreach (DataRow r in importedRows)
            {
                // Rows whose state is no longer Added are left in place.
                if (r.RowState == DataRowState.Added)
                    ds.Tables["FOT_PosGuide"].Rows.Remove(r);
            }
            // Clearing the list keeps a later RollBack from touching rows of this import.
            importedRows.Clear();
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }

        private void 导入ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (posid == -1)
            {
                MessageBox.Show("请选择门店！","系统提示");
                return;
            }
            MyHashTable ht = new MyHashTable();
            // Builds a map from ENName to CHName out of report template rows with ID '5031', and
            // passes it to the import form.
            foreach (DataRow row in ClientSys.User.DSReportTemplate.Tables[1].Select("ID='5031'"))
            {
                ht.Add(row["ENName"].ToString(), row["CHName"]);
            }
            // CreateInstance loads the import form from P001.DLL; a null result means nothing
            // opens and the click does nothing further.
            frm = (P001.M070.F001)SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", new object[] { ht });
            if (frm != null)
            {
                // The import form calls back into importEvent with its DataTable; each click makes
                // a new form and replaces frm.
                frm.importEvent += new P001.M070.F001.ImportEvent(importEvent);
                frm.MdiParent = ClientSys.User.ParentForm;
                frm.Show();
            }
        }

        
    }
}
