// Stand-in for the DevExpress WinForms suite: an editor's settings and events, shared by a standalone editor or a grid column's in-cell editors; written from this project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        int initCount;
        internal readonly List<BaseEdit> Owners = new List<BaseEdit>();

        protected RepositoryItem()
        {
            foreach (var a in new[] { Appearance, AppearanceDisabled, AppearanceReadOnly })
                a.Changed += (s, e) => OnPropertiesChanged();
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public string NullText { get; set; } = "";
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();

        /// <summary>The first editor using these settings, if any.</summary>
        public BaseEdit OwnerEdit => Owners.Count > 0 ? Owners[0] : null;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Enter;
        public event CancelEventHandler Validating;

        internal void RaiseEditValueChanged(BaseEdit sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal void RaiseEditValueChanging(BaseEdit sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);
        internal void RaiseKeyDown(BaseEdit sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        internal void RaiseKeyUp(BaseEdit sender, KeyEventArgs e) => KeyUp?.Invoke(sender, e);
        internal void RaiseKeyPress(BaseEdit sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        internal void RaiseEnter(BaseEdit sender) => Enter?.Invoke(sender, EventArgs.Empty);
        internal void RaiseValidating(BaseEdit sender, CancelEventArgs e) => Validating?.Invoke(sender, e);

        /// <summary>A new editor that uses these settings and raises these events (the grid's in-cell editor).</summary>
        public virtual BaseEdit CreateEditor()
        {
            var edit = CreateEditorInstance();
            edit.AttachProperties(this);
            return edit;
        }

        protected abstract BaseEdit CreateEditorInstance();

        /// <summary>The text shown for a value: null text, display format, or the value itself.</summary>
        public virtual string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return NullText ?? "";
            if (!DisplayFormat.IsEmpty) return DisplayFormat.GetDisplayText(value);
            return Convert.ToString(value);
        }

        /// <summary>The text for a value under a grid column's display format; an item showing its own texts (descriptions, list rows) keeps them.</summary>
        public string GetDisplayText(FormatInfo format, object value) => format == null || format.IsEmpty || ShowsOwnText ? GetDisplayText(value) : format.GetDisplayText(value);

        protected virtual bool ShowsOwnText => false;

        protected void OnPropertiesChanged()
        {
            if (initCount > 0) return;
            foreach (var o in Owners.ToArray()) o.OnPropertiesChanged();
        }

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; OnPropertiesChanged(); }
    }
}
