using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace P050.M010
{
    /// <summary>
    /// Builds the parts of the retail sheet's small dialogs (F004, F005, F009–F015, F023, F028):
    /// a pick grid, a bottom bar with OK and Cancel, captioned editors.
    /// </summary>
    internal static class SaleDialog
    {
        /// <summary>Sets the dialog's frame: fixed, centred, Escape and Enter through the given buttons.</summary>
        public static void Frame(Form form, string text, int width, int height)
        {
            form.Text = text;
            form.ClientSize = new Size(width, height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MaximizeBox = form.MinimizeBox = false;
            form.ShowInTaskbar = false;
        }

        /// <summary>A read-only grid that fills the parent; columns as "Field:Caption".</summary>
        public static GridView Grid(Control parent, object dataSource, params string[] columns)
        {
            return Grid(parent, dataSource, null, columns);
        }

        /// <summary>A read-only grid whose row is picked with a double click or Enter.</summary>
        public static GridView Grid(Control parent, object dataSource, Action pick, params string[] columns)
        {
            GridControl gc = new GridControl { Dock = DockStyle.Fill };
            GridView gv = new GridView();
            gv.GridControl = gc;
            int i = 0;
            foreach (string c in columns)
            {
                string[] p = c.Split(':');
                gv.Columns.Add(new GridColumn { FieldName = p[0], Caption = p[1], Name = "col" + p[0], Visible = true, VisibleIndex = i++ });
            }
            gv.OptionsBehavior.Editable = false;
            gv.OptionsView.ShowGroupPanel = false;
            gc.DataSource = dataSource;
            if (pick != null)
            {
                gv.DoubleClick += (s, e) => pick();
                gv.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) pick(); };
            }
            parent.Controls.Add(gc);
            gc.BringToFront();
            return gv;
        }

        /// <summary>A bottom bar with OK and Cancel; OK runs ok, Cancel closes with Cancel.</summary>
        public static SimpleButton Buttons(Form form, Action ok)
        {
            PanelControl bar = new PanelControl { Dock = DockStyle.Bottom, Height = 36 };
            SimpleButton btnOK = new SimpleButton { Text = "确定(Enter)", Size = new Size(90, 26), Location = new Point(form.ClientSize.Width - 200, 5) };
            SimpleButton btnCancel = new SimpleButton { Text = "取消(Esc)", Size = new Size(90, 26), Location = new Point(form.ClientSize.Width - 100, 5), DialogResult = DialogResult.Cancel };
            btnOK.Click += (s, e) => ok();
            bar.Controls.Add(btnOK);
            bar.Controls.Add(btnCancel);
            form.Controls.Add(bar);
            form.AcceptButton = btnOK;
            form.CancelButton = btnCancel;
            return btnOK;
        }

        /// <summary>Places a caption and its editor on one row of the parent.</summary>
        public static T Row<T>(Control parent, string caption, T edit, int top, int left = 12, int width = 200) where T : Control
        {
            parent.Controls.Add(new LabelControl { Text = caption, Location = new Point(left, top + 3), AutoSize = true });
            edit.Location = new Point(left + 90, top);
            edit.Size = new Size(width, 21);
            parent.Controls.Add(edit);
            return edit;
        }

        /// <summary>A row filter for the codes that start with code, its quotes and wildcards taken as they are.</summary>
        public static string CodeFilter(string code)
        {
            return "Code like '" + (code ?? "").Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]") + "%'";
        }
    }
}
