/*
 * Looks up a stored-value card and shows its holder, balance, status, type and issuing site in
 * read-only fields. A card on the reader takes priority. Otherwise the typed text is used: under
 * 18 characters it is matched as a card number or mobile number, and from 18 up it is treated as a
 * pay code that the driver first resolves to a card number. The query button, the Enter key and
 * the OK button all run the same lookup. One matching row fills the fields directly, while several
 * rows open the F033 chooser. Callers read SerialNum, CardNum and Param1 after the dialog returns
 * OK.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace P050.M010
{
    public partial class F026 : DevExpress.XtraEditors.XtraForm
    {

        #region 初始化方法
        /// <summary>
        /// isAllowInput goes to the card-number editor and isSelect is stored. The mouse-down
        /// handler is attached here rather than in InitializeComponent.
        /// </summary>
        public F026(bool isSelect,bool isAllowInput)
        {
            InitializeComponent();
            teCardNum.IsAllowInput = isAllowInput;
            IsSelect = isSelect;
            this.teCardNum.MouseDown += new MouseEventHandler(cardnumMouseClick);
        }
        #endregion
        #region 属性

        /// <summary>
        /// 储值卡流水号
        /// </summary>
        public string SerialNum
        {
            get { return _SerialNum; }
            set { _SerialNum = value; }
        }
        /// <summary>
        /// 储值卡卡号
        /// </summary>
        public string CardNum
        {
            get { return _CardNum; }
            set { _CardNum = value; }
        }

        /// <summary>
        /// 储值卡付款码
        /// </summary>
        public string Param1
        {
            get { return _Param1; }
            set { _Param1 = value; }
        }

        /// <summary>
        /// When true, a successful lookup leaves the form open to show the result. The OK button
        /// still closes it on success.
        /// </summary>
        private bool _IsSelect;

        /// <summary>
        /// 指定事件按钮是否可以点击
        /// </summary>
        public bool IsSelect
        {
            get { return _IsSelect; }
            set { _IsSelect = value; }
        }
        #endregion
        #region 变量
        System.Windows.Forms.BindingSource bsMain = new System.Windows.Forms.BindingSource();
        string _SerialNum = "";
        string _CardNum = "";
        /// <summary>
        /// Param1 is reset at the start of every lookup and is filled only when the lookup went
        /// through a pay code.
        /// </summary>
        string _Param1 = "";
        #endregion
        #region 窗体事件

        private void F026_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 单击查询编辑框时清空粘贴板
        /// </summary>
        private void cardnumMouseClick(object sender, MouseEventArgs e)
        {
            // If typed input is not allowed, the clipboard is emptied on mouse down, so there is
            // nothing to paste into the editor.
            if (!teCardNum.IsAllowInput)
                Clipboard.Clear();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectValueCard();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles single quotes so the value stays inside its SQL literal. For example, O'Neil
            // becomes O''Neil, and null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 查询储值卡
        /// </summary>
        /// <returns></returns>
        private bool SelectValueCard()
        {
            teName.Text = "";
            teTel.Text = "";
            teBalance.Text = "";
            // -1 matches none of the status items (0 to 4), so the status combo shows empty until
            // a row is found.
            icbeStatus.EditValue = -1;            
            string sql = "select vc.*,vct.Name TypeName,l.LocName LocName,p.PosName PosName from VC_ValueCard  vc left join BD_ValueCardType vct on vct.ID=vc.TypeID left join FOT_Location l on l.LocID=vc.SheetLocID left join FOT_Pos p on p.PosID=vc.PosID ";
            string sqlWhere = "";
            Param1 = "";
            // An empty result or "0" means no card was read, so the typed text is used instead.
            string cardID = ClientSys.Driver.CardReader.ReadCardID(false);
            if (cardID != "" && cardID != "0")
            {
                // StatusID=1 is the "有效" item in icbeStatus. Every branch also limits results to
                // cards issued at the user's location, or of a shared card type issued within the
                // user's organization.
                sqlWhere = " where SerialNum='" + SqlText(cardID) + "' and StatusID=1 and (l.LocID= '" + ClientSys.User.LocationID + "' or (vct.IsShare='True' and l.OrgID = '" + ClientSys.User.OrganizationID + "'))";
            }
            else if (teCardNum.Text != "")
            {
                // Length alone picks the branch. For example, an 11-digit mobile number takes the
                // first branch, and an 18-character code takes the pay-code branch.
                if (teCardNum.Text.Length < 18)
                {
                    // Rows whose SerialNum is '0' are excluded. A mobile number can match several
                    // cards, which leads to the chooser below.
                    sqlWhere = " where SerialNum<>'0'  and StatusID=1 and (CardNum='" + SqlText(teCardNum.Text) + "' or ClientMobile='" + SqlText(teCardNum.Text) + "') and (l.LocID= '" + ClientSys.User.LocationID + "' or (vct.IsShare='True' and l.OrgID = '" + ClientSys.User.OrganizationID + "'))";
                }
                else //付款码达18位
                {
                    string msg = "";
                    // An empty card number means the pay code could not be resolved, and msg
                    // carries the reason shown to the user.
                    cardID = ClientSys.Driver.GetCardByPayCode(teCardNum.Text, out msg);
                    if (cardID == "")
                    {
                        MessageBox.Show("查询付款码失败，错误原因：" + msg);
                        return false;
                    }
                    // Keeps the pay code so the caller can use it after the dialog closes.
                    Param1 = teCardNum.Text;
                    sqlWhere = " where CardNum='" + SqlText(cardID) + "' and StatusID=1 and (l.LocID= '"+ClientSys.User.LocationID+"' or (vct.IsShare='True' and l.OrgID = '"+ClientSys.User.OrganizationID +"'))";
                }
            }
            else
            {
                MessageBox.Show("请输入要查询的卡号！");
                return false;
            }
            RemotingUtility.IRDataAccess rDa = ClientSys.User.RemotingFactory.CreatePDataAccess();
            DataSet ds = rDa.DataSetLoad(ClientSys.User.HostName, "VC_ValueCard", sql + sqlWhere);
            // With no rows found, the fields stay cleared and the method returns false, so neither
            // OK nor Enter closes the form.
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("查询储值卡失败！");               
                return false;
            }
            else
            {
                // With several rows, the user picks one in F033. Cancelling returns false, and the
                // fields are filled only when F033 returns a row.
                if (ds.Tables[0].Rows.Count > 1)
                {
                    F033 f33 = new F033(ds);
                    if (f33.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        if (f33.SelectRow != null)
                        {
                            DataRow dw = f33.SelectRow;
                            SerialNum = dw["SerialNum"].ToString();
                            string s;
                            teCardNum.Text = s = dw["CardNum"].ToString();
                            CardNum = s;
                            teName.Text = dw["ClientName"].ToString();
                            teTel.Text = dw["ClientMobile"].ToString();
                            teBalance.Text = dw["Balance"].ToString();
                            teCardType.Text = dw["TypeName"].ToString();
                            teLocName.Text = dw["LocName"].ToString();
                            tePosName.Text = dw["PosName"].ToString();
                            // The unboxing cast requires StatusID to come back as a 32-bit
                            // integer, or it throws.
                            icbeStatus.EditValue = (int)dw["StatusID"];
                        }
                        if (!IsSelect)
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                        return true;
                    }
                    else
                        return false;
                }
                else
                {
                    SerialNum = ds.Tables[0].Rows[0]["SerialNum"].ToString();
                    string s;
                    teCardNum.Text = s = ds.Tables[0].Rows[0]["CardNum"].ToString();
                    CardNum = s;
                    teName.Text = ds.Tables[0].Rows[0]["ClientName"].ToString();
                    teTel.Text = ds.Tables[0].Rows[0]["ClientMobile"].ToString();
                    teBalance.Text = ds.Tables[0].Rows[0]["Balance"].ToString();
                    teCardType.Text = ds.Tables[0].Rows[0]["TypeName"].ToString();
                    teLocName.Text = ds.Tables[0].Rows[0]["LocName"].ToString();
                    tePosName.Text = ds.Tables[0].Rows[0]["PosName"].ToString();
                    icbeStatus.EditValue = (int)ds.Tables[0].Rows[0]["StatusID"];
                    // When IsSelect is false, a single match closes the dialog with OK right away.
                    if (!IsSelect)
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                    return true;
                }
            }
            
        }
        /// <summary>
        /// Runs the lookup again and closes with OK whenever it succeeds, whatever IsSelect is.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (SelectValueCard())
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void teCardNum_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same lookup as the query button, which lets a scanner or keyboard
            // entry finish without a click.
            if (e.KeyCode == Keys.Return)
                SelectValueCard();

        }
        #endregion
    }
}
