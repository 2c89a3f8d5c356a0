// Stand-in for the DevExpress WinForms grid: a column of a banded grid view, shown under its band; written from this project's callers.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn { }
}
