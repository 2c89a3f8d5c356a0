using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace P001.M010
{
    /// <summary>
    /// The search pop-up's settings, shared by a standalone editor and a grid column's editors.
    /// The pop-up lists the rows whose code or name holds the typed text; a pick puts each of
    /// FieldsList's values in ValueList and in the current row of DataSource, and shows the value
    /// of DisplayMember (or DataMember) in the editor.
    /// </summary>
    public class RepositoryItemPopupContainerEditBase : RepositoryItemPopupContainerEdit
    {
        Hashtable valueList = new Hashtable();
        object pickedText;
        bool picked;
        object enterValue;

        public RepositoryItemPopupContainerEditBase()
        {
            this.PopupTypeStyle = PopupType.Default;
            this.PopupControl = new SearchPanel(this);
            this.QueryPopUp += delegate(object s, CancelEventArgs e) { e.Cancel = this.ReadOnly; picked = false; };
            this.Popup += delegate(object s, EventArgs e) { ((SearchPanel)this.PopupControl).Open((PopupContainerEdit)s); };
            this.QueryResultValue += delegate(object s, QueryResultValueEventArgs e) { if (picked) e.Value = pickedText; };
            this.Enter += delegate(object s, EventArgs e) { enterValue = ((BaseEdit)s).EditValue; };
            this.KeyDown += new KeyEventHandler(EditKeyDown);
            this.Validating += new CancelEventHandler(EditValidating);
        }

        public PopupType PopupTypeStyle { get; set; }
        public Fields[] FieldsList { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        public string DisplayMember { get; set; } = "";
        public string WhereString { get; set; } = "";
        public string FilterString { get; set; } = "";
        public DataSet InitDataset { get; set; }
        public bool IsQuery { get; set; }
        public bool Rollback { get; set; }
        /// <summary>Typed text must name a row of the list; otherwise the editor goes back to its value.</summary>
        public bool bvalidat { get; set; }
        public Hashtable ValueList { get { return valueList; } set { valueList = value ?? new Hashtable(); } }

        protected override BaseEdit CreateEditorInstance() { return new PopupContainerEdit(); }

        /// <summary>The rows that match the typed text.</summary>
        public virtual DataTable Search(string text)
        {
            DataTable dt;
            if (this.InitDataset != null && this.InitDataset.Tables.Count > 0)
            {
                dt = this.InitDataset.Tables[0].Copy();
            }
            else
            {
                SearchSource source = this.GetSource();
                if (source == null) return new DataTable("Search");
                dt = source.Load(text, this.WhereString);
                text = null;
            }
            string filter = this.FilterString ?? "";
            if (!string.IsNullOrEmpty(text) && text != "*")
            {
                string like = "";
                foreach (DataColumn c in dt.Columns)
                    if (c.DataType == typeof(string))
                        like += (like == "" ? "" : " or ") + "[" + c.ColumnName + "] like '%" + SearchSource.SqlText(text).Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "%'";
                if (like != "") filter = filter.Trim() == "" ? like : "(" + filter + ") and (" + like + ")";
            }
            if (filter.Trim() != "")
            {
                DataView dv = new DataView(dt, filter, "", DataViewRowState.CurrentRows);
                dt = dv.ToTable();
            }
            if (this.IsQuery)
            {
                DataRow all = dt.NewRow();
                foreach (DataColumn c in dt.Columns)
                    if (c.DataType == typeof(string)) all[c] = "*";
                dt.Rows.InsertAt(all, 0);
            }
            return dt;
        }

        internal virtual SearchSource GetSource()
        {
            return SearchSource.Find(this.PopupTypeStyle, this.FieldsList);
        }

        /// <summary>The current row of DataSource (a BindingSource or a row), if any.</summary>
        internal DataRowView CurrentRow()
        {
            BindingSource bs = this.DataSource as BindingSource;
            return bs != null ? bs.Current as DataRowView : this.DataSource as DataRowView;
        }

        /// <summary>Hands a picked row back: ValueList, the bound row and the editor's value.</summary>
        public void Pick(BaseEdit edit, DataRow row)
        {
            this.valueList.Clear();
            if (this.FieldsList != null)
            {
                DataRowView current = this.CurrentRow();
                foreach (Fields f in this.FieldsList)
                {
                    if (f == null) continue;
                    object v = row.Table.Columns.Contains(f.Field) ? row[f.Field] : DBNull.Value;
                    this.valueList[f.Name] = v;
                    if (current != null && current.Row.Table.Columns.Contains(f.Name) && !current.Row.Table.Columns[f.Name].ReadOnly)
                        current[f.Name] = v;
                }
            }
            string member = this.DisplayMember != "" ? this.DisplayMember : this.DataMember;
            if (member != "" && this.valueList.ContainsKey(member)) this.pickedText = this.valueList[member];
            else if (row.Table.Columns.Contains("Name")) this.pickedText = row["Name"];
            else this.pickedText = row[Math.Min(row.Table.Columns.Count - 1, 2)];
            if (this.pickedText is DBNull) this.pickedText = null;
            this.picked = true;
            PopupContainerEdit pe = edit as PopupContainerEdit;
            if (pe != null && pe.IsPopupOpen) pe.ClosePopup();
            else if (edit != null) edit.EditValue = this.pickedText;
            this.enterValue = this.pickedText;
        }

        /// <summary>Enter on typed text: the only matching row is taken at once, otherwise the list opens.</summary>
        void EditKeyDown(object sender, KeyEventArgs e)
        {
            PopupContainerEdit edit = sender as PopupContainerEdit;
            if (edit == null || e.KeyCode != Keys.Enter || edit.IsPopupOpen || this.ReadOnly) return;
            string text = Convert.ToString(edit.EditValue);
            if (text == "" || Equals(edit.EditValue, this.enterValue)) return;
            DataTable dt = this.Search(text);
            if (dt.Rows.Count == 1) this.Pick(edit, dt.Rows[0]);
            else edit.ShowPopup();
            e.Handled = true;
        }

        void EditValidating(object sender, CancelEventArgs e)
        {
            BaseEdit edit = sender as BaseEdit;
            if (!this.bvalidat || edit == null || Equals(edit.EditValue, this.enterValue)) return;
            string text = Convert.ToString(edit.EditValue);
            if (text == "") return;
            try
            {
                DataTable dt = this.Search(text);
                if (dt.Rows.Count == 1) { this.Pick(edit, dt.Rows[0]); return; }
            }
            catch { }
            edit.EditValue = this.enterValue;
        }
    }

    /// <summary>
    /// The pop-up of a promotion range's targets: its list comes from the query held in the
    /// SqlFiledName field (RangeSql) of the current row of DataSource.
    /// </summary>
    public class RepositoryItemPopupContainerEditTypeBase : RepositoryItemPopupContainerEditBase
    {
        public string SqlFiledName { get; set; } = "";

        internal override SearchSource GetSource()
        {
            DataRowView row = this.CurrentRow();
            if (this.SqlFiledName == "" || row == null || !row.Row.Table.Columns.Contains(this.SqlFiledName)) return base.GetSource();
            string sql = Convert.ToString(row[this.SqlFiledName]).Trim();
            return sql == "" ? null : SearchSource.OfSql(sql);
        }
    }
}
