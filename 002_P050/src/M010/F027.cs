/*
 * A dialog that merges the balances of several stored-value cards into one chosen card. On load it
 * builds a master sheet row and binds a detail grid through the dataset's relation, so the grid
 * lists the cards added to that sheet. Each card is found by the reader's serial number or by a
 * typed card number and is looked up on the server. It is refused if it is already listed or if
 * its status is not 1; otherwise it becomes a detail row and an entry in the target-card combo.
 * Confirming needs at least two cards and one consumption rule set across their card types. It
 * then takes a sheet ID and code from the server, saves, marks the sheet audited and saves again
 * before closing with OK.
 */
namespace P050.M010
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using ClientSys;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using ClientUtility;
    using HX.PublicModule;
    using DevExpress.XtraGrid;
    using System.Drawing.Text;
    using System.Drawing.Drawing2D;

    using DevExpress.Utils.Menu;
    using System.Drawing.Design;
    using M010;

    /// <summary>
    /// Every handler uses ds and da, which are created in F027_Load rather than the constructor, so
    /// nothing here works before the form has loaded.
    /// </summary>
    public class F027 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Typed DSF027 holding one master sheet table and its detail table; the two are joined by
        /// the relation bound at load.
        /// </summary>
        private DataSet ds;
        private RemotingUtility.IRDataAccess da;
        /// <summary>
        /// Table order passed to DataSetSave and used to pick tables from GetChanges; the master
        /// comes before the detail.
        /// </summary>
        private string[] Tables;
        private BindingSource bsMain = new BindingSource();
        private BindingSource bsDetail = new BindingSource();
        private DevExpress.XtraEditors.PanelControl pc_Main;
        private CardNumEdit txt_CardNum;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private SimpleButton btn_OK;
        private GridControl gc_Detail;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Detail;
        private DevExpress.XtraGrid.Columns.GridColumn colShowOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colCardNum;
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_Card;
        private DevExpress.XtraGrid.Columns.GridColumn colClientName;
        private DevExpress.XtraGrid.Columns.GridColumn colClientMobile;
        private DevExpress.XtraGrid.Columns.GridColumn colClientBirthday;
        private DevExpress.XtraGrid.Columns.GridColumn colClientCardNo;
        private LabelControl labelControl5;
        private GridColumn colBalance;
        private SimpleButton btn_ReadCard;
        private LabelControl labelControl1;
        private ImageComboBoxEdit icbeMainCard;
        private string MainTableName = "VC_BalanceCombineSheet";
        private string DetailTableName = "VC_BalanceCombineDetail";
        /// <summary>
        /// Private copy of the caller's data; only its FOR_PosParameters table is read, to decide
        /// IsCanEdit.
        /// </summary>
        private DataSet dsPayment = new DataSet();
        private bool IsCanEdit = true;
        
        public F027(DataSet dspayment)
        {
            InitializeComponent();
            // Merge copies the caller's tables into this form's own DataSet, so later reads go
            // through dsPayment.
            dsPayment.Merge(dspayment);
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void F027_Load(object sender, EventArgs e)
        {
            ds = new DSF027();
            da = User.RemotingFactory.CreatePDataAccess();

            Tables = new string[] { MainTableName, DetailTableName };

            bsMain.DataSource = ds;
            bsMain.DataMember = MainTableName;

            bsDetail.DataSource = bsMain;
            // DataMember is a relation name, so bsDetail shows only the detail rows of the current
            // master row; it must match the relation defined in DSF027.
            bsDetail.DataMember = "VC_BalanceCombineSheet_VC_BalanceCombineDetail";

            gc_Detail.DataSource = bsDetail;

            // Picking a target card writes its VCID into the master row's MainVCID column.
            icbeMainCard.DataBindings.Add("Value", bsMain, "MainVCID");

            // When option 1017 is "y", typed input is allowed. Otherwise it is allowed only if
            // parameter 014 has a row with DefaultTag 'N'; no such row gives n = 0 and IsCanEdit
            // false, so cards must come from the reader.
            if (SysOptionManage.GetStringOption("1017").ToLower() == "y")
                IsCanEdit = true;
            else
            {
                int n = dsPayment.Tables["FOR_PosParameters"].Select("ParaCode = '014' and DefaultTag = 'N'").Length;
                IsCanEdit = (n != 0);
            }

            txt_CardNum.IsAllowInput = IsCanEdit;

            // These hooks make Enter and PageDown work while focus is in the combo or the grid as
            // well.
            icbeMainCard.KeyDown += F027_KeyDown;
            gv_Detail.KeyDown += F027_KeyDown;

            // Creates the single master row, with SheetID -1, before any card can be added.
            NewSheet();
        }

        private void btn_ReadCard_Click(object sender, EventArgs e)
        {
            // An empty string or "0" from the reader means no card was read, and the typed number
            // is used instead.
            string sSerialNum = Driver.CardReader.ReadCardID(false);

            string filter = "";
            if (sSerialNum == "" || sSerialNum == "0")
            {
                if (txt_CardNum.Text == "")
                {
                    MessageBox.Show("请输入卡号！");
                    return;
                }

                // Single quotes are doubled because the same filter text goes to DataTable.Select
                // and to the server SQL.
                filter = " CardNum='" + txt_CardNum.Text.Replace("'", "''") + "'";
            }
            else
            {
                filter = " SerialNum='" + (sSerialNum ?? "").Replace("'", "''") + "'";
            }

            // The detail table has both CardNum and SerialNum columns, so the same filter detects
            // a card already in the list.
            DataRow[] rowDetail = ds.Tables[DetailTableName].Select(filter);
            if (rowDetail.Length > 0)
            {
                MessageBox.Show("已存在该卡！");
                return;
            }

            string sSql = "select * from VC_ValueCard where " + filter;
            DataSet dsCard = da.DataSetLoad(User.HostName, "VC_ValueCard", sSql);
            if (dsCard.Tables["VC_ValueCard"].Rows.Count == 0)
            {
                MessageBox.Show("查询卡失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only StatusID 1 is accepted; the cast requires the column to hold an int.
            if ((int)dsCard.Tables["VC_ValueCard"].Rows[0]["StatusID"] != 1)
            {
                MessageBox.Show("该卡不是有效状态，不能合并余额！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // With no current master row the card that was looked up is dropped without a message.
            if (bsMain.Current == null) return;
            DataRowView drv = (DataRowView)bsMain.Current;
            DataRow dr = ds.Tables[DetailTableName].NewRow();
            // DetailID and ShowOrder both come from GetMaxID, so the first card gets 1, the second
            // 2, and so on.
            dr["DetailID"] = GetMaxID("DetailID");
            // Links the detail to the master through SheetID, which stays -1 until confirmation
            // assigns the real ID.
            dr["SheetID"] = drv["SheetID"];
            dr["VCID"] = dsCard.Tables["VC_ValueCard"].Rows[0]["VCID"];
            dr["ClientName"] = dsCard.Tables["VC_ValueCard"].Rows[0]["ClientName"];
            dr["ClientMobile"] = dsCard.Tables["VC_ValueCard"].Rows[0]["ClientMobile"];
            dr["ClientBirthday"] = dsCard.Tables["VC_ValueCard"].Rows[0]["ClientBirthday"];
            dr["ClientCardNo"] = dsCard.Tables["VC_ValueCard"].Rows[0]["ClientCardNo"];
            dr["Balance"] = dsCard.Tables["VC_ValueCard"].Rows[0]["Balance"];
            dr["CardNum"] = dsCard.Tables["VC_ValueCard"].Rows[0]["CardNum"];
            dr["SerialNum"] = dsCard.Tables["VC_ValueCard"].Rows[0]["SerialNum"];
            dr["TypeID"] = dsCard.Tables["VC_ValueCard"].Rows[0]["TypeID"];
            dr["ShowOrder"] = GetMaxID("ShowOrder");

            ds.Tables[DetailTableName].Rows.Add(dr);

            // The item shows the card number and carries the VCID, which is the value written back
            // to MainVCID.
            icbeMainCard.Properties.Items.Add(new ImageComboBoxItem(dr["CardNum"].ToString(), dr["VCID"]));
            // The first card added becomes the default merge target.
            if (icbeMainCard.SelectedIndex < 0) icbeMainCard.SelectedIndex = 0;

            txt_CardNum.Text = "";
        }

        /// <summary>
        /// 新开单
        /// </summary>
        public bool NewSheet()
        {
            try
            {
                // Adds a row only when the master table is empty, so repeated calls never create a
                // second sheet.
                if (ds.Tables[MainTableName].Rows.Count == 0)
                {
                    DataRow drNew = ds.Tables[MainTableName].NewRow();

                    // Placeholder ID; btn_OK_Click replaces it with the server-issued ID and moves
                    // every detail row with SheetID -1 to it.
                    drNew["SheetID"] = -1;

                    drNew["SheetCode"] = "";
                    drNew["SheetDate"] = User.DDate;
                    drNew["AccDate"] = DBNull.Value;
                    //单据制单人信息
                    drNew["MakerID"] = User.UserID;
                    drNew["MakerName"] = User.UserName;
                    drNew["AuditorID"] = -1;
                    drNew["AuditorName"] = "";
                    drNew["SheetLocID"] = User.LocationID;
                    // Sheet starts at status 0; confirmation sets 4 only after the first save.
                    drNew["StatusID"] = 0;
                    drNew["Remark"] = "";


                    drNew["PosID"] = User.PosLoginUser.PosID;
                    drNew["PosName"] = User.PosLoginUser.PosName;

                    ds.Tables[MainTableName].Rows.Add(drNew);
                }
            }
            catch
            {
                // Any exception while building the row turns into a false result instead of
                // propagating; the caller in Load ignores the result.
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// 获取序列数据
        /// </summary>
        /// <param name="filedname"></param>
        private int GetMaxID(string filedname)
        {
            // Returns 0 when there is no current master row; otherwise the result is at least 1.
            if (bsMain.Current == null) return 0;

            int retFlowID = 0;

            DataRowView drvMaster = (DataRowView)bsMain.Current;

            // Takes the maximum of the field over this sheet's detail rows. With no rows Compute
            // gives DBNull, whose text is "", so the result is 1; with values 1, 2, 3 it is 4.
            object maxFlow = ds.Tables[DetailTableName].Compute("max(" + filedname + ")", "SheetID = '" + drvMaster["SheetID"] + "'");
            if (maxFlow.ToString() != "")
            {
                retFlowID = Convert.ToInt32(maxFlow);
            }

            return retFlowID + 1;
        }

        /// <summary>
        /// 生成下次单据编号
        /// </summary>
        /// <returns></returns>
        private string[] CreateSheetCode()
        {
            // The server returns a comma-separated text; element 0 becomes SheetID and element 1
            // SheetCode in btn_OK_Click.
            object retSerialNumber = da.GetSerialNumber(User.HostName, Convert.ToInt32(User.LocationID), MainTableName);// 取得单据编号  

            string[] retNumbers = retSerialNumber.ToString().Split(new Char[] { ',' });
            return retNumbers;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current == null) return;

            // bsDetail counts only the current sheet's rows, so at least two cards must be listed.
            if (bsDetail.Count < 2)
            {
                MessageBox.Show("单据明细条目不能少于2条！");
                return;
            }

            // Every detail TypeID is compared with the first row's; the rule check below runs only
            // when at least one card type differs.
            DataRow[] drNewTypeIDArray = ds.Tables[DetailTableName].Select("TypeID<>" + ds.Tables[DetailTableName].Rows[0]["TypeID"].ToString());
            if (drNewTypeIDArray.Length > 0)//不同储值卡类型的余额合并一定要特别注意储值卡的消费限制规则
            {
                DataTable dtCardInfo = ds.Tables[DetailTableName];
                List<string> rvalList = new List<string>();
                // Collects the distinct TypeIDs as strings, one server query per type.
                for (int cri = 0; cri < dtCardInfo.Rows.Count; cri++)
                {
                    if (!rvalList.Contains(dtCardInfo.Rows[cri]["TypeID"].ToString()))
                        rvalList.Add(dtCardInfo.Rows[cri]["TypeID"].ToString());
                }
                // "-1" starting values make the first type count whenever any of its three rule
                // fields differs from -1.
                object objCardType_LimitTypeID = "-1";
                object objCardType_MinCharge = "-1";
                object objCardType_MaxCharge = "-1";
                int nCardType_Num = 0;
                for (int ri = 0; ri < rvalList.Count; ri++)
                {
                    string sSqlType = "select * from BD_ValueCardType where id=" + rvalList[ri];
                    DataTable dtCardType = da.DataSetLoad(User.HostName, "BD_ValueCardType", sSqlType).Tables["BD_ValueCardType"];

                    // If LimitTypeID, MinCharge or MaxCharge differs from the tracked values,
                    // those values are replaced and the count grows. Example: A(limit 1, min 0,
                    // max 100) counts 1; B with the same values stays 1 and is allowed; B with max
                    // 200 makes 2 and is refused.
                    if (dtCardType.Select("LimitTypeID<>" + objCardType_LimitTypeID).Length == 0)
                    {
                        if (dtCardType.Select("MinCharge<>" + objCardType_MinCharge).Length == 0)
                        {
                            if (dtCardType.Select("MaxCharge<>" + objCardType_MaxCharge).Length > 0)
                            {
                                objCardType_LimitTypeID = dtCardType.Rows[0]["LimitTypeID"].ToString();
                                objCardType_MinCharge = dtCardType.Rows[0]["MinCharge"].ToString();
                                objCardType_MaxCharge = dtCardType.Rows[0]["MaxCharge"].ToString();
                                nCardType_Num += 1;
                            }
                        }
                        else
                        {
                            objCardType_LimitTypeID = dtCardType.Rows[0]["LimitTypeID"].ToString();
                            objCardType_MinCharge = dtCardType.Rows[0]["MinCharge"].ToString();
                            objCardType_MaxCharge = dtCardType.Rows[0]["MaxCharge"].ToString();
                            nCardType_Num += 1;
                        }
                    }
                    else
                    {
                        objCardType_LimitTypeID = dtCardType.Rows[0]["LimitTypeID"].ToString();
                        objCardType_MinCharge = dtCardType.Rows[0]["MinCharge"].ToString();
                        objCardType_MaxCharge = dtCardType.Rows[0]["MaxCharge"].ToString();
                        nCardType_Num += 1;
                    }
                }
                if (nCardType_Num > 1)
                {
                    MessageBox.Show("不同消费规则储值卡不能合并！");
                    return;
                }
            }

            DialogResult dr = MessageBox.Show("您确认要合并卡余额吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dr != DialogResult.OK)
                return;

            DataRowView drvMaster = (DataRowView)bsMain.Current;
            // The serial number is requested only after the user confirms, so cancelling uses up
            // no sheet number.
            string[] retNumbers = CreateSheetCode();

            drvMaster["SheetID"] = retNumbers[0];
            drvMaster["SheetCode"] = retNumbers[1];

            //刷新从表的SheetID
            DataRow[] rowsDT = ds.Tables[DetailTableName].Select("SheetID = -1");
            // Moves the details from the placeholder -1 to the new ID so the relation keeps them
            // under the master.
            for (int i = 0; i < rowsDT.Length; i++)
            {
                rowsDT[i]["SheetID"] = drvMaster["SheetID"];
            }

            // The first save writes the new sheet and its details; AcceptChanges inside Save means
            // the next save sends only the status and auditor changes below.
            Save();

            drvMaster["StatusID"] = 4;
            drvMaster["AuditorID"] = User.UserID;
            drvMaster["AuditorName"] = User.UserName;

            if (Save())
            {
                // The saved master row and the detail table are passed to Driver.SendMsg only
                // after the second save succeeds.
                Driver.SendMsg("100202", "", drvMaster, ds.Tables[DetailTableName]);

                MessageBox.Show("合并成功！");

                // Setting DialogResult closes the modal form and tells the caller the merge
                // succeeded.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 数据保存
        /// </summary>
        private bool Save()
        {
            try
            {
                // Closing the editor and ending both binding edits pushes pending input into the
                // DataRows before HasChanges is checked.
                gv_Detail.CloseEditor();
                bsMain.EndEdit();
                bsDetail.EndEdit();

                // With no pending changes the method returns false without a message, the same
                // result as a failure.
                if (ds.Tables.Count > 0 && ds.HasChanges())
                {
                    DataSet dsTemp = new DataSet();

                    for (int i = 0; i < Tables.Length; i++)
                    {
                        // Only changed rows are sent, gathered per table in the order given by
                        // Tables.
                        dsTemp.Merge(ds.GetChanges().Tables[Tables[i]]);
                    }

                    da.DataSetSave(User.HostName, dsTemp, Tables);
                    // Marks all rows unchanged after the server accepts them; on an exception this
                    // is skipped and the changes stay pending.
                    ds.AcceptChanges();

                    return true;
                }
            }
            catch (Exception ex)
            {
                // The exception is shown and false is returned, so btn_OK_Click neither sends the
                // message nor closes.
                MessageBox.Show(ex.Message);
            }

            return false;
        }

        private void F027_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Next is PageDown: Enter reads or adds a card and PageDown confirms the merge.
            if (e.KeyCode == Keys.Return)
                btn_ReadCard_Click(sender, e);
            else if (e.KeyCode == Keys.Next)
                btn_OK_Click(sender, e);
        }

        private void txt_CardNum_KeyDown(object sender, KeyEventArgs e)
        {
            // Same key mapping for the card-number box, so a typed number plus Enter adds the
            // card.
            if (e.KeyCode == Keys.Return)
                btn_ReadCard_Click(sender, e);
            else if (e.KeyCode == Keys.Next)
                btn_OK_Click(sender, e);
        }


        #region InitializeComponent..
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pc_Main = new DevExpress.XtraEditors.PanelControl();
            this.btn_ReadCard = new DevExpress.XtraEditors.SimpleButton();
            this.txt_CardNum = new HX.PublicModule.CardNumEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.icbeMainCard = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.gc_Detail = new DevExpress.XtraGrid.GridControl();
            this.gv_Detail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colShowOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCardNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_Card = new P001.M010.RepositoryItemPopupContainerEditBase();
            this.colClientName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientBirthday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientCardNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pc_Main)).BeginInit();
            this.pc_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CardNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeMainCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_Card)).BeginInit();
            this.SuspendLayout();
            // 
            // pc_Main
            // 
            this.pc_Main.Controls.Add(this.btn_ReadCard);
            this.pc_Main.Controls.Add(this.txt_CardNum);
            this.pc_Main.Controls.Add(this.labelControl5);
            this.pc_Main.Dock = System.Windows.Forms.DockStyle.Top;
            this.pc_Main.Location = new System.Drawing.Point(0, 0);
            this.pc_Main.Name = "pc_Main";
            this.pc_Main.Size = new System.Drawing.Size(545, 42);
            this.pc_Main.TabIndex = 6;
            this.pc_Main.Text = "panelControl1";
            // 
            // btn_ReadCard
            // 
            this.btn_ReadCard.Location = new System.Drawing.Point(231, 10);
            this.btn_ReadCard.Name = "btn_ReadCard";
            this.btn_ReadCard.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadCard.TabIndex = 44;
            this.btn_ReadCard.Text = "读卡";
            this.btn_ReadCard.Click += new System.EventHandler(this.btn_ReadCard_Click);
            // 
            // txt_CardNum
            // 
            this.txt_CardNum.Location = new System.Drawing.Point(56, 12);
            this.txt_CardNum.Name = "txt_CardNum";
            this.txt_CardNum.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_CardNum.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_CardNum.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_CardNum.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_CardNum.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_CardNum.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_CardNum.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_CardNum.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_CardNum.Size = new System.Drawing.Size(157, 21);
            this.txt_CardNum.TabIndex = 5;
            this.txt_CardNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_CardNum_KeyDown);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(16, 16);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 14);
            this.labelControl5.TabIndex = 43;
            this.labelControl5.Text = "卡号：";
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.icbeMainCard);
            this.panelControl4.Controls.Add(this.labelControl1);
            this.panelControl4.Controls.Add(this.btn_OK);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 267);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(545, 39);
            this.panelControl4.TabIndex = 21;
            this.panelControl4.Text = "panelControl4";
            // 
            // icbeMainCard
            // 
            this.icbeMainCard.Location = new System.Drawing.Point(106, 10);
            this.icbeMainCard.Name = "icbeMainCard";
            this.icbeMainCard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeMainCard.Size = new System.Drawing.Size(121, 21);
            this.icbeMainCard.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(84, 14);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "合并余额到卡：";
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Location = new System.Drawing.Point(458, 9);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.TabStop = false;
            this.btn_OK.Text = "确认合并";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // gc_Detail
            // 
            this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Detail.EmbeddedNavigator.Name = "";
            this.gc_Detail.Location = new System.Drawing.Point(0, 42);
            this.gc_Detail.MainView = this.gv_Detail;
            this.gc_Detail.Name = "gc_Detail";
            this.gc_Detail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pceb_Card});
            this.gc_Detail.Size = new System.Drawing.Size(545, 225);
            this.gc_Detail.TabIndex = 22;
            this.gc_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Detail});
            // 
            // gv_Detail
            // 
            this.gv_Detail.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Detail.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Detail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShowOrder,
            this.colCardNum,
            this.colClientName,
            this.colClientMobile,
            this.colClientBirthday,
            this.colClientCardNo,
            this.colBalance});
            this.gv_Detail.GridControl = this.gc_Detail;
            this.gv_Detail.Name = "gv_Detail";
            this.gv_Detail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gv_Detail.OptionsNavigation.UseTabKey = false;
            this.gv_Detail.OptionsView.ShowDetailButtons = false;
            this.gv_Detail.OptionsView.ShowFooter = true;
            this.gv_Detail.OptionsView.ShowGroupPanel = false;
            this.gv_Detail.OptionsView.ShowIndicator = false;
            // 
            // colShowOrder
            // 
            this.colShowOrder.Caption = "序号";
            this.colShowOrder.FieldName = "ShowOrder";
            this.colShowOrder.Name = "colShowOrder";
            this.colShowOrder.OptionsColumn.AllowSize = false;
            this.colShowOrder.OptionsColumn.FixedWidth = true;
            this.colShowOrder.OptionsColumn.ReadOnly = true;
            this.colShowOrder.SummaryItem.DisplayFormat = "Count:";
            this.colShowOrder.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.colShowOrder.Visible = true;
            this.colShowOrder.VisibleIndex = 0;
            this.colShowOrder.Width = 50;
            // 
            // colCardNum
            // 
            this.colCardNum.Caption = "卡号";
            this.colCardNum.ColumnEdit = this.pceb_Card;
            this.colCardNum.FieldName = "CardNum";
            this.colCardNum.Name = "colCardNum";
            this.colCardNum.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colCardNum.Visible = true;
            this.colCardNum.VisibleIndex = 1;
            this.colCardNum.Width = 100;
            // 
            // pceb_Card
            // 
            this.pceb_Card.AutoHeight = false;
            this.pceb_Card.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_Card.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
            this.pceb_Card.DataMember = "";
            this.pceb_Card.FieldsList = null;
            this.pceb_Card.FilterString = "";
            this.pceb_Card.InitDataset = null;
            this.pceb_Card.IsQuery = false;
            this.pceb_Card.Name = "pceb_Card";
            this.pceb_Card.PopupSizeable = false;
            this.pceb_Card.PopupTypeStyle = P001.M010.PopupType.Grid;
            this.pceb_Card.Rollback = true;
            this.pceb_Card.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_Card.ShowPopupCloseButton = false;
            this.pceb_Card.ShowPopupShadow = false;
            this.pceb_Card.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_Card.ValueList = null;
            this.pceb_Card.WhereString = "";
            // 
            // colClientName
            // 
            this.colClientName.Caption = "姓名";
            this.colClientName.FieldName = "ClientName";
            this.colClientName.Name = "colClientName";
            this.colClientName.OptionsColumn.ReadOnly = true;
            this.colClientName.Visible = true;
            this.colClientName.VisibleIndex = 2;
            this.colClientName.Width = 88;
            // 
            // colClientMobile
            // 
            this.colClientMobile.Caption = "手机号";
            this.colClientMobile.FieldName = "ClientMobile";
            this.colClientMobile.Name = "colClientMobile";
            this.colClientMobile.OptionsColumn.ReadOnly = true;
            this.colClientMobile.Visible = true;
            this.colClientMobile.VisibleIndex = 3;
            this.colClientMobile.Width = 88;
            // 
            // colClientBirthday
            // 
            this.colClientBirthday.Caption = "生日";
            this.colClientBirthday.DisplayFormat.FormatString = "d";
            this.colClientBirthday.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colClientBirthday.FieldName = "ClientBirthday";
            this.colClientBirthday.Name = "colClientBirthday";
            this.colClientBirthday.OptionsColumn.ReadOnly = true;
            this.colClientBirthday.Visible = true;
            this.colClientBirthday.VisibleIndex = 4;
            this.colClientBirthday.Width = 100;
            // 
            // colClientCardNo
            // 
            this.colClientCardNo.Caption = "身份证号";
            this.colClientCardNo.FieldName = "ClientCardNo";
            this.colClientCardNo.Name = "colClientCardNo";
            this.colClientCardNo.OptionsColumn.AllowSize = false;
            this.colClientCardNo.OptionsColumn.FixedWidth = true;
            this.colClientCardNo.OptionsColumn.ReadOnly = true;
            this.colClientCardNo.Visible = true;
            this.colClientCardNo.VisibleIndex = 5;
            this.colClientCardNo.Width = 100;
            // 
            // colBalance
            // 
            this.colBalance.Caption = "余额";
            this.colBalance.DisplayFormat.FormatString = "{0:N2}";
            this.colBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBalance.FieldName = "Balance";
            this.colBalance.Name = "colBalance";
            this.colBalance.SummaryItem.DisplayFormat = "{0:N2}";
            this.colBalance.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colBalance.Visible = true;
            this.colBalance.VisibleIndex = 6;
            // 
            // F027
            // 
            this.AcceptButton = this.btn_ReadCard;
            this.ClientSize = new System.Drawing.Size(545, 306);
            this.Controls.Add(this.gc_Detail);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.pc_Main);
            this.Name = "F027";
            this.Text = "储值卡余额合并单";
            this.Load += new System.EventHandler(this.F027_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F027_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pc_Main)).EndInit();
            this.pc_Main.ResumeLayout(false);
            this.pc_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CardNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeMainCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_Card)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
