// Stand-in for the DevExpress WinForms grid: the grid view. It shows the rows of its grid's DataSource/DataMember (through the
// binding context's CurrencyManager, so the focused row and the binding position follow each other) in its visible columns,
// edits cells in place (the column's ColumnEdit editor, or a text cell), computes footer summaries and raises the view events.
// Written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        CurrencyManager manager;
        int lastFocused = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        GridDataView connected;
        bool syncing;
        BaseEdit editor;
        RepositoryItemTextEdit defaultEdit;
        int editorRow;
        GridColumn editorColumn;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView = new GridOptionsView(LayoutChanged);
            OptionsBehavior = new GridOptionsBehavior(LayoutChanged);
            Appearance = new GridViewAppearances(LayoutChanged);
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridViewAppearances Appearance { get; }
        /// <summary>
        /// Images and PreviewFieldName are stored but never read in this stub, while DevExpress
        /// draws column header images from Images and a preview section under each row from
        /// PreviewFieldName.
        /// </summary>
        public object Images { get; set; }
        public string PreviewFieldName { get; set; }
        int indicatorWidth = -1;
        public int IndicatorWidth { get => indicatorWidth; set { indicatorWidth = value; LayoutChanged(); } }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;

        GridDataView Grid => connected;

        #region rows
        /// <summary>The CurrencyManager of the grid's DataSource/DataMember in its binding context (the one a BindingSource or the form uses).</summary>
        CurrencyManager Manager
        {
            get
            {
                CurrencyManager m = null;
                var gc = GridControl;
                if (gc != null && gc.DataSource != null)
                    try { m = gc.RowsContext[gc.DataSource, gc.DataMember] as CurrencyManager; } catch (ArgumentException) { }
                if (m != manager)
                {
                    if (manager != null) { manager.PositionChanged -= OnPositionChanged; manager.ListChanged -= OnListChanged; }
                    manager = m;
                    if (m != null) { m.PositionChanged += OnPositionChanged; m.ListChanged += OnListChanged; }
                }
                return m;
            }
        }

        IList Rows => Manager?.List;
        int Count => Manager?.Count ?? 0;
        /// <summary>
        /// A row handle in this stub is just the index in the bound list, since rows are never
        /// sorted or grouped here; in DevExpress, handles differ from list indices once rows are
        /// sorted, and group rows get negative handles.
        /// </summary>
        bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < Count;

        public int RowCount => Count;
        /// <summary>
        /// This counts at most the focused row, while DevExpress counts every selected row when
        /// multi-row selection is on, an option this stub does not offer.
        /// </summary>
        public int SelectedRowsCount => IsDataRow(FocusedRowHandle) ? 1 : 0;
        public bool IsLastRow => Count > 0 && FocusedRowHandle == Count - 1;

        /// <summary>The focused row's index in the bound list, or GridControl.InvalidRowHandle when there are no rows.</summary>
        public int FocusedRowHandle
        {
            get { var m = Manager; return m == null || m.Count == 0 ? GridControl.InvalidRowHandle : m.Position; }
            // A negative or out-of-range handle is ignored, so no group row or new-item row can
            // ever be focused here.
            set { var m = Manager; if (m != null && value >= 0 && value < m.Count && value != m.Position) { CloseEditor(); m.Position = value; } }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                var cell = Grid?.CurrentCell;
                if (cell != null && cell.OwningColumn.Tag is GridColumn c) return c;
                return focusedColumn ?? GetVisibleColumns().FirstOrDefault();
            }
            set
            {
                focusedColumn = value;
                var g = Grid;
                if (g == null || value == null) return;
                var dc = g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == value);
                int row = FocusedRowHandle;
                if (dc == null || !IsDataRow(row) || row >= g.Rows.Count) return;
                CloseEditor();
                SetCurrentCell(dc.Index, row);
            }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle)) return null;
            object o = Rows[rowHandle];
            return o as DataRow ?? (o as DataRowView)?.Row;
        }

        /// <summary>
        /// This overload is internal in this stub, while DevExpress has a public GetRowCellValue
        /// that takes the column.
        /// </summary>
        internal object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            if (!IsDataRow(rowHandle)) return null;
            var pd = FindProperty(fieldName);
            return pd?.GetValue(Rows[rowHandle]);
        }

        /// <summary>Writes a cell value into the bound row (empty text becomes DBNull for a non-text field).</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !IsDataRow(rowHandle)) return;
            var pd = FindProperty(column.FieldName);
            if (pd == null || pd.IsReadOnly) return;
            value = ToFieldType(value, pd.PropertyType);
            object row = Rows[rowHandle];
            if (Equals(pd.GetValue(row), value)) return;
            pd.SetValue(row, value);
            if (rowHandle < (Grid?.Rows.Count ?? 0)) Grid.InvalidateRow(rowHandle);
            GridControl?.Footer.Invalidate();
        }

        /// <summary>Reads typed text as the field's type: numbers with group separators, dates, empty text as DBNull.</summary>
        static object ToFieldType(object value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null) return DBNull.Value;
            if (!(value is string s) || type == typeof(string) || type == typeof(object)) return value;
            s = s.Trim();
            if (s.Length == 0) return DBNull.Value;
            var any = System.Globalization.NumberStyles.Any;
            if (type == typeof(DateTime) && DateTime.TryParse(s, out DateTime t)) return t;
            if (type == typeof(bool) && bool.TryParse(s, out bool b)) return b;
            if (type.IsPrimitive || type == typeof(decimal))
                if (decimal.TryParse(s, any, null, out decimal d)) return Convert.ChangeType(d, type);
            return value;
        }

        public void MoveNext() => FocusedRowHandle = FocusedRowHandle + 1;
        public void MoveLast() => FocusedRowHandle = Count - 1;

        public void DeleteRow(int rowHandle)
        {
            if (!IsDataRow(rowHandle)) return;
            CloseEditor();
            Manager.RemoveAt(rowHandle);
        }

        PropertyDescriptor FindProperty(string field) => string.IsNullOrEmpty(field) ? null : Manager?.GetItemProperties().Find(field, true);

        void OnPositionChanged(object sender, EventArgs e) { SyncCurrentCell(); CheckFocusedRow(); }

        /// <summary>The list of the BindingSource that the DataGridView was last bound through.</summary>
        IList boundList;

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            // Mono's DataGridView keeps the item properties of the list it was bound to: when a
            // BindingSource chained through a relation changes its list, the cells would stay blank.
            if (Grid != null && GridControl?.DataSource is BindingSource bs && bs.List != boundList)
            {
                Bind(Grid, GridControl);
                SyncCurrentCell();
            }
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.ItemDeleted) HideEditor(false);
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.PropertyDescriptorAdded) LayoutChanged();
            GridControl?.Footer.Invalidate();
            CheckFocusedRow();
        }

        /// <summary>Raises FocusedRowChanged when the focused row handle differs from the last one raised.</summary>
        void CheckFocusedRow()
        {
            int now = FocusedRowHandle;
            if (now == lastFocused) return;
            int prev = lastFocused;
            lastFocused = now;
            GridControl?.Footer.Invalidate();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        }
        #endregion

        #region layout
        /// <summary>The shown columns in their order.</summary>
        internal virtual IEnumerable<GridColumn> GetVisibleColumns() =>
            Columns.Where(c => c.Visible).Select((c, i) => new { c, i }).OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c);

        internal override void DataChanged()
        {
            var g = Grid;
            if (g == null) return;
            var gc = GridControl;
            HideEditor(false);
            if (g.DataSource != gc.DataSource || g.DataMember != gc.DataMember) Bind(g, gc);
            LayoutChanged();
            SyncCurrentCell();
            CheckFocusedRow();
        }

        /// <summary>Binds the DataGridView afresh to the grid's DataSource/DataMember (and notes the BindingSource's list it reads).</summary>
        void Bind(GridDataView g, GridControl gc)
        {
            boundList = (gc.DataSource as BindingSource)?.List;
            g.DataSource = null;
            g.DataMember = gc.DataMember;
            g.DataSource = gc.DataSource;
        }

        internal override void LayoutChanged()
        {
            var g = Grid;
            if (g == null || initCount > 0) return;
            var cols = GetVisibleColumns().ToList();
            var props = Manager?.GetItemProperties();
            bool IsCheck(GridColumn c) => c.ColumnEdit == null && props?.Find(c.FieldName, true)?.PropertyType == typeof(bool);
            if (!g.Columns.Cast<DataGridViewColumn>().Select(c => Tuple.Create(c.Tag, c is DataGridViewCheckBoxColumn)).SequenceEqual(cols.Select(c => Tuple.Create((object)c, IsCheck(c)))))
            {
                HideEditor(true);
                g.Columns.Clear();
                foreach (var c in cols)
                {
                    var dc = IsCheck(c) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    dc.Tag = c;
                    dc.DataPropertyName = c.FieldName;
                    // Column headers never sort in this stub, unlike DevExpress, where clicking a
                    // column header sorts by that column.
                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    g.Columns.Add(dc);
                }
            }
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                var c = (GridColumn)dc.Tag;
                var type = props?.Find(c.FieldName, true)?.PropertyType;
                bool numeric = type != null && type != typeof(string) && type != typeof(bool) && type != typeof(DateTime) && typeof(IConvertible).IsAssignableFrom(type);
                dc.HeaderText = c.Caption;
                dc.Resizable = c.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
                dc.AutoSizeMode = OptionsView.ColumnAutoWidth && !c.OptionsColumn.FixedWidth ? DataGridViewAutoSizeColumnMode.NotSet : DataGridViewAutoSizeColumnMode.None;
                if (c.Width > 0) { dc.FillWeight = c.Width; if (dc.InheritedAutoSizeMode != DataGridViewAutoSizeColumnMode.Fill) dc.Width = c.Width; }
                dc.HeaderCell.Style.Alignment = Align(c.AppearanceHeader, Align(Appearance.HeaderPanel, DataGridViewContentAlignment.MiddleLeft));
                // Only alignment is taken from the column and view appearances; their colors and
                // fonts, which DevExpress applies, are left to the DataGridView's defaults.
                dc.DefaultCellStyle.Alignment = Align(c.AppearanceCell, Align(Appearance.Row, numeric ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft));
            }
            g.ReadOnly = true;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            if (indicatorWidth > 3) g.RowHeadersWidth = indicatorWidth;
            // Only FocusedRow's back and fore colors are applied here; the FocusedCell and
            // HeaderPanel colors are ignored, though DevExpress paints with them.
            if (Appearance.FocusedRow.Options.UseBackColor) g.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
            if (Appearance.FocusedRow.Options.UseForeColor) g.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
            var gc = GridControl;
            gc.Footer.Height = g.RowTemplate.Height + 6;
            gc.Footer.Visible = OptionsView.ShowFooter;
            gc.Footer.Invalidate();
            UpdateBandHeader(gc.BandHeader);
            if (focusedColumn != null && g.CurrentCell == null) FocusedColumn = focusedColumn;
        }

        internal virtual void UpdateBandHeader(Panel header) => header.Visible = false;

        static DataGridViewContentAlignment Align(AppearanceObject a, DataGridViewContentAlignment def)
        {
            if (!a.Options.UseTextOptions) return def;
            switch (a.TextOptions.HAlignment)
            {
                case HorzAlignment.Near: return DataGridViewContentAlignment.MiddleLeft;
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                default: return def;
            }
        }

        /// <summary>A cell of the column takes input: the view is editable and the column and its editor are not read-only.</summary>
        bool CanEdit(GridColumn c) => OptionsBehavior.Editable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && !(c.ColumnEdit?.ReadOnly ?? false);

        static GridColumn ColumnOf(DataGridView g, int index) => index >= 0 && index < g.Columns.Count ? g.Columns[index].Tag as GridColumn : null;
        #endregion

        #region display
        internal override void Connect(bool on)
        {
            if (on == (connected != null)) return;
            var g = on ? GridControl.Grid : connected;
            if (on)
            {
                connected = g;
                g.View = this;
                g.CellFormatting += OnCellFormatting;
                g.DataError += OnDataError;
                g.CellClick += OnCellClick;
                g.CurrentCellChanged += OnCurrentCellChanged;
                g.RowPostPaint += OnRowPostPaint;
                g.Scroll += OnScrolled;
                g.ColumnWidthChanged += OnColumnWidthChanged;
                g.SizeChanged += OnScrolled;
                GridControl.Footer.Paint += OnFooterPaint;
                GridControl.BandHeader.Paint += OnBandHeaderPaint;
            }
            else
            {
                HideEditor(true);
                g.View = null;
                g.CellFormatting -= OnCellFormatting;
                g.DataError -= OnDataError;
                g.CellClick -= OnCellClick;
                g.CurrentCellChanged -= OnCurrentCellChanged;
                g.RowPostPaint -= OnRowPostPaint;
                g.Scroll -= OnScrolled;
                g.ColumnWidthChanged -= OnColumnWidthChanged;
                g.SizeChanged -= OnScrolled;
                var gc = (GridControl)g.Parent;
                gc.Footer.Paint -= OnFooterPaint;
                gc.BandHeader.Paint -= OnBandHeaderPaint;
                g.Columns.Clear();
                g.DataSource = null;
                connected = null;
            }
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var c = ColumnOf(connected, e.ColumnIndex);
            if (c == null || e.RowIndex < 0) return;
            object value = e.Value;
            // CustomDrawCell is raised while the DataGridView formats a cell, not while painting
            // it, so only the Appearance colors, the font and the DisplayText set by the handler
            // take effect; DevExpress also lets the handler draw the cell itself.
            string text = connected.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? null : c.GetDisplayText(value);
            var args = new RowCellCustomDrawEventArgs(e.RowIndex, c, value, text);
            CustomDrawCell?.Invoke(this, args);
            var a = args.Appearance;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) { e.CellStyle.BackColor = a.BackColor; e.CellStyle.SelectionBackColor = a.BackColor; e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor; }
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) { e.CellStyle.ForeColor = a.ForeColor; e.CellStyle.SelectionForeColor = a.ForeColor; }
            if (a.Options.UseFont && a.Font != null) e.CellStyle.Font = a.Font;
            if (text != null) { e.Value = args.DisplayText; e.FormattingApplied = true; }
        }

        void OnDataError(object sender, DataGridViewDataErrorEventArgs e) => e.ThrowException = false;

        /// <summary>A click on an editable cell opens its editor (a check box cell toggles instead).</summary>
        void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            var cell = connected.CurrentCell;
            if (e.RowIndex < 0 || cell == null || cell.ColumnIndex != e.ColumnIndex || cell.RowIndex != e.RowIndex) return;
            if (connected.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                var c = ColumnOf(connected, e.ColumnIndex);
                if (CanEdit(c)) SetRowCellValue(e.RowIndex, c, !(GetRowCellValue(e.RowIndex, c) as bool? ?? false));
            }
            else OpenEditor(null);
        }

        void OnCurrentCellChanged(object sender, EventArgs e)
        {
            var cell = connected.CurrentCell;
            if (cell == null) return;
            if (editor != null && (cell.RowIndex != editorRow || connected.Columns[cell.ColumnIndex].Tag != editorColumn)) HideEditor(true);
            focusedColumn = cell.OwningColumn.Tag as GridColumn;
            var m = Manager;
            if (!syncing && m != null && cell.RowIndex < m.Count && m.Position != cell.RowIndex) m.Position = cell.RowIndex;
        }

        void SyncCurrentCell()
        {
            var g = Grid;
            var m = Manager;
            if (g == null || m == null || m.Position < 0 || m.Position >= g.Rows.Count || g.Columns.Count == 0) return;
            if (g.CurrentCell != null && g.CurrentCell.RowIndex == m.Position) return;
            int col = g.CurrentCell?.ColumnIndex ?? g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == focusedColumn)?.Index ?? 0;
            SetCurrentCell(col, m.Position);
        }

        void SetCurrentCell(int col, int row)
        {
            var g = Grid;
            syncing = true;
            try { g.CurrentCell = g[col, row]; }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
        }

        void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (CustomDrawRowIndicator == null || !connected.RowHeadersVisible) return;
            var args = new RowIndicatorCustomDrawEventArgs(e.RowIndex);
            CustomDrawRowIndicator(this, args);
            // Only Info.DisplayText is drawn in this stub and Info.ImageIndex is ignored, while
            // DevExpress draws the indicator image it names.
            if (string.IsNullOrEmpty(args.Info.DisplayText)) return;
            var r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, connected.RowHeadersWidth, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, connected.Font, r, connected.RowHeadersDefaultCellStyle.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        void OnScrolled(object sender, EventArgs e)
        {
            if (editor != null) PlaceEditor();
            GridControl?.Footer.Invalidate();
            GridControl?.BandHeader.Invalidate();
        }

        void OnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column.Tag is GridColumn c && e.Column.InheritedAutoSizeMode == DataGridViewAutoSizeColumnMode.None) c.Width = e.Column.Width;
            OnScrolled(sender, e);
        }

        /// <summary>Paints each shown column's summary under it.</summary>
        void OnFooterPaint(object sender, PaintEventArgs e)
        {
            var footer = (Control)sender;
            e.Graphics.Clear(SystemColors.Control);
            var rows = Rows;
            foreach (DataGridViewColumn dc in connected.Columns)
            {
                var c = (GridColumn)dc.Tag;
                var r = connected.GetColumnDisplayRectangle(dc.Index, false);
                if (r.Width == 0) continue;
                r = new Rectangle(r.Left, 2, r.Width, footer.Height - 4);
                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.SunkenOuter);
                string text = c.SummaryItem.GetText(rows, c.FieldName);
                if (text.Length == 0) continue;
                var align = dc.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight ? TextFormatFlags.Right : TextFormatFlags.Left;
                TextRenderer.DrawText(e.Graphics, text, connected.Font, Rectangle.Inflate(r, -2, 0), SystemColors.ControlText, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        internal virtual void OnBandHeaderPaint(object sender, PaintEventArgs e) { }

        internal Rectangle ColumnRectangle(GridColumn c)
        {
            var dc = connected?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == c);
            return dc == null ? Rectangle.Empty : connected.GetColumnDisplayRectangle(dc.Index, false);
        }
        #endregion

        #region editing
        /// <summary>Opens the column's editor over the cell, holding the cell's value.</summary>
        void ShowEditor(int row, int colIndex)
        {
            HideEditor(true);
            var c = ColumnOf(connected, colIndex);
            // Any column without a ColumnEdit gets a text editor in this stub, dates and numbers
            // included, while DevExpress picks a default editor by the field's type, such as a
            // date editor for DateTime.
            var ed = (c.ColumnEdit ?? (defaultEdit ?? (defaultEdit = new RepositoryItemTextEdit()))).CreateEditor();
            editor = ed; editorRow = row; editorColumn = c;
            ed.Bounds = connected.GetCellDisplayRectangle(colIndex, row, false);
            object v = GetRowCellValue(row, c);
            ed.EditValue = v is DBNull ? null : v;
            ed.PreviewKeyDown += OnEditorPreviewKeyDown;
            ed.KeyDown += OnEditorKeyDown;
            connected.Controls.Add(ed);
            ed.Focus();
        }

        /// <summary>Keeps the in-place editor over its cell; closes it when the cell scrolls out of sight.</summary>
        void PlaceEditor()
        {
            var dc = connected.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == editorColumn);
            var r = dc == null || editorRow >= connected.Rows.Count ? Rectangle.Empty : connected.GetCellDisplayRectangle(dc.Index, editorRow, false);
            if (r.Width == 0 || r.Height == 0) HideEditor(true); else editor.Bounds = r;
        }

        /// <summary>Closes the in-place editor, writing its value to the row when post is true.</summary>
        void HideEditor(bool post)
        {
            // Unlike this stub, DevExpress by default keeps an editor holding a rejected value
            // open and shows the error.
            var ed = editor;
            if (ed == null) return;
            editor = null;
            bool hadFocus = ed.ContainsFocus;
            // A value the field cannot hold (text in a number field, a broken constraint) is dropped, as the editor closes.
            if (post)
                try { SetRowCellValue(editorRow, editorColumn, ed.EditValue); }
                catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is InvalidCastException || ex is DataException) { }
            ed.PreviewKeyDown -= OnEditorPreviewKeyDown;
            ed.KeyDown -= OnEditorKeyDown;
            ed.Visible = false;
            connected?.Controls.Remove(ed);
            if (connected != null && connected.IsHandleCreated) connected.BeginInvoke(new Action(ed.Dispose)); else ed.Dispose();
            if (hadFocus) connected?.Focus();
        }

        /// <summary>Enter and Tab reach the open editor's own KeyDown first, not the grid's dialog keys.</summary>
        static void OnEditorPreviewKeyDown(object sender, PreviewKeyDownEventArgs e) { if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab) e.IsInputKey = true; }

        /// <summary>Escape cancels the edit; Enter and Tab end it and go on as in the grid; function, page and Ctrl/Alt keys reach the view's KeyDown.</summary>
        void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            var key = e.KeyCode;
            if (key == Keys.Escape) { e.Handled = true; HideEditor(false); return; }
            if (key == Keys.Enter || key == Keys.Tab)
            {
                // Runs after the editor's own key handlers, unless one of them handled the key.
                connected.BeginInvoke(new Action(() => { if (!e.Handled && sender == editor) ProcessGridKey(new KeyEventArgs(e.KeyData)); }));
                return;
            }
            if ((key >= Keys.F1 && key <= Keys.F24) || key == Keys.PageUp || key == Keys.PageDown || e.Control || e.Alt) RaiseKeyDown(e);
        }

        /// <summary>Enter or Tab in the grid: ends the cell edit, raises KeyDown, then (unless the handler handled it or moved the focus) moves on.</summary>
        internal void ProcessGridKey(KeyEventArgs e)
        {
            bool wasEditing = editor != null;
            CloseEditor();
            int row = FocusedRowHandle;
            var col = FocusedColumn;
            RaiseKeyDown(e);
            if (e.Handled || row != FocusedRowHandle || col != FocusedColumn) return;
            bool tab = e.KeyCode == Keys.Tab;
            if (tab ? OptionsNavigation.UseTabKey : OptionsNavigation.EnterMoveNextColumn) MoveColumn(e.Shift ? -1 : 1);
            else if (tab) connected.Parent?.SelectNextControl(GridControl, !e.Shift, true, true, true);
            else if (!wasEditing) OpenEditor(null);
        }

        /// <summary>Opens the focused cell's editor if it takes input, starting with a typed character if given.</summary>
        internal bool OpenEditor(char? typed)
        {
            var cell = connected?.CurrentCell;
            var c = cell == null ? null : ColumnOf(connected, cell.ColumnIndex);
            if (c == null || editor != null || !CanEdit(c) || connected.Columns[cell.ColumnIndex] is DataGridViewCheckBoxColumn) return false;
            ShowEditor(cell.RowIndex, cell.ColumnIndex);
            if (typed != null && editor is TextEdit te) { te.Text = typed.ToString(); te.SelectionStart = 1; }
            return true;
        }

        void MoveColumn(int step)
        {
            var cols = connected.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).OrderBy(x => x.DisplayIndex).ToList();
            int row = FocusedRowHandle;
            if (cols.Count == 0 || !IsDataRow(row)) return;
            int i = cols.FindIndex(x => x.Tag == FocusedColumn) + step;
            if (i >= cols.Count) { if (row + 1 >= Count) return; i = 0; row++; }
            else if (i < 0) { if (row == 0) return; i = cols.Count - 1; row--; }
            FocusedRowHandle = row;
            SetCurrentCell(cols[i].Index, row);
        }

        /// <summary>Ends the cell edit, writing the value being edited to the row.</summary>
        public void CloseEditor() => HideEditor(true);

        /// <summary>Ends the cell edit and posts the focused row's pending values to its table.</summary>
        public bool UpdateCurrentRow()
        {
            // This always returns true in this stub, with no row validation, while DevExpress
            // returns false when the row fails validation.
            CloseEditor();
            Manager?.EndCurrentEdit();
            return true;
        }
        #endregion
    }
}
