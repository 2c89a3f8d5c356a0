/*
 * Shows a fixed-size dialog that lists the given account sets with the first one selected. OK,
 * Enter or a double click copies the selected set's database name and remark into AccountName and
 * AccountRemark and closes with OK. Cancel or Escape closes with Cancel and leaves both fields
 * null.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RemotingUtility;

namespace ClientUtility
{
    /// <summary>
    /// Lets the user pick one of several account sets (AccountStruct items); AccountName and
    /// AccountRemark hold the choice after OK.
    /// </summary>
    public class SelectedDatabaseName : XtraForm
    {
        private readonly ListBox list = new ListBox();
        public string AccountName;
        public string AccountRemark;

        public SelectedDatabaseName(ArrayList accounts)
        {
            Text = "选择账套";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(280, 220);
            list.SetBounds(10, 10, 260, 160);
            // Every item must be an AccountStruct, or the cast in the foreach throws.
            foreach (AccountStruct account in accounts) list.Items.Add(account);
            // accounts must hold at least one item, because setting index 0 on an empty list
            // throws.
            list.SelectedIndex = 0;
            list.DoubleClick += (s, e) => Choose();
            SimpleButton ok = new SimpleButton { Text = "确定", Bounds = new Rectangle(100, 182, 80, 26) };
            SimpleButton cancel = new SimpleButton { Text = "取消", Bounds = new Rectangle(190, 182, 80, 26), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Choose();
            Controls.AddRange(new Control[] { list, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Choose()
        {
            AccountStruct account = (AccountStruct)list.SelectedItem;
            if (account == null) return;
            AccountName = account.DatabaseName;
            AccountRemark = account.Remark;
            // Setting DialogResult closes the modal form; if nothing is selected, Choose returns
            // early and the dialog stays open.
            DialogResult = DialogResult.OK;
        }
    }
}
