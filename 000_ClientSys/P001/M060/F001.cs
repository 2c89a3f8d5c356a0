/*
 * Lets a user approve a sheet for a key customer. It shows the sheet's event history through the
 * event-history window's shared grid setup and loader. Approve writes one new BP_SheetEvent row
 * with the remark, the current user and the time, then closes the dialog with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace P001.M060
{
    /// <summary>
    /// Key-customer approval of a sheet: its event history, a remark, and Approve, which records
    /// the approval as an event of the sheet (BP_SheetEvent).
    /// </summary>
    public class F001 : DevExpress.XtraEditors.XtraForm
    {
        readonly int sheetTypeID;
        readonly int sheetID;
        readonly DataGridView grid = new DataGridView();
        readonly TextBox txt_Remark = new TextBox();

        public F001(int sheetLocID, string busiType, int sheetID, int statusID)
        {
            // busiType is the sheet's module code as text and must parse as an integer, or the
            // constructor throws.
            this.sheetTypeID = Convert.ToInt32(busiType);
            this.sheetID = sheetID;
            this.Text = "大客户审批";
            this.Size = new Size(640, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            P001.M050.F001.InitGrid(this.grid);
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            Label lbl = new Label { Text = "审批意见", Dock = DockStyle.Left, Width = 60, TextAlign = ContentAlignment.MiddleLeft };
            Button btn_OK = new Button { Text = "审批", Dock = DockStyle.Right, Width = 70 };
            Button btn_Cancel = new Button { Text = "关闭", Dock = DockStyle.Right, Width = 70, DialogResult = DialogResult.Cancel };
            this.txt_Remark.Dock = DockStyle.Fill;
            bottom.Controls.AddRange(new Control[] { this.txt_Remark, lbl, btn_OK, btn_Cancel });
            this.Controls.Add(this.grid);
            this.Controls.Add(bottom);
            this.CancelButton = btn_Cancel;
            btn_OK.Click += delegate { this.Approve(); };
            this.grid.DataSource = P001.M050.F001.Load(this.sheetTypeID, sheetID);
        }

        void Approve()
        {
            try
            {
                // The table's name matches the name passed to DataSetSave, and it carries only the
                // columns filled below.
                DataTable dt = new DataTable("BP_SheetEvent");
                dt.Columns.Add("SheetTypeID", typeof(int));
                dt.Columns.Add("SheetID", typeof(int));
                dt.Columns.Add("EventName", typeof(string));
                dt.Columns.Add("EventDate", typeof(DateTime));
                dt.Columns.Add("UserID", typeof(int));
                dt.Columns.Add("UserName", typeof(string));
                dt.Columns.Add("Remark", typeof(string));
                int userID;
                // A UserID that is not an integer leaves userID at 0 instead of failing.
                int.TryParse(ClientSys.User.UserID, out userID);
                dt.Rows.Add(this.sheetTypeID, this.sheetID, "大客户审批", DateTime.Now, userID, ClientSys.User.UserName, this.txt_Remark.Text.Trim());
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                ClientSys.User.RemotingFactory.CreatePDataAccess().DataSetSave(ClientSys.User.HostName, ds, new string[] { "BP_SheetEvent" });
                // Only a completed save sets OK and closes the dialog. On an exception the message
                // shows and the window stays open with the remark kept.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
