// Stand-in for the DevExpress WinForms suite: the tab control (XtraTabControl, XtraTabPage) and its page-change events, written from this project's callers.
// A strip of header buttons over the pages; only the selected page shows; a page with PageVisible false has no header.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : Control, ISupportInitialize
    {
        /// <summary>
        /// The headers are ordinary button-look check boxes in a panel docked at the top, and that
        /// panel sits in Controls beside the pages. In this stub they always stay on top, whereas
        /// the DevExpress control paints its own headers and places them by its HeaderLocation
        /// setting.
        /// </summary>
        readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 26, WrapContents = false, Padding = new Padding(2, 2, 0, 0) };
        XtraTabPage selected, pending;
        int initCount;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Controls.Add(strip);
            Size = new Size(300, 200);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XtraTabPageCollection TabPages { get; }

        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get => selected;
            set
            {
                if (value == null || value == selected) return;
                if (!TabPages.Contains(value) || initCount > 0) { pending = value; return; }
                if (!value.PageVisible) return;
                var prev = selected;
                var changing = new TabPageChangingEventArgs(prev, value);
                SelectedPageChanging?.Invoke(this, changing);
                if (changing.Cancel) { UpdateView(); return; }
                selected = value;
                UpdateView();
                SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, value));
            }
        }

        internal void PageAdded(XtraTabPage page)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            Controls.Add(page);
            strip.SendToBack();
            if (pending == page && initCount == 0) { pending = null; selected = page; }
            UpdateView();
        }

        internal void PageRemoved(XtraTabPage page)
        {
            Controls.Remove(page);
            if (selected == page) selected = null;
            UpdateView();
        }

        /// <summary>
        /// Rebuilds the headers of the visible pages and shows only the selected page; a hidden
        /// selected page gives way to the first visible one (silently when initialization ends).
        /// </summary>
        internal void UpdateView(bool raise = true)
        {
            if (initCount > 0) return;
            if (selected == null || !selected.PageVisible || !TabPages.Contains(selected))
            {
                XtraTabPage first = null;
                foreach (var p in TabPages) if (p.PageVisible) { first = p; break; }
                if (first != selected)
                {
                    var prev = selected;
                    selected = first;
                    if (first != null && raise) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, first));
                }
            }
            strip.SuspendLayout();
            strip.Controls.Clear();
            foreach (var p in TabPages)
            {
                if (!p.PageVisible) continue;
                var page = p;
                var h = new CheckBox
                {
                    Appearance = System.Windows.Forms.Appearance.Button, AutoCheck = false, AutoSize = true, Text = p.Text,
                    Checked = p == selected, Margin = new Padding(0, 0, 2, 0), TabStop = false,
                };
                if (p == selected) h.Font = new Font(Font, FontStyle.Bold);
                h.Click += (s, e) => SelectedTabPage = page;
                strip.Controls.Add(h);
            }
            strip.ResumeLayout();
            foreach (var p in TabPages) p.Visible = p == selected;
        }

        public void BeginInit() => initCount++;
        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0 && pending != null && TabPages.Contains(pending)) { selected = pending; pending = null; }
            UpdateView(false);
        }
    }

    public class XtraTabPage : Panel
    {
        bool pageVisible = true;

        public XtraTabControl TabControl { get; internal set; }

        public bool PageVisible { get => pageVisible; set { pageVisible = value; TabControl?.UpdateView(); } }

        [Browsable(true)]
        public override string Text { get => base.Text; set { base.Text = value; TabControl?.UpdateView(); } }
    }

    public class XtraTabPageCollection : Collection<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
        public XtraTabPage Add(string text) { var p = new XtraTabPage { Text = text }; Add(p); return p; }
        protected override void InsertItem(int index, XtraTabPage item) { base.InsertItem(index, item); item.TabControl = owner; owner.PageAdded(item); }
        protected override void RemoveItem(int index) { var p = this[index]; base.RemoveItem(index); p.TabControl = null; owner.PageRemoved(p); }
        protected override void ClearItems() { var all = new XtraTabPage[Count]; CopyTo(all, 0); base.ClearItems(); foreach (var p in all) { p.TabControl = null; owner.PageRemoved(p); } }
    }

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
}
