using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace P001.M030
{
    /// <summary>A value the goods code picker hands back: Name is the column of the bound row, Field the column of the picked goods code.</summary>
    [Serializable]
    public class Fields
    {
        public string Name;
        public string Field;

        public Fields(string name, string field)
        {
            this.Name = name;
            this.Field = field;
        }
    }

    /// <summary>The picker a button editor opens: the goods code window (P001.M030.F001), or the same window as a query.</summary>
    public enum PopupFormType
    {
        P001_M030_F001,
        Query,
    }

    /// <summary>
    /// A grid cell for a goods code: Enter on a typed code or barcode takes the goods code it names,
    /// the button (or a code that names none or several) opens the goods code window; the pick's
    /// FieldsList values go into the current row of DataSource.
    /// </summary>
    public class RepositoryItemButtonEditBase : RepositoryItemButtonEdit
    {
        public RepositoryItemButtonEditBase()
        {
            this.ButtonClick += delegate(object s, ButtonPressedEventArgs e) { this.Choose(s as BaseEdit, false); };
            this.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && s is BaseEdit && Convert.ToString(((BaseEdit)s).EditValue).Trim() != "" && this.Choose((BaseEdit)s, true)) e.Handled = true;
            };
        }

        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public Fields[] FieldsList { get; set; }
        public PopupFormType PopupTypeStyle { get; set; }

        /// <summary>Finds the goods code for the editor's text (byCode: only when it differs from the row's), asking the window when needed.</summary>
        bool Choose(BaseEdit edit, bool byCode)
        {
            if (edit == null || this.ReadOnly) return false;
            DataRowView current = this.CurrentRow();
            string text = Convert.ToString(edit.EditValue).Trim();
            if (byCode && current != null && this.DataMember != "" && Convert.ToString(current[this.DataMember]) == text) return false;
            DataRow picked = null;
            if (byCode)
            {
                DataTable dt = F001.LoadCodes(" and (GCodeCode = @Text or BarCode = @Text)", text);
                if (dt.Rows.Count == 1) picked = dt.Rows[0];
            }
            if (picked == null)
            {
                using (F001 form = new F001(text))
                {
                    if (form.ShowDialog() != DialogResult.OK || form.Selected == null) return byCode;
                    picked = form.Selected;
                }
            }
            if (current != null && this.FieldsList != null)
                foreach (Fields f in this.FieldsList)
                    if (f != null && picked.Table.Columns.Contains(f.Field) && current.Row.Table.Columns.Contains(f.Name))
                        current[f.Name] = picked[f.Field];
            string member = this.DataMember != "" ? this.DataMember : "GCodeCode";
            Fields field = this.FieldsList == null ? null : Array.Find(this.FieldsList, x => x != null && x.Name == member);
            string column = field != null ? field.Field : member;
            if (picked.Table.Columns.Contains(column)) edit.EditValue = picked[column];
            return true;
        }

        DataRowView CurrentRow()
        {
            BindingSource bs = this.DataSource as BindingSource;
            return bs != null ? bs.Current as DataRowView : this.DataSource as DataRowView;
        }
    }
}
