// Stand-in for the DevExpress WinForms suite: the text editor with buttons (ButtonEdit), its buttons and settings, written from this project's callers.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        readonly Panel buttonsLeft = new Panel { Dock = DockStyle.Left, Width = 0 };
        readonly Panel buttonsRight = new Panel { Dock = DockStyle.Right, Width = 0 };

        public ButtonEdit()
        {
            Controls.Add(buttonsLeft);
            Controls.Add(buttonsRight);
            box.SendToBack();
            buttonsLeft.SendToBack();
            buttonsRight.SendToBack();
            box.BringToFront();
            box.KeyDown += (s, e) => OnShortcut(e);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (buttonsRight == null) return;
            buttonsLeft.Controls.Clear();
            buttonsRight.Controls.Clear();
            int wl = 0, wr = 0;
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                var btn = new EditButton { Text = b.DisplayText, Dock = DockStyle.Left, Enabled = b.Enabled, Image = b.Image };
                int w = b.Width > 0 ? b.Width : Math.Max(20, TextRenderer.MeasureText(btn.Text, Font).Width + 10);
                btn.Width = w;
                var eb = b;
                btn.Click += (s, e) => PerformClick(eb);
                var host = b.IsLeft ? buttonsLeft : buttonsRight;
                host.Controls.Add(btn);
                btn.BringToFront();
                if (b.IsLeft) wl += w; else wr += w;
            }
            buttonsLeft.Width = wl;
            buttonsRight.Width = wr;
        }

        void OnShortcut(KeyEventArgs e)
        {
            foreach (EditorButton b in Properties.Buttons)
                if (b.Visible && b.Enabled && b.Shortcut != null && b.Shortcut.IsExist && b.Shortcut.Key == e.KeyData) { PerformClick(b); e.Handled = true; return; }
        }

        /// <summary>Acts as if the user pressed the button: raises ButtonPressed then ButtonClick.</summary>
        public virtual void PerformClick(EditorButton button)
        {
            Properties.RaiseButtonPressed(this, button);
            Properties.RaiseButtonClick(this, button);
        }

        /// <summary>A button drawn small enough for a one-line editor (Mono's Button drops its text below about 22 pixels).</summary>
        sealed class EditButton : Control
        {
            bool down;
            public Image Image { get; set; }
            public EditButton() { SetStyle(ControlStyles.Selectable, false); SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true); }
            protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); down = true; Invalidate(); }
            protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); down = false; Invalidate(); }
            protected override void OnPaint(PaintEventArgs e)
            {
                ControlPaint.DrawButton(e.Graphics, ClientRectangle, !Enabled ? ButtonState.Inactive : down ? ButtonState.Pushed : ButtonState.Normal);
                if (Image != null) e.Graphics.DrawImage(Image, (Width - Image.Width) / 2, (Height - Image.Height) / 2);
                else TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
        public event ButtonPressedEventHandler ButtonPressed { add => Properties.ButtonPressed += value; remove => Properties.ButtonPressed -= value; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(this); }
        public EditorButtonCollection Buttons { get; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(BaseEdit sender, EditorButton b) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(b));
        internal void RaiseButtonPressed(BaseEdit sender, EditorButton b) => ButtonPressed?.Invoke(sender, new ButtonPressedEventArgs(b));
        internal void ButtonsChanged() => OnPropertiesChanged();
        protected override BaseEdit CreateEditorInstance() => new ButtonEdit();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Combo, DropDown, SpinUp, SpinDown, SpinRight, SpinLeft, Glyph }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) : this(kind, "", -1, true, true, false, HorzAlignment.Center, null) { }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image)
            : this(kind, caption, width, enabled, visible, isLeft, imageAlignment, image, new KeyShortcut(Keys.None), null) { }
        /// <summary>
        /// The imageAlignment and appearance arguments are ignored in this stub and the button
        /// keeps neither, whereas a DevExpress EditorButton stores both and uses them when drawing.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image, KeyShortcut shortcut, AppearanceObject appearance)
        {
            Kind = kind; Caption = caption ?? ""; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            Image = image; Shortcut = shortcut;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public int Index => Collection == null ? -1 : Collection.IndexOf(this);
        internal EditorButtonCollection Collection;

        internal string DisplayText
        {
            get
            {
                // Predefined kinds are shown here as text characters on a plain button, while
                // DevExpress paints them as skinned glyph images. When a caption is set, it is
                // shown instead of the character.
                if (Kind == ButtonPredefines.Glyph || !string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: case ButtonPredefines.SpinDown: return "▼";
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "▲";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: return "×";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "◄";
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return "►";
                    default: return "...";
                }
            }
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        readonly RepositoryItemButtonEdit owner;
        internal EditorButtonCollection(RepositoryItemButtonEdit owner) { this.owner = owner; }
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Items.Add(Own(b)); owner.ButtonsChanged(); }
        EditorButton Own(EditorButton b) { b.Collection = this; return b; }
        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, Own(item)); owner.ButtonsChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.ButtonsChanged(); }
        protected override void ClearItems() { base.ClearItems(); owner.ButtonsChanged(); }
    }
}
