// Stand-in for the DevExpress WinForms grid: the base of a grid's views (name, owning grid, focus, key and mouse events), written from this project's callers.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        protected int initCount;

        public string Name { get; set; }

        /// <summary>The grid that shows this view; setting it makes this the grid's main view if it has none.</summary>
        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
                else LayoutChanged();
            }
        }

        internal bool IsShown => gridControl != null && gridControl.MainView == this;
        public bool IsFocusedView => IsShown && gridControl.ContainsFocus;
        public void Focus() { if (IsShown) gridControl.Grid.Focus(); }

        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler DoubleClick;

        internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);
        internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(this, e);

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; LayoutChanged(); }

        /// <summary>Connects to or disconnects from the grid's display (when it becomes or stops being the main view).</summary>
        internal abstract void Connect(bool on);
        /// <summary>Rebuilds the shown columns and settings.</summary>
        internal abstract void LayoutChanged();
        /// <summary>The grid's data source changed.</summary>
        internal abstract void DataChanged();
    }
}
