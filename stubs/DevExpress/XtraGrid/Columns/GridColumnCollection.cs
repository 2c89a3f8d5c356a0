// Stand-in for the DevExpress WinForms grid: a view's columns, found by index or by field name, written from this project's callers.
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        /// <summary>The column bound to the field (or, failing that, so named); null if none.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (var c in this) if (string.Equals(c.FieldName, fieldName, System.StringComparison.OrdinalIgnoreCase)) return c;
                foreach (var c in this) if (c.Name == fieldName) return c;
                return null;
            }
        }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.LayoutChanged(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.LayoutChanged(); }
        protected override void SetItem(int index, GridColumn item) { item.View = view; base.SetItem(index, item); view.LayoutChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.LayoutChanged(); }
    }
}
