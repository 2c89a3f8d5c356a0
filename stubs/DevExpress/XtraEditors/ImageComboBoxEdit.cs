// Stand-in for the DevExpress WinForms suite: the drop-down list of described values (ImageComboBoxEdit), its items and settings, written from this project's callers.
// Hosts a drop-down-list ComboBox showing each item's Description; EditValue is the chosen item's Value.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ImageComboBoxEdit : BaseEdit
    {
        readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        bool updating;

        public ImageComboBoxEdit()
        {
            SetInner(combo);
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (updating) return;
                if (Properties.ReadOnly) { UpdateDisplay(); return; }
                var items = Properties.Items;
                object v = combo.SelectedIndex >= 0 && combo.SelectedIndex < items.Count ? items[combo.SelectedIndex].Value : null;
                if (!SetValueFromInput(v)) UpdateDisplay();
                // A choice made here (by the user or the code) is the row's value, as .NET's
                // EndCurrentEdit would write it; Mono's binding waits for a validation.
                else foreach (Binding b in DataBindings) if (b.DataSourceUpdateMode == DataSourceUpdateMode.OnValidation && b.BindingManagerBase?.Position >= 0) b.WriteValue();
                OnSelectedIndexChanged();
            };
            Size = new System.Drawing.Size(100, 20);
            FillItems();
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged;
        protected virtual void OnSelectedIndexChanged() => SelectedIndexChanged?.Invoke(this, EventArgs.Empty);

        public int SelectedIndex { get => combo.SelectedIndex; set => combo.SelectedIndex = value; }

        /// <summary>The chosen item's value, as EditValue (a binding's property: F027 binds MainVCID to it).</summary>
        [Bindable(true)]
        public object Value { get => EditValue; set => EditValue = value; }
        public event EventHandler ValueChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }

        public ImageComboBoxItem SelectedItem
        {
            get => combo.SelectedIndex >= 0 && combo.SelectedIndex < Properties.Items.Count ? Properties.Items[combo.SelectedIndex] : null;
            set => EditValue = value?.Value;
        }

        void FillItems()
        {
            updating = true;
            try
            {
                combo.Items.Clear();
                // Only each item's Description is listed, and ImageIndex is ignored. DevExpress
                // draws the item's image from the editor's image list beside it.
                foreach (var it in Properties.Items) combo.Items.Add(it.Description ?? "");
            }
            finally { updating = false; }
        }

        protected internal override void OnPropertiesChanged()
        {
            if (combo == null) return;
            FillItems();
            base.OnPropertiesChanged();
        }

        protected override void UpdateDisplay()
        {
            updating = true;
            try { combo.SelectedIndex = Properties.Items.IndexOfValue(EditValue); }
            finally { updating = false; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemImageComboBox() { Items = new ImageComboBoxItemCollection(this); }
        public ImageComboBoxItemCollection Items { get; }
        /// <summary>
        /// This value is stored but never read, because the inner list opens on a click either way.
        /// DevExpress uses it to decide whether a click on the text opens the list.
        /// </summary>
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
        protected override bool ShowsOwnText => true;
        internal void ItemsChanged() => OnPropertiesChanged();
        protected override BaseEdit CreateEditorInstance() => new ImageComboBoxEdit();

        /// <summary>The Description of the item holding the value.</summary>
        public override string GetDisplayText(object value)
        {
            int i = Items.IndexOfValue(value);
            return i >= 0 ? Items[i].Description ?? "" : base.GetDisplayText(value);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) : this(Convert.ToString(value), value, -1) { }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, int imageIndex) : this(description, null, imageIndex) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description;
    }

    public class ImageComboBoxItemCollection : Collection<ImageComboBoxItem>
    {
        readonly RepositoryItemImageComboBox owner;
        internal ImageComboBoxItemCollection(RepositoryItemImageComboBox owner) { this.owner = owner; }
        public void AddRange(ImageComboBoxItem[] items) { foreach (var i in items) Items.Add(i); owner.ItemsChanged(); }
        public void AddRange(object[] items) { foreach (var i in items) Items.Add(i as ImageComboBoxItem ?? new ImageComboBoxItem(i)); owner.ItemsChanged(); }
        public void Add(object value) => base.Add(value as ImageComboBoxItem ?? new ImageComboBoxItem(value));
        protected override void InsertItem(int index, ImageComboBoxItem item) { base.InsertItem(index, item); owner.ItemsChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.ItemsChanged(); }
        protected override void ClearItems() { base.ClearItems(); owner.ItemsChanged(); }

        /// <summary>The index of the item whose Value equals the value (numbers compared by value, strings trimmed).</summary>
        internal int IndexOfValue(object value)
        {
            if (value == null || value is DBNull) return -1;
            for (int i = 0; i < Count; i++)
                if (SameValue(this[i].Value, value)) return i;
            return -1;
        }

        static bool SameValue(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch { return false; }
            return string.Equals(Convert.ToString(a).Trim(), Convert.ToString(b).Trim());
        }
    }
}
