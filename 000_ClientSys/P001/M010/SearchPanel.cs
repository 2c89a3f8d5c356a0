/*
 * Builds the drop-down of a search pop-up for one RepositoryItemPopupContainerEditBase. The item's
 * Popup event calls Open, which remembers the editor, seeds the search box and fills the grid
 * through item.Search. A pick from the OK button, Enter or a double click sends the focused row to
 * item.Pick, together with the editor that Open stored. item.Pick fills ValueList and the bound
 * row and closes the drop-down, so Open must run before any pick.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace P001.M010
{
    /// <summary>
    /// The drop-down of a search pop-up: the text to look for, the matching rows, and OK, which
    /// (like Enter or a double click on a row) hands the focused row back to the editor.
    /// </summary>
    public class SearchPanel : PopupContainerControl
    {
        readonly RepositoryItemPopupContainerEditBase item;
        readonly TextBox txt_Search = new TextBox();
        readonly Button btn_Search = new Button();
        readonly Button btn_OK = new Button();
        readonly DataGridView grid = new DataGridView();
        BaseEdit edit;

        public SearchPanel(RepositoryItemPopupContainerEditBase item)
        {
            this.item = item;
            this.Size = new Size(460, 280);
            Panel top = new Panel { Dock = DockStyle.Top, Height = 28 };
            this.btn_Search.Text = "查询";
            this.btn_Search.Dock = DockStyle.Right;
            this.btn_Search.Width = 60;
            this.btn_OK.Text = "确定";
            this.btn_OK.Dock = DockStyle.Right;
            this.btn_OK.Width = 60;
            this.txt_Search.Dock = DockStyle.Fill;
            top.Controls.Add(this.txt_Search);
            top.Controls.Add(this.btn_Search);
            top.Controls.Add(this.btn_OK);
            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.MultiSelect = false;
            this.grid.RowHeadersVisible = false;
            this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // The grid is added before the top panel so the panel docks first and the filled grid
            // takes the space left below it; txt_Search is added before its buttons for the same
            // reason.
            this.Controls.Add(this.grid);
            this.Controls.Add(top);
            this.btn_Search.Click += delegate { this.Search(); };
            this.btn_OK.Click += delegate { this.Pick(); };
            // A header double click gives RowIndex -1, so it is ignored.
            this.grid.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) this.Pick(); };
            this.grid.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { e.Handled = true; this.Pick(); } };
            this.txt_Search.KeyDown += delegate(object s, KeyEventArgs e)
            {
                // Enter searches at once, and a result of exactly one row is picked without
                // further action; Down moves focus into the grid only when it has rows.
                if (e.KeyCode == Keys.Enter) { e.Handled = true; this.Search(); if (this.grid.Rows.Count == 1) this.Pick(); }
                else if (e.KeyCode == Keys.Down && this.grid.Rows.Count > 0) { e.Handled = true; this.grid.Focus(); }
            };
        }

        /// <summary>The pop-up opens for an editor: it looks for the editor's text.</summary>
        internal void Open(BaseEdit edit)
        {
            this.edit = edit;
            object v = edit.EditValue;
            // When the editor still shows the value last picked (the ValueList entry of
            // DisplayMember, else DataMember), the box starts empty, so reopening lists all rows.
            // Typed text instead becomes the search.
            this.txt_Search.Text = v == null || Equals(v, this.item.ValueList[this.item.DisplayMember != "" ? this.item.DisplayMember : this.item.DataMember]) ? "" : v.ToString();
            this.Search();
            this.txt_Search.Focus();
        }

        void Search()
        {
            try
            {
                DataTable dt = this.item.Search(this.txt_Search.Text.Trim());
                this.grid.DataSource = dt;
                foreach (DataGridViewColumn c in this.grid.Columns)
                    c.Visible = !c.Name.EndsWith("Sql", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception ex)
            {
                // On a failed search the grid is emptied and the message is shown as a warning,
                // while the drop-down stays open.
                this.grid.DataSource = null;
                MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        void Pick()
        {
            DataRowView row = this.grid.CurrentRow == null ? null : this.grid.CurrentRow.DataBoundItem as DataRowView;
            // With no current row the first row is taken; an empty grid picks nothing.
            if (row == null && this.grid.Rows.Count > 0) row = this.grid.Rows[0].DataBoundItem as DataRowView;
            if (row != null) this.item.Pick(this.edit, row.Row);
        }
    }
}
