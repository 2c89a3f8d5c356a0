using System;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace P001.M080
{
    /// <summary>
    /// Pages through a grid whose rows are loaded a page at a time. The custom buttons (by image
    /// index 0 first, 1 previous page, 4 next page, 5 last) move the grid's focus by MaxRow rows;
    /// when a move goes past the rows loaded while fewer than TotalRows are there, StartRow is set
    /// to the number loaded and PaginationEvent loads the next MaxRows rows. The text shows the
    /// position of the focused row among TotalRows.
    /// </summary>
    public class MyDataNavigator : DataNavigator
    {
        public delegate DataTable PagerEvent();

        public event PagerEvent PaginationEvent;

        public GridView GridView { get; set; }
        /// <summary>When set, a page the handler returns replaces the grid's rows.</summary>
        public bool IsFlag { get; set; }
        /// <summary>Rows a page move goes.</summary>
        public int MaxRow { get; set; } = 20;
        /// <summary>Rows a page load brings.</summary>
        public int MaxRows { get; set; } = 20;
        /// <summary>The first row of the page to load.</summary>
        public int StartRow { get; set; }
        public int TotalRows { get; set; }

        public MyDataNavigator()
        {
            this.TextLocation = NavigatorButtonsTextLocation.Center;
            this.ButtonClick += new NavigatorButtonClickEventHandler(OnButtonClick);
        }

        /// <summary>Shows "row / total rows".</summary>
        public void DispalyText(int row)
        {
            this.Text = row + " / " + this.TotalRows;
        }

        void OnButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (e.Button.ButtonType != NavigatorButtonType.Custom || this.GridView == null) return;
            e.Handled = true;
            int row = Math.Max(0, this.GridView.FocusedRowHandle);
            int step = Math.Max(1, this.MaxRow);
            switch (e.Button.ImageIndex)
            {
                case 0: row = 0; break;
                case 1: row = Math.Max(0, row - step); break;
                case 4: row += step; while (row >= this.GridView.RowCount && this.LoadPage()) { } break;
                case 5: while (this.LoadPage()) { } row = int.MaxValue; break;
                default: return;
            }
            if (this.GridView.RowCount == 0) { this.DispalyText(0); return; }
            this.GridView.FocusedRowHandle = Math.Min(row, this.GridView.RowCount - 1);
            this.DispalyText(this.GridView.FocusedRowHandle + 1);
        }

        /// <summary>Loads the page after the rows there; false when all are there or nothing came.</summary>
        bool LoadPage()
        {
            int count = this.GridView.RowCount;
            if (this.PaginationEvent == null || count >= this.TotalRows) return false;
            this.StartRow = count;
            DataTable dt = this.PaginationEvent();
            if (dt != null && this.IsFlag && this.GridView.GridControl != null) this.GridView.GridControl.DataSource = dt;
            return this.GridView.RowCount > count;
        }
    }
}
