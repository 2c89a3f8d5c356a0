// Stand-in for the DevExpress WinForms grid: a band of a banded grid view (caption over a group of columns), written from this project's callers.
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand : Component
    {
        string caption;
        bool visible = true;

        public GridBand() { Columns = new GridBandColumnCollection(this); AppearanceHeader.Changed += (s, e) => Changed(); }

        internal BandedGridView View { get; set; }
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        /// <summary>
        /// Width is stored but never read in this stub, while DevExpress lays out the band and its
        /// columns by it.
        /// </summary>
        public int Width { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridBandColumnCollection Columns { get; }

        internal void Changed() => View?.LayoutChanged();
    }

    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        readonly GridBand band;
        internal GridBandColumnCollection(GridBand band) { this.band = band; }
        protected override void InsertItem(int index, BandedGridColumn item) { base.InsertItem(index, item); band.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); band.Changed(); }
    }
}
