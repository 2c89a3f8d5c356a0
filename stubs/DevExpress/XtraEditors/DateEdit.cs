// Stand-in for the DevExpress WinForms suite: the date editor (DateEdit) and its settings, written from this project's callers.
// A text editor with a date mask whose drop-down button opens a calendar; EditValue is a DateTime or null.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : ButtonEdit
    {
        ToolStripDropDown drop;

        public DateEdit()
        {
            box.KeyDown += (s, e) => { if (e.KeyData == (Keys.Alt | Keys.Down) || e.KeyData == Keys.F4) { ShowPopup(); e.Handled = true; } };
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        public DateTime DateTime
        {
            get => EditValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value == DateTime.MinValue ? (object)null : value;
        }

        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                if (value is string s) value = Properties.TryParse(s, out object v) ? v : null;
                base.EditValue = value;
            }
        }

        public override void PerformClick(EditorButton button)
        {
            base.PerformClick(button);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
        }

        public void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            // The drop-down is a plain MonthCalendar that picks a single date. DevExpress's own
            // calendar also offers Today and Clear buttons, which this stub lacks.
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d) cal.SetDate(d);
            drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(cal) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false, Size = cal.Size });
            cal.DateSelected += (s, e) => { EditValue = e.Start.Date; ClosePopup(); };
            cal.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) ClosePopup(); if (e.KeyCode == Keys.Enter) { EditValue = cal.SelectionStart.Date; ClosePopup(); } };
            drop.Show(this, new Point(0, Height));
            cal.Focus();
        }

        public void ClosePopup() { drop?.Close(); drop = null; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit()
        {
            Mask.MaskType = MaskType.DateTime;
            Mask.EditMask = "d";
            Mask.UseMaskAsDisplayFormat = true;
        }
        protected override BaseEdit CreateEditorInstance() => new DateEdit();
    }
}
