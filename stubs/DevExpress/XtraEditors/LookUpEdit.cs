// Stand-in for the DevExpress WinForms suite: the list-from-a-data-source editor (LookUpEdit), its columns and settings, written from this project's callers.
// Hosts a drop-down-list ComboBox bound to DataSource by DisplayMember/ValueMember; EditValue is the chosen row's ValueMember.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : BaseEdit
    {
        readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        bool updating;
        object boundSource;

        public LookUpEdit()
        {
            SetInner(combo);
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (updating) return;
                if (Properties.ReadOnly) { UpdateDisplay(); return; }
                if (!SetValueFromInput(combo.SelectedIndex < 0 ? null : combo.SelectedValue)) UpdateDisplay();
            };
            Size = new System.Drawing.Size(100, 20);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        /// <summary>The index of the chosen row in the list (-1: none); setting it chooses that row's value.</summary>
        public int ItemIndex
        {
            get => combo.SelectedIndex;
            set { if (value >= -1 && value < combo.Items.Count) combo.SelectedIndex = value; }
        }

        protected internal override void OnPropertiesChanged()
        {
            if (combo == null) return;
            var p = Properties;
            if (!ReferenceEquals(boundSource, p.DataSource) || combo.DisplayMember != (p.DisplayMember ?? "") || combo.ValueMember != (p.ValueMember ?? ""))
            {
                updating = true;
                try
                {
                    combo.DataSource = null;
                    combo.DisplayMember = p.DisplayMember ?? "";
                    combo.ValueMember = p.ValueMember ?? "";
                    if (p.DataSource != null) combo.DataSource = p.DataSource;
                    boundSource = p.DataSource;
                }
                finally { updating = false; }
            }
            base.OnPropertiesChanged();
        }

        protected override void UpdateDisplay()
        {
            updating = true;
            try
            {
                if (EditValue == null || combo.DataSource == null) combo.SelectedIndex = -1;
                else { combo.SelectedValue = EditValue; if (!Equals(combo.SelectedValue, EditValue)) combo.SelectedIndex = -1; }
            }
            catch (Exception) { combo.SelectedIndex = -1; }
            finally { updating = false; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        public RepositoryItemLookUpEdit() { Columns = new LookUpColumnInfoCollection(); }
        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; OnPropertiesChanged(); } }
        /// <summary>
        /// Columns is only stored in this stub. Its drop-down is a plain ComboBox listing each
        /// row's DisplayMember text, while the DevExpress LookUpEdit shows these columns, with
        /// their captions and widths, in its popup.
        /// </summary>
        public LookUpColumnInfoCollection Columns { get; }
        protected override bool ShowsOwnText => true;
        protected override BaseEdit CreateEditorInstance() => new LookUpEdit();

        /// <summary>The DisplayMember of the DataSource row whose ValueMember equals the value.</summary>
        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull || dataSource == null || string.IsNullOrEmpty(valueMember)) return base.GetDisplayText(value);
            IList list = dataSource is IListSource ls ? ls.GetList() : dataSource as IList;
            if (list == null) return base.GetDisplayText(value);
            var props = ListBindingHelper.GetListItemProperties(list);
            PropertyDescriptor vp = props.Find(valueMember, true), dp = props.Find(string.IsNullOrEmpty(displayMember) ? valueMember : displayMember, true);
            if (vp == null || dp == null) return base.GetDisplayText(value);
            foreach (var row in list)
                if (Equals(Convert.ToString(vp.GetValue(row)), Convert.ToString(value))) return Convert.ToString(dp.GetValue(row));
            return base.GetDisplayText(value);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
            : this(fieldName, caption, width) { FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; SortOrder = sortOrder; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
    }
}
