/*
 * A cashier reconciliation form loads reconciliation sheets and their per-payment detail rows for
 * a date range. It lets the cashier enter confirmed amounts, pulls book amounts from completed POS
 * sales, and moves a sheet through confirm, post and cancel states. Search fills the dataset `ds`:
 * `bsMain` binds its master table to the upper grid, and `bsDetail`, chained through the relation,
 * binds the current sheet's details to the lower grid. Table events keep each detail's DiffAmount
 * and the master totals in step, and SetControl re-derives the button states from the current
 * sheet's IsAcc and IsSaveAmount. InitData must run before LoadForm, which searches, then hooks
 * the table events and may create today's sheet; Print writes a fixed-width text slip and sends it
 * to the POS printer.
 */
namespace P050.M010
{
    using ClientSys;
    using ClientUtility;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using HX.PublicModule;
    using P001.M010;
    using P001.M080;
    using RemotingUtility;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// 审核出纳
    /// </summary>
    public class F018 : FormBase
    {
        GridControl gc_Main;
        GridView gv_Main;
        GridColumn colShowOrder;
        GridColumn colMakerID;
        GridColumn colBeginAmount;
        GridColumn colOKAmount;
        GridColumn colAccAmount;
        GridColumn colRemark;
        GridColumn colAccDate;
        GridColumn colIsAcc;
        GridControl gc_Detail;
        GridView gv_Detail;
        GridColumn colOKAmount2;
        GridColumn colAccAmount2;
        GridColumn colPaymentCode;
        GridColumn colPaymentName;
        ImageList imageList1;
        /// <summary>
        /// Numeric editor shared by the master grid's amount columns; its Dot is set in InitData
        /// from the amount-precision parameter, overriding the designer's -1.
        /// </summary>
        RepositoryItemTextEditDecimal rite_Amount;
        /// <summary>
        /// Numeric editor for the detail grid's amount columns, given the same Dot as rite_Amount.
        /// </summary>
        RepositoryItemTextEditDecimal rite_Amount1;
        GridColumn colTeamName;
        GridColumn colDiffAmount;
        GridColumn colDiffAmount1;
        SimpleButton btn_Print;
        /// <summary>
        /// Bound to the master table of `ds`; its Current row is the sheet that every button
        /// handler, custom-draw handler and total recalculation acts on.
        /// </summary>
        BindingSource bsMain = new BindingSource();
        /// <summary>
        /// Chained to bsMain through the dataset relation, so it only ever exposes the detail rows
        /// of bsMain's current sheet.
        /// </summary>
        BindingSource bsDetail = new BindingSource();
        GridColumn colSheetDate;
        SimpleButton btnClose;
        SimpleButton btnAccAmount;
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rite_Date;
        SimpleButton btn_WorkLog;
        SimpleButton btn_Cancel;
        SimpleButton btn_OK;
        GridColumn colPosName;
        GridColumn CRemark;
        SimpleButton btn_Save;
        PanelControl panelControl1;
        DevExpress.XtraEditors.DateEdit de_End;
        DevExpress.XtraEditors.DateEdit de_Start;
        LabelControl labelControl12;
        LabelControl labelControl11;
        PopupContainerEditSearchBase pceb_TeamName;
        LabelControl labelControl3;
        PanelControl panelControl2;
        SimpleButton btn_Search;
        /// <summary>
        /// Empty in the parameterless constructor, in which case no team is preselected in
        /// InitData.
        /// </summary>
        string teamid = "";
        string teamName = "";
        string posPrinter = "";
        string posBillHeader = "";
        string posBillBottom = "";
        /// <summary>
        /// Tag and decimal count for prices and amounts, kept as strings; InitData overwrites them
        /// from POS parameters 002 and 001 when `dsCommon` supplies them.
        /// </summary>
        string paraPriceTag = "A";
        string paraPriceValue = "2";
        string paraAmountTag = "A";
        string paraAmountValue = "2";
        /// <summary>
        /// "-1" means no POS: Search then adds no PosID condition.
        /// </summary>
        string posid = "-1";
        string poscode = "";
        string posname = "";
        SimpleButton btn_SaveCancel;
        SimpleButton btn_SaveOK;
        LabelControl labelControl1;
        /// <summary>
        /// Its item values follow the IsAcc codes used by the handlers (0 active, 1 posted, 4
        /// posted and sent, 5 posting revoked); -1 means no status filter in Search.
        /// </summary>
        DevExpress.XtraEditors.ImageComboBoxEdit icbe_Status;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Business date used for the default search range, new sheets and the book-amount query in
        /// btnAccAmount_Click.
        /// </summary>
        DateTime nowdate;
        /// <summary>
        /// Only the POS constructor sets this; while it is null InitData keeps the default
        /// precisions and LoadForm never calls NewSheet, which reads its PosPayment table.
        /// </summary>
        DataSet dsCommon;
        /// <summary>
        /// Cleared when Search throws, so LoadForm does not create a new sheet against a dataset
        /// that failed to load.
        /// </summary>
        bool searchOK = true;

        /// <summary>
        /// 构造函数
        /// </summary>
        public F018()
        {
            this.InitializeComponent();
            // With no caller-supplied date, the session's business date is used.
            this.nowdate = ClientSys.User.DDate;
            InitData();

            // The team picker stays hidden here, so Search adds a team condition only when its
            // ValueList already holds entries.
            this.labelControl3.Visible = false;
            this.pceb_TeamName.Visible = false;

            // Posting and revoking posting are offered only in this standalone form; the POS
            // constructor hides both buttons.
            this.btn_OK.Visible = true;
            this.btn_Cancel.Visible = true;
            this.ShowBar = true;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// 构造函数带参
        /// </summary>
        public F018(DateTime nowdate, string posid, string poscode, string posname, string teamid, string teamName, DataSet dsCommon, string posBillHeader, string posBillBottom, string posPrinter)
        {
            this.InitializeComponent();
            // Fields are assigned before InitData because it reads posid, teamid, teamName and
            // dsCommon.
            this.nowdate = nowdate;
            this.posid = posid;
            this.poscode = poscode;
            this.posname = posname;
            this.teamid = teamid;
            this.teamName = teamName;
            this.dsCommon = dsCommon;
            this.posBillHeader = posBillHeader;
            this.posBillBottom = posBillBottom;
            this.posPrinter = posPrinter;

            InitData();

            // Opened from the POS, the form only confirms amounts and prints; posting is not
            // offered.
            this.btn_OK.Visible = false;
            this.btn_Cancel.Visible = false;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void InitData()
        {
            #region ======= 界面参数设置 =======
            this.SheetName = "50018、收银对帐";
            this.Name = "F018";
            // Master and detail table names the base class works with; the order matches
            // BindingSourceObjs and GridViewObjs.
            this.Tables = new string[] { 
				"BRT_CashAccSheet", 
				"BRT_CashAccDetail"
			};
            this.da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            this.BindingSourceObjs = new object[] { this.bsMain, this.bsDetail };
            this.GridViewObjs = new object[] { this.gv_Main, this.gv_Detail };
      
            // Together with ShowBar these are base-class switches; their effect lives in FormBase.
            this.FormCheckOut = true;
            ShowBar = true;
            // The default range is the single business day, so the first search shows only that
            // day's sheets.
            this.de_Start.Text = nowdate.ToShortDateString();
            this.de_End.Text = nowdate.ToShortDateString();

            this.ds = new DSF018();

            this.bsMain.DataSource = this.ds;
            this.bsMain.DataMember = "BRT_CashAccSheet";
     
            // Binding to bsMain with the relation name makes the detail grid follow the master
            // grid's current row.
            this.bsDetail.DataSource = this.bsMain;
            this.bsDetail.DataMember = "FK_BRT_CashAccDetail_BRT_CashAccDetail";

            this.gc_Main.DataSource = this.bsMain;
            this.gc_Detail.DataSource = this.bsDetail;

            // 公共标识
            if (dsCommon != null && dsCommon.Tables["FOR_PosParameters"] != null)
            {
                // Parameter 001 gives the amount precision and 002 the price precision; both rows
                // must exist, since indexing [0] on an empty Select result throws.
                DataRow[] drAmount = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '001'");
                this.paraAmountTag = drAmount[0]["DefaultTag"].ToString();
                this.paraAmountValue = drAmount[0]["DefaultValue"].ToString();

                DataRow[] drPrice = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '002'");
                this.paraPriceTag = drPrice[0]["DefaultTag"].ToString();
                this.paraPriceValue = drPrice[0]["DefaultValue"].ToString();
            }

            // The amount precision, e.g. "2", drives both numeric editors and every footer format,
            // so amounts in the grids and summaries show the same number of decimals; a
            // non-numeric value throws here.
            int dot = Convert.ToInt32(this.paraAmountValue);
            rite_Amount.Dot = dot;
            rite_Amount1.Dot = dot;
            colBeginAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat(dot);
            colOKAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat(dot);
            colAccAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat(dot);
            colDiffAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat(dot);

            colOKAmount2.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat(dot);
            colAccAmount2.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat(dot);
            colDiffAmount1.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat(dot);

            this.pceb_TeamName.DisplayMember = "TeamName";
            this.pceb_TeamName.FieldsList = new Fields[]{  
													new Fields("TeamID", "TeamID"),
													new Fields("TeamCode", "TeamCode"),
													new Fields("TeamName", "TeamName")};
            this.pceb_TeamName.PopupTypeStyle = P001.M010.PopupType.Grid 
                | P001.M010.PopupType.Set;
            // Limits the team picker to teams of this POS; SqlText doubles any quote in posid.
            this.pceb_TeamName.WhereString = " and PosID = '" + SqlText(posid) + "'";

            // Preselects the caller's team so the search that LoadForm runs is limited to it.
            if (teamid != "")
            {
                this.pceb_TeamName.EditValue = teamid;
                this.pceb_TeamName.Text = teamName;
                this.pceb_TeamName.ValueList["TeamID"] = teamid;
                this.pceb_TeamName.ValueList["TeamName"] = teamName;
            }

            //---自定义背景色 2010-12-10 
            this.gv_Main.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gv_Main_CustomDrawCell);
            this.gv_Detail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gv_Detail_CustomDrawCell);

            // Permissions decide visibility only; SetControl later toggles Enabled on these same
            // buttons by sheet state.
            this.btn_SaveCancel.Visible = PermissionManage.Permission("50010004", false);
            this.btn_SaveOK.Visible = PermissionManage.Permission("50010011", false);
            #endregion
        }
        //---自定义背景色 2010-12-10
        private void gv_Detail_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "DiffAmount")
            {
                if (this.bsMain.Current != null)
                {
                    DataRowView drvCurrent = this.bsMain.Current as DataRowView;
                    // Negative handles belong to rows that are not data rows, such as group or
                    // new-item rows, and have no DataRow to test.
                    if (e.RowHandle < 0)
                    {
                        return;
                    }
                    DataRow dr = this.gv_Detail.GetDataRow(e.RowHandle);
                    if (dr == null)
                    {
                        return;
                    }
                    // The flag is compared as the text "True", so DBNull or false leaves the cell
                    // unpainted. Convert.ToInt32 rounds the decimal first, so a difference of 0.4
                    // rounds to 0 and is not painted, while 0.6 rounds to 1 and is.
                    if (drvCurrent["IsSaveAmount"].ToString() == "True" && Convert.ToInt32(dr["DiffAmount"]) != 0)
                    {
                        e.Appearance.BackColor = Color.Red;
                        e.Appearance.ForeColor = Color.Black;
                    }
                }
            }
        }
        //---自定义背景色 2010-12-10
        private void gv_Main_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "DiffAmount")
            {
                if (e.RowHandle < 0)
                {
                    return;
                }
                DataRow dr = this.gv_Main.GetDataRow(e.RowHandle);
                if (dr == null)
                {
                    return;
                }
                if (dr["IsSaveAmount"].ToString() == "True" && Convert.ToInt32(dr["DiffAmount"]) != 0)
                {
                    e.Appearance.BackColor = Color.Red;
                    e.Appearance.ForeColor = Color.Black;
                }
            }
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        public override void LoadForm()
        {
            // Searching before the handlers below are attached means the first load's merge does
            // not run the total recalculation.
            Search();
            // 主表字段改变事件
            this.ds.Tables["BRT_CashAccSheet"].ColumnChanged += 
                new DataColumnChangeEventHandler(this.GridColumnChanged);

            // 细表字段改变事件
            this.ds.Tables["BRT_CashAccDetail"].ColumnChanged += 
                new DataColumnChangeEventHandler(DetailColumnChanged);
            // 细表删除添加事件
            this.ds.Tables["BRT_CashAccDetail"].RowChanged += 
                new DataRowChangeEventHandler(SheetDetailRowDeletedChanged);
            // Adds, changes and deletes of detail rows all run the same recalculation of the
            // current sheet's totals.
            this.ds.Tables["BRT_CashAccDetail"].RowDeleted += 
                new DataRowChangeEventHandler(SheetDetailRowDeletedChanged);

            // Keeps the buttons in step with whichever sheet the user moves to in the master grid.
            bsMain.PositionChanged +=new EventHandler(bsMain_PositionChanged);

            // 方向键
            this.gc_Detail.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(gc_Detail_KeyDown);

            // Only in the POS context, and only after a successful search, may today's sheet for
            // the team be created; NewSheet itself skips creation when one exists.
            if (dsCommon != null && searchOK) NewSheet();

            // 控制按钮状态
            SetControl();
        }

        #region 方向键捕获
        //触发此事件时，执行以下操作.
        private void gc_Detail_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the confirmed-amount column moves to the same column of the next row, so
            // amounts can be keyed in top to bottom; on the last row nothing moves.
            try
            {
                // Any exception, such as no focused column, is swallowed so key handling never
                // breaks the grid.
                if (e.KeyCode == Keys.Return)
                {
                    // 确认金额为最后一列时
                    if (gv_Detail.FocusedColumn.FieldName == "OKAmount" 
                        && !gv_Detail.IsLastRow)
                    {
                        gv_Detail.MoveNext();
                        gv_Detail.FocusedColumn = gv_Detail.Columns["OKAmount"];
                    }
                }
            }
            catch
            {
                // 不作处理
            }
        }
        #endregion

        /// <summary>
        /// 新增单据
        /// </summary>
        /// <returns></returns>
        public override bool NewSheet()
        {
            // A new sheet is created only when no loaded sheet matches the team and the database
            // holds none for the team that day either (the search leaves out posted sheets and
            // other cashiers' sheets).
            DataRow[] dr = ds.Tables["BRT_CashAccSheet"].Select("TeamID = '" + teamid + "'");
            // The count is parameterised on date and team, so it also sees sheets Search filtered
            // out.
            if (dr.Length == 0 && Convert.ToInt32(da.GetFieldValue(ClientSys.User.HostName, "select count(*) from BRT_CashAccSheet where SheetDate = @SheetDate and TeamID = @TeamID",
                new Hashtable { { "@SheetDate", nowdate }, { "@TeamID", teamid } })) == 0)
            {
                DataRow drCurrent = this.ds.Tables["BRT_CashAccSheet"].NewRow();

                // 生成ID、Code
                string IDAndCode = da.GetSerialNumber(ClientSys.User.HostName, Convert.ToInt32(ClientSys.User.LocationID), "BRT_CashAccSheet").ToString();
                string[] IDAndCodes = IDAndCode.Split(',');
                drCurrent["SheetID"] = IDAndCodes[0];
                drCurrent["SheetCode"] = IDAndCodes[1];

                drCurrent["SheetDate"] = nowdate;
                drCurrent["AccDate"] = System.DBNull.Value;
                drCurrent["MakerID"] = ClientSys.User.UserID;
                drCurrent["MakerName"] = ClientSys.User.UserName;

                drCurrent["TeamID"] = teamid;
                drCurrent["TeamName"] = teamName;

                // One more than the highest ShowOrder among loaded sheets, e.g. loaded 1 and 3
                // give 4; with nothing loaded it is 1.
                drCurrent["ShowOrder"] = GetMaxID();
                drCurrent["BeginAmount"] = 0;
                drCurrent["OKAmount"] = 0;
                drCurrent["AccAmount"] = 0;
                drCurrent["DiffAmount"] = 0;

                drCurrent["Remark"] = "";
                // A new sheet starts active (IsAcc 0) and unconfirmed, so SetControl leaves
                // amounts editable and confirm enabled.
                drCurrent["IsAcc"] = 0;
                drCurrent["IsSaveAmount"] = false;

                this.ds.Tables["BRT_CashAccSheet"].Rows.Add(drCurrent);

                // One detail row per POS payment method. Each Rows.Add fires the detail RowChanged
                // handler, which recomputes totals for bsMain's current row.
                for (int i = 0; i < dsCommon.Tables["PosPayment"].Rows.Count; i++)
                {
                    DataRow drDetail = this.ds.Tables["BRT_CashAccDetail"].NewRow();
                    drDetail["SheetID"] = IDAndCodes[0];
                    // DetailID and ShowOrder are each the current maximum within this sheet plus
                    // one, so the rows get 1, 2, 3 … in payment order.
                    drDetail["DetailID"] = GetMaxID("BRT_CashAccDetail", "DetailID", IDAndCodes[0]);
                    drDetail["PaymentID"] = dsCommon.Tables["PosPayment"].Rows[i]["PaymentID"];
                    drDetail["PaymentCode"] = dsCommon.Tables["PosPayment"].Rows[i]["PaymentCode"];
                    drDetail["PaymentName"] = dsCommon.Tables["PosPayment"].Rows[i]["PaymentName"];
                    drDetail["OKAmount"] = 0;
                    drDetail["AccAmount"] = 0;
                    drDetail["DiffAmount"] = 0;
                    drDetail["ShowOrder"] = GetMaxID("BRT_CashAccDetail", "ShowOrder", IDAndCodes[0]);
                    drDetail["Remark"] = "";

                    this.ds.Tables["BRT_CashAccDetail"].Rows.Add(drDetail);
                }

                // 保存
                Save(false);
            }


            // Returns true whether or not a sheet was created.
            return true;
        }

        /// <summary>
        /// 增加表事件
        /// </summary>
        public override void AddAllTableRowEvents()
        {
            // 行增删事件
            this.ds.Tables["BRT_CashAccDetail"].RowChanged += 
                new DataRowChangeEventHandler(SheetDetailRowDeletedChanged);
            // Adds the same handler LoadForm attaches, so calls must pair with
            // RemoveAllTableRowEvents or the recalculation would run twice per change.
            this.ds.Tables["BRT_CashAccDetail"].RowDeleted += 
                new DataRowChangeEventHandler(SheetDetailRowDeletedChanged);
        }

        /// <summary>
        /// 删除表事件
        /// </summary>
        public override void RemoveAllTableRowEvents()
        {
            // 行增删事件
            this.ds.Tables["BRT_CashAccDetail"].RowChanged -= 
                new DataRowChangeEventHandler(SheetDetailRowDeletedChanged);
            // A fresh delegate removes the earlier subscription because delegates compare equal by
            // target object and method.
            this.ds.Tables["BRT_CashAccDetail"].RowDeleted -= 
                new DataRowChangeEventHandler(SheetDetailRowDeletedChanged);
        }

        /// <summary>
        /// Detail中字段值改变
        /// </summary>
        /// <param name="sender"></param>
        ///  <param name="e"></param>
        public void DetailColumnChanged(object sender,DataColumnChangeEventArgs e)
        {
            // 差异 = 确认金额 - 账面金额
            if ((e.Column.ColumnName == "OKAmount" || e.Column.ColumnName == "AccAmount") && !e.Row.IsNull("OKAmount") && !e.Row.IsNull("AccAmount"))
                e.Row["DiffAmount"] = Convert.ToDecimal(e.Row["OKAmount"]) - Convert.ToDecimal(e.Row["AccAmount"]);
        }
 
        /// <summary>
        /// Detail中添加,删除时改变Master中BeginAmount、OKAmount、AccAmount和DiffAmount
        /// </summary>
        /// <param name="sender">参数</param>
        private void SheetDetailRowDeletedChanged(object sender, DataRowChangeEventArgs e)
        {
            // Recalculation runs only while the dataset holds pending changes.
            if (ds.HasChanges())
            {
                // Totals are written to bsMain's current sheet, not necessarily the parent of the
                // row that changed.
                DataRowView drCurrent = (DataRowView)this.bsMain.Current;
                if (drCurrent != null)
                {
                    // 期初金额
                    drCurrent["BeginAmount"] = ds.Tables["BRT_CashAccDetail"].Compute("SUM(OKAmount)", "SheetID = '" + drCurrent["SheetID"].ToString() + "' and PaymentID = -1");
                    // 确认金额
                    drCurrent["OKAmount"] = ds.Tables["BRT_CashAccDetail"].Compute("SUM(OKAmount)", "SheetID = '" + drCurrent["SheetID"].ToString() + "' and PaymentID > 0");
                    // 账面重新取
                    drCurrent["AccAmount"] = ds.Tables["BRT_CashAccDetail"].Compute("SUM(AccAmount)", "SheetID = '" + drCurrent["SheetID"].ToString() + "'");
                    drCurrent["DiffAmount"] = ds.Tables["BRT_CashAccDetail"].Compute("SUM(DiffAmount)", "SheetID = '" + drCurrent["SheetID"].ToString() + "'");
                }
            }
        }

        /// <summary>
        /// 撤消,确认过帐按钮颜色控制
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数 </param>
        private void bsMain_PositionChanged(object sender, EventArgs e)
        {
            // With no current row nothing is redrawn here; LoadForm and the action handlers call
            // SetControl themselves.
            if (bsMain.Current != null)
            {
                SetControl();
            }
        }

        /// <summary>
        /// Maps the current sheet's state to editability and button availability. Any nonzero IsAcc
        /// counts as confirmed. IsAcc 0 depends on IsSaveAmount, with DBNull read as unconfirmed.
        /// </summary>
        private void SetControl()
        {
            int isAcc = 0;
            bool isSaveAmount = false;
            // With no current sheet the defaults apply: OK amounts editable, confirm enabled, and
            // print, work log, posting and both revoke buttons disabled.
            DataRowView dr = (DataRowView)this.bsMain.Current;
            if (dr != null)
            {
                // 过账状态，已过账和已发出
                if (Convert.ToInt32(dr["IsAcc"]) != 0)
                {
                    isAcc = Convert.ToInt32(dr["IsAcc"]);
                    isSaveAmount = true;
                }
                else
                {
                    isAcc = 0;
                    // 确认状态
                    if (dr["IsSaveAmount"] != System.DBNull.Value 
                        && Convert.ToBoolean(dr["IsSaveAmount"]))
                    {
                        isSaveAmount = true;
                    }
                    else
                    {
                        isSaveAmount = false;
                    }
                }
            }
            // 只读
            this.colOKAmount2.OptionsColumn.ReadOnly = isSaveAmount;
            // 取账面金额 
            this.btnAccAmount.Enabled = !isSaveAmount;
            // 确认
            this.btn_SaveOK.Enabled = !isSaveAmount;
            // 撤销
            this.btn_SaveCancel.Enabled = isSaveAmount && !(isAcc == 1);
            // 打印对账单
            this.btn_Print.Enabled = (isSaveAmount);
            // 查看工作日志
            this.btn_WorkLog.Enabled = (isSaveAmount);
            // 确认过账
            this.btn_OK.Enabled = isAcc == 0 ? isSaveAmount : false;
            // 撤销过账
            this.btn_Cancel.Enabled = isAcc == 1;
        }
        /// <summary>
        /// 得到最大ID和排序号
        /// </summary>
        /// <returns>int</returns>
        private int GetMaxID()
        {
            // The maximum is taken over every loaded sheet, not just the current one.
            int maxShowOrder = 0;
            if (bsMain.Count > 0)
            {
                DataRowView dr = (DataRowView)this.bsMain.Current;
                object o = ds.Tables["BRT_CashAccSheet"].Compute("max(ShowOrder)", "");
                // Compute returns DBNull on an empty table, whose text is "", so the result then
                // falls back to 1.
                if (o.ToString() != "")
                    maxShowOrder = Convert.ToInt32(o);
            }
            return maxShowOrder + 1;
        }
        /// <summary>
        /// 方法：保存单据
        /// </summary>
        /// <returns></returns>
        public override bool Save()
        {
            // Wraps the base Save(false) so callers get false instead of an exception; the error
            // itself is discarded.
            try
            {
                Save(false);
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 得到明细表最大ID和排序号
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="fieldName">字段名</param>
        /// <param name="sheetID">所属单据ID</param>
        /// <returns>int</returns>
        private int GetMaxID(string tableName, string fieldName, string sheetID)
        {
            int maxShowOrder = 0;
            // Scoped to one sheet, e.g. existing values 1 and 2 give 3, and a sheet without rows
            // gives 1. The field name is inserted into the expression as is.
            object o = ds.Tables[tableName].Compute("max(" + fieldName + ")", "SheetID = '" + sheetID + "'");
            if (o.ToString() != "")
                maxShowOrder = Convert.ToInt32(o);
            return maxShowOrder + 1;
        }

        /// <summary>
        /// 方法：关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btn_Search_Click(object sender, System.EventArgs e)
        {
            // Search clears the dataset, so a Cancel from DataSetChange stops here and pending
            // edits survive.
            if (DataSetChange() == (int)DialogResult.Cancel)
            {
                return;
            }
            Search();
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 查询当前表
        /// </summary>
        public override void Search()
        {
            try
            {
                // 清除所有行
                this.ds.Clear();
                // Sheets are always limited to the user's location; the other conditions are
                // appended to this one.
                string wherestr = "FOT_Pos.LocID=" + ClientSys.User.LocationID;
                // A POS login sees only its own sheets and no further back than Date7ago. An
                // earlier start date is replaced by that limit after a message, and the field is
                // updated so the user sees the date that was applied.
                if (ClientSys.User.PosLoginUser != null)
                {
                    string date7ago = ClientSys.User.Date7ago;
                    string id = ClientSys.User.UserID;


                    wherestr += " and BRT_CashAccSheet.MakerID = '" + SqlText(id) + "'";

                    if (this.de_Start.Text != "")
                    {
                        if (Convert.ToDateTime(de_Start.Text) < Convert.ToDateTime(date7ago))
                        {
                            MessageBox.Show("查询时间超过七天!");
                            de_Start.Text = date7ago;
                            wherestr += " and BRT_CashAccSheet.SheetDate >= '" + SqlText(this.de_Start.Text) + "'";
                        }
                        else
                        {
                            wherestr += " and BRT_CashAccSheet.SheetDate >= '" + SqlText(this.de_Start.Text) + "'";
                        }
                    }
                }
                else
                {
                    if (this.de_Start.Text != "")
                    {
                        wherestr += " and BRT_CashAccSheet.SheetDate >= '" + SqlText(this.de_Start.Text) + "'";
                    }
                }

                if (this.de_End.Text != "")
                {
                    wherestr += " and BRT_CashAccSheet.SheetDate <= '" + SqlText(this.de_End.Text) + "'";
                }

                // The team condition applies only when the picker holds a selection, which in
                // practice is the team preset from the POS constructor.
                if (pceb_TeamName.ValueList.Count != 0)
                    wherestr += " and FOT_PosTeam.TeamID='" + SqlText(Convert.ToString(pceb_TeamName.ValueList["TeamID"])) + "'";
                // -1 ("全部") adds no condition; any other value filters IsAcc to that code, so the
                // default 0 shows only active sheets.
                int status = Convert.ToInt32(icbe_Status.EditValue);
                if (status >= 0)
                {
                    wherestr += " and BRT_CashAccSheet.IsAcc=" + status.ToString(CultureInfo.InvariantCulture);
                }
                if (posid != "-1")
                    wherestr += " and FOT_PosTeam.PosID = '" + SqlText(posid) + "'";
      
                // Both queries share the same filter, so the detail table holds exactly the rows
                // of the loaded sheets and the relation in bsDetail finds every child. PaymentCode
                // and PaymentName are joined per POS because payment methods are defined per POS.
                string[] strSQL = new string[]{@"Select BRT_CashAccSheet.*,FOT_Pos.PosID,FOT_Pos.PosName,FOT_PosTeam.TeamCode + '-' + FOT_PosTeam.TeamName as TeamName, Maker.UserCode+'-'+Maker.UserName as MakerName from BRT_CashAccSheet 
                            left join FOT_User AS Maker on BRT_CashAccSheet.MakerID = Maker.UserID 
                            left join FOT_PosTeam on BRT_CashAccSheet.TeamID = FOT_PosTeam.TeamID 
                             left join FOT_Pos ON FOT_Pos.PosID=FOT_PosTeam.PosID 
                           where  " + wherestr
                      ,@"select BRT_CashAccDetail.*,FOT_PosPayment.PaymentCode,FOT_PosPayment.PaymentName from BRT_CashAccDetail 
                         left join BRT_CashAccSheet on BRT_CashAccSheet.SheetID = BRT_CashAccDetail.SheetID 
                         left join FOT_PosTeam on BRT_CashAccSheet.TeamID = FOT_PosTeam.TeamID
                         left join FOT_Pos ON FOT_Pos.PosID=FOT_PosTeam.PosID 
                         left join FOT_PosPayment on BRT_CashAccDetail.PaymentID = FOT_PosPayment.PaymentID and FOT_PosPayment.PosID=FOT_PosTeam.PosID
                           where " + wherestr};

                // On any failure searchOK is cleared and the message shown, leaving the dataset
                // empty.
                this.ds.Merge(da.DataSetLoad(ClientSys.User.HostName,new string[] { "BRT_CashAccSheet", "BRT_CashAccDetail" },strSQL));
                searchOK = true;

            }
            catch (Exception ex)
            {
                searchOK = false;
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
 
        /// <summary>
        /// 打印Bill
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btn_Print_Click(object sender, System.EventArgs e)
        {
            Print();
        }

        /// <summary>
        /// 打印单据
        /// </summary>
        public override void Print()
        {
            if (bsMain.Current != null)
            {
                DataRowView dr = (DataRowView)bsMain.Current;
                // The print requires a confirmed sheet; Convert.ToInt32 turns true into 1 and
                // false into 0.
                if (Convert.ToInt32(dr["IsSaveAmount"]) == 0)  // 必须先确定才可以打印
                {
                    MessageBox.Show("对账单尚未确认不能打印！");
                    return;
                }


                // A sheet printed before needs a Yes to reprint.
                int printCount = Convert.ToInt32(dr["PrintCount"]);
                if (printCount > 0)
                {
                    DialogResult result;
                    result = MessageBox.Show("是否重复打印", "系统提示", MessageBoxButtons.YesNo); //系统提醒
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
                // The count is incremented and saved before the slip is written, so it also counts
                // prints whose output later fails.
                dr["PrintCount"] = printCount + 1;
                Save(false);

                string startPath = System.Windows.Forms.Application.StartupPath;

                // 删除文件
                if (File.Exists(startPath + @"\PrintBill.txt"))
                {
                    File.Delete(startPath + @"\PrintBill.txt");
                }
                // The slip is written as an intermediate text file in GB2312 (the shop's default
                // code page, by whose byte counts the columns are padded), then read back.
                StreamWriter sw = new StreamWriter(startPath + @"\PrintBill.txt", false, Encoding.GetEncoding("GB2312"));

                string poscode = this.poscode;
                string posName = this.poscode + "-" + this.posname;
                string operatorName = dr["MakerName"].ToString();
                string sheetDate = Convert.ToDateTime(dr["SheetDate"]).ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo);
                string teamName = dr["TeamName"].ToString();
                string printCount1 = dr["PrintCount"].ToString(); //打印次数

                string strBill = this.posBillHeader;
                string strBillBottom = this.posBillBottom;

                // Header and footer text are split on '\n'; a trailing '\r' left on a line is
                // removed by the Trim in PrintStringStyle.
                string[] strBills = strBill.Split('\n');
                string[] strBillBottoms = strBillBottom.Split('\n');

                // 单据头
                for (int i = 0; i < strBills.Length; i++)
                {
                    // Each header line is centred on the 44-byte slip width.
                    sw.WriteLine(PrintStringStyle(strBills[i], 44, 0));
                }
                sw.WriteLine();

                posName = PrintStringStyle("店号:" + posName, 44, -1);
                sw.WriteLine(posName);

                // Two 22-byte left-aligned halves fill one 44-byte line, e.g. date beside cashier.
                sheetDate = PrintStringStyle("日期:" + sheetDate, 22, -1);
                operatorName = PrintStringStyle("收银员:" + operatorName, 22, -1);
                sw.WriteLine(sheetDate + operatorName);

                teamName = PrintStringStyle("班次:" + teamName, 22, -1);
                printCount1 = PrintStringStyle("打印次数:" + printCount1, 22, -1);
                sw.WriteLine(teamName + printCount1);
                sw.WriteLine();

                // Column captions are right-aligned in 11-byte cells to line up over the amounts.
                string str = PrintStringStyle("确认金额", 11, 1) + PrintStringStyle("账面金额", 11, 1) + PrintStringStyle("差异", 11, 1);
                sw.WriteLine(str);
                sw.WriteLine("--------------------------------------------");

                int DotValue = Convert.ToInt32(this.paraPriceValue);
                int Dot = Convert.ToInt32(this.paraAmountValue);

                // Amounts use the same sum format and precision as the grid footers.
                string sColumn = PrintStringStyle(string.Format(SysOptionManage.GetSumFormat(Dot),Convert.ToDecimal(dr["OKAmount"])), 11, 1);
                string sColumn2 = PrintStringStyle(string.Format(SysOptionManage.GetSumFormat(Dot),Convert.ToDecimal(dr["AccAmount"])), 20, 1);
                string sColumn3 = PrintStringStyle(string.Format(SysOptionManage.GetSumFormat(Dot), Convert.ToDecimal(dr["DiffAmount"])), 20, 1);
               
                sw.WriteLine(sColumn + sColumn2+sColumn3);

                sw.WriteLine("--------------------------------------------");
                str = PrintStringStyle("支付方式", 11, 1) +
                PrintStringStyle("确认金额", 11, 1) + PrintStringStyle("账面金额", 11, 1)
                + PrintStringStyle("差异金额", 11, 1);
                sw.WriteLine(str);
                sw.WriteLine("--------------------------------------------");

                // The slip lists only this sheet's payment rows, in the order Select returns them.
                DataRow[] drs = ds.Tables["BRT_CashAccDetail"].Select("SheetID = '" + dr["SheetID"].ToString() + "'");
                for (int i = 0; i < drs.Length; i++)
                {
                
                    string sColumn4 = PrintStringStyle(drs[i]["PaymentName"].ToString(), 11, 1);
                    string sColumn5 = PrintStringStyle(string.Format(SysOptionManage.GetSumFormat(Dot), Convert.ToDecimal(drs[i]["OKAmount"])), 20, 1);
                    string sColumn6 = PrintStringStyle(string.Format(SysOptionManage.GetSumFormat(Dot), Convert.ToDecimal(drs[i]["AccAmount"])), 20, 1);
                    string sColumn7 = PrintStringStyle(string.Format(SysOptionManage.GetSumFormat(Dot), Convert.ToDecimal(drs[i]["DiffAmount"])), 11, 1);
                 
                    sw.WriteLine(sColumn4 + sColumn5 + sColumn6 + sColumn7);
                }
                sw.WriteLine("--------------------------------------------");
                sColumn = PrintStringStyle(string.Format(SysOptionManage.GetSumFormat(Dot), Convert.ToDecimal(dr["OKAmount"])), 11, 1);
                // The total line repeats the sheet-level amounts under an 11-byte label.
                sw.WriteLine(PrintStringStyle("合计：",11,1)+sColumn + sColumn2 + sColumn3);
                sw.WriteLine();
                // The print time uses the machine's current culture and clock, not the business
                // date.
                sw.WriteLine("打印时间:" + DateTime.Now.ToString());

                // 单据底
                for (int i = 0; i < strBillBottoms.Length; i++)
                {
                    sw.WriteLine(PrintStringStyle(strBillBottoms[i], 44, 0));
                }

                // The writer must be closed so the text is flushed and the file can be opened for
                // reading.
                sw.Close();

                try
                {
                    string path = startPath + @"\PrintBill.txt";
                    // Any failure opening or printing the slip shows a message; the incremented
                    // PrintCount is already saved.
                    StreamReader fileToPrint = new StreamReader(path, System.Text.Encoding.GetEncoding("GB2312"));
                    ClientUtility.PrintBill pb = new ClientUtility.PrintBill();
                    pb.StartPrint(fileToPrint, posPrinter);
                }
                catch
                {
                    MessageBox.Show("对账单打印失败！", "提示",
                       System.Windows.Forms.MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 根据字符列数和字符长度返回字符
        /// </summary>
        /// <param name="str"></param>
        /// <param name="length"></param>
        /// <param name="position">对齐方式:-1左对齐,0居中,1右对齐</param>
        private string PrintStringStyle(string str, int length, int position)
        {
            str = str.Trim();
            int len = System.Text.Encoding.GetEncoding("GB2312").GetBytes(str).Length;
            if (len < length)
            {
                int gap = length - len;
                if (position == -1)
                {
                    str = str + GetSpace(gap);
                }
                else if (position == 0)
                {
                    str = str + GetSpace(gap - gap / 2);
                    str = GetSpace(gap / 2) + str;
                }
                else
                {
                    str = GetSpace(gap) + str;
                }
            }
            else if (len > length)
            {
                // Text that is too long loses one character at a time until it plus three dots
                // fits, then dots fill to the exact width. "支付方式名称" (12 bytes) in 11 becomes
                // "支付方式" (8 bytes) followed by "...".
                int l = str.Length;
                for (int i = 0; i < l; i++)
                {
                    str = str.Substring(0, str.Length - 1);
                    if (System.Text.Encoding.GetEncoding("GB2312").GetBytes(str).Length + 3 <= length)
                    {
                        str = str + GetDot(length - System.Text.Encoding.GetEncoding("GB2312").GetBytes(str).Length);
                        break;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns len dots; zero or a negative len gives "".
        /// </summary>
        private string GetDot(int len)
        {
            string strDot = "";
            for (int i = 0; i < len; i++)
            {
                strDot += ".";
            }
            return strDot;
        }

        /// <summary>
        /// Returns len spaces; zero or a negative len gives "".
        /// </summary>
        private string GetSpace(int len)
        {
            string strSpace = "";
            for (int i = 0; i < len; i++)
            {
                strSpace += " ";
            }
            return strSpace;
        }


        /// <summary>
        /// 非空及正确性验证
        /// </summary>
        /// <returns>验证是否通过</returns>
        private bool CheckOK()
        {
            bool result = true;

            return result;
        }

        /// <summary>
        /// 撤销确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SaveCancel_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drCurrent = (DataRowView)bsMain.Current;
                // A sheet with IsAcc 1 cannot lose its confirmation.
                if (Convert.ToInt32(drCurrent["IsAcc"]) == 1)
                {
                    MessageBox.Show("当前对帐记录已过账，不能撤销！");
                    return;
                }
                if (drCurrent["IsSaveAmount"] != System.DBNull.Value && !Convert.ToBoolean(drCurrent["IsSaveAmount"]))
                {
                    MessageBox.Show("当前对帐记录未确认，不能撤销！");
                    return;
                }

                // Only the flag is reverted; confirmed and book amounts stay, and SetControl makes
                // OK amounts editable again.
                drCurrent["IsSaveAmount"] = false;

                Save();
                SetControl();
            }
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SaveOK_Click(object sender, EventArgs e)
        {
            // Confirming marks the sheet, then refreshes the book amounts of its details from
            // completed sales (StatusID 1) of the sheet's date and team, summed per payment
            // method.
            if (bsMain.Current != null)
            {
                if (!CheckOK())
                {
                    return;
                }
                DataRowView drCurrent = (DataRowView)bsMain.Current;
                drCurrent["IsSaveAmount"] = true;

                // SheetDate is put into the SQL text through its culture-dependent ToString, while
                // TeamID is inserted unquoted.
                string strSQL = string.Format(@"select PaymentID,sum(BRT_PosSheetPay.CurrencyAmount) as CurrencyAmount 
from BRT_PosSheetPay left join BRT_PosSheet on BRT_PosSheet.SheetID = BRT_PosSheetPay.SheetID 
where BRT_PosSheet.StatusID = 1 and BRT_PosSheet.SheetDate = '{0}' and BRT_PosSheet.TeamID={1} 
group by PaymentID", drCurrent["SheetDate"],drCurrent["TeamID"]);

                // This local `ds` shadows the form's dataset; `this.ds` below still means the
                // form's data.
                DataSet ds = new DataSet();
                ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "PosSheet", strSQL));

                for (int i = 0; i < ds.Tables["PosSheet"].Rows.Count; i++)
                {
                    DataRow[] drs = this.ds.Tables["BRT_CashAccDetail"].Select("PaymentID = '" + ds.Tables["PosSheet"].Rows[i]["PaymentID"].ToString() + "' and SheetID = '" + drCurrent["SheetID"].ToString() + "'");
                    if (drs.Length > 0)
                    {
                        // Each write triggers DetailColumnChanged and the row handler, so
                        // differences and sheet totals are updated before saving. Payment methods
                        // with no sales keep their previous AccAmount.
                        drs[0]["AccAmount"] = ds.Tables["PosSheet"].Rows[i]["CurrencyAmount"];
                    }
                }

                Save();
                SetControl();
            }
        }

        /// <summary>
        /// 确认过账
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                if (!CheckOK())
                {
                    return;
                }
                // Pending edits are saved first, so posting starts from stored amounts.
                Save();

                DataRowView drCurrent = (DataRowView)bsMain.Current;
                drCurrent["IsSaveAmount"] = true;
                // Posting sets IsAcc to 4, after which SetControl disables both posting buttons
                // and leaves only revoke confirmation.
                drCurrent["IsAcc"] = 4;
                drCurrent["AccDate"] = DateTime.Now;

                string strSQL = string.Format(@"select PaymentID,sum(BRT_PosSheetPay.CurrencyAmount) as CurrencyAmount 
from BRT_PosSheetPay left join BRT_PosSheet on BRT_PosSheet.SheetID = BRT_PosSheetPay.SheetID 
where BRT_PosSheet.StatusID = 1 and BRT_PosSheet.SheetDate = '{0}' and BRT_PosSheet.TeamID={1} 
group by PaymentID", drCurrent["SheetDate"], drCurrent["TeamID"]);

                DataSet ds = new DataSet();
                ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "PosSheet", strSQL));

                for (int i = 0; i < ds.Tables["PosSheet"].Rows.Count; i++)
                {
                    DataRow[] drs = this.ds.Tables["BRT_CashAccDetail"].Select("PaymentID = '" + ds.Tables["PosSheet"].Rows[i]["PaymentID"].ToString() + "' and SheetID = '" + drCurrent["SheetID"].ToString() + "'");
                    if (drs.Length > 0)
                    {
                        drs[0]["AccAmount"] = ds.Tables["PosSheet"].Rows[i]["CurrencyAmount"];
                    }
                }

                // A second save stores the posted state and the refreshed book amounts.
                Save();

                SetControl();
            }
        }

        /// <summary>
        /// 撤销过账
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drCurrent = (DataRowView)bsMain.Current;
                if (!Convert.ToBoolean(drCurrent["IsSaveAmount"]))
                {
                    MessageBox.Show("当前对帐记录未确认，不能撤销！");
                    return;
                }
                // Revoking posting sets IsAcc to 5 and clears the posting time, but keeps the
                // sheet confirmed.
                drCurrent["IsAcc"] = 5;
                drCurrent["AccDate"] = System.DBNull.Value;

                Save();
                SetControl();
            }
        }
        /// <summary>
        /// 查看工作日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_WorkLog_Click(object sender, EventArgs e)
        {
            if (bsMain.Current == null)
                return;

            DataRowView drCurrent = (DataRowView)bsMain.Current;
            // The cast requires a non-null SheetDate and TeamName; the work-log form gets the
            // sheet's date and team but this form's POS.
            DateTime SheetDate = (DateTime)drCurrent["SheetDate"];
            string TeamID = drCurrent["TeamID"].ToString();
            string TeamName = (string)drCurrent["TeamName"];

            F025 f025 = new F025(SheetDate, posid, poscode, posname, TeamID, TeamName);
            f025.ShowDialog();
        }
        /// <summary>
        /// 取账面金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAccAmount_Click(object sender, EventArgs e)
        {
            // Unlike confirm and post, this query filters by the form's business date only, not by
            // team, and its results go into the current sheet without saving; the button is hidden
            // in the designer.
            String strSQL = "select PaymentID,sum(BRT_PosSheetPay.CurrencyAmount) as CurrencyAmount from BRT_PosSheetPay left join BRT_PosSheet on BRT_PosSheet.SheetID = BRT_PosSheetPay.SheetID where BRT_PosSheet.StatusID = 1 and BRT_PosSheet.SheetDate = '" + nowdate + "' group by PaymentID";

            DataRowView drCurrent = (DataRowView)bsMain.Current;
            DataSet ds = new DataSet();
            ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "PosSheet", strSQL));

            for (int i = 0; i < ds.Tables["PosSheet"].Rows.Count; i++)
            {
                DataRow[] dr = this.ds.Tables["BRT_CashAccDetail"].Select("PaymentID = '" + ds.Tables["PosSheet"].Rows[i]["PaymentID"].ToString() + "' and SheetID = '" + drCurrent["SheetID"].ToString() + "'");
                if (dr.Length > 0)
                {
                    dr[0]["AccAmount"] = ds.Tables["PosSheet"].Rows[i]["CurrencyAmount"];
                }
            }
        }
        /// <summary>
        /// 保存单据
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Only an OK goes on to save, and a success message appears only when Save returns
            // true; a failure shows nothing.
            DialogResult result = MessageBox.Show("您确认保存单据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (result == DialogResult.OK)
            {
                if (Save())
                    MessageBox.Show("保存成功");
            }
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F018));
            this.gc_Main = new DevExpress.XtraGrid.GridControl();
            this.gv_Main = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colShowOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMakerID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeginAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.colOKAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Date = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colIsAcc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTeamName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiffAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSheetDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.gc_Detail = new DevExpress.XtraGrid.GridControl();
            this.gv_Detail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOKAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount1 = new P001.M080.RepositoryItemTextEditDecimal();
            this.colAccAmount2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiffAmount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.btn_WorkLog = new DevExpress.XtraEditors.SimpleButton();
            this.btn_SaveCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_SaveOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccAmount = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Print = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.icbe_Status = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.pceb_TeamName = new P001.M010.PopupContainerEditSearchBase();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Search = new DevExpress.XtraEditors.SimpleButton();
            this.de_End = new DevExpress.XtraEditors.DateEdit();
            this.btn_Save = new DevExpress.XtraEditors.SimpleButton();
            this.de_Start = new DevExpress.XtraEditors.DateEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TeamName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_End.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_Start.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gc_Main
            // 
            this.gc_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Main.EmbeddedNavigator.Name = "";
            this.gc_Main.Location = new System.Drawing.Point(0, 36);
            this.gc_Main.MainView = this.gv_Main;
            this.gc_Main.Name = "gc_Main";
            this.gc_Main.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Amount,
            this.rite_Date});
            this.gc_Main.Size = new System.Drawing.Size(956, 254);
            this.gc_Main.TabIndex = 5;
            this.gc_Main.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Main});
            // 
            // gv_Main
            // 
            this.gv_Main.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Main.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Main.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShowOrder,
            this.colMakerID,
            this.colBeginAmount,
            this.colOKAmount,
            this.colAccAmount,
            this.colRemark,
            this.colAccDate,
            this.colIsAcc,
            this.colTeamName,
            this.colDiffAmount,
            this.colSheetDate,
            this.colPosName});
            this.gv_Main.GridControl = this.gc_Main;
            this.gv_Main.Images = this.imageList1;
            this.gv_Main.IndicatorWidth = 30;
            this.gv_Main.Name = "gv_Main";
            this.gv_Main.OptionsView.ShowDetailButtons = false;
            this.gv_Main.OptionsView.ShowFooter = true;
            this.gv_Main.OptionsView.ShowGroupPanel = false;
            this.gv_Main.OptionsView.ShowIndicator = false;
            // 
            // colShowOrder
            // 
            this.colShowOrder.Caption = "序号";
            this.colShowOrder.FieldName = "ShowOrder";
            this.colShowOrder.Name = "colShowOrder";
            this.colShowOrder.OptionsColumn.AllowSize = false;
            this.colShowOrder.OptionsColumn.FixedWidth = true;
            this.colShowOrder.OptionsColumn.ReadOnly = true;
            this.colShowOrder.SummaryItem.DisplayFormat = "合计：";
            this.colShowOrder.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.colShowOrder.Visible = true;
            this.colShowOrder.VisibleIndex = 0;
            this.colShowOrder.Width = 50;
            // 
            // colMakerID
            // 
            this.colMakerID.Caption = "收银员";
            this.colMakerID.FieldName = "MakerName";
            this.colMakerID.Name = "colMakerID";
            this.colMakerID.OptionsColumn.AllowSize = false;
            this.colMakerID.OptionsColumn.FixedWidth = true;
            this.colMakerID.OptionsColumn.ReadOnly = true;
            this.colMakerID.Visible = true;
            this.colMakerID.VisibleIndex = 4;
            this.colMakerID.Width = 120;
            // 
            // colBeginAmount
            // 
            this.colBeginAmount.Caption = "期初金额";
            this.colBeginAmount.ColumnEdit = this.rite_Amount;
            this.colBeginAmount.FieldName = "BeginAmount";
            this.colBeginAmount.Name = "colBeginAmount";
            this.colBeginAmount.OptionsColumn.AllowSize = false;
            this.colBeginAmount.OptionsColumn.FixedWidth = true;
            this.colBeginAmount.OptionsColumn.ReadOnly = true;
            this.colBeginAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            this.colBeginAmount.Visible = true;
            this.colBeginAmount.VisibleIndex = 5;
            this.colBeginAmount.Width = 100;
            // 
            // rite_Amount
            // 
            this.rite_Amount.Appearance.Options.UseTextOptions = true;
            this.rite_Amount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Amount.AutoHeight = false;
            this.rite_Amount.DecimalType = "";
            this.rite_Amount.Dot = -1;
            this.rite_Amount.Mask.EditMask = "f2";
            this.rite_Amount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Amount.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Amount.MaskType = "f";
            this.rite_Amount.Name = "rite_Amount";
            this.rite_Amount.Rounding = "A";
            // 
            // colOKAmount
            // 
            this.colOKAmount.Caption = "确认金额";
            this.colOKAmount.ColumnEdit = this.rite_Amount;
            this.colOKAmount.FieldName = "OKAmount";
            this.colOKAmount.Name = "colOKAmount";
            this.colOKAmount.OptionsColumn.AllowSize = false;
            this.colOKAmount.OptionsColumn.FixedWidth = true;
            this.colOKAmount.OptionsColumn.ReadOnly = true;
            this.colOKAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            this.colOKAmount.Visible = true;
            this.colOKAmount.VisibleIndex = 6;
            this.colOKAmount.Width = 100;
            // 
            // colAccAmount
            // 
            this.colAccAmount.Caption = "帐面金额";
            this.colAccAmount.ColumnEdit = this.rite_Amount;
            this.colAccAmount.FieldName = "AccAmount";
            this.colAccAmount.Name = "colAccAmount";
            this.colAccAmount.OptionsColumn.AllowSize = false;
            this.colAccAmount.OptionsColumn.FixedWidth = true;
            this.colAccAmount.OptionsColumn.ReadOnly = true;
            this.colAccAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            this.colAccAmount.Visible = true;
            this.colAccAmount.VisibleIndex = 7;
            this.colAccAmount.Width = 100;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "备注";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 10;
            this.colRemark.Width = 80;
            // 
            // colAccDate
            // 
            this.colAccDate.Caption = "过账时间";
            this.colAccDate.ColumnEdit = this.rite_Date;
            this.colAccDate.DisplayFormat.FormatString = "G";
            this.colAccDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colAccDate.FieldName = "AccDate";
            this.colAccDate.Name = "colAccDate";
            this.colAccDate.OptionsColumn.AllowSize = false;
            this.colAccDate.OptionsColumn.FixedWidth = true;
            this.colAccDate.OptionsColumn.ReadOnly = true;
            this.colAccDate.Visible = true;
            this.colAccDate.VisibleIndex = 9;
            this.colAccDate.Width = 150;
            // 
            // rite_Date
            // 
            this.rite_Date.AutoHeight = false;
            this.rite_Date.Mask.EditMask = "G";
            this.rite_Date.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.rite_Date.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Date.Name = "rite_Date";
            // 
            // colIsAcc
            // 
            this.colIsAcc.FieldName = "IsAcc";
            this.colIsAcc.ImageIndex = 0;
            this.colIsAcc.Name = "colIsAcc";
            this.colIsAcc.OptionsColumn.AllowSize = false;
            this.colIsAcc.OptionsColumn.FixedWidth = true;
            this.colIsAcc.OptionsColumn.ReadOnly = true;
            this.colIsAcc.Visible = true;
            this.colIsAcc.VisibleIndex = 11;
            this.colIsAcc.Width = 30;
            // 
            // colTeamName
            // 
            this.colTeamName.Caption = "班组";
            this.colTeamName.FieldName = "TeamName";
            this.colTeamName.Name = "colTeamName";
            this.colTeamName.OptionsColumn.ReadOnly = true;
            this.colTeamName.Visible = true;
            this.colTeamName.VisibleIndex = 3;
            this.colTeamName.Width = 50;
            // 
            // colDiffAmount
            // 
            this.colDiffAmount.Caption = "差异金额";
            this.colDiffAmount.ColumnEdit = this.rite_Amount;
            this.colDiffAmount.FieldName = "DiffAmount";
            this.colDiffAmount.Name = "colDiffAmount";
            this.colDiffAmount.OptionsColumn.ReadOnly = true;
            this.colDiffAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            this.colDiffAmount.Visible = true;
            this.colDiffAmount.VisibleIndex = 8;
            this.colDiffAmount.Width = 58;
            // 
            // colSheetDate
            // 
            this.colSheetDate.Caption = "销售日期";
            this.colSheetDate.FieldName = "SheetDate";
            this.colSheetDate.Name = "colSheetDate";
            this.colSheetDate.OptionsColumn.ReadOnly = true;
            this.colSheetDate.Visible = true;
            this.colSheetDate.VisibleIndex = 1;
            this.colSheetDate.Width = 50;
            // 
            // colPosName
            // 
            this.colPosName.Caption = "门店";
            this.colPosName.FieldName = "PosName";
            this.colPosName.Name = "colPosName";
            this.colPosName.Visible = true;
            this.colPosName.VisibleIndex = 2;
            this.colPosName.Width = 40;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // gc_Detail
            // 
            this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gc_Detail.EmbeddedNavigator.Name = "";
            this.gc_Detail.Location = new System.Drawing.Point(0, 326);
            this.gc_Detail.MainView = this.gv_Detail;
            this.gc_Detail.Name = "gc_Detail";
            this.gc_Detail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Amount1});
            this.gc_Detail.Size = new System.Drawing.Size(956, 267);
            this.gc_Detail.TabIndex = 6;
            this.gc_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Detail});
            // 
            // gv_Detail
            // 
            this.gv_Detail.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gv_Detail.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gv_Detail.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gv_Detail.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gv_Detail.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gv_Detail.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gv_Detail.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gv_Detail.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gv_Detail.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Detail.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Detail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOKAmount2,
            this.colAccAmount2,
            this.colPaymentCode,
            this.colPaymentName,
            this.colDiffAmount1,
            this.CRemark});
            this.gv_Detail.GridControl = this.gc_Detail;
            this.gv_Detail.Name = "gv_Detail";
            this.gv_Detail.OptionsSelection.InvertSelection = true;
            this.gv_Detail.OptionsView.ShowFooter = true;
            this.gv_Detail.OptionsView.ShowGroupPanel = false;
            this.gv_Detail.OptionsView.ShowIndicator = false;
            // 
            // colOKAmount2
            // 
            this.colOKAmount2.Caption = "确认金额";
            this.colOKAmount2.ColumnEdit = this.rite_Amount1;
            this.colOKAmount2.FieldName = "OKAmount";
            this.colOKAmount2.Name = "colOKAmount2";
            this.colOKAmount2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            this.colOKAmount2.Visible = true;
            this.colOKAmount2.VisibleIndex = 2;
            // 
            // rite_Amount1
            // 
            this.rite_Amount1.Appearance.Options.UseTextOptions = true;
            this.rite_Amount1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Amount1.AutoHeight = false;
            this.rite_Amount1.DecimalType = "";
            this.rite_Amount1.Dot = -1;
            this.rite_Amount1.Mask.EditMask = "f2";
            this.rite_Amount1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Amount1.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Amount1.MaskType = "f";
            this.rite_Amount1.Name = "rite_Amount1";
            this.rite_Amount1.Rounding = "A";
            // 
            // colAccAmount2
            // 
            this.colAccAmount2.Caption = "对帐金额";
            this.colAccAmount2.ColumnEdit = this.rite_Amount1;
            this.colAccAmount2.FieldName = "AccAmount";
            this.colAccAmount2.Name = "colAccAmount2";
            this.colAccAmount2.OptionsColumn.ReadOnly = true;
            this.colAccAmount2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            this.colAccAmount2.Visible = true;
            this.colAccAmount2.VisibleIndex = 3;
            // 
            // colPaymentCode
            // 
            this.colPaymentCode.Caption = "支付方式代码";
            this.colPaymentCode.FieldName = "PaymentCode";
            this.colPaymentCode.Name = "colPaymentCode";
            this.colPaymentCode.OptionsColumn.ReadOnly = true;
            this.colPaymentCode.SummaryItem.DisplayFormat = "合计：";
            this.colPaymentCode.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.colPaymentCode.Visible = true;
            this.colPaymentCode.VisibleIndex = 0;
            // 
            // colPaymentName
            // 
            this.colPaymentName.Caption = "支付方式名称";
            this.colPaymentName.FieldName = "PaymentName";
            this.colPaymentName.Name = "colPaymentName";
            this.colPaymentName.OptionsColumn.ReadOnly = true;
            this.colPaymentName.Visible = true;
            this.colPaymentName.VisibleIndex = 1;
            // 
            // colDiffAmount1
            // 
            this.colDiffAmount1.Caption = "差异金额";
            this.colDiffAmount1.ColumnEdit = this.rite_Amount1;
            this.colDiffAmount1.FieldName = "DiffAmount";
            this.colDiffAmount1.Name = "colDiffAmount1";
            this.colDiffAmount1.OptionsColumn.ReadOnly = true;
            this.colDiffAmount1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.None;
            this.colDiffAmount1.Visible = true;
            this.colDiffAmount1.VisibleIndex = 4;
            // 
            // CRemark
            // 
            this.CRemark.Caption = "备注";
            this.CRemark.FieldName = "Remark";
            this.CRemark.Name = "CRemark";
            this.CRemark.Visible = true;
            this.CRemark.VisibleIndex = 5;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btn_Cancel);
            this.panelControl1.Controls.Add(this.btn_OK);
            this.panelControl1.Controls.Add(this.btn_WorkLog);
            this.panelControl1.Controls.Add(this.btn_SaveCancel);
            this.panelControl1.Controls.Add(this.btn_SaveOK);
            this.panelControl1.Controls.Add(this.btnAccAmount);
            this.panelControl1.Controls.Add(this.btn_Print);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 290);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(956, 36);
            this.panelControl1.TabIndex = 7;
            this.panelControl1.Text = "panelControl1";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(376, 7);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(111, 23);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "撤销过账";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(259, 7);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(111, 23);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "确认过账";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_WorkLog
            // 
            this.btn_WorkLog.Location = new System.Drawing.Point(610, 7);
            this.btn_WorkLog.Name = "btn_WorkLog";
            this.btn_WorkLog.Size = new System.Drawing.Size(111, 23);
            this.btn_WorkLog.TabIndex = 1;
            this.btn_WorkLog.Text = "查看工作日志";
            this.btn_WorkLog.Visible = false;
            this.btn_WorkLog.Click += new System.EventHandler(this.btn_WorkLog_Click);
            // 
            // btn_SaveCancel
            // 
            this.btn_SaveCancel.Location = new System.Drawing.Point(142, 7);
            this.btn_SaveCancel.Name = "btn_SaveCancel";
            this.btn_SaveCancel.Size = new System.Drawing.Size(111, 23);
            this.btn_SaveCancel.TabIndex = 0;
            this.btn_SaveCancel.Text = "撤销确认金额";
            this.btn_SaveCancel.Click += new System.EventHandler(this.btn_SaveCancel_Click);
            // 
            // btn_SaveOK
            // 
            this.btn_SaveOK.Location = new System.Drawing.Point(23, 7);
            this.btn_SaveOK.Name = "btn_SaveOK";
            this.btn_SaveOK.Size = new System.Drawing.Size(111, 23);
            this.btn_SaveOK.TabIndex = 0;
            this.btn_SaveOK.Text = "确认收款金额";
            this.btn_SaveOK.Click += new System.EventHandler(this.btn_SaveOK_Click);
            // 
            // btnAccAmount
            // 
            this.btnAccAmount.Location = new System.Drawing.Point(730, 7);
            this.btnAccAmount.Name = "btnAccAmount";
            this.btnAccAmount.Size = new System.Drawing.Size(111, 23);
            this.btnAccAmount.TabIndex = 0;
            this.btnAccAmount.Text = "取账面金额";
            this.btnAccAmount.Visible = false;
            this.btnAccAmount.Click += new System.EventHandler(this.btnAccAmount_Click);
            // 
            // btn_Print
            // 
            this.btn_Print.Location = new System.Drawing.Point(493, 7);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(111, 23);
            this.btn_Print.TabIndex = 0;
            this.btn_Print.Text = "打印对账单";
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.icbe_Status);
            this.panelControl2.Controls.Add(this.pceb_TeamName);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.btnClose);
            this.panelControl2.Controls.Add(this.btn_Search);
            this.panelControl2.Controls.Add(this.de_End);
            this.panelControl2.Controls.Add(this.btn_Save);
            this.panelControl2.Controls.Add(this.de_Start);
            this.panelControl2.Controls.Add(this.labelControl12);
            this.panelControl2.Controls.Add(this.labelControl11);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(956, 36);
            this.panelControl2.TabIndex = 8;
            this.panelControl2.Text = "panelControl2";
            // 
            // icbe_Status
            // 
            this.icbe_Status.EditValue = 0;
            this.icbe_Status.Location = new System.Drawing.Point(515, 8);
            this.icbe_Status.Name = "icbe_Status";
            this.icbe_Status.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_Status.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbe_Status.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("全部", -1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐发出", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤消过帐发出", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐失败", 6, -1)});
            this.icbe_Status.Size = new System.Drawing.Size(150, 21);
            this.icbe_Status.TabIndex = 33;
            // 
            // pceb_TeamName
            // 
            this.pceb_TeamName.DataMember = "";
            this.pceb_TeamName.DisplayMember = "";
            this.pceb_TeamName.FieldsList = null;
            this.pceb_TeamName.FilterString = "";
            this.pceb_TeamName.InitDataSet = null;
            this.pceb_TeamName.IsQuery = false;
            this.pceb_TeamName.Location = new System.Drawing.Point(886, -3);
            this.pceb_TeamName.Name = "pceb_TeamName";
            this.pceb_TeamName.PopupTypeStyle = P001.M010.PopupType.Grid;
            this.pceb_TeamName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.pceb_TeamName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.pceb_TeamName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.pceb_TeamName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.pceb_TeamName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.pceb_TeamName.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.pceb_TeamName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.pceb_TeamName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.pceb_TeamName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_TeamName.Properties.PopupSizeable = false;
            this.pceb_TeamName.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.pceb_TeamName.Properties.ShowPopupCloseButton = false;
            this.pceb_TeamName.Properties.ShowPopupShadow = false;
            this.pceb_TeamName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.pceb_TeamName.Size = new System.Drawing.Size(73, 21);
            this.pceb_TeamName.TabIndex = 32;
            this.pceb_TeamName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_TeamName.ValueList")));
            this.pceb_TeamName.Visible = false;
            this.pceb_TeamName.WhereString = "";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(473, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 31;
            this.labelControl1.Text = "状态：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(886, 17);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 31;
            this.labelControl3.Text = "班组：";
            this.labelControl3.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(748, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(63, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "退出";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btn_Search
            // 
            this.btn_Search.Location = new System.Drawing.Point(679, 7);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(63, 23);
            this.btn_Search.TabIndex = 0;
            this.btn_Search.Text = "查找";
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // de_End
            // 
            this.de_End.EditValue = null;
            this.de_End.Location = new System.Drawing.Point(306, 8);
            this.de_End.Name = "de_End";
            this.de_End.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_End.Size = new System.Drawing.Size(150, 21);
            this.de_End.TabIndex = 10;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(817, 7);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(63, 23);
            this.btn_Save.TabIndex = 0;
            this.btn_Save.Text = "保存";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // de_Start
            // 
            this.de_Start.EditValue = null;
            this.de_Start.Location = new System.Drawing.Point(80, 8);
            this.de_Start.Name = "de_Start";
            this.de_Start.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_Start.Size = new System.Drawing.Size(150, 21);
            this.de_Start.TabIndex = 11;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(240, 12);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(60, 14);
            this.labelControl12.TabIndex = 8;
            this.labelControl12.Text = "截止日期：";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(20, 12);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(60, 14);
            this.labelControl11.TabIndex = 9;
            this.labelControl11.Text = "起始日期：";
            // 
            // F018
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 593);
            this.ControlBox = false;
            this.Controls.Add(this.gc_Main);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.gc_Detail);
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F018";
            this.Text = "收银对帐";
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TeamName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_End.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_Start.Properties)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
