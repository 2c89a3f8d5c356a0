// Stand-in for the DevExpress WinForms suite: the endless "working" progress bar (MarqueeProgressBarControl) and its settings, written from this project's callers.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MarqueeProgressBarControl : BaseEdit
    {
        public MarqueeProgressBarControl() { SetInner(new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 50 }); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        protected override BaseEdit CreateEditorInstance() => new MarqueeProgressBarControl();
    }
}
