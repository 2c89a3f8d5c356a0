/*
 * Lets the user pick one goods code from a modal window. The constructor builds a search box,
 * three buttons and a read-only grid, the form's Load runs a first search, and each search asks
 * LoadCodes for the matching rows. A pick stores the grid's current row in Selected and sets
 * DialogResult to OK, which closes the dialog. LoadCodes is also called on its own to look up an
 * exact code or barcode without showing the window.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace P001.M030
{
    /// <summary>The goods code window: goods codes whose code, barcode, goods code or name hold the typed text; OK (Enter, double click) picks one.</summary>
    public class F001 : DevExpress.XtraEditors.XtraForm
    {
        readonly TextBox txt_Search = new TextBox();
        readonly DataGridView grid = new DataGridView();

        public F001(string text)
        {
            this.Text = "选择商品";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(640, 420);
            // KeyPreview lets the form's KeyDown see Enter before the focused control does, so
            // Enter searches from the text box and picks from anywhere else.
            this.KeyPreview = true;
            Panel top = new Panel { Dock = DockStyle.Top, Height = 28 };
            Button btn_Search = new Button { Text = "查询", Dock = DockStyle.Right, Width = 70 };
            Button btn_OK = new Button { Text = "确定", Dock = DockStyle.Right, Width = 70 };
            Button btn_Cancel = new Button { Text = "取消", Dock = DockStyle.Right, Width = 70, DialogResult = DialogResult.Cancel };
            this.txt_Search.Dock = DockStyle.Fill;
            this.txt_Search.Text = text;
            top.Controls.AddRange(new Control[] { this.txt_Search, btn_Search, btn_OK, btn_Cancel });
            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.MultiSelect = false;
            this.grid.RowHeadersVisible = false;
            // The grid is added before the top panel, so the panel takes the top edge first and
            // the grid fills the space left below it.
            this.Controls.Add(this.grid);
            this.Controls.Add(top);
            this.CancelButton = btn_Cancel;
            btn_Search.Click += delegate { this.Search(); };
            btn_OK.Click += delegate { this.Pick(); };
            this.grid.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) this.Pick(); };
            this.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode != Keys.Enter) return;
                e.Handled = true;
                if (this.txt_Search.Focused) this.Search(); else this.Pick();
            };
            base.Load += delegate { this.Search(); };
        }

        /// <summary>The goods code picked.</summary>
        public DataRow Selected { get; private set; }

        /// <summary>Goods codes (View_GoodsCode) with a condition added to the where clause, its @Text taking text.</summary>
        internal static DataTable LoadCodes(string where, string text)
        {
            // The where text is appended after IsDeleted = 0, so it must be empty or begin with "
            // and". The text argument only fills @Text, so a where without @Text leaves it unused.
            string sql = "select GCodeID, GCodeCode, BarCode, GoodsID, GoodsCode, GoodsName, GSName, Color, Unit, Price from View_GoodsCode where IsDeleted = 0" + where + " order by GCodeCode";
            Hashtable parameters = new Hashtable();
            parameters["@Text"] = text;
            DataSet ds = ClientSys.User.RemotingFactory.CreatePDataAccess().DataSetLoad(ClientSys.User.HostName, "View_GoodsCode", sql, parameters);
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        void Search()
        {
            string t = this.txt_Search.Text.Trim();
            try
            {
                // Empty text lists every goods code. Otherwise typing 690 sends @Text as "%690%",
                // matched against code, barcode, goods code and name. If the load fails, the grid
                // keeps its previous rows.
                this.grid.DataSource = LoadCodes(t == "" ? "" : " and (GCodeCode like @Text or BarCode like @Text or GoodsCode like @Text or GoodsName like @Text)", "%" + t + "%");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        void Pick()
        {
            DataRowView row = this.grid.CurrentRow == null ? null : this.grid.CurrentRow.DataBoundItem as DataRowView;
            // With no current row, as in an empty grid, nothing is picked and the dialog stays
            // open.
            if (row == null) return;
            this.Selected = row.Row;
            this.DialogResult = DialogResult.OK;
        }
    }
}
