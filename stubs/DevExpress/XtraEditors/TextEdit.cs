// Stand-in for the DevExpress WinForms suite: the text editor (TextEdit) and its settings, written from this project's callers.
// Hosts a TextBox; with a numeric or date mask the value is a decimal or DateTime parsed from the typed text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        protected readonly TextBox box;
        bool updating;

        public TextEdit()
        {
            box = CreateTextBox();
            SetInner(box);
            box.TextChanged += (s, e) => OnBoxTextChanged();
            box.KeyPress += (s, e) => { if (!e.Handled) FilterKey(e); };
            Size = new System.Drawing.Size(100, 20);
            UpdateDisplay();
        }

        protected virtual TextBox CreateTextBox() => new TextBox();
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        void OnBoxTextChanged()
        {
            if (!updating && Properties.TryParse(box.Text, out object v)) SetValueFromInput(v);
            OnTextChanged(EventArgs.Empty);
        }

        void FilterKey(KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar)) return;
            // This stub filters single keystrokes only. Digits, the culture's decimal separator
            // and '-' pass at any position, so text such as "1-2" can be typed, and a date mask
            // filters no keys. A DevExpress mask checks the whole text being entered.
            if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsDigit(e.KeyChar)
                && e.KeyChar.ToString() != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator && e.KeyChar != '-')
                e.Handled = true;
        }

        protected override void UpdateDisplay()
        {
            string text = ContainsFocus ? Properties.GetEditText(EditValue) : Properties.GetDisplayText(EditValue);
            if (box.Text == text) return;
            updating = true;
            try { box.Text = text; } finally { updating = false; }
        }

        protected override void OnEnter(EventArgs e) { base.OnEnter(e); UpdateDisplay(); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); UpdateDisplay(); }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var p = Properties;
            box.ReadOnly = p.ReadOnly || p.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            box.Visible = p.TextEditStyle != DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            box.TextAlign = p.Appearance.GetHorizontalAlignment(HorizontalAlignment.Left);
            // MaxLength 0 becomes the TextBox limit of 32767 characters in this stub, while in
            // DevExpress a MaxLength of 0 means the length is unlimited.
            box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            box.CharacterCasing = p.CharacterCasing;
            if (p.PasswordChar != '\0') box.PasswordChar = p.PasswordChar;
            var look = !Enabled ? p.AppearanceDisabled : p.ReadOnly ? p.AppearanceReadOnly : p.Appearance;
            box.BackColor = look.Options.UseBackColor && !look.BackColor.IsEmpty ? look.BackColor : p.ReadOnly || !Enabled ? SystemColors.Control : SystemColors.Window;
            box.ForeColor = look.Options.UseForeColor && !look.ForeColor.IsEmpty ? look.ForeColor : SystemColors.WindowText;
            if (p.Appearance.Options.UseFont && p.Appearance.Font != null) box.Font = p.Appearance.Font;
        }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); OnPropertiesChanged(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (box != null) box.Font = Font; }

        public override string Text { get => box.Text; set => box.Text = value ?? ""; }
        public override void SelectAll() => box.SelectAll();
        public int SelectionStart { get => box.SelectionStart; set => box.SelectionStart = value; }
        public int SelectionLength { get => box.SelectionLength; set => box.SelectionLength = value; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        CharacterCasing casing;
        char passwordChar;
        DevExpress.XtraEditors.Controls.TextEditStyles style;

        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get => casing; set { casing = value; OnPropertiesChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        public DevExpress.XtraEditors.Controls.TextEditStyles TextEditStyle { get => style; set { style = value; OnPropertiesChanged(); } }

        protected override BaseEdit CreateEditorInstance() => new TextEdit();

        public override string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return NullText ?? "";
            if (!DisplayFormat.IsEmpty) return DisplayFormat.GetDisplayText(value);
            // The mask formats the shown text here whether or not Mask.UseMaskAsDisplayFormat is
            // set. DevExpress applies the mask to the unfocused text only when that flag is true.
            return FormatByMask(value);
        }

        /// <summary>The text shown while the value is being edited.</summary>
        public virtual string GetEditText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (!EditFormat.IsEmpty) return EditFormat.GetDisplayText(value);
            return FormatByMask(value);
        }

        string FormatByMask(object value)
        {
            if (Mask.MaskType == MaskType.Numeric || Mask.MaskType == MaskType.DateTime)
            {
                object v = value;
                if (v is string s) TryParse(s, out v);
                if (!string.IsNullOrEmpty(Mask.EditMask) && v != null) return FormatInfo.FormatValue(v, Mask.EditMask);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>The value for a typed text: a decimal for a numeric mask, a DateTime for a date mask, else the text.</summary>
        public virtual bool TryParse(string text, out object value)
        {
            value = null;
            if (string.IsNullOrEmpty(text)) return true;
            switch (Mask.MaskType)
            {
                case MaskType.Numeric:
                    if (text == "-" || text == ".") return true;
                    if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal d)) { value = d; return true; }
                    return false;
                case MaskType.DateTime:
                    if (DateTime.TryParseExact(text, Mask.EditMask, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime t)
                        || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out t)) { value = t; return true; }
                    return false;
                default:
                    value = text;
                    return true;
            }
        }
    }
}
