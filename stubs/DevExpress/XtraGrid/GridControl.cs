// Stand-in for the DevExpress WinForms grid: the grid control, a Windows Forms control hosting a DataGridView that its main view fills
// from DataSource/DataMember, with a band header strip and a summary footer; written from this project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        object dataSource;
        string dataMember = "";
        BaseView mainView;
        BindingContext ownContext;
        int initCount;

        internal readonly GridDataView Grid = new GridDataView();
        internal readonly Panel Footer = new BufferedPanel { Dock = DockStyle.Bottom, Visible = false };
        internal readonly Panel BandHeader = new BufferedPanel { Dock = DockStyle.Top, Visible = false };

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Controls.Add(Grid);
            Controls.Add(Footer);
            Controls.Add(BandHeader);
            Grid.BringToFront();
            Size = new Size(400, 200);
        }

        public object DataSource { get => dataSource; set { dataSource = value; FollowMaster(value as BindingSource); AtFirstRow(value as BindingSource); DataChanged(); } }
        public string DataMember { get => dataMember; set { dataMember = value ?? ""; DataChanged(); } }

        /// <summary>The view shown; the grid's other views (ViewCollection) are kept but not shown.</summary>
        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView?.Connect(false);
                mainView = value;
                if (value == null) return;
                if (value.GridControl != this) value.GridControl = this;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.Connect(true);
                value.DataChanged();
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public GridRepositoryItems RepositoryItems { get; } = new GridRepositoryItems();
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();
        public bool IsFocused => ContainsFocus;

        /// <summary>The binding context rows are taken from: the form's, or the grid's own while it has no parent.</summary>
        internal BindingContext RowsContext => BindingContext ?? (ownContext ?? (ownContext = new BindingContext()));

        void DataChanged() { if (initCount == 0) mainView?.DataChanged(); }

        static readonly Dictionary<BindingSource, object> following = new Dictionary<BindingSource, object>();
        static readonly System.Reflection.MethodInfo resetList = typeof(BindingSource).GetMethod("ResetList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        /// <summary>
        /// Mono's BindingSource does not always follow its master when its DataSource is another
        /// BindingSource and its DataMember a relation: when an empty master gets its first row,
        /// or its rows are cleared and merged, Mono reports no change of the current row and the
        /// child keeps the rows of the old one. The child's list is read again (its own ResetList,
        /// so it never passes through the master's rows) whenever the master's current row is
        /// another than the one the child last followed.
        /// </summary>
        static void FollowMaster(BindingSource child)
        {
            if (child == null || !(child.DataSource is BindingSource master) || child.DataMember == "" || following.ContainsKey(child)) return;
            following[child] = null;
            EventHandler follow = (s, e) =>
            {
                if (child.DataSource != master || child.DataMember == "") return;
                object row = null;
                try { row = master.Count > 0 ? (master.Current as DataRowView)?.Row : null; } catch (IndexOutOfRangeException) { }
                if (row == following[child] && (row == null || child.List is DataView)) return;
                following[child] = row;
                if (resetList != null) resetList.Invoke(child, null);
                else { string relation = child.DataMember; child.DataMember = ""; child.DataMember = relation; }
            };
            master.CurrentChanged += follow;
            master.ListChanged += (s, e) => { if (e.ListChangedType != ListChangedType.ItemChanged) follow(s, e); };
        }

        static readonly HashSet<BindingSource> atFirstRow = new HashSet<BindingSource>();

        /// <summary>
        /// Mono's CurrencyManager, when a list at no row (emptied, then merged again) is reset
        /// with rows, raises PositionChanged while still at no row, so that a handler reading
        /// Current throws "list position" out of the Merge; .NET is at the first row by then. The
        /// grid's binding source, and the masters it follows, go to the first row first.
        /// </summary>
        static void AtFirstRow(BindingSource bs)
        {
            for (; bs != null && atFirstRow.Add(bs); bs = bs.DataSource as BindingSource)
                bs.PositionChanged += (s, e) => { BindingSource b = (BindingSource)s; if (b.Position < 0 && b.Count > 0) b.Position = 0; };
        }

        protected override void OnBindingContextChanged(EventArgs e) { base.OnBindingContextChanged(e); DataChanged(); }

        protected override void OnLeave(EventArgs e) { (mainView as GridView)?.CloseEditor(); base.OnLeave(e); }

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; DataChanged(); }

        class BufferedPanel : Panel { public BufferedPanel() { DoubleBuffered = true; } }
    }

    /// <summary>The grid's data navigator (not shown).</summary>
    public class GridControlNavigator
    {
        public string Name { get; set; }
    }

    /// <summary>The DataGridView a GridControl shows its main view in; hands Enter, Tab and other keys to the view first.</summary>
    internal class GridDataView : DataGridView
    {
        internal GridView View;

        public GridDataView()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        }

        static bool IsGridKey(Keys k) { k &= Keys.KeyCode; return k == Keys.Enter || k == Keys.Tab; }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (View != null && IsGridKey(keyData)) { View.ProcessGridKey(new KeyEventArgs(keyData)); return true; }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (View != null && IsGridKey(e.KeyData)) { View.ProcessGridKey(e); return true; }
            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (View != null)
            {
                if (IsGridKey(e.KeyData)) { View.ProcessGridKey(e); e.Handled = true; return; }
                View.RaiseKeyDown(e);
                if (e.Handled || (e.KeyCode == Keys.F2 && View.OpenEditor(null))) return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            View?.RaiseKeyPress(e);
            if (!e.Handled && View != null && !char.IsControl(e.KeyChar)) e.Handled = View.OpenEditor(e.KeyChar);
            if (!e.Handled) base.OnKeyPress(e);
        }

        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); View?.RaiseDoubleClick(e); }
    }
}
