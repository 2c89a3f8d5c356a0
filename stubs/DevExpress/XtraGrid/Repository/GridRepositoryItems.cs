// Stand-in for the DevExpress WinForms grid: the editor settings a grid holds for its columns (RepositoryItems), written from this project's callers.
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Repository
{
    public class GridRepositoryItems : List<RepositoryItem> { }
}
