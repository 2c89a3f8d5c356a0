// Stand-in for the DevExpress WinForms grid: a grid view's option groups (view, behavior, selection, navigation) and appearances, written from this project's callers.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        readonly Action changed;
        bool columnAutoWidth = true, showColumnHeaders = true, showFooter, showIndicator = true;
        internal GridOptionsView(Action changed) { this.changed = changed; }
        public bool ColumnAutoWidth { get => columnAutoWidth; set { columnAutoWidth = value; changed(); } }
        public bool ShowColumnHeaders { get => showColumnHeaders; set { showColumnHeaders = value; changed(); } }
        public bool ShowFooter { get => showFooter; set { showFooter = value; changed(); } }
        public bool ShowIndicator { get => showIndicator; set { showIndicator = value; changed(); } }
        /// <summary>
        /// ShowGroupPanel, ShowDetailButtons, ShowAutoFilterRow and ShowPreview are stored but
        /// never read in this stub, while DevExpress shows or hides the group panel, detail
        /// buttons, filter row and preview by them.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowPreview { get; set; }
    }

    public class GridOptionsBehavior
    {
        readonly Action changed;
        bool editable = true;
        internal GridOptionsBehavior(Action changed) { this.changed = changed; }
        public bool Editable { get => editable; set { editable = value; changed(); } }
    }

    public class GridOptionsSelection
    {
        /// <summary>
        /// InvertSelection is kept but ignored in this stub.
        /// </summary>
        public bool InvertSelection { get; set; }
    }

    public class GridOptionsNavigation
    {
        public bool EnterMoveNextColumn { get; set; }
        public bool UseTabKey { get; set; } = true;
    }

    public class GridViewAppearances
    {
        internal GridViewAppearances(Action changed)
        {
            foreach (var a in new[] { FocusedCell, FocusedRow, HeaderPanel, Row }) a.Changed += (s, e) => changed();
        }
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }
}
