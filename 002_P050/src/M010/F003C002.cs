/*
 * Shows the warehouses linked to one posid in a grid bound to the shared DataSet's FOT_Storage
 * table, with an IsSelect check column. LoadControl must run first: it binds the grid and reloads
 * the table. The search button filters by warehouse code, and the check box then sets the flag on
 * visible rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using HX.PublicModule;
using RemotingUtility;

namespace P050.M010
{
    public partial class F003C002 : ModuleControl
    {
        public IRDataAccess da = null;
        private string posid = "-1";
        System.Windows.Forms.BindingSource bsMain = new BindingSource();

        public F003C002()
        {
        }
        public F003C002(IRDataAccess da, DataSet ds,string posid)
            : base(ds)
        {
            InitializeComponent();
            this.da = da;
            this.posid = posid;
        }

        public override void LoadControl()
        {
            bsMain.DataSource = ds;
            bsMain.DataMember="FOT_Storage";
            gcSto.DataSource = bsMain;
            // A null posid becomes an empty string, and apostrophes are doubled so the value stays
            // one SQL literal.
            string sql = "SELECT FOR_PosStorage.PosID, FOR_PosStorage.StoID, FOT_Storage.StoCode, FOT_Storage.StoName FROM FOR_PosStorage INNER JOIN FOT_Storage ON FOR_PosStorage.StoID = FOT_Storage.StoID where FOR_PosStorage.PosID = '" + (posid ?? "").Replace("'", "''") + "'";
            // Clearing first stops rows loaded for an earlier posid from staying in the table
            // after the merge.
            ds.Tables["FOT_Storage"].Clear();
            ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "FOT_Storage", sql));
            ds.AcceptChanges();
        }

        private void ceALL_EditValueChanged(object sender, EventArgs e)
        {
            // A null EditValue converts to false.
            bool bl = System.Convert.ToBoolean(ceALL.EditValue);

            // Sets the flag only on rows that match the current filter, so toggling the box
            // affects just the warehouses the user can see.
            foreach (DataRow row in ds.Tables["FOT_Storage"].Select(bsMain.Filter))
            {
                row["IsSelect"] = bl;
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // A code such as A'1 becomes 'A''1' inside the LIKE pattern. Every flag is then
            // cleared, including on rows the new filter hides.
            bsMain.Filter = "StoCode like '%" + txtStoCode.Text.Trim().Replace("'", "''") + "%'";
            foreach (DataRow row in ds.Tables["FOT_Storage"].Rows)
            {
                row["IsSelect"] = false;
            }
        }
    }
}
