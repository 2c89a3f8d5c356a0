/*
 * Opens a VIP card from a modal dialog. The constructor reads the card type row once and builds
 * the fields; the OK button calls OpenCard and closes the dialog with OK only when it returns
 * true, so a failed attempt leaves the input on screen. OpenCard checks the input and the card
 * number, finds or creates the member by mobile, and builds a card row. It then saves only the new
 * rows of one DataSet in a single DataSetSave call.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace P005.M070
{
    /// <summary>
    /// Opens a VIP card of the given card type for the customer at the POS: the card number and
    /// the customer (name, mobile, sex, birthday). A mobile already on file opens the card for
    /// that member; otherwise a member is created. The card runs PeriodDate years of its type.
    /// </summary>
    public class F002 : DevExpress.XtraEditors.XtraForm
    {
        readonly string cardTypeID;
        readonly string posID;
        readonly string guideUserID;
        /// <summary>
        /// The one data access object that both the constructor's card type load and OpenCard's
        /// queries and save use.
        /// </summary>
        readonly RemotingUtility.IRDataAccess da = ClientSys.User.RemotingFactory.CreatePDataAccess();
        readonly TextBox txt_CardCode = new TextBox();
        readonly TextBox txt_VIPName = new TextBox();
        readonly TextBox txt_Mobile = new TextBox();
        readonly ComboBox cbe_Sex = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly DateTimePicker de_Birthday = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Checked = false };
        /// <summary>
        /// Stays null when no FCD_CardType row has the ID; OpenCard then refuses every attempt.
        /// </summary>
        DataRow cardType;

        public F002(string cardTypeID, string posID, string guideUserID)
        {
            this.cardTypeID = cardTypeID;
            this.posID = posID;
            this.guideUserID = guideUserID;
            this.Text = "开卡";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(320, 230);
            this.cbe_Sex.Items.AddRange(new object[] { "男", "女" });
            this.cbe_Sex.SelectedIndex = 0;
            // The ID is converted to an integer here, outside any try, before the form is built.
            DataTable dt = da.DataSetLoad(ClientSys.User.HostName, "FCD_CardType",
                "select ID, Code, Name, PeriodDate from FCD_CardType where ID = @ID", new Hashtable { { "@ID", Convert.ToInt32(cardTypeID) } }).Tables[0];
            this.cardType = dt.Rows.Count > 0 ? dt.Rows[0] : null;
            // With no card type row the label shows the raw ID passed in.
            Label lbl_Type = new Label { Text = "卡类型：" + (cardType == null ? cardTypeID : cardType["Name"].ToString()), Location = new Point(12, 12), AutoSize = true };
            this.Controls.Add(lbl_Type);
            this.AddRow("卡号", this.txt_CardCode, 40);
            this.AddRow("姓名", this.txt_VIPName, 70);
            this.AddRow("手机", this.txt_Mobile, 100);
            this.AddRow("性别", this.cbe_Sex, 130);
            this.AddRow("生日", this.de_Birthday, 160);
            Button btn_OK = new Button { Text = "开卡", Location = new Point(140, 195), Width = 75 };
            Button btn_Cancel = new Button { Text = "取消", Location = new Point(225, 195), Width = 75, DialogResult = DialogResult.Cancel };
            this.Controls.Add(btn_OK);
            this.Controls.Add(btn_Cancel);
            this.CancelButton = btn_Cancel;
            // DialogResult is set only on success, so a refused or failed save keeps the dialog
            // open for correction.
            btn_OK.Click += delegate { if (this.OpenCard()) this.DialogResult = DialogResult.OK; };
        }

        /// <summary>
        /// Lays out one caption at x 12 and its editor at x 70, 230 wide, both at height y; the
        /// caption sits 3 pixels lower.
        /// </summary>
        void AddRow(string caption, Control edit, int y)
        {
            this.Controls.Add(new Label { Text = caption, Location = new Point(12, y + 3), Width = 50 });
            edit.Location = new Point(70, y);
            edit.Width = 230;
            this.Controls.Add(edit);
        }

        /// <summary>Saves the member (when new) and the card; false with a message when the input does not do.</summary>
        public bool OpenCard()
        {
            string code = this.txt_CardCode.Text.Trim();
            string name = this.txt_VIPName.Text.Trim();
            string mobile = this.txt_Mobile.Text.Trim();
            // Checks run in this order and stop at the first failure; the name may be left empty.
            if (this.cardType == null) { MessageBox.Show("卡类型不存在！", "提示"); return false; }
            if (code == "") { MessageBox.Show("请输入卡号！", "提示"); this.txt_CardCode.Focus(); return false; }
            if (mobile == "") { MessageBox.Show("请输入手机号！", "提示"); this.txt_Mobile.Focus(); return false; }
            try
            {
                string host = ClientSys.User.HostName;
                // A card number already in FCT_Card stops the card before any row is built.
                if (Convert.ToInt32(da.GetFieldValue(host, "select count(*) from FCT_Card where CardCode = @Code", new Hashtable { { "@Code", code } })) > 0)
                {
                    MessageBox.Show("卡号 " + code + " 已存在！", "提示");
                    return false;
                }
                DataSet ds = new DataSet();
                ds.Merge(da.DataSetLoad(host, "FCT_VIP", "select * from FCT_VIP where Mobile = @Mobile", new Hashtable { { "@Mobile", mobile } }));
                // The 1 = 0 filter returns no rows, only FCT_Card's columns, so a new card row can
                // be built with the table's schema.
                ds.Merge(da.DataSetLoad(host, "FCT_Card", "select * from FCT_Card where 1 = 0"));
                DataTable vips = ds.Tables["FCT_VIP"], cards = ds.Tables["FCT_Card"];
                int locID;
                // A LocationID that is not a number leaves locID at 0.
                int.TryParse(ClientSys.User.LocationID, out locID);
                object vipID;
                if (vips.Rows.Count > 0)
                {
                    // A member with this mobile already on file keeps their stored name, sex and
                    // birthday; the values typed here are not applied to them.
                    vipID = vips.Rows[0]["VIPID"];
                }
                else
                {
                    DataRow vip = vips.NewRow();
                    vip["VIPID"] = vipID = da.GetTableID(host, "FCT_VIP");
                    // A new member's code is the card number.
                    vip["VIPCode"] = code;
                    vip["VIPName"] = name;
                    vip["Sex"] = this.cbe_Sex.Text;
                    // The birthday is written only when its check box is ticked, and only as a
                    // date.
                    if (this.de_Birthday.Checked) vip["Birthday"] = this.de_Birthday.Value.Date;
                    vip["Mobile"] = mobile;
                    vip["LocID"] = locID;
                    vip["Status"] = 1;
                    vip["CreateDate"] = DateTime.Now;
                    vips.Rows.Add(vip);
                }
                // PeriodDate is in years; a DBNull value counts as 0.
                int years = cardType["PeriodDate"] is DBNull ? 0 : Convert.ToInt32(cardType["PeriodDate"]);
                DataRow card = cards.NewRow();
                card["CardID"] = da.GetTableID(host, "FCT_Card");
                card["CardCode"] = code;
                card["CardTypeID"] = cardType["ID"];
                card["VIPID"] = vipID;
                card["CardStatusID"] = 1;
                card["CreateDate"] = DateTime.Now;
                // For example, PeriodDate 2 gives two years from today, while 0 or less gives the
                // fixed end date.
                card["ValidDate"] = years > 0 ? DateTime.Today.AddYears(years) : new DateTime(2099, 12, 31);
                card["LocID"] = locID;
                card["PosID"] = Convert.ToInt32(this.posID);
                card["Remark"] = this.guideUserID == "" ? "" : "开卡导购:" + this.guideUserID;
                cards.Rows.Add(card);
                // GetChanges holds only the added rows, so the member is saved only when new,
                // together with the card in the same call.
                da.DataSetSave(host, ds.GetChanges(), new string[] { "FCT_VIP", "FCT_Card" });
                MessageBox.Show("开卡成功！", "提示");
                return true;
            }
            catch (Exception ex)
            {
                // Any failure inside the try, such as a query error or a POS ID that is not a
                // number, is shown here and returns false.
                MessageBox.Show(ex.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
    }
}
