// Stand-in for the DevExpress WinForms suite: the check box editor (CheckEdit) and its settings, written from this project's callers.
// Hosts a CheckBox; EditValue is ValueChecked or ValueUnchecked (true/false unless set).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox check = new CheckBox();
        bool updating;

        public CheckEdit()
        {
            SetInner(check);
            check.CheckedChanged += (s, e) =>
            {
                if (updating) return;
                if (Properties.ReadOnly || !SetValueFromInput(check.Checked ? Properties.ValueChecked : Properties.ValueUnchecked)) { UpdateDisplay(); return; }
            };
            Size = new System.Drawing.Size(75, 19);
            EditValue = Properties.ValueUnchecked;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public bool Checked
        {
            get => Properties.IsChecked(EditValue);
            set => EditValue = value ? Properties.ValueChecked : Properties.ValueUnchecked;
        }

        public event EventHandler CheckedChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void UpdateDisplay()
        {
            updating = true;
            try { check.Checked = Properties.IsChecked(EditValue); } finally { updating = false; }
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (check == null) return;
            check.Text = Properties.Caption;
            check.AutoCheck = !Properties.ReadOnly;
        }

        public override string Text { get => Properties.Caption; set => Properties.Caption = value; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value ?? ""; OnPropertiesChanged(); } }
        /// <summary>
        /// ValueChecked and ValueUnchecked are fixed to true and false here. DevExpress makes both
        /// public settable properties with these defaults.
        /// </summary>
        internal object ValueChecked => true;
        internal object ValueUnchecked => false;
        protected override bool ShowsOwnText => true;
        protected override BaseEdit CreateEditorInstance() => new CheckEdit();

        internal bool IsChecked(object value)
        {
            if (value == null || value is DBNull) return false;
            if (Equals(value, ValueChecked)) return true;
            if (value is bool b) return b;
            return Convert.ToString(value) == Convert.ToString(ValueChecked);
        }

        public override string GetDisplayText(object value) => IsChecked(value) ? "Checked" : "Unchecked";
    }
}
