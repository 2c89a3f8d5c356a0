// Stand-in for the DevExpress WinForms grid: a grid column (field, caption, visibility, edit options, editor, format, footer summary), written from this project's callers.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        string caption, fieldName = "";
        bool visible;
        int visibleIndex = -1, width = 75;
        RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(Changed);
            SummaryItem = new GridColumnSummaryItem(Changed);
            AppearanceCell.Changed += (s, e) => Changed();
            AppearanceHeader.Changed += (s, e) => Changed();
        }

        /// <summary>The view whose Columns hold this column.</summary>
        internal GridView View { get; set; }
        public string Name { get; set; }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get => caption ?? FieldName; set { caption = value; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        /// <summary>
        /// ImageIndex is kept, but no header image is drawn, unlike DevExpress.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; }
        public GridColumnSummaryItem SummaryItem { get; }
        /// <summary>
        /// Only the text alignment of AppearanceCell and AppearanceHeader is applied in this stub,
        /// while DevExpress also applies their colors and fonts.
        /// </summary>
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        /// <summary>Shown columns are ordered by VisibleIndex; -1 hides the column.</summary>
        public bool Visible
        {
            get => visible;
            set { if (visible == value) return; visible = value; if (value && visibleIndex < 0) visibleIndex = int.MaxValue; if (!value) visibleIndex = -1; Changed(); }
        }
        public int VisibleIndex
        {
            get => visible ? visibleIndex : -1;
            set { visibleIndex = value < 0 ? -1 : value; visible = value >= 0; Changed(); }
        }

        /// <summary>The text a cell of this column shows for a value: the editor's display text, or the column's display format.</summary>
        internal string GetDisplayText(object value)
        {
            if (ColumnEdit != null) return ColumnEdit.GetDisplayText(DisplayFormat, value);
            return DisplayFormat.GetDisplayText(value);
        }

        internal void Changed() => View?.LayoutChanged();
    }

    public class OptionsColumn
    {
        readonly System.Action changed;
        bool allowEdit = true, readOnly, allowSize = true, fixedWidth;
        internal OptionsColumn(System.Action changed) { this.changed = changed; }
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; changed(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; changed(); } }
        public bool AllowSize { get => allowSize; set { allowSize = value; changed(); } }
        public bool FixedWidth { get => fixedWidth; set { fixedWidth = value; changed(); } }
        /// <summary>
        /// AllowFocus and AllowMerge are stored but never read in this stub, whereas in DevExpress
        /// they decide whether cells can take focus and whether equal cells merge.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
    }
}
