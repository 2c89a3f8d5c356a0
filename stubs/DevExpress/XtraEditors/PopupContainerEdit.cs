// Stand-in for the DevExpress WinForms suite: the editor that drops down a PopupContainerControl (PopupContainerEdit), its settings and popup events; written from this project's callers.
// The popup is a borderless owned form holding the PopupContainerControl while open; closing with accept raises QueryResultValue and takes its Value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupContainerEdit : ButtonEdit
    {
        Form popupForm;
        Control savedParent;
        Rectangle savedBounds;
        bool savedVisible;

        public PopupContainerEdit()
        {
            box.Click += (s, e) => { if (Properties.ShowDropDown == ShowDropDown.SingleClick) TogglePopup(); };
            box.DoubleClick += (s, e) => { if (Properties.ShowDropDown == ShowDropDown.DoubleClick) TogglePopup(); };
            box.KeyDown += (s, e) =>
            {
                if (e.KeyData == (Keys.Alt | Keys.Down) || e.KeyData == Keys.F4) { TogglePopup(); e.Handled = true; }
            };
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        public bool IsPopupOpen => popupForm != null;

        public override void PerformClick(EditorButton button)
        {
            base.PerformClick(button);
            TogglePopup();
        }

        public event QueryResultValueEventHandler QueryResultValue { add => Properties.QueryResultValue += value; remove => Properties.QueryResultValue -= value; }
        public event CancelEventHandler QueryPopUp { add => Properties.QueryPopUp += value; remove => Properties.QueryPopUp -= value; }

        void TogglePopup() { if (IsPopupOpen) ClosePopup(); else ShowPopup(); }

        public void ShowPopup()
        {
            var pc = Properties.PopupControl;
            if (IsPopupOpen || pc == null || !Enabled || Properties.ReadOnly) return;
            var q = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, q);
            if (q.Cancel) return;
            savedParent = pc.Parent; savedBounds = pc.Bounds; savedVisible = pc.Visible;
            var f = new Form
            {
                FormBorderStyle = Properties.PopupSizeable ? FormBorderStyle.SizableToolWindow : FormBorderStyle.None,
                ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, KeyPreview = true, ControlBox = false, Text = "",
            };
            f.ClientSize = new Size(Math.Max(pc.Width, Width), pc.Height);
            var p = PointToScreen(new Point(0, Height));
            var screen = Screen.FromControl(this).WorkingArea;
            if (p.Y + f.Height > screen.Bottom) p.Y = Math.Max(screen.Top, PointToScreen(Point.Empty).Y - f.Height);
            if (p.X + f.Width > screen.Right) p.X = Math.Max(screen.Left, screen.Right - f.Width);
            f.Location = p;
            pc.OwnerEdit = this;
            pc.Parent = f;
            pc.Dock = DockStyle.Fill;
            pc.Visible = true;
            f.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape) { e.Handled = true; CancelPopup(); }
                else if (Properties.CloseUpKey != null && Properties.CloseUpKey.IsExist && e.KeyData == Properties.CloseUpKey.Key) { e.Handled = true; ClosePopup(); }
            };
            f.Deactivate += (s, e) => { if (Properties.CloseOnOuterMouseClick && popupForm == f) f.BeginInvoke(new Action(() => { if (popupForm == f) ClosePopup(); })); };
            popupForm = f;
            f.Show(FindForm());
            Properties.RaisePopup(this);
        }

        /// <summary>Closes the popup accepting its value (raises QueryResultValue).</summary>
        public void ClosePopup() => Close(true);
        public void CancelPopup() => Close(false);

        void Close(bool accept)
        {
            var f = popupForm;
            if (f == null) return;
            var q = new CancelEventArgs();
            Properties.RaiseQueryCloseUp(this, q);
            if (q.Cancel) return;
            popupForm = null;
            var pc = Properties.PopupControl;
            object value = EditValue;
            if (accept)
            {
                var r = new QueryResultValueEventArgs(EditValue);
                Properties.RaiseQueryResultValue(this, r);
                value = r.Value;
            }
            var cu = new CloseUpEventArgs(value, accept);
            Properties.RaiseCloseUp(this, cu);
            if (pc != null && pc.Parent == f)
            {
                pc.Visible = false;
                pc.Dock = DockStyle.None;
                pc.Parent = savedParent;
                pc.Bounds = savedBounds;
                pc.Visible = savedVisible;
            }
            f.Close();
            f.Dispose();
            if (cu.AcceptValue) EditValue = cu.Value;
            Properties.RaiseClosed(this, accept);
            if (CanFocus) Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popupForm != null) CancelPopup();
            base.Dispose(disposing);
        }
    }

    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl() { Visible = false; }
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        /// <summary>
        /// This stub stores ShowPopupShadow and ShowPopupCloseButton but nothing reads them, so the
        /// popup form gets no shadow and no close button whatever they hold, unlike DevExpress,
        /// where they add both.
        /// </summary>
        public bool ShowPopupShadow { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; } = true;
        public bool PopupSizeable { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public KeyShortcut CloseUpKey { get; set; } = KeyShortcut.Empty;
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;

        public event CancelEventHandler QueryPopUp;
        public event CancelEventHandler QueryCloseUp;
        public event EventHandler Popup;
        public event QueryResultValueEventHandler QueryResultValue;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;

        internal void RaiseQueryPopUp(BaseEdit s, CancelEventArgs e) => QueryPopUp?.Invoke(s, e);
        internal void RaiseQueryCloseUp(BaseEdit s, CancelEventArgs e) => QueryCloseUp?.Invoke(s, e);
        internal void RaisePopup(BaseEdit s) => Popup?.Invoke(s, EventArgs.Empty);
        internal void RaiseQueryResultValue(BaseEdit s, QueryResultValueEventArgs e) => QueryResultValue?.Invoke(s, e);
        internal void RaiseCloseUp(BaseEdit s, CloseUpEventArgs e) => CloseUp?.Invoke(s, e);
        /// <summary>
        /// Only Normal or Cancel is reported in this stub, so a popup closed by CloseUpKey still
        /// reads Normal, whereas DevExpress reports PopupCloseMode.CloseUpKey for that close.
        /// </summary>
        internal void RaiseClosed(BaseEdit s, bool accepted) => Closed?.Invoke(s, new ClosedEventArgs(accepted ? PopupCloseMode.Normal : PopupCloseMode.Cancel));

        protected override BaseEdit CreateEditorInstance() => new PopupContainerEdit();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    public class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }
    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue) { Value = value; AcceptValue = acceptValue; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode mode) { CloseMode = mode; }
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);
}
