// Stand-in for the DevExpress WinForms suite: tabbed MDI (XtraTabbedMdiManager, XtraMdiTabPage), written from this project's callers.
// Keeps one page per MDI child of MdiParent, shows them as a strip of tabs above the children (shown maximized), and activates the clicked one.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabbedMdiManager : Component
    {
        Form mdiParent;
        /// <summary>
        /// In this stub the tabs are button-look check boxes in a panel docked at the top of
        /// MdiParent and added to its Controls. The DevExpress manager paints its own tab headers
        /// instead.
        /// </summary>
        readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 26, WrapContents = false, Padding = new Padding(2, 2, 0, 0) };
        readonly List<XtraMdiTabPage> pages = new List<XtraMdiTabPage>();

        public XtraTabbedMdiManager() { }
        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }

        public IList<XtraMdiTabPage> Pages => pages.AsReadOnly();

        public XtraMdiTabPage SelectedPage
        {
            get { var a = mdiParent?.ActiveMdiChild; return pages.Find(p => p.MdiChild == a); }
            set { if (value?.MdiChild != null) value.MdiChild.Activate(); }
        }

        public event EventHandler SelectedPageChanged;

        public Form MdiParent
        {
            get => mdiParent;
            set
            {
                if (mdiParent == value) return;
                if (mdiParent != null) { mdiParent.MdiChildActivate -= OnChildActivate; mdiParent.Controls.Remove(strip); }
                mdiParent = value;
                pages.Clear();
                if (mdiParent != null)
                {
                    mdiParent.Controls.Add(strip);
                    mdiParent.MdiChildActivate += OnChildActivate;
                    Sync();
                }
            }
        }

        void OnChildActivate(object sender, EventArgs e)
        {
            Sync();
            var a = mdiParent.ActiveMdiChild;
            if (a != null && a.WindowState != FormWindowState.Maximized && a.FormBorderStyle != FormBorderStyle.None) a.WindowState = FormWindowState.Maximized;
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Adds a page for each new MDI child, drops the pages of closed ones, and redraws the tabs.</summary>
        void Sync()
        {
            if (mdiParent == null) return;
            foreach (var child in mdiParent.MdiChildren)
                if (!pages.Exists(p => p.MdiChild == child))
                {
                    pages.Add(new XtraMdiTabPage(child));
                    child.FormClosed += (s, e) => { pages.RemoveAll(p => p.MdiChild == s); Draw(); };
                    child.TextChanged += (s, e) => Draw();
                }
            pages.RemoveAll(p => p.MdiChild.IsDisposed || p.MdiChild.MdiParent != mdiParent);
            Draw();
        }

        void Draw()
        {
            if (mdiParent == null || mdiParent.IsDisposed) return;
            strip.SuspendLayout();
            strip.Controls.Clear();
            var active = mdiParent.ActiveMdiChild;
            foreach (var p in pages)
            {
                var page = p;
                var h = new CheckBox { Appearance = Appearance.Button, AutoCheck = false, AutoSize = true, Text = p.Text, Checked = p.MdiChild == active, TabStop = false, Margin = new Padding(0, 0, 2, 0) };
                h.Click += (s, e) => page.MdiChild.Activate();
                strip.Controls.Add(h);
            }
            strip.ResumeLayout();
            strip.Visible = pages.Count > 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) MdiParent = null;
            base.Dispose(disposing);
        }
    }

    public class XtraMdiTabPage
    {
        internal XtraMdiTabPage(Form child) { MdiChild = child; }
        public Form MdiChild { get; }
        public string Text => MdiChild.Text;
    }
}
