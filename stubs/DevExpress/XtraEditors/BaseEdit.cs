// Stand-in for the DevExpress WinForms suite: the base of every editor, written from this project's callers.
// An editor is a Control hosting a real Windows Forms control; its settings and events live in its RepositoryItem (Properties).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    [DefaultBindingProperty("EditValue")]
    public abstract class BaseEdit : Control, ISupportInitialize
    {
        RepositoryItem properties;
        object editValue;
        protected Control inner;
        int initCount;

        protected BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.Owners.Add(this);
            SetStyle(ControlStyles.Selectable, true);
            DataBindings.CollectionChanged += (s, e) => WatchBindings();
        }

        readonly System.Collections.Generic.HashSet<IBindingList> watched = new System.Collections.Generic.HashSet<IBindingList>();

        /// <summary>
        /// Mono's CurrencyManager pushes a row's values to its bindings only when its position
        /// moves; .NET also does when a field of the current row changes, and blanks them when the
        /// list empties. The editor reads its bindings again on each change of their list.
        /// </summary>
        void WatchBindings()
        {
            foreach (Binding b in DataBindings)
                if (b.BindingManagerBase is CurrencyManager cm && cm.List is IBindingList list && watched.Add(list))
                    list.ListChanged += (s, e) => ReadBindings(cm, e);
        }

        void ReadBindings(CurrencyManager cm, ListChangedEventArgs e)
        {
            if (IsDisposed || (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex != cm.Position)) return;
            foreach (Binding b in DataBindings)
                if (b.BindingManagerBase != cm) continue;
                else if (cm.Position >= 0 && cm.Position < cm.Count) b.ReadValue();
                else TypeDescriptor.GetProperties(this).Find(b.PropertyName, true)?.SetValue(this, null);
        }

        protected override void OnBindingContextChanged(EventArgs e) { base.OnBindingContextChanged(e); WatchBindings(); }

        protected abstract RepositoryItem CreateRepositoryItem();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties => properties;

        /// <summary>Makes this editor use the given item's settings and events (the grid's in-cell editors).</summary>
        internal void AttachProperties(RepositoryItem item)
        {
            properties.Owners.Remove(this);
            properties = item;
            item.Owners.Add(this);
            OnPropertiesChanged();
        }

        /// <summary>Puts the hosted Windows Forms control in place and forwards its keys, mouse and text to this editor.</summary>
        protected void SetInner(Control c)
        {
            inner = c;
            c.Dock = DockStyle.Fill;
            // Mono sizes a docked TextBox to one line when its handle is made; lay it out again then.
            c.HandleCreated += (s, e) => c.BeginInvoke(new Action(PerformLayout));
            c.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.MouseDown += (s, e) => OnMouseDown(e);
            c.MouseUp += (s, e) => OnMouseUp(e);
            Controls.Add(c);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (inner != null && inner.CanFocus) inner.Focus();
        }

        public override bool Focused => base.Focused || (inner != null && inner.ContainsFocus);

        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (value is DBNull) value = null;
                if (Equals(editValue, value)) return;
                var args = new ChangingEventArgs(editValue, value);
                properties.RaiseEditValueChanging(this, args);
                if (args.Cancel) { UpdateDisplay(); return; }
                editValue = args.NewValue;
                UpdateDisplay();
                OnEditValueChanged();
            }
        }

        /// <summary>Sets the value from the user's input, without rewriting the hosted control's display.</summary>
        protected bool SetValueFromInput(object value)
        {
            if (Equals(editValue, value)) return true;
            var args = new ChangingEventArgs(editValue, value);
            properties.RaiseEditValueChanging(this, args);
            if (args.Cancel) return false;
            editValue = args.NewValue;
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanged()
        {
            properties.RaiseEditValueChanged(this);
            if (!(inner is TextBoxBase)) OnTextChanged(EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); properties.RaiseKeyDown(this, e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); properties.RaiseKeyUp(this, e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); properties.RaiseKeyPress(this, e); }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); properties.RaiseEnter(this); }
        protected override void OnValidating(CancelEventArgs e)
        {
            // As in .NET, an editor writes back only a value it changed: the bindings whose editor
            // shows the field's value (or is blank over a null field) do not write (Mono's Binding
            // would store it again, or "" for null, and mark the row changed).
            var idle = new System.Collections.Generic.List<Binding>();
            foreach (Binding b in DataBindings)
            {
                if (b.DataSourceUpdateMode != DataSourceUpdateMode.OnValidation || b.BindingManagerBase == null || b.BindingManagerBase.Position < 0) continue;
                var field = b.BindingManagerBase.GetItemProperties().Find(b.BindingMemberInfo.BindingField, true);
                var mine = TypeDescriptor.GetProperties(this).Find(b.PropertyName, true);
                if (field == null || mine == null) continue;
                object data = field.GetValue(b.BindingManagerBase.Current), shown = mine.GetValue(this);
                if ((data == null || data is DBNull) ? shown == null || shown is DBNull || Equals(shown, "")
                    : Equals(shown, data) || Convert.ToString(shown) == Convert.ToString(data)) idle.Add(b);
            }
            foreach (Binding b in idle) b.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            try { base.OnValidating(e); }
            finally { foreach (Binding b in idle) b.DataSourceUpdateMode = DataSourceUpdateMode.OnValidation; }
            if (!e.Cancel) properties.RaiseValidating(this, e);
        }

        /// <summary>Validates the editor as leaving it does, posting its value to its bindings; false when refused.</summary>
        public virtual bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        public event EventHandler EditValueChanged { add => properties.EditValueChanged += value; remove => properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => properties.EditValueChanging += value; remove => properties.EditValueChanging -= value; }

        /// <summary>Shows the current value in the hosted control.</summary>
        protected virtual void UpdateDisplay() { }

        /// <summary>Applies the item's settings (read-only, appearance) to the hosted control.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            if (initCount > 0) return;
            var a = properties.Appearance;
            if (a.Options.UseFont && a.Font != null) Font = a.Font;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) ForeColor = a.ForeColor;
            UpdateDisplay();
        }

        public override string Text
        {
            get => properties.GetDisplayText(EditValue);
            set => EditValue = value;
        }

        public virtual void SelectAll() { }

        public void BeginInit() { initCount++; properties.BeginInit(); }
        public void EndInit() { properties.EndInit(); if (initCount > 0) initCount--; OnPropertiesChanged(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) properties.Owners.Remove(this);
            base.Dispose(disposing);
        }
    }
}
