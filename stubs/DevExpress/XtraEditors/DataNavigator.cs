// Stand-in for the DevExpress WinForms suite: the record navigator (DataNavigator), its buttons and click event, written from this project's callers.
// A row of buttons (first, previous page, previous, next, next page, last, append, remove, end/cancel edit, then custom ones) and a text;
// a click raises ButtonClick, which the caller handles (this project pages its grid with it).
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonsTextLocation { None, Begin, Center, End }
    public enum NavigatorButtonType { Custom, First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit }

    public class DataNavigator : Control
    {
        readonly FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
        readonly Label text = new Label { AutoSize = true, TextAlign = ContentAlignment.MiddleCenter, Margin = new Padding(2, 5, 2, 0) };
        NavigatorButtonsTextLocation textLocation;

        public DataNavigator()
        {
            Buttons = new NavigatorButtons(this);
            CustomButtons = new NavigatorCustomButtonCollection(this);
            Controls.Add(row);
            Size = new Size(240, 24);
        }

        public NavigatorButtons Buttons { get; }
        public NavigatorCustomButtonCollection CustomButtons { get; }
        public NavigatorButtonsTextLocation TextLocation { get => textLocation; set { textLocation = value; Rebuild(); } }
        public event NavigatorButtonClickEventHandler ButtonClick;

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); text.Text = Text; }

        internal void Rebuild()
        {
            row.SuspendLayout();
            row.Controls.Clear();
            if (textLocation == NavigatorButtonsTextLocation.Begin) row.Controls.Add(text);
            var all = Buttons.All;
            for (int i = 0; i < all.Length; i++)
            {
                if (textLocation == NavigatorButtonsTextLocation.Center && i == 3) row.Controls.Add(text);
                Add(all[i]);
            }
            foreach (var c in CustomButtons) Add(c);
            if (textLocation == NavigatorButtonsTextLocation.End || (textLocation == NavigatorButtonsTextLocation.Center && row.Controls.IndexOf(text) < 0)) row.Controls.Add(text);
            row.ResumeLayout();
        }

        void Add(NavigatorButtonBase b)
        {
            if (!b.Visible) return;
            var btn = new Button { Text = b.Caption, AutoSize = true, MinimumSize = new Size(24, 24), Width = 24, Height = 24, Margin = new Padding(0), Enabled = b.Enabled, TabStop = false, FlatStyle = FlatStyle.System };
            btn.Click += (s, e) => Click(b);
            row.Controls.Add(btn);
        }

        void Click(NavigatorButtonBase b)
        {
            // This only raises ButtonClick. Handled is never read, no record moves, and Enabled
            // changes only when set. The DevExpress navigator performs each built-in button's
            // action on its data source unless a handler sets Handled.
            ButtonClick?.Invoke(this, new NavigatorButtonClickEventArgs(b));
        }
    }

    public abstract class NavigatorButtonBase
    {
        bool visible = true, enabled = true;
        internal DataNavigator Owner;
        public bool Visible { get => visible; set { visible = value; Owner?.Rebuild(); } }
        public bool Enabled { get => enabled; set { enabled = value; Owner?.Rebuild(); } }
        public string Hint { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object Tag { get; set; }
        public abstract NavigatorButtonType ButtonType { get; }
        internal virtual string Caption => "";
    }

    public class NavigatorButton : NavigatorButtonBase
    {
        readonly NavigatorButtonType type;
        readonly string caption;
        internal NavigatorButton(NavigatorButtonType type, string caption) { this.type = type; this.caption = caption; }
        public override NavigatorButtonType ButtonType => type;
        internal override string Caption => caption;
    }

    public class NavigatorCustomButton : NavigatorButtonBase
    {
        public NavigatorCustomButton() { }
        public NavigatorCustomButton(int imageIndex) { ImageIndex = imageIndex; }
        public NavigatorCustomButton(int imageIndex, string hint) { ImageIndex = imageIndex; Hint = hint; }
        public override NavigatorButtonType ButtonType => NavigatorButtonType.Custom;
        /// <summary>
        /// The hint, or else the image index as a number, is shown as the button's text. DevExpress
        /// draws the image from its image list and shows Hint as a tooltip.
        /// </summary>
        internal override string Caption => string.IsNullOrEmpty(Hint) ? ImageIndex.ToString() : Hint;
    }

    public class NavigatorButtons
    {
        internal NavigatorButtons(DataNavigator owner)
        {
            First = new NavigatorButton(NavigatorButtonType.First, "|◄");
            PrevPage = new NavigatorButton(NavigatorButtonType.PrevPage, "◄◄");
            Prev = new NavigatorButton(NavigatorButtonType.Prev, "◄");
            Next = new NavigatorButton(NavigatorButtonType.Next, "►");
            NextPage = new NavigatorButton(NavigatorButtonType.NextPage, "►►");
            Last = new NavigatorButton(NavigatorButtonType.Last, "►|");
            Append = new NavigatorButton(NavigatorButtonType.Append, "+");
            Remove = new NavigatorButton(NavigatorButtonType.Remove, "-");
            EndEdit = new NavigatorButton(NavigatorButtonType.EndEdit, "✓");
            CancelEdit = new NavigatorButton(NavigatorButtonType.CancelEdit, "×");
            foreach (var b in All) b.Owner = owner;
        }
        public NavigatorButton First { get; }
        public NavigatorButton PrevPage { get; }
        public NavigatorButton Prev { get; }
        public NavigatorButton Next { get; }
        public NavigatorButton NextPage { get; }
        public NavigatorButton Last { get; }
        public NavigatorButton Append { get; }
        public NavigatorButton Remove { get; }
        public NavigatorButton EndEdit { get; }
        public NavigatorButton CancelEdit { get; }
        internal NavigatorButton[] All => new[] { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, EndEdit, CancelEdit };
    }

    public class NavigatorCustomButtonCollection : Collection<NavigatorCustomButton>
    {
        readonly DataNavigator owner;
        internal NavigatorCustomButtonCollection(DataNavigator owner) { this.owner = owner; }
        public void AddRange(NavigatorCustomButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, NavigatorCustomButton item) { item.Owner = owner; base.InsertItem(index, item); owner.Rebuild(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Rebuild(); }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButtonBase button) { Button = button; }
        public NavigatorButtonBase Button { get; }
        public bool Handled { get; set; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);
}
