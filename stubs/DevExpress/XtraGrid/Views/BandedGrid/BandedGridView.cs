// Stand-in for the DevExpress WinForms grid: the banded grid view, a grid view whose columns are grouped under band headers, written from this project's callers.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }

        public GridBandCollection Bands { get; }

        /// <summary>The columns of the visible bands, band by band.</summary>
        internal override IEnumerable<GridColumn> GetVisibleColumns() =>
            Bands.Where(b => b.Visible).SelectMany(b => b.Columns.Where(c => c.Visible && Columns.Contains(c))
                .Select((c, i) => new { c, i }).OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => (GridColumn)x.c));

        internal override void UpdateBandHeader(Panel header)
        {
            // The stub draws a single band row as tall as the column headers, while DevExpress
            // also supports nested bands through GridBand.Children, which this stub does not have.
            header.Height = (GridControl?.Grid.ColumnHeadersHeight ?? 22);
            header.Visible = Bands.Count > 0;
            header.Invalidate();
        }

        /// <summary>Paints each visible band's caption over its shown columns.</summary>
        internal override void OnBandHeaderPaint(object sender, PaintEventArgs e)
        {
            var header = (Control)sender;
            e.Graphics.Clear(SystemColors.Control);
            foreach (var b in Bands.Where(x => x.Visible))
            {
                var rects = b.Columns.Select(ColumnRectangle).Where(r => r.Width > 0).ToList();
                if (rects.Count == 0) continue;
                var r = new Rectangle(rects.Min(x => x.Left), 0, rects.Max(x => x.Right) - rects.Min(x => x.Left), header.Height);
                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.Etched);
                // The band's AppearanceHeader is not used in this painting, unlike DevExpress.
                TextRenderer.DrawText(e.Graphics, b.Caption, header.Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }

    public class GridBandCollection : Collection<GridBand>
    {
        readonly BandedGridView view;
        internal GridBandCollection(BandedGridView view) { this.view = view; }
        public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); }
        protected override void InsertItem(int index, GridBand item) { item.View = view; base.InsertItem(index, item); view.LayoutChanged(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.LayoutChanged(); }
    }
}
