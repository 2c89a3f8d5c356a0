// Stand-in for the DevExpress WinForms suite: the multi-line text editor (MemoEdit) and its settings, written from this project's callers.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        protected override TextBox CreateTextBox() => new TextBox { Multiline = true, AcceptsReturn = true, WordWrap = true, AutoSize = false };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box != null) { box.ScrollBars = Properties.ScrollBars; box.WordWrap = Properties.WordWrap; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars = ScrollBars.Vertical;
        bool wordWrap = true;
        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; OnPropertiesChanged(); } }
        public bool WordWrap { get => wordWrap; set { wordWrap = value; OnPropertiesChanged(); } }
        protected override BaseEdit CreateEditorInstance() => new MemoEdit();
    }
}
