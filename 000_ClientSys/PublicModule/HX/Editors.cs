using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace HX.PublicModule
{
    /// <summary>The module's date editor.</summary>
    public class DateEdit : DevExpress.XtraEditors.DateEdit { }

    /// <summary>
    /// 卡号输入框: with IsAllowInput off it takes only what a card reader or scanner sends (the
    /// keys arrive a few milliseconds apart); typed or pasted text is cleared when Enter comes.
    /// </summary>
    public class CardNumEdit : DevExpress.XtraEditors.TextEdit
    {
        /// <summary>Lets the user type or paste the number by hand.</summary>
        public bool IsAllowInput { get; set; } = true;
        /// <summary>Longest gap between two keys of a scanned number, in milliseconds.</summary>
        public int ScanInterval = 60;
        DateTime lastKey = DateTime.MinValue;
        bool typed;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!IsAllowInput && ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert)))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            if (!IsAllowInput && e.KeyCode == Keys.Enter && typed)
            {
                Text = "";
                typed = false;
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                DateTime now = DateTime.Now;
                // The first key of a number starts a new count; a slow key after it marks typing.
                if (Text.Length == 0 || SelectionLength == Text.Length) typed = false;
                else if ((now - lastKey).TotalMilliseconds > ScanInterval) typed = true;
                lastKey = now;
            }
            else if (e.KeyChar == '\r') typed = typed && !IsAllowInput;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Text.Length == 0) typed = false;
            base.OnTextChanged(e);
        }
    }

    /// <summary>
    /// 选择框: the user types a code (InputMember) and presses Enter or the button; the matching
    /// row of SDI's kind is picked (from a list when several match), its ShowMember is shown and
    /// its values are kept in ValueList. ReqDataSource narrows the rows to another editor's pick.
    /// </summary>
    public class SelectEdit : DevExpress.XtraEditors.ButtonEdit
    {
        Hashtable valueList = new Hashtable();
        public SelectDataInfo SDI { get; set; }
        public string InputMember { get; set; } = "";
        public string ShowMember { get; set; } = "";
        public string ValueMemeber { get; set; } = "";
        public bool AllowNull { get; set; }
        public Control NextControl { get; set; }
        /// <summary>Values the rows must match, e.g. another SelectEdit's ValueList.</summary>
        public IDictionary ReqDataSource { get; set; }
        /// <summary>The picked row as column → value; empty when nothing is picked.</summary>
        public Hashtable ValueList { get { return valueList; } set { valueList = value ?? new Hashtable(); } }
        /// <summary>The picked row's ValueMemeber, or null.</summary>
        public object Value { get { return valueList.Count > 0 && valueList.ContainsKey(ValueMemeber) ? valueList[ValueMemeber] : null; } }

        public SelectEdit()
        {
            if (Properties.Buttons.Count == 0) Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            ButtonClick += (s, e) => SelectValue(Text);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                SelectValue(Text);
            }
            base.OnKeyDown(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Text.Trim() == "" && valueList.Count > 0) valueList.Clear();
            base.OnTextChanged(e);
        }

        /// <summary>Looks the input up and takes the picked row; an empty input clears the pick.</summary>
        public void SelectValue(string input)
        {
            if (SDI == null || Properties.ReadOnly) return;
            DataRow row = SDI.Pick(input, ReqDataSource);
            if (row == null) return;
            SelectDataInfo.Fill(valueList, row);
            Text = ShowMember != "" && row.Table.Columns.Contains(ShowMember) ? row[ShowMember].ToString() : input;
            OnPicked();
            if (NextControl != null) NextControl.Focus();
        }

        /// <summary>Runs after a row is picked, before the focus moves on.</summary>
        protected virtual void OnPicked() { }
    }

    /// <summary>
    /// 查找输入框: a SelectEdit bound to a sheet. Unless IsSearch, the picked row's values go into
    /// the same-named columns of SDI's current row (e.g. PosID, PosCode, PosName), and the box
    /// shows that row's ShowMember.
    /// </summary>
    public class TextEditEx : SelectEdit
    {
        BindingSource bound;
        /// <summary>Only finds; does not write into the sheet.</summary>
        public bool IsSearch { get; set; }
        /// <summary>Enter moves on to NextControl even when nothing is looked up.</summary>
        public bool EnterMoveNextControl { get; set; }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && SDI == null && EnterMoveNextControl && NextControl != null)
            {
                e.Handled = true;
                NextControl.Focus();
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Hook();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Hook();
        }

        void Hook()
        {
            if (SDI == null || SDI.BindingSource == bound) return;
            if (bound != null) bound.CurrentChanged -= Bound_CurrentChanged;
            bound = SDI.BindingSource;
            if (bound != null) bound.CurrentChanged += Bound_CurrentChanged;
            Bound_CurrentChanged(null, null);
        }

        void Bound_CurrentChanged(object sender, EventArgs e)
        {
            DataRowView drv = bound == null ? null : bound.Current as DataRowView;
            if (drv != null && ShowMember != "" && drv.Row.Table.Columns.Contains(ShowMember) && DataBindings.Count == 0)
                Text = drv[ShowMember].ToString();
        }

        protected override void OnPicked()
        {
            DataRowView drv = SDI.BindingSource == null ? null : SDI.BindingSource.Current as DataRowView;
            if (IsSearch || drv == null) return;
            foreach (DictionaryEntry de in ValueList)
                if (drv.Row.Table.Columns.Contains(de.Key.ToString()) && !drv.Row.Table.Columns[de.Key.ToString()].ReadOnly)
                    drv[de.Key.ToString()] = de.Value ?? DBNull.Value;
            drv.EndEdit();
        }
    }
}
