/*
 * Maintains promotion plan sheets: one header row in BRT_PromotionSheet plus detail rows for
 * ranges, gifts, bundles, discounts, coupons and the store and card-type links, all held in one
 * DSF001 dataset. InitData binds bsMain to the header table and chains the detail binding sources
 * to it through dataset relations, so moving bsMain changes which details show. SetMode swaps in a
 * mode-specific F002C0xx control inside gcContainer and passes it only the sources that mode
 * edits. ReadDetail pulls each detail table from the server per sheet, and only when no row for
 * that SheetID is loaded yet. The post, undo-post, cancel and undo-cancel buttons each log an
 * event, change StatusID and the auditor, and save. Two popups edit the store and card-type links
 * by rewriting their link rows when closed after OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ClientSys;
using ClientUtility;

using DevExpress.XtraEditors;

namespace P050.M020
{
    /// <summary>
    /// Form built on FormBase. ds and da are not declared in this class, so they come from the
    /// base; InitData fills them along with the table list and main table name. The overrides for
    /// navigation, new sheet, save and clear plug this sheet into the base's toolbar flow.
    /// </summary>
    public class F002 : HX.PublicModule.FormBase
    {

        /// <summary>
        /// Source over the header table. Every header editor binds through it, and every detail
        /// source below uses it as DataSource, so its Position selects the sheet being shown and
        /// edited.
        /// </summary>
        private System.Windows.Forms.BindingSource bsMain = new BindingSource();
        /// <summary>
        /// The detail sources on this and the next five lines are chained to bsMain by relation
        /// name in InitData, so each lists only the rows of the current sheet. SetMode hands each
        /// mode control only the ones it needs.
        /// </summary>
        private System.Windows.Forms.BindingSource bsRange1 = new BindingSource();
        private System.Windows.Forms.BindingSource bsRange2 = new BindingSource();
        private System.Windows.Forms.BindingSource bsGifts = new BindingSource();
        private System.Windows.Forms.BindingSource bsBind = new BindingSource();
        private System.Windows.Forms.BindingSource bsDisc = new BindingSource();
        private System.Windows.Forms.BindingSource bsPC = new BindingSource();
        /// <summary>
        /// Unlike the detail sources, bsCard and bsPos are not chained to bsMain. The popups point
        /// them at the lookup tables FCD_CardType and FOT_Pos, and the search buttons set their
        /// Filter.
        /// </summary>
        private System.Windows.Forms.BindingSource bsCard = new BindingSource();
        private System.Windows.Forms.BindingSource bsPos = new BindingSource();
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeStatus;
        private DevExpress.XtraEditors.TextEdit txtAuditUserID;
        private DevExpress.XtraEditors.TextEdit txt_UserID;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeMode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.TextEdit txtSheetID;
        private DevExpress.XtraEditors.TextEdit txtProgramNumber;
        private DevExpress.XtraEditors.DateEdit deBegin;
        private DevExpress.XtraEditors.DateEdit deEnd;
        private DevExpress.XtraEditors.DateEdit deSheetDate;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.GroupControl gcContainer;
        private DevExpress.XtraEditors.PopupContainerEdit popup_CardType;
        private DevExpress.XtraEditors.PopupContainerEdit popup_Pos;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.PopupContainerControl pcc_Pos;
        private DevExpress.XtraGrid.GridControl gc_Pos;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Pos;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colPosCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPosName;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.PopupContainerControl pcc_CardType;
        private DevExpress.XtraGrid.GridControl gcCardType;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_CardType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCardName;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btn2_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn2_OK;
        private DevExpress.XtraEditors.PopupContainerControl pop_Func;
        private DevExpress.XtraEditors.SimpleButton btn_Clear;
        private DevExpress.XtraEditors.SimpleButton btn_ViewError;
        private DevExpress.XtraEditors.SimpleButton btn_ViewEvent;
        private DevExpress.XtraEditors.SimpleButton btn_ResetNO;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PopupContainerEdit btn_Func;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn_Print;
        private DevExpress.XtraEditors.SimpleButton btn_UndoCancel;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton btn_Search2;
        private DevExpress.XtraEditors.TextEdit txt_PosCode;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit cbPos_All;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton btn_Search1;
        private DevExpress.XtraEditors.TextEdit txt_CardCode;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit cbType_All;
        private DevExpress.XtraGrid.Columns.GridColumn colArea;
        private DevExpress.XtraEditors.TextEdit txt_Area;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SimpleButton btn_UpdateEndDate;
        private DevExpress.XtraEditors.PopupContainerEdit btn_Send;
        private DevExpress.XtraEditors.PopupContainerControl pop_Send;
        private DevExpress.XtraEditors.SimpleButton btn_SendFromCase;
        private DevExpress.XtraEditors.SimpleButton btnDocPrint;
        private DevExpress.XtraEditors.SimpleButton btnPrintView;
        private DevExpress.XtraEditors.SimpleButton btn_ClearStyle;
        private DevExpress.XtraEditors.SimpleButton btn_UndoOK;
        private DevExpress.XtraEditors.TextEdit txt_PromPlanName;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraGrid.Columns.GridColumn colPosType1;
        private DevExpress.XtraGrid.Columns.GridColumn colPosType2;
        private DevExpress.XtraGrid.Columns.GridColumn colPosType3;
        private DevExpress.XtraGrid.Columns.GridColumn colLocCode;
        private DevExpress.XtraGrid.Columns.GridColumn colLocName;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtLocName;
        /// <summary>
        /// Mode number of the control now in gcContainer. SetMode compares against it to skip
        /// rebuilding, and NewSheet stores it as the new row's ModeID. The int constructor sets it
        /// before InitData so both can see it.
        /// </summary>
        private int CurrentMode = 0;
        /// <summary>
        /// The current mode control. Add, Delete, the final CheckOK step, printing, sending and the
        /// end-edit calls all forward to it without a null test, so a mode has to be set before
        /// they run.
        /// </summary>
        private F002C000 CurrentModule = null;
        /// <summary>
        /// Re-entry guard for RangColumnChanged. That handler writes other columns of the same row,
        /// which raises ColumnChanged again, and while the flag is true those nested calls do
        /// nothing.
        /// </summary>
        bool dflag = false;
        /// <summary>
        /// Comma-joined PosIDs collected by btnOK_Click from the checked stores.
        /// popup_Pos_QueryResultValue splits this list to rebuild the link rows. NameList collects
        /// PosCodes in the same order.
        /// </summary>
        private string IDList = "";
        private string NameList = "";
        /// <summary>
        /// Set only by the store popup's OK button and cleared once the close handler has used it.
        /// Closing the popup with Cancel or by other means therefore leaves the store links
        /// untouched.
        /// </summary>
        private bool ResultOK = false;
        /// <summary>
        /// Public copy of the last mode given to SetMode. The card-type popup reads it to leave out
        /// type ID -1 in modes 9 and 10.
        /// </summary>
        public int modeid;//促销模式
        /// <summary>
        /// Static, so one handler list is shared by all instances of this form. Save raises it
        /// after a held sheet has been saved and accepted.
        /// </summary>
        public static RefreshForm RefreshFormEvent;//刷新终端活动单
        public delegate void RefreshForm();

        #region 构造函数
        /// <summary>
        /// Builds an empty form without reading any sheet. LoadForm's NewSheet call, when
        /// permitted, then supplies the first header row.
        /// </summary>
        public F002()
        {
            InitializeComponent();
            InitData();
        }
        /// <summary>
        /// Opens a sheet the caller already has loaded. The caller's dataset is merged into this
        /// form's own, and bsMain is moved to the caller's position so the same header becomes
        /// current before details and mode are read.
        /// </summary>
        public F002(DSF001 ds, BindingSource bs, string modeID, string sheetID)
        {
            InitializeComponent();
            InitData();
            // The parameter hides the inherited field here, so this.ds is the target and the
            // argument is the source of the merge.
            this.ds.Merge(ds);
            this.bsMain.Position = bs.Position;
            this.OpenForm(sheetID, modeID);
            icbe_Status_EditValueChanged(null, null);
        }
        /// <summary>
        /// Does nothing without a current header row. Otherwise it fetches details, builds the mode
        /// control from modeID (int.Parse throws if modeID is not a number) and refreshes the
        /// editors. AcceptChanges then marks every row, merged or fetched, as unchanged.
        /// </summary>
        private void OpenForm(string sheetID, string modeID)
        {
            if (bsMain.Current != null)
            {
                this.ReadDetail();
                this.SetMode(int.Parse(modeID));
                this.icbe_Status_EditValueChanged(null, null);
                ds.AcceptChanges();
            }
        }
        /// <summary>
        /// Starts a new sheet of the given mode. The plan name box is prefilled from icbeMode,
        /// whose ten items are listed in mode order. For example, mode 8 reads Items[7], the 满减
        /// caption. A mode outside 1 to 10 makes that index fail.
        /// </summary>
        public F002(int mode)
        {
            InitializeComponent();

            CurrentMode = mode;
            InitData();
            SetMode(mode);
            txt_PromPlanName.Text = this.icbeMode.Properties.Items[mode - 1].Description;
        }

        /// <summary>
        /// Loads one sheet by its SheetID from the server, then loads its details.
        /// </summary>
        public F002(string SheetID)
        {
            InitializeComponent();

            InitData();
            ReadHeader(SheetID);
        }

        private void ReadHeader(string SheetID)
        {
            // Joins FOT_User twice so the maker and auditor names arrive with the header. A null
            // SheetID becomes an empty string, and single quotes are doubled before the value goes
            // into the SQL text: O'1 becomes O''1.
            string hsql = @"Select BRT_PromotionSheet.*,Maker.UserName AS MakerName,Auditor.UserName AS AuditorName from BRT_PromotionSheet 
                         left join FOT_User AS Maker on BRT_PromotionSheet.MakerID = Maker.UserID 
                         left join FOT_User AS Auditor on BRT_PromotionSheet.AuditorID = Auditor.UserID 
                     where SheetID = '" + (SheetID ?? "").Replace("'", "''") + "'";
            // DataSetLoad is asked for a table named MainTableName, so the merge fills the header
            // table. ReadDetail then works on whichever header row bsMain has as current.
            ds.Merge(da.DataSetLoad(ClientSys.User.HostName, MainTableName, hsql));
            ReadDetail();
        }

        /// <summary>
        /// For the current header, loads eight detail tables, each only when the dataset holds no
        /// row for that SheetID yet. Revisiting a sheet whose details are loaded makes no query and
        /// keeps the edits already in memory.
        /// </summary>
        private void ReadDetail()
        {
            if (bsMain.Current != null)
            {
                string hsql;
                DataRowView drv = (DataRowView)bsMain.Current;
                // Quotes are doubled for embedding in the server SQL below. The in-memory Select
                // checks use the raw value.
                string sheetID = drv["SheetID"].ToString().Replace("'", "''");
                // DataTable.Select with a SheetID filter. Zero matches is taken to mean this table
                // has not been fetched for the sheet.
                if (ds.Tables["BRT_PromotionRang1"].Select("SheetID='" + drv["SheetID"].ToString() + "'").Length == 0)//读取明细
                {
                    // A range row with RangeID -1 gets the name '*' instead of a BD_Rang lookup.
                    // ModeID is joined in from the header so each detail row carries its sheet's
                    // mode. The second range, gift and bundle queries below follow the same
                    // pattern.
                    hsql = @"select BRT_PromotionRang1.*,BRT_PromotionSheet.ModeID,(case when BRT_PromotionRang1.RangeID = -1 then '*' else BD_Rang.RangeName end) as RangeName,BD_Rang.RangeSql from BRT_PromotionRang1 
                            left join BD_Rang on BRT_PromotionRang1.RangeID=BD_Rang.RangeID
                            left join BRT_PromotionSheet on BRT_PromotionSheet.SheetID=BRT_PromotionRang1.SheetID
                            WHERE BRT_PromotionRang1.SheetID='" + sheetID + "'";
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "BRT_PromotionRang1", hsql));
                }
                if (ds.Tables["BRT_PromotionRang2"].Select("SheetID='" + drv["SheetID"].ToString() + "'").Length == 0)//读取明细
                {
                    hsql = @"SELECT BRT_PromotionRang2.*,BRT_PromotionSheet.ModeID,BRT_PromotionSheet.ModeID,(case when BRT_PromotionRang2.RangeID = -1 then '*' else BD_Rang.RangeName end) as RangeName,BD_Rang.RangeSql FROM BRT_PromotionRang2 
                    left join BD_Rang on BRT_PromotionRang2.RangeID=BD_Rang.RangeID
                    left join BRT_PromotionSheet on BRT_PromotionSheet.SheetID=BRT_PromotionRang2.SheetID
                    WHERE BRT_PromotionRang2.SheetID='" + sheetID + "'";
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "BRT_PromotionRang2", hsql));
                }
                if (ds.Tables["BRT_PromotionGifts"].Select("SheetID='" + drv["SheetID"].ToString() + "'").Length == 0)//读取明细
                {
                    hsql = @"SELECT BRT_PromotionGifts.*,(case when BRT_PromotionGifts.RangeID = -1 then '*' else BD_Rang.RangeName end) as RangeName,BRT_PromotionSheet.ModeID,BD_Rang.RangeSql FROM BRT_PromotionGifts 
                    left join BD_Rang on BRT_PromotionGifts.RangeID=BD_Rang.RangeID
                    left join BRT_PromotionSheet on BRT_PromotionSheet.SheetID=BRT_PromotionGifts.SheetID
                    WHERE BRT_PromotionGifts.SheetID='" + sheetID + "'";
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "BRT_PromotionGifts", hsql));
                }//读取明细
                if (ds.Tables["BRT_PromotionBind"].Select("SheetID='" + drv["SheetID"].ToString() + "'").Length == 0)//读取明细
                {
                    hsql = @"SELECT BRT_PromotionBind.*,BRT_PromotionSheet.ModeID,(case when BRT_PromotionBind.RangeID = -1 then '*' else BD_Rang.RangeName end) as RangeName,BD_Rang.RangeSql FROM BRT_PromotionBind 
                    left join BD_Rang on BRT_PromotionBind.RangeID=BD_Rang.RangeID
                    left join BRT_PromotionSheet on BRT_PromotionSheet.SheetID=BRT_PromotionBind.SheetID
                    WHERE BRT_PromotionBind.SheetID='" + sheetID + "'";
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "BRT_PromotionBind", hsql));
                }
                if (ds.Tables["BRT_PromotionDiscount"].Select("SheetID='" + drv["SheetID"].ToString() + "'").Length == 0)//读取明细
                {
                    // Discount rows need no range lookup, only the header's ModeID.
                    hsql = @"SELECT BRT_PromotionDiscount.*,BRT_PromotionSheet.ModeID FROM BRT_PromotionDiscount 
                    left join BRT_PromotionSheet on BRT_PromotionSheet.SheetID=BRT_PromotionDiscount.SheetID
                    WHERE BRT_PromotionDiscount.SheetID='" + sheetID + "'";
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "BRT_PromotionDiscount", hsql));
                }
                if (ds.Tables["BRR_PosPromotion"].Select("SheetID='" + drv["SheetID"].ToString() + "'").Length == 0)
                {
                    // Store and card-type link rows are read exactly as stored, with no joins.
                    hsql = "SELECT * FROM BRR_PosPromotion where SheetID ='" + sheetID + "'";
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "BRR_PosPromotion", hsql));
                }
                if (ds.Tables["BRR_CardTypePromotion"].Select("SheetID='" + drv["SheetID"].ToString() + "'").Length == 0)
                {
                    hsql = "SELECT * FROM BRR_CardTypePromotion where SheetID ='" + sheetID + "'";
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "BRR_CardTypePromotion", hsql));
                }

                if (ds.Tables["BRT_PromotionCoupons"].Select("SheetID='" + drv["SheetID"].ToString() + "'").Length == 0)
                {
                    // The Validity text is built on the server. When TimeRange is 0 it is a day
                    // count from receipt: DayNum 30 gives 领取 30 天内有效. Otherwise it is the coupon's
                    // BeginDate ~ EndDate, each in CONVERT style 111 (yyyy/mm/dd).
                    hsql = @"SELECT BRT_PromotionCoupons.*,BRT_PromotionSheet.ModeID,case when TimeRange=0 then '领取 '
                    + CONVERT(nvarchar(20),DayNum) +' 天内有效' else CONVERT(varchar(100), VC_Coupons.BeginDate, 111) +' ~ '
                    +CONVERT(varchar(100), VC_Coupons.EndDate, 111)  end [Validity] FROM BRT_PromotionCoupons                     
                    left join BRT_PromotionSheet on BRT_PromotionSheet.SheetID=BRT_PromotionCoupons.SheetID
                    left join VC_Coupons on BRT_PromotionCoupons.CouponsID=VC_Coupons.CouponsID                     
                    WHERE BRT_PromotionCoupons.SheetID='" + sheetID + "'";
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "BRT_PromotionCoupons", hsql));
                }

            }
        }
        #endregion

        #region 方法

        //初始化数据
        public override void InitData()
        {
            // Sets the identity and table list the base uses. Tables lists every table the sheet
            // owns, including BP_SheetEvent. UpdateDetailSheetID walks the same list.
            this.SheetName = "50020、促销方案维护";
            this.Name = "F002";
            //程序锁定
            this.FormCheckOut = true;
            //复制模板
            this.Tables = new string[] { "BRT_PromotionSheet", "BRT_PromotionRang1", "BRT_PromotionRang2", "BRT_PromotionGifts", "BRT_PromotionBind", "BRT_PromotionDiscount", "BRR_PosPromotion", "BRR_CardTypePromotion", "BP_SheetEvent", "BRT_PromotionCoupons" };
            //单据头表格
            this.MainTableName = "BRT_PromotionSheet";
            // Sources handed to the base. bsCard and bsPos, which browse lookup tables, are not
            // among them.
            this.BindingSourceObjs = new object[] { bsMain, bsRange1, bsRange2, bsGifts, bsBind, bsDisc, bsPC };

            // Server data access object. All queries, serial numbers and the coupon check below go
            // through it with the user's host name.
            da = ClientSys.User.RemotingFactory.CreatePDataAccess();

            //DataSet
            ds = new DSF001();

            bsMain.DataSource = ds;
            bsMain.DataMember = MainTableName;
            // Whenever the current header row changes, the mode control is rebuilt from that row's
            // ModeID and the editor states are refreshed.
            this.bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);

            // A child source uses bsMain as DataSource and a relation name as DataMember, so it
            // follows the current header. Each relation name must exist in DSF001. The same wiring
            // repeats for the other five detail tables.
            bsRange1.DataSource = bsMain;
            bsRange1.DataMember = "BRT_PromotionSheet_BRT_PromotionRang1";
            // RangColumnChanged is hooked on all six chained detail tables. It swallows any
            // exception it meets and resets its guard.
            ds.Tables["BRT_PromotionRang1"].ColumnChanged += new DataColumnChangeEventHandler(RangColumnChanged);

            bsRange2.DataSource = bsMain;
            bsRange2.DataMember = "BRT_PromotionSheet_BRT_PromotionRang2";
            ds.Tables["BRT_PromotionRang2"].ColumnChanged += new DataColumnChangeEventHandler(RangColumnChanged);

            bsGifts.DataSource = bsMain;
            bsGifts.DataMember = "BRT_PromotionSheet_BRT_PromotionGifts";
            ds.Tables["BRT_PromotionGifts"].ColumnChanged += new DataColumnChangeEventHandler(RangColumnChanged);

            bsBind.DataSource = bsMain;
            bsBind.DataMember = "BRT_PromotionSheet_BRT_PromotionBind";
            ds.Tables["BRT_PromotionBind"].ColumnChanged += new DataColumnChangeEventHandler(RangColumnChanged);

            bsDisc.DataSource = bsMain;
            bsDisc.DataMember = "BRT_PromotionSheet_BRT_PromotionDiscount";
            ds.Tables["BRT_PromotionDiscount"].ColumnChanged += new DataColumnChangeEventHandler(RangColumnChanged);

            bsPC.DataSource = bsMain;
            bsPC.DataMember = "BRT_PromotionSheet_BRT_PromotionCoupons";
            ds.Tables["BRT_PromotionCoupons"].ColumnChanged += new DataColumnChangeEventHandler(RangColumnChanged);

            // The header and the two link tables get GridColumnChanged instead of the range
            // handler.
            ds.Tables["BRT_PromotionSheet"].ColumnChanged += new DataColumnChangeEventHandler(GridColumnChanged);
            ds.Tables["BRR_PosPromotion"].ColumnChanged += new DataColumnChangeEventHandler(GridColumnChanged);
            ds.Tables["BRR_CardTypePromotion"].ColumnChanged += new DataColumnChangeEventHandler(GridColumnChanged);

            // Formatting-enabled bindings tie each header editor to a column of the current bsMain
            // row, so typing writes straight into the dataset. StatusID is bound without
            // formatting.
            this.txtProgramNumber.DataBindings.Add(new Binding("Text", this.bsMain, "PromPlan", true));
            this.txt_PromPlanName.DataBindings.Add(new Binding("Text", this.bsMain, "PromPlanName", true));
            this.icbeMode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMain, "ModeID", true));
            this.txtSheetID.DataBindings.Add(new Binding("Text", this.bsMain, "SheetCode", true));
            this.deEnd.DataBindings.Add(new Binding("EditValue", this.bsMain, "EndDate", true));
            this.deBegin.DataBindings.Add(new Binding("EditValue", this.bsMain, "BeginDate", true));
            this.deSheetDate.DataBindings.Add(new Binding("EditValue", this.bsMain, "SheetDate", true));
            this.icbeStatus.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMain, "StatusID"));
            this.txtAuditUserID.DataBindings.Add(new Binding("Text", this.bsMain, "AuditorName", true));
            this.txt_UserID.DataBindings.Add(new Binding("Text", this.bsMain, "MakerName", true));
            this.txtRemark.DataBindings.Add(new Binding("Text", this.bsMain, "Remark", true));
            this.txtSheetID.Focus();
            // Routes the form's key presses to the Enter handler below.
            this.KeyPress += new KeyPressEventHandler(F001_KeyPress);
        }

        //跳到下一个控件
        private void F001_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is carriage return (Enter). It is turned into a Tab so that Enter moves
            // focus to the next control.
            if (e.KeyChar == 13)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        //设置模式
        private void SetMode(int Mode)
        {
            // When a control already exists and the mode is unchanged, nothing is rebuilt.
            // Otherwise the old control is taken out of gcContainer and disposed before a new one
            // is created.
            if (CurrentModule != null)
            {
                if (CurrentMode == Mode) return;
                else gcContainer.Controls.Remove(CurrentModule);
                CurrentModule.Dispose();
            }
            modeid = Mode;
            // Each mode gets bsMain, the dataset and only the detail sources it edits. Modes 1 and
            // 3 get range 1; mode 2 gets both ranges; modes 4 and 5 get range 1 and gifts; mode 6
            // gets the bundle source; modes 7 to 9 get range 1 and discounts; mode 10 gets range 1
            // and coupons.
            switch (Mode)
            {
                case 1:
                    CurrentModule = new F002C001(bsMain, bsRange1, ds);
                    gcContainer.Controls.Add(CurrentModule);
                    this.Text = "50020促销方案维护单款打折";
                    break;
                case 2:
                    CurrentModule = new F002C002(bsMain, bsRange1, bsRange2, ds);
                    gcContainer.Controls.Add(CurrentModule);
                    this.Text = "50020促销方案维护买两款优惠";
                    break;
                case 3:
                    CurrentModule = new F002C003(bsMain, bsRange1, ds);
                    gcContainer.Controls.Add(CurrentModule);
                    this.Text = "50020、促销方案维护返现";
                    break;
                case 4:
                    CurrentModule = new F002C004(bsMain, bsRange1, bsGifts, ds);
                    gcContainer.Controls.Add(CurrentModule);
                    this.Text = "50020、促销方案维护电子优惠券";
                    break;
                case 5:
                    CurrentModule = new F002C005(bsMain, bsRange1, bsGifts, ds);
                    gcContainer.Controls.Add(CurrentModule);
                    this.Text = "50020、促销方案维护买赠";
                    break;
                case 6:
                    CurrentModule = new F002C006(bsMain, bsBind, ds);
                    gcContainer.Controls.Add(CurrentModule);
                    this.Text = "50020、促销方案维护捆绑";
                    break;
                case 7:
                    CurrentModule = new F002C007(bsMain, bsRange1, bsDisc, ds);
                    gcContainer.Controls.Add(CurrentModule);
                    this.Text = "50020、促销方案维护买几件打几折";
                    break;
                case 8:
                    CurrentModule = new F002C008(bsMain, bsRange1, bsDisc, ds);
                    gcContainer.Controls.Add(CurrentModule);
                    this.Text = "50020、促销方案维护满减";
                    break;
                case 9:
                    CurrentModule = new F002C009(bsMain, bsRange1, bsDisc, ds);
                    gcContainer.Controls.Add(CurrentModule);
                    this.Text = "50020、促销方案维护消费返充值";
                    break;
                case 10:
                    CurrentModule = new F002C010(bsMain, bsRange1, bsPC, ds);
                    gcContainer.Controls.Add(CurrentModule);
                    this.Text = "50020、促销方案维护线下优惠券";
                    break;
            }
            // Event handlers are attached to each newly created control. They let it call
            // DataSetChange and Save(false) on this form. CurrentMode changes only when a control
            // is present.
            if (CurrentModule != null)
            {
                CurrentModule.DataSetChangeEvent += new F002C000.DataSetChange(this.DataSetChangeEvent);
                CurrentModule.SaveDateEvent += new F002C000.SaveEvent(this.SaveEvent);
                CurrentMode = Mode;
            }
        }

        /// <summary>
        /// Handler for the control's save request. The int result of Save(false) is dropped.
        /// </summary>
        private void SaveEvent()
        {
            Save(false);
        }

        /// <summary>
        /// Passes DataSetChange's return code straight back to the mode control.
        /// </summary>
        private int DataSetChangeEvent()
        {
            return DataSetChange();
        }

        private void bsMain_PositionChanged(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                // ModeID goes through ToString and then Convert.ToInt32. A DBNull ModeID becomes
                // an empty string and makes the conversion throw.
                SetMode(Convert.ToInt32(drv["ModeID"].ToString()));
                SetControl();
            }
        }

        #region 数据集
        //主单计算向从表传值列变化事件
        private void RangColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Keeps the range and type placeholders consistent. Example: the user sets RangeID to
            // -1, so TypeID becomes -1, RangeName becomes '*', and TypeCode and TypeName become
            // '*'. Each of these writes raises ColumnChanged again, and dflag turns those calls
            // away. Any exception is swallowed and the guard is cleared so later edits are still
            // handled.
            try
            {
                if (!dflag)
                {
                    dflag = true;
                    // Only a RangeID change resets TypeID. Changing TypeID on its own keeps the
                    // chosen type.
                    if (e.Column.ColumnName == "RangeID")
                    {
                        e.Row["TypeID"] = -1;
                    }
                    if (e.Row["RangeID"].ToString() == "-1")
                    {
                        e.Row["RangeName"] = "*";
                    }
                    if (e.Row["TypeID"].ToString() == "-1")
                    {
                        e.Row["TypeCode"] = "*";
                        e.Row["TypeName"] = "*";
                    }
                    e.Row.EndEdit();
                    dflag = false;
                }
            }
            catch { dflag = false; }
        }
        #endregion

        public override void LoadForm()
        {
            // NewSheet runs only when this permission check passes. It adds a row only to an empty
            // header table, so a form opened on an existing sheet gets no extra row.
            if (PermissionManage.Permission("50020999", false))
            {
                NewSheet();
            }
            // The status handler is attached here, so status changes made earlier, during
            // construction, do not reach it.
            this.icbeStatus.EditValueChanged += new System.EventHandler(this.icbe_Status_EditValueChanged);

            SetControl();
        }

        private void icbe_Status_EditValueChanged(object sender, EventArgs e)
        {
            SetControl();
        }

        /// <summary>
        /// Uses the current row's StatusID, or -1 with no row, and GetEdit to get editFlag. Header
        /// editors, both popup grids and three function buttons follow editFlag. Status buttons
        /// follow StatusID: post, cancel, end-date and both popup OK buttons need 0, undo post
        /// needs 1, undo cancel needs 2. SetPermission runs afterwards and can only disable
        /// buttons, never enable them.
        /// </summary>
        private void SetControl()
        {
            int StatusID = -1;
            DataRowView drv;
            if (bsMain.Current != null)
            {
                drv = (DataRowView)bsMain.Current;
                StatusID = Convert.ToInt32(drv["StatusID"]);
            }

            bool editFlag = GetEdit(StatusID, "50020999");

            this.deSheetDate.Properties.ReadOnly = !editFlag;
            this.txtRemark.Properties.ReadOnly = !editFlag;
            this.txtSheetID.Properties.ReadOnly = !editFlag;
            this.txtProgramNumber.Properties.ReadOnly = !editFlag;
            this.txt_PromPlanName.Properties.ReadOnly = !editFlag;

            this.deBegin.Properties.ReadOnly = !editFlag;
            this.deEnd.Properties.ReadOnly = !editFlag;
            gv_Pos.OptionsBehavior.Editable = editFlag;

            gv_CardType.OptionsBehavior.Editable = editFlag;
            this.btn_SendFromCase.Enabled = editFlag;
            this.btn_ResetNO.Enabled = editFlag;
            this.btn_Clear.Enabled = editFlag;
            this.btn_OK.Enabled = StatusID == 0;
            this.btn_Cancel.Enabled = StatusID == 0;
            this.btn_UndoOK.Enabled = StatusID == 1;
            this.btn_UndoCancel.Enabled = StatusID == 2;
            this.btnOK.Enabled = StatusID == 0;
            this.btn2_OK.Enabled = StatusID == 0;
            this.btn_UpdateEndDate.Enabled = StatusID == 0;
            SetGridDetailColumn(editFlag);
            SetToolButton(editFlag);
            SetPermission();
            if (CurrentModule != null)
            {
                // The mode control applies the same editFlag to its own grids and editors last.
                CurrentModule.SetControl(editFlag);
            }
        }

        /// <summary>
        /// Same status and GetEdit logic as SetControl, but it refreshes only the toolbar.
        /// </summary>
        public override void SetBarTool()
        {
            int StatusID = -1;
            DataRowView drv;
            if (bsMain.Current != null)
            {
                drv = (DataRowView)bsMain.Current;
                StatusID = Convert.ToInt32(drv["StatusID"]);
            }

            bool editFlag = GetEdit(StatusID, "50020999");

            SetToolButton(editFlag);
        }

        /// <summary>
        /// Builds the comma-separated list of toolbar button names to enable. Help, Table and Exit
        /// are always on; the editing and navigation buttons need flag; Print needs its permission.
        /// Example: flag false with print permission gives Help,Table,Exit,Print.
        /// </summary>
        private void SetToolButton(bool flag)
        {
            string enabledButtonName = "Help,Table,Exit";
            if (flag)
            {
                enabledButtonName = enabledButtonName + ",Save,Add,Delete,First,Previous,Next,Last";
            }
            if (PermissionManage.Permission("50020005", false))
            {
                enabledButtonName = enabledButtonName + ",Print";
            }
            SetButton(enabledButtonName);
        }

        /// <summary>
        /// Each permission code that is not granted disables one button. Granted codes leave the
        /// state SetControl chose.
        /// </summary>
        private void SetPermission()
        {
            if (!PermissionManage.Permission("50020001", false))
            {
                this.btn_OK.Enabled = false;
            }
            if (!PermissionManage.Permission("50020002", false))
            {
                this.btn_UndoOK.Enabled = false;
            }
            if (!PermissionManage.Permission("50020003", false))
            {
                this.btn_Cancel.Enabled = false;
            }
            if (!PermissionManage.Permission("50020004", false))
            {
                this.btn_UndoCancel.Enabled = false;
            }
            if (!PermissionManage.Permission("50020005", false))
            {
                this.btn_Print.Enabled = false;
            }
            if (!PermissionManage.Permission("50020006", false))
            {
                this.btnPrintView.Enabled = false;
            }
            if (!PermissionManage.Permission("50020007", false))
            {
                this.btnDocPrint.Enabled = false;
            }
            if (!PermissionManage.Permission("50020008", false))
            {
                this.btn_ResetNO.Enabled = false;
            }
            if (!PermissionManage.Permission("50020009", false))
            {
                this.btn_Clear.Enabled = false;
            }
            if (!PermissionManage.Permission("50020010", false))
            {
                this.btn_SendFromCase.Enabled = false;
            }
            if (!PermissionManage.Permission("50020011", false))
            {
                this.btn_UpdateEndDate.Enabled = false;
            }
        }

        private void SetGridDetailColumn(bool flag)
        {
        }

        //其他功能
        #region 表头功能
        //定位首记录
        public override void First()
        {
            // DataSetChange runs before every move. A result of 2 leaves the current sheet in
            // place. A move raises PositionChanged, which rebuilds the mode control for the new
            // row. Previous, Next and Last follow the same pattern.
            int result = this.DataSetChange();
            if (result == 2)//取消按钮
                return;
            this.bsMain.MoveFirst();
        }

        //前一记录
        public override void Previous()
        {
            int result = this.DataSetChange();
            if (result == 2)//取消按钮
                return;
            this.bsMain.MovePrevious();
        }
        //后一记录
        public override void Next()
        {
            int result = this.DataSetChange();
            if (result == 2)//取消按钮
                return;
            this.bsMain.MoveNext();
        }
        //末一记录
        public override void Last()
        {
            int result = this.DataSetChange();
            if (result == 2)//取消按钮
                return;
            this.bsMain.MoveLast();
        }
        //增加记录
        public override void Add()
        {
            // Row add and delete go to the current mode control.
            CurrentModule.Add();
        }
        //删除记录
        public override void Delete()
        {
            CurrentModule.Delete();
        }

        #region 新单
        /// <summary>
        /// Adds a header row only when the header table is empty, so it never creates a second
        /// sheet. Dates come from the editors when those hold text, and from ClientSys.User.DDate
        /// otherwise. ModeID is CurrentMode and StatusID starts at 0. Any exception makes it return
        /// false.
        /// </summary>
        public override bool NewSheet()
        {
            try
            {
                if (ds.Tables[MainTableName].Rows.Count == 0)
                {
                    DataRow dr = this.ds.Tables[MainTableName].NewRow();
                    // SheetID -1 marks the sheet as not yet numbered. CreateNewSheet and
                    // UpdateDetailSheetID look for -1 in the header and in the detail rows.
                    dr["SheetID"] = -1;
                    dr["SheetCode"] = "";
                    // Both EditValue and the visible text are tested, so a cleared editor falls
                    // back to the user's date.
                    if (this.deSheetDate.EditValue != null && this.deSheetDate.Text.Trim() != "")
                    {
                        dr["SheetDate"] = this.deSheetDate.EditValue;
                    }
                    else
                    {
                        dr["SheetDate"] = ClientSys.User.DDate;
                    }
                    dr["AccDate"] = System.DBNull.Value;
                    dr["ModeID"] = this.CurrentMode;
                    dr["PromPlan"] = this.txtProgramNumber.Text;
                    dr["PromPlanName"] = this.txt_PromPlanName.Text;
                    dr["DiscTypeID"] = -1;
                    dr["PromTypeID"] = -1;
                    dr["MakerID"] = ClientSys.User.UserID;
                    dr["MakerName"] = ClientSys.User.UserName;
                    dr["AuditorID"] = -1;
                    dr["AuditorName"] = "";
                    dr["SheetLocID"] = ClientSys.User.LocationID;
                    dr["StatusID"] = 0;
                    dr["Remark"] = this.txtRemark.Text;
                    if (this.deBegin.EditValue != null && this.deBegin.Text.Trim() != "")
                    {
                        dr["BeginDate"] = this.deBegin.EditValue;
                    }
                    else
                    {
                        dr["BeginDate"] = ClientSys.User.DDate;
                    }
                    if (this.deEnd.EditValue != null && this.deEnd.Text.Trim() != "")
                    {
                        dr["EndDate"] = this.deEnd.EditValue;
                    }
                    else
                    {
                        dr["EndDate"] = ClientSys.User.DDate;
                    }
                    dr["TotalBenefits"] = 0;
                    dr["IsEffect"] = 0;
                    dr["GiftsFull"] = 0;
                    dr["GiftsCondition"] = 0;
                    dr["GiftsGain"] = 0;
                    dr["GiftsMultiple"] = false;
                    dr["GiftsLimit"] = 1;
                    dr["LimitLower"] = 0;
                    dr["LimitCondition"] = 1;
                    dr["LimitUpper"] = 999999;


                    // The row is added first; NewAdd is then called on the mode control, when one
                    // exists.
                    ds.Tables[MainTableName].Rows.Add(dr);
                    if (CurrentModule != null)
                    {
                        CurrentModule.NewAdd();
                    }
                }
            }
            catch { return false; }
            return true;
        }

        /// <summary>
        /// For a header still at SheetID -1, gets a serial from the server, writes SheetID and
        /// SheetCode, and moves detail rows from -1 to the new id. It then logs event 0. The base's
        /// CreateNewSheet runs afterwards. Any exception during numbering returns false and skips
        /// the base call.
        /// </summary>
        public override bool CreateNewSheet()
        {
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["SheetID"]) == -1)
                    {
                        string[] sheetCode = CreateSheetCode();
                        drv["SheetID"] = sheetCode[0];
                        drv["SheetCode"] = sheetCode[1];
                        UpdateDetailSheetID(Tables, drv);
                        AddEvent("50020", "促销方案维护", drv["SheetID"].ToString(), drv["SheetCode"].ToString(),
                            0, "");
                    }
                }
            }
            catch { return false; }
            return base.CreateNewSheet();
        }

        /// <summary>
        /// Walks the Tables list, skipping the header and BP_SheetEvent, and sets the real SheetID
        /// on every row still holding -1. Example: two BRR_PosPromotion rows at -1 and a new id
        /// 1234 both become 1234.
        /// </summary>
        private void UpdateDetailSheetID(string[] tables, DataRowView drv)
        {
            for (int i = 0; i < tables.Length; i++)
            {
                if (tables[i] != "BRT_PromotionSheet" && tables[i] != "BP_SheetEvent")
                {
                    DataRow[] drs = ds.Tables[tables[i]].Select("SheetID = -1");
                    for (int j = 0; j < drs.Length; j++)
                    {
                        drs[j]["SheetID"] = drv["SheetID"];
                    }
                }
            }
        }

        /// <summary>
        /// The server's serial string is split on commas. Part 0 becomes SheetID and part 1 becomes
        /// SheetCode, so the string needs at least two parts: 1234,P0001 gives 1234 and P0001.
        /// </summary>
        private string[] CreateSheetCode()
        {
            string tmpStr;
            tmpStr = da.GetSerialNumber(ClientSys.User.HostName, Convert.ToInt32(ClientSys.User.LocationID), MainTableName).ToString();
            string[] SheetCode = tmpStr.Split(new Char[] { ',' });
            return SheetCode;
        }
        #endregion

        //清除单据功能
        public override void Clear()
        {
            if (bsMain.Current != null)
            {

                DataRowView drv = (DataRowView)bsMain.Current;
                // Only a sheet in Hold status is checked for unsaved changes, and a result of 2
                // stops the clear. Other statuses, or no current row, clear at once.
                if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                {


                    int result = this.DataSetChange();
                    if (result == 2)//取消按钮
                        return;
                }
            }
            // Empties every table in the dataset, including the cached FOT_Pos and FCD_CardType
            // rows. The popups therefore query those lookups again on their next opening.
            ds.Clear();
        }

        public override void Refresh()
        {
        }

        //保存表头过帐
        public override bool Save()
        {
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    // Only a held sheet is saved; for other statuses the method just returns true.
                    // Event 1 is logged before saving.
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                    {
                        AddEvent("50020", "促销方案维护", drv["SheetID"].ToString(), drv["SheetCode"].ToString(),
                            1, "");


                        // For mode 4, GiftsCondition and GiftsGain are set to 1 before the save,
                        // whatever values the control left.
                        if (drv["ModeID"].ToString() == "4")
                        {
                            drv["GiftsCondition"] = "1";
                            drv["GiftsGain"] = "1";
                        }

                        Save(false);
                        // After the save, every row in the dataset is marked unchanged, and then
                        // any registered refresh handlers are called.
                        ds.AcceptChanges();
                        if (RefreshFormEvent != null)
                        {
                            RefreshFormEvent();
                        }
                    }
                }
            }
            catch { return false; }

            // Returns true in every case except a caught exception, even when nothing was saved.
            return true;
        }

        #endregion

        #region OK按钮动作





        /// <summary>
        /// Posting flow. After confirmation, the sheet must be in Hold status and pass CheckOK. The
        /// pending edits are saved and event 2 is logged. StatusID then becomes 1 with the current
        /// user as auditor, and the sheet is saved again. If that second save returns 2, the
        /// header's changes are rejected back to their last accepted values.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                System.Windows.Forms.DialogResult tempRe = MessageBox.Show("您确认单据过帐吗?", "系统提示", MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (tempRe == System.Windows.Forms.DialogResult.OK)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                    {

                        if (CheckOK())
                        {
                            //保存单据

                            Save(false);
                            AddEvent("50020", "促销方案维护", drv["SheetID"].ToString(), drv["SheetCode"].ToString(),
                                2, "");
                            drv["StatusID"] = 1;
                            drv["AuditorID"] = ClientSys.User.UserID;
                            drv["AuditorName"] = ClientSys.User.UserName;
                            int result = Save(false);
                            if (result == 2)
                            {
                                ds.Tables[MainTableName].RejectChanges();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks the current header in order and stops at the first failure with a message. Plan
        /// code and name must not be blank, BeginDate must not be after EndDate, at least one card
        /// type and one store must be linked, and enough coupons must remain. The mode control's
        /// own CheckOK gives the final answer.
        /// </summary>
        private bool CheckOK()
        {
            DataRowView drv = (DataRowView)bsMain.Current;
            if (drv["PromPlan"].ToString().Trim() == "")
            {
                MessageBox.Show("方案编号不能为空");
                return false;
            }
            if (drv["PromPlanName"].ToString().Trim() == "")
            {
                MessageBox.Show("方案名称不能为空");
                return false;
            }
            // Equal dates pass. Only a begin date strictly later than the end date fails.
            if (Convert.ToDateTime(drv["BeginDate"]) > Convert.ToDateTime(drv["EndDate"]))
            {
                MessageBox.Show("起始日期不能大于结束日期");
                return false;
            }
            DataRow[] rows = ds.Tables["BRR_CardTypePromotion"].Select("SheetID=" + drv["SheetID"]);
            if (rows.Length == 0)
            {
                MessageBox.Show("未选择适用卡类型");
                return false;
            }
            DataRow[] rows1 = ds.Tables["BRR_PosPromotion"].Select("SheetID=" + drv["SheetID"]);
            if (rows1.Length == 0)
            {
                MessageBox.Show("未选择适用门店");
                return false;
            }
            DataRow[] rows2 = ds.Tables["BRT_PromotionCoupons"].Select("SheetID=" + drv["SheetID"]);
            if (rows2.Length > 0)
            {
                string hsql = "";
                // One SELECT per coupon row, each followed by ' union'. A coupon is reported when
                // TotalNum is not -1 and TotalNum minus Received is below the row's Value.
                // Example: TotalNum 100, Received 95, Value 10 leaves 5, which is less than 10, so
                // it is reported.
                foreach (DataRow row in rows2)
                {
                    hsql = hsql + " select CouponsID from VC_Coupons where CouponsID='" + row["CouponsID"].ToString().Replace("'", "''") + "' and (TotalNum!='-1' and TotalNum-Received<'" + row["Value"].ToString().Replace("'", "''") + "') union";
                }
                // Cuts the last five characters, the word union after the final SELECT, so the
                // text ends with a complete query.
                hsql = hsql.Substring(0, hsql.Length - 5);
                DataTable tmpTable = da.DataSetLoad(ClientSys.User.HostName, "VC_Coupons", hsql).Tables["VC_Coupons"];
                // Any returned row means at least one coupon is short, and posting stops.
                if (tmpTable.Rows.Count > 0)
                {
                    MessageBox.Show("优惠券可用量不足");
                    return false;
                }
            }

            return CurrentModule.CheckOK();
        }
        #endregion

        #region UnOK按钮动作
        /// <summary>
        /// Works only on status 1. It logs event 3, sets StatusID back to 0 and records the current
        /// user as auditor. If the save returns 2, the header changes are rejected.
        /// </summary>
        private void btn_UndoOK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                System.Windows.Forms.DialogResult tempRe = MessageBox.Show("您确认撤消过帐吗?", "系统提示", MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (tempRe == System.Windows.Forms.DialogResult.OK)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == 1)
                    {
                        AddEvent("50020", "促销方案维护", drv["SheetID"].ToString(), drv["SheetCode"].ToString(),
                            3, "");
                        drv["StatusID"] = 0;
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;
                        int result = Save(false);
                        if (result == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                        }
                    }
                }
            }
        }
        #endregion

        #region Cancel按钮动作
        /// <summary>
        /// Works only on a held sheet. It logs event 4, sets StatusID to 2 and records the user as
        /// auditor. A save result of 2 rolls the header back.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                System.Windows.Forms.DialogResult tempRe = MessageBox.Show("您确认取消单据吗?", "系统提示", MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (tempRe == System.Windows.Forms.DialogResult.OK)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                    {
                        AddEvent("50020", "促销方案维护", drv["SheetID"].ToString(), drv["SheetCode"].ToString(),
                            4, "");
                        drv["StatusID"] = 2;
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;
                        int result = Save(false);
                        if (result == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                        }
                    }
                }
            }
        }
        #endregion

        #region UnCancel按钮动作
        /// <summary>
        /// Works only on status 2. It logs event 5 and returns StatusID to 0. Rejection on a save
        /// result of 2 is the same as the other status buttons.
        /// </summary>
        private void btn_UndoCancel_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                System.Windows.Forms.DialogResult tempRe = MessageBox.Show("您确认撤消取消单据吗?", "系统提示", MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (tempRe == System.Windows.Forms.DialogResult.OK)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == 2)
                    {
                        AddEvent("50020", "促销方案维护", drv["SheetID"].ToString(), drv["SheetCode"].ToString(),
                            5, "");
                        drv["StatusID"] = 0;
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;
                        int result = Save(false);
                        if (result == 2)
                        {
                            ds.Tables[MainTableName].RejectChanges();
                        }
                    }
                }
            }
        }
        #endregion

        #region 条目序号
        private void btn_ResetNO_Click(object sender, EventArgs e)
        {
            ClosePopup();
        }
        #endregion

        #region 事件查看器
        private void btn_ViewEvent_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                // Passes the module code, title, numeric SheetID and SheetCode to the event
                // viewer. Convert.ToInt32 requires SheetID to be numeric text.
                object[] sparams = { "50020", "促销方案维护", Convert.ToInt32(drv["SheetID"].ToString()), drv["SheetCode"].ToString() };
                // Creates the viewer form by assembly and type name through SheetManage. A null
                // result casts to null and nothing is shown.
                P001.M050.F001 frm = (P001.M050.F001)ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M050.F001", sparams);
                if (frm != null)
                {
                    frm.MdiParent = ClientSys.User.ParentForm;
                    frm.Show();
                }
            }
        }


        #endregion

        #region 查看单据错误
        private void btn_ViewError_Click(object sender, EventArgs e)
        {
            ClosePopup();
        }
        #endregion
        #region 跟踪
        private void btn_Tracking_Click(object sender, EventArgs e)
        {
            ClosePopup();
        }
        #endregion




        /// <summary>
        /// After confirmation, a sheet with StatusID 0 has its rows deleted in the discount, gift,
        /// bundle, both range, card-type and store link tables. Save(false) then runs for any
        /// current row, whatever its status.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("您确认清除数据吗?", "系统提示", System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (result == DialogResult.OK)
            {
                DataRowView drv = bsMain.Current as DataRowView;
                if (drv != null)
                {
                    if (drv["StatusID"].ToString() == "0")
                    {
                        DataRow[] rows = ds.Tables["BRT_PromotionDiscount"].Select("SheetID=" + drv["SheetID"]);
                        for (int i = 0; i < rows.Length; i++)
                        {
                            // Delete marks loaded rows as Deleted and drops newly added rows
                            // outright. The deletions stay pending in the dataset for the save
                            // that follows.
                            rows[i].Delete();
                        }
                        DataRow[] rows2 = ds.Tables["BRT_PromotionGifts"].Select("SheetID=" + drv["SheetID"]);
                        for (int i = 0; i < rows2.Length; i++)
                        {
                            rows2[i].Delete();
                        }
                        DataRow[] rows3 = ds.Tables["BRT_PromotionBind"].Select("SheetID=" + drv["SheetID"]);
                        for (int i = 0; i < rows3.Length; i++)
                        {
                            rows3[i].Delete();
                        }
                        DataRow[] rows4 = ds.Tables["BRT_PromotionRang1"].Select("SheetID=" + drv["SheetID"]);
                        for (int i = 0; i < rows4.Length; i++)
                        {
                            rows4[i].Delete();
                        }
                        DataRow[] rows5 = ds.Tables["BRT_PromotionRang2"].Select("SheetID=" + drv["SheetID"]);
                        for (int i = 0; i < rows5.Length; i++)
                        {
                            rows5[i].Delete();
                        }
                        DataRow[] rows6 = ds.Tables["BRR_CardTypePromotion"].Select("SheetID=" + drv["SheetID"]);
                        for (int i = 0; i < rows6.Length; i++)
                        {
                            rows6[i].Delete();
                        }
                        DataRow[] rows7 = ds.Tables["BRR_PosPromotion"].Select("SheetID=" + drv["SheetID"]);
                        for (int i = 0; i < rows7.Length; i++)
                        {
                            rows7[i].Delete();
                        }
                    }
                    Save(false);
                }
            }
            ClosePopup();
        }

        /// <summary>
        /// Closes the function popup through its owning editor, and does nothing when OwnerEdit is
        /// null.
        /// </summary>
        private void ClosePopup()
        {
            if (pop_Func.OwnerEdit != null)
            {
                pop_Func.OwnerEdit.ClosePopup();
            }
        }

        #region 门店
        /// <summary>
        /// Before the store popup opens, loads the organization's open stores (IsClosed 0) into
        /// FOT_Pos once and binds the grid. It then sets IsSelected on each store that a
        /// BRR_PosPromotion row links to the current sheet. With no current sheet, the popup is
        /// cancelled.
        /// </summary>
        private void popup_Pos_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (bsMain.Current != null)
            {
                string hsql;
                if (ds.Tables["FOT_Pos"].Rows.Count == 0)
                {
                    hsql = @"select FOT_Location.LocCode,FOT_Location.LocName,FOD_PosType.Name PosType1,isnull(FOD_PosType2.Name,'') PosType2,
isnull(FOD_PosType3.Name,'') PosType3,PosID,PosCode,PosName,(isnull(FOD_Area.Code,'') + isnull(FOD_Area.Name,'')) as AreaName from FOT_Pos 
                                left join FOT_Location on FOT_Pos.LocID = FOT_Location.LocID 
                                left join FOD_Area on FOT_Pos.AreaID = FOD_Area.ID 
                                left join FOD_PosType on FOD_PosType.ID=FOT_Pos.PosTypeID
                                left join FOD_PosType2 on FOD_PosType2.ID=FOT_Pos.PosTypeID2
                                left join FOD_PosType3 on FOD_PosType3.ID=FOT_Pos.PosTypeID3
                                where FOT_Pos.IsClosed=0 and FOT_Location.OrgID = '" + ClientSys.User.OrganizationID + "'";
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "FOT_Pos", hsql));
                }
                bsPos.DataSource = ds.Tables["FOT_Pos"];
                gc_Pos.DataSource = bsPos;
                DataRowView drv = (DataRowView)bsMain.Current;
                DataRow[] rows = ds.Tables["BRR_PosPromotion"].Select("SheetID = '" + drv["SheetID"] + "'");
                // PosIDs are compared as strings. Example: link rows for PosID 3 and 7 leave only
                // those two stores checked.
                for (int i = 0; i < ds.Tables["FOT_Pos"].Rows.Count; i++)
                {
                    bool linked = false;
                    for (int j = 0; j < rows.Length; j++)
                    {
                        if (ds.Tables["FOT_Pos"].Rows[i]["PosID"].ToString() == rows[j]["PosID"].ToString())
                        {
                            linked = true;
                            break;
                        }
                    }
                    ds.Tables["FOT_Pos"].Rows[i]["IsSelected"] = linked;
                }
                // Marks the IsSelected writes as accepted, so filling the checkboxes does not
                // count as a change to FOT_Pos.
                ds.Tables["FOT_Pos"].AcceptChanges();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Collects the checked stores in table order, e.g. stores 3 and 7 give IDList 3,7. It sets
        /// ResultOK so the close handler applies the list, then closes the popup.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            IDList = "";
            NameList = "";
            for (int i = 0; i < ds.Tables["FOT_Pos"].Rows.Count; i++)
            {
                if (Convert.ToBoolean(ds.Tables["FOT_Pos"].Rows[i]["IsSelected"]))
                {
                    if (IDList == "")
                    {
                        IDList = ds.Tables["FOT_Pos"].Rows[i]["PosID"].ToString();
                    }
                    else
                    {
                        IDList = IDList + "," + ds.Tables["FOT_Pos"].Rows[i]["PosID"].ToString();
                    }
                    if (NameList == "")
                    {
                        NameList = ds.Tables["FOT_Pos"].Rows[i]["PosCode"].ToString();
                    }
                    else
                    {
                        NameList = NameList + "," + ds.Tables["FOT_Pos"].Rows[i]["PosCode"].ToString();
                    }
                }
            }
            this.ResultOK = true;
            ClosePopup1();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ClosePopup1();
        }

        /// <summary>
        /// Runs as the popup closes. With ResultOK set and the sheet in Hold, every existing store
        /// link for the sheet is deleted and one row per PosID in IDList is added, so the list
        /// replaces the links rather than merging with them. An empty list leaves no links.
        /// ResultOK is reset on both paths, including after an exception.
        /// </summary>
        private void popup_Pos_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            try
            {
                if (ResultOK)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                    {
                        DataRow[] rows = ds.Tables["BRR_PosPromotion"].Select("SheetID = '" + drv["SheetID"] + "'");
                        for (int i = 0; i < rows.Length; i++)
                        {
                            rows[i].Delete();
                        }

                        if (IDList != "")
                        {
                            string[] tstr = IDList.Split(new char[] { ',' });
                            for (int i = 0; i < tstr.Length; i++)
                            {
                                DataRow dr = ds.Tables["BRR_PosPromotion"].NewRow();
                                dr["SheetID"] = drv["SheetID"];
                                dr["PosID"] = tstr[i];
                                ds.Tables["BRR_PosPromotion"].Rows.Add(dr);
                            }
                        }
                    }
                    ResultOK = false;
                }
            }
            catch
            {
                ResultOK = false;
            }
        }
        /// <summary>
        /// Closes the store popup through its owning editor, if it has one.
        /// </summary>
        private void ClosePopup1()
        {
            if (this.pcc_Pos.OwnerEdit != null)
            {
                this.pcc_Pos.OwnerEdit.ClosePopup();
            }
        }
        #endregion

        #region 适用卡类型
        /// <summary>
        /// Same pattern as the store popup for FCD_CardType, matching ID against the link's TypeID.
        /// In modes 9 and 10 the type with ID -1 is left out of the query. That filter takes effect
        /// only on the first load, because later openings reuse the rows already in the table.
        /// </summary>
        private void popup_CardType_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (bsMain.Current != null)
            {
                string hsql;
                if (ds.Tables["FCD_CardType"].Rows.Count == 0)
                {
                    hsql = "select * from FCD_CardType";
                    if (modeid == 9 || modeid == 10)
                        hsql += " where ID<>-1";
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "FCD_CardType", hsql));
                }
                bsCard.DataSource = ds.Tables["FCD_CardType"];
                gcCardType.DataSource = bsCard;

                DataRowView drv = (DataRowView)bsMain.Current;
                DataRow[] rows = ds.Tables["BRR_CardTypePromotion"].Select("SheetID = '" + drv["SheetID"] + "'");
                for (int i = 0; i < ds.Tables["FCD_CardType"].Rows.Count; i++)
                {
                    bool linked = false;
                    for (int j = 0; j < rows.Length; j++)
                    {
                        if (ds.Tables["FCD_CardType"].Rows[i]["ID"].ToString() == rows[j]["TypeID"].ToString())
                        {
                            linked = true;
                            break;
                        }
                    }
                    ds.Tables["FCD_CardType"].Rows[i]["IsSelected"] = linked;
                }
                ds.Tables["FCD_CardType"].AcceptChanges();
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void ClosePopup2()
        {
            if (this.pcc_CardType.OwnerEdit != null)
            {
                this.pcc_CardType.OwnerEdit.ClosePopup();
            }
        }

        /// <summary>
        /// Card-type counterpart of popup_Pos_QueryResultValue. For a held sheet, IDList2 replaces
        /// all BRR_CardTypePromotion rows of the sheet with one TypeID row per entry. ResultOK2 is
        /// reset afterwards or on error.
        /// </summary>
        private void popup_CardType_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            try
            {
                if (ResultOK2)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                    {
                        DataRow[] rows = ds.Tables["BRR_CardTypePromotion"].Select("SheetID = '" + drv["SheetID"] + "'");
                        for (int i = 0; i < rows.Length; i++)
                        {
                            rows[i].Delete();
                        }

                        if (IDList2 != "")
                        {
                            string[] tstr = IDList2.Split(new char[] { ',' });
                            for (int i = 0; i < tstr.Length; i++)
                            {
                                DataRow dr = ds.Tables["BRR_CardTypePromotion"].NewRow();
                                dr["SheetID"] = drv["SheetID"];
                                dr["TypeID"] = tstr[i];
                                ds.Tables["BRR_CardTypePromotion"].Rows.Add(dr);
                            }
                        }
                    }
                    ResultOK2 = false;
                }
            }
            catch
            {
                ResultOK2 = false;
            }
        }
        /// <summary>
        /// Card-type counterparts of IDList, NameList and ResultOK, filled by btn2_OK_Click.
        /// </summary>
        private string IDList2 = "";
        private string NameList2 = "";
        private bool ResultOK2 = false;
        /// <summary>
        /// Joins the checked types' IDs and Codes in table order, e.g. IDs 2 and 5 give 2,5. It
        /// then flags the result for the close handler.
        /// </summary>
        private void btn2_OK_Click(object sender, EventArgs e)
        {
            IDList2 = "";
            NameList2 = "";
            for (int i = 0; i < ds.Tables["FCD_CardType"].Rows.Count; i++)
            {
                if (Convert.ToBoolean(ds.Tables["FCD_CardType"].Rows[i]["IsSelected"]))
                {
                    if (IDList2 == "")
                    {
                        IDList2 = ds.Tables["FCD_CardType"].Rows[i]["ID"].ToString();
                    }
                    else
                    {
                        IDList2 = IDList2 + "," + ds.Tables["FCD_CardType"].Rows[i]["ID"].ToString();
                    }
                    if (NameList2 == "")
                    {
                        NameList2 = ds.Tables["FCD_CardType"].Rows[i]["Code"].ToString();
                    }
                    else
                    {
                        NameList2 = NameList2 + "," + ds.Tables["FCD_CardType"].Rows[i]["Code"].ToString();
                    }
                }
            }
            ResultOK2 = true;
            ClosePopup2();
        }

        private void btn2_Cancel_Click(object sender, EventArgs e)
        {
            ClosePopup2();
        }

        #endregion

        /// <summary>
        /// For a held sheet, steps bsPos from first to last and sets IsSelected on each row to the
        /// checkbox value. bsPos counts only rows that pass its filter, so stores hidden by a
        /// search keep their state.
        /// </summary>
        private void cbPos_All_EditValueChanged(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                {
                    bool selectAll = Convert.ToBoolean(cbPos_All.EditValue);
                    this.bsPos.MoveFirst();
                    for (int i = 0; i < bsPos.Count; i++)
                    {
                        DataRowView drv1 = (DataRowView)bsPos.Current;
                        drv1["IsSelected"] = selectAll;
                        bsPos.MoveNext();
                    }
                }
            }
        }

        /// <summary>
        /// Same as the store select-all, applied to bsCard and FCD_CardType.
        /// </summary>
        private void cbType_All_EditValueChanged(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                {
                    bool selectAll = Convert.ToBoolean(cbType_All.EditValue);
                    this.bsCard.MoveFirst();
                    for (int i = 0; i < bsCard.Count; i++)
                    {
                        DataRowView drv1 = (DataRowView)bsCard.Current;
                        drv1["IsSelected"] = selectAll;
                        bsCard.MoveNext();
                    }
                }
            }
        }

        /// <summary>
        /// For a held sheet, filters the store grid on IsVisible. Every row is hidden first, then
        /// rows already selected or matching all filled criteria are shown; each criterion is a
        /// contains match on PosCode, AreaName or LocCode. Example: only code A1 filled gives 1=1
        /// and PosCode like '%A1%', and checked stores stay visible too.
        /// </summary>
        private void btn_Search2_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                {
                    this.bsPos.Filter = "IsVisible = true";
                    for (int i = 0; i < ds.Tables["FOT_Pos"].Rows.Count; i++)
                    {
                        ds.Tables["FOT_Pos"].Rows[i]["IsVisible"] = false;
                    }
                    string filterstr = "1=1";
                    if (txt_PosCode.Text.Trim() != "")
                    {
                        filterstr = filterstr + " and PosCode like '%" + txt_PosCode.Text.Trim().Replace("'", "''") + "%'";
                    }
                    if (txt_Area.Text.Trim() != "")
                    {
                        filterstr = filterstr + " and AreaName like '%" + txt_Area.Text.Trim().Replace("'", "''") + "%'";
                    }
                    if (txtLocName.Text != "")
                    {
                        filterstr = filterstr + " and LocCode like '%" + txtLocName.Text.Trim().Replace("'", "''") + "%'";
                    }
                    DataRow[] rows = ds.Tables["FOT_Pos"].Select("IsSelected = true or (" + filterstr + ")");
                    for (int i = 0; i < rows.Length; i++)
                    {
                        rows[i]["IsVisible"] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Card-type search. Rows are shown when they are selected or their Code contains the text.
        /// Empty text gives like '%%', which shows every row.
        /// </summary>
        private void btn_Search1_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                {
                    this.bsCard.Filter = "IsVisible = true";
                    for (int i = 0; i < ds.Tables["FCD_CardType"].Rows.Count; i++)
                    {
                        ds.Tables["FCD_CardType"].Rows[i]["IsVisible"] = false;
                    }
                    DataRow[] rows = ds.Tables["FCD_CardType"].Select("IsSelected = true or Code like '%" + txt_CardCode.Text.Trim().Replace("'", "''") + "%'");
                    for (int i = 0; i < rows.Length; i++)
                    {
                        rows[i]["IsVisible"] = true;
                    }
                }
            }
        }
        /// <summary>
        /// Opens F004 modally. On OK, its EndDate is written into the current header row, where it
        /// stays as a pending change until the sheet is saved.
        /// </summary>
        private void btn_UpdateEndDate_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                F004 frm = new F004();
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    drv["EndDate"] = frm.EndDate;
                }
            }
        }
        #endregion
        /// <summary>
        /// Ends edits in the base first, then in the mode control. CurrentModule must be set.
        /// </summary>
        public override void EndEditGridView()
        {
            base.EndEditGridView();
            CurrentModule.EndEditGridView();
        }
        /// <summary>
        /// Same order for binding sources: base first, then the mode control.
        /// </summary>
        public override void EndEditBindingSource()
        {
            base.EndEditBindingSource();
            CurrentModule.EndEditBindingSource();
        }
        /// <summary>
        /// Sending, printing, preview and export are all carried out by the current mode control.
        /// </summary>
        private void btn_SendFromCase_Click(object sender, EventArgs e)
        {
            CurrentModule.SendFromCase();
            ClosePopup();
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {
            CurrentModule.Print();
        }

        private void btnPrintView_Click(object sender, EventArgs e)
        {
            CurrentModule.PrintView();
        }

        private void btnDocPrint_Click(object sender, EventArgs e)
        {
            CurrentModule.DocExport();
        }

        private void btn_ClearStyle_Click(object sender, EventArgs e)
        {
            ClearStyle();
        }

        private void btn_Tracking_Click_1(object sender, EventArgs e)
        {
            ClosePopup();
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose runs, and it
            // disposes the child controls of the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        // 注意: 下面的过程是 Windows 窗体设计器所必需的
        // 可以使用 Windows 窗体设计器修改此过程。
        // 不要使用代码编辑器修改它。

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F002));
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.icbeStatus = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txtAuditUserID = new DevExpress.XtraEditors.TextEdit();
            this.txt_UserID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.icbeMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.txtSheetID = new DevExpress.XtraEditors.TextEdit();
            this.txt_PromPlanName = new DevExpress.XtraEditors.TextEdit();
            this.txtProgramNumber = new DevExpress.XtraEditors.TextEdit();
            this.deBegin = new DevExpress.XtraEditors.DateEdit();
            this.deEnd = new DevExpress.XtraEditors.DateEdit();
            this.deSheetDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.popup_CardType = new DevExpress.XtraEditors.PopupContainerEdit();
            this.pcc_CardType = new DevExpress.XtraEditors.PopupContainerControl();
            this.gcCardType = new DevExpress.XtraGrid.GridControl();
            this.gv_CardType = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCardName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.btn_Search1 = new DevExpress.XtraEditors.SimpleButton();
            this.txt_CardCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.cbType_All = new DevExpress.XtraEditors.CheckEdit();
            this.btn2_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn2_OK = new DevExpress.XtraEditors.SimpleButton();
            this.pop_Func = new DevExpress.XtraEditors.PopupContainerControl();
            this.btn_ClearStyle = new DevExpress.XtraEditors.SimpleButton();
            this.btnDocPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintView = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Clear = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ViewError = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ViewEvent = new DevExpress.XtraEditors.SimpleButton();
            this.btn_ResetNO = new DevExpress.XtraEditors.SimpleButton();
            this.btn_UndoCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.popup_Pos = new DevExpress.XtraEditors.PopupContainerEdit();
            this.pcc_Pos = new DevExpress.XtraEditors.PopupContainerControl();
            this.gc_Pos = new DevExpress.XtraGrid.GridControl();
            this.gv_Pos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIsSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosType1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosType2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosType3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.txtLocName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.btn_Search2 = new DevExpress.XtraEditors.SimpleButton();
            this.txt_Area = new DevExpress.XtraEditors.TextEdit();
            this.txt_PosCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cbPos_All = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.gcContainer = new DevExpress.XtraEditors.GroupControl();
            this.pop_Send = new DevExpress.XtraEditors.PopupContainerControl();
            this.btn_SendFromCase = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btn_UndoOK = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Send = new DevExpress.XtraEditors.PopupContainerEdit();
            this.btn_UpdateEndDate = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Func = new DevExpress.XtraEditors.PopupContainerEdit();
            this.btn_Print = new DevExpress.XtraEditors.SimpleButton();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();

            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditUserID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_UserID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSheetID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PromPlanName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProgramNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deSheetDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popup_CardType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcc_CardType)).BeginInit();
            this.pcc_CardType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcCardType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_CardType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CardCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbType_All.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Func)).BeginInit();
            this.pop_Func.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popup_Pos.Properties)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.pcc_Pos)).BeginInit();
            this.pcc_Pos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Pos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Pos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPos_All.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcContainer)).BeginInit();
            this.gcContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Send)).BeginInit();
            this.pop_Send.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.icbeStatus);
            this.panelControl2.Controls.Add(this.txtAuditUserID);
            this.panelControl2.Controls.Add(this.txt_UserID);
            this.panelControl2.Controls.Add(this.labelControl9);
            this.panelControl2.Controls.Add(this.labelControl8);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.icbeMode);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.txtRemark);
            this.panelControl2.Controls.Add(this.txtSheetID);
            this.panelControl2.Controls.Add(this.txt_PromPlanName);
            this.panelControl2.Controls.Add(this.txtProgramNumber);
            this.panelControl2.Controls.Add(this.deBegin);
            this.panelControl2.Controls.Add(this.deEnd);
            this.panelControl2.Controls.Add(this.deSheetDate);
            this.panelControl2.Controls.Add(this.labelControl10);
            this.panelControl2.Controls.Add(this.labelControl13);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Controls.Add(this.labelControl14);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl5);
            this.panelControl2.Controls.Add(this.labelControl11);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1012, 75);
            this.panelControl2.TabIndex = 9;
            this.panelControl2.Text = "panelControl2";
            // 
            // icbeStatus
            // 
            this.icbeStatus.Enabled = false;
            this.icbeStatus.Location = new System.Drawing.Point(824, 4);
            this.icbeStatus.Name = "icbeStatus";
            this.icbeStatus.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbeStatus.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbeStatus.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbeStatus.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbeStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.icbeStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", ((object)(3)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", ((object)(0)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", ((object)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", ((object)(2)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过账发出", ((object)(4)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤销过账发出", ((object)(5)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过账失败", ((object)(6)), -1)});
            this.icbeStatus.Size = new System.Drawing.Size(180, 21);
            this.icbeStatus.TabIndex = 34;
            // 
            // txtAuditUserID
            // 
            this.txtAuditUserID.Enabled = false;
            this.txtAuditUserID.Location = new System.Drawing.Point(824, 50);
            this.txtAuditUserID.Name = "txtAuditUserID";
            this.txtAuditUserID.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txtAuditUserID.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtAuditUserID.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtAuditUserID.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAuditUserID.Size = new System.Drawing.Size(180, 21);
            this.txtAuditUserID.TabIndex = 33;
            // 
            // txt_UserID
            // 
            this.txt_UserID.Enabled = false;
            this.txt_UserID.Location = new System.Drawing.Point(824, 27);
            this.txt_UserID.Name = "txt_UserID";
            this.txt_UserID.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_UserID.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_UserID.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_UserID.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_UserID.Size = new System.Drawing.Size(180, 21);
            this.txt_UserID.TabIndex = 32;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(776, 53);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 14);
            this.labelControl9.TabIndex = 29;
            this.labelControl9.Text = "审核人：";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(776, 30);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(48, 14);
            this.labelControl8.TabIndex = 30;
            this.labelControl8.Text = "制单人：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(788, 7);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 31;
            this.labelControl3.Text = "状态：";
            // 
            // icbeMode
            // 
            this.icbeMode.EditValue = 0;
            this.icbeMode.Location = new System.Drawing.Point(579, 4);
            this.icbeMode.Name = "icbeMode";
            this.icbeMode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbeMode.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbeMode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbeMode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbeMode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.icbeMode.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.icbeMode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.icbeMode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.icbeMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.icbeMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("单款打折", ((object)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("买2款优惠", ((object)(2)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("返现", ((object)(3)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("电子优惠券", ((object)(4)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("买赠", ((object)(5)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("捆绑", ((object)(6)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("买几件打几折", ((object)(7)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("满减", ((object)(8)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("消费返充值", ((object)(9)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("线下优惠券", ((object)(10)), -1)});
            this.icbeMode.Properties.ReadOnly = true;
            this.icbeMode.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            this.icbeMode.Size = new System.Drawing.Size(180, 21);
            this.icbeMode.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(41, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "编号：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(322, 50);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txtRemark.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtRemark.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtRemark.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtRemark.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtRemark.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txtRemark.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtRemark.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtRemark.Size = new System.Drawing.Size(434, 21);
            this.txtRemark.TabIndex = 6;
            // 
            // txtSheetID
            // 
            this.txtSheetID.Location = new System.Drawing.Point(77, 4);
            this.txtSheetID.Name = "txtSheetID";
            this.txtSheetID.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txtSheetID.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtSheetID.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtSheetID.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtSheetID.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSheetID.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txtSheetID.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSheetID.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtSheetID.Properties.ReadOnly = true;
            this.txtSheetID.Size = new System.Drawing.Size(180, 21);
            this.txtSheetID.TabIndex = 0;
            // 
            // txt_PromPlanName
            // 
            this.txt_PromPlanName.Location = new System.Drawing.Point(77, 50);
            this.txt_PromPlanName.Name = "txt_PromPlanName";
            this.txt_PromPlanName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_PromPlanName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_PromPlanName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_PromPlanName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_PromPlanName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_PromPlanName.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_PromPlanName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_PromPlanName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_PromPlanName.Size = new System.Drawing.Size(180, 21);
            this.txt_PromPlanName.TabIndex = 3;
            // 
            // txtProgramNumber
            // 
            this.txtProgramNumber.Location = new System.Drawing.Point(77, 27);
            this.txtProgramNumber.Name = "txtProgramNumber";
            this.txtProgramNumber.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txtProgramNumber.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtProgramNumber.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtProgramNumber.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtProgramNumber.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtProgramNumber.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txtProgramNumber.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtProgramNumber.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtProgramNumber.Size = new System.Drawing.Size(180, 21);
            this.txtProgramNumber.TabIndex = 3;
            // 
            // deBegin
            // 
            this.deBegin.EditValue = null;
            this.deBegin.Location = new System.Drawing.Point(322, 27);
            this.deBegin.Name = "deBegin";
            this.deBegin.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.deBegin.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.deBegin.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.deBegin.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.deBegin.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.deBegin.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.deBegin.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.deBegin.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.deBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBegin.Size = new System.Drawing.Size(180, 21);
            this.deBegin.TabIndex = 4;
            // 
            // deEnd
            // 
            this.deEnd.EditValue = null;
            this.deEnd.Location = new System.Drawing.Point(579, 27);
            this.deEnd.Name = "deEnd";
            this.deEnd.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.deEnd.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.deEnd.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.deEnd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.deEnd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.deEnd.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.deEnd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.deEnd.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.deEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEnd.Size = new System.Drawing.Size(180, 21);
            this.deEnd.TabIndex = 5;
            // 
            // deSheetDate
            // 
            this.deSheetDate.EditValue = null;
            this.deSheetDate.Location = new System.Drawing.Point(322, 4);
            this.deSheetDate.Name = "deSheetDate";
            this.deSheetDate.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.deSheetDate.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.deSheetDate.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.deSheetDate.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.deSheetDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.deSheetDate.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.deSheetDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.deSheetDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.deSheetDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deSheetDate.Size = new System.Drawing.Size(180, 21);
            this.deSheetDate.TabIndex = 1;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(519, 30);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(60, 14);
            this.labelControl10.TabIndex = 6;
            this.labelControl10.Text = "结束日期：";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(262, 30);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(60, 14);
            this.labelControl13.TabIndex = 6;
            this.labelControl13.Text = "起始日期：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(519, 7);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "促销模式：";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(17, 53);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(60, 14);
            this.labelControl14.TabIndex = 6;
            this.labelControl14.Text = "方案名称：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(286, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "日期：";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(17, 30);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "方案编号：";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(262, 53);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(60, 14);
            this.labelControl11.TabIndex = 6;
            this.labelControl11.Text = "方案说明：";
            // 
            // popup_CardType
            // 
            this.popup_CardType.EditValue = "适用卡类型";
            this.popup_CardType.Location = new System.Drawing.Point(541, 7);
            this.popup_CardType.Name = "popup_CardType";
            this.popup_CardType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.popup_CardType.Properties.Appearance.Options.UseFont = true;
            this.popup_CardType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popup_CardType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "适用卡类型", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.popup_CardType.Properties.PopupControl = this.pcc_CardType;
            this.popup_CardType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.popup_CardType.Size = new System.Drawing.Size(76, 24);
            this.popup_CardType.TabIndex = 68;
            this.popup_CardType.TabStop = false;
            this.popup_CardType.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popup_CardType_QueryResultValue);
            this.popup_CardType.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popup_CardType_QueryPopUp);
            // 
            // pcc_CardType
            // 
            this.pcc_CardType.Controls.Add(this.gcCardType);
            this.pcc_CardType.Controls.Add(this.panelControl6);
            this.pcc_CardType.Controls.Add(this.panelControl3);
            this.pcc_CardType.Location = new System.Drawing.Point(541, 82);
            this.pcc_CardType.Name = "pcc_CardType";
            this.pcc_CardType.Size = new System.Drawing.Size(380, 310);
            this.pcc_CardType.TabIndex = 1;
            this.pcc_CardType.Text = "popupContainerControl1";
            // 
            // gcCardType
            // 
            this.gcCardType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcCardType.EmbeddedNavigator.Name = "";
            this.gcCardType.Location = new System.Drawing.Point(0, 31);
            this.gcCardType.MainView = this.gv_CardType;
            this.gcCardType.Name = "gcCardType";
            this.gcCardType.Size = new System.Drawing.Size(380, 245);
            this.gcCardType.TabIndex = 12;
            this.gcCardType.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_CardType});
            // 
            // gv_CardType
            // 
            this.gv_CardType.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_CardType.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_CardType.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.colCode,
            this.colCardName});
            this.gv_CardType.GridControl = this.gcCardType;
            this.gv_CardType.Images = this.imageList1;
            this.gv_CardType.Name = "gv_CardType";
            this.gv_CardType.OptionsView.ShowGroupPanel = false;
            this.gv_CardType.OptionsView.ShowIndicator = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "IsSelected";
            this.gridColumn1.ImageIndex = 0;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 30;
            // 
            // colCode
            // 
            this.colCode.Caption = "编号";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 1;
            this.colCode.Width = 211;
            // 
            // colCardName
            // 
            this.colCardName.Caption = "名称";
            this.colCardName.FieldName = "Name";
            this.colCardName.Name = "colCardName";
            this.colCardName.Visible = true;
            this.colCardName.VisibleIndex = 2;
            this.colCardName.Width = 213;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // panelControl6
            // 
            this.panelControl6.Controls.Add(this.btn_Search1);
            this.panelControl6.Controls.Add(this.txt_CardCode);
            this.panelControl6.Controls.Add(this.labelControl7);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(0, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(380, 31);
            this.panelControl6.TabIndex = 14;
            this.panelControl6.Text = "panelControl6";
            // 
            // btn_Search1
            // 
            this.btn_Search1.Location = new System.Drawing.Point(288, 4);
            this.btn_Search1.Name = "btn_Search1";
            this.btn_Search1.Size = new System.Drawing.Size(75, 23);
            this.btn_Search1.TabIndex = 0;
            this.btn_Search1.Text = "查找";
            this.btn_Search1.Click += new System.EventHandler(this.btn_Search1_Click);
            // 
            // txt_CardCode
            // 
            this.txt_CardCode.Location = new System.Drawing.Point(51, 5);
            this.txt_CardCode.Name = "txt_CardCode";
            this.txt_CardCode.Size = new System.Drawing.Size(228, 21);
            this.txt_CardCode.TabIndex = 1;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(15, 8);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(36, 14);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "编号：";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.cbType_All);
            this.panelControl3.Controls.Add(this.btn2_Cancel);
            this.panelControl3.Controls.Add(this.btn2_OK);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 276);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(380, 34);
            this.panelControl3.TabIndex = 13;
            this.panelControl3.Text = "panelControl3";
            // 
            // cbType_All
            // 
            this.cbType_All.Location = new System.Drawing.Point(5, 10);
            this.cbType_All.Name = "cbType_All";
            this.cbType_All.Properties.Caption = "全选";
            this.cbType_All.Size = new System.Drawing.Size(75, 19);
            this.cbType_All.TabIndex = 2;
            this.cbType_All.EditValueChanged += new System.EventHandler(this.cbType_All_EditValueChanged);
            // 
            // btn2_Cancel
            // 
            this.btn2_Cancel.Location = new System.Drawing.Point(280, 5);
            this.btn2_Cancel.Name = "btn2_Cancel";
            this.btn2_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn2_Cancel.TabIndex = 0;
            this.btn2_Cancel.Text = "取消";
            this.btn2_Cancel.Click += new System.EventHandler(this.btn2_Cancel_Click);
            // 
            // btn2_OK
            // 
            this.btn2_OK.Location = new System.Drawing.Point(168, 5);
            this.btn2_OK.Name = "btn2_OK";
            this.btn2_OK.Size = new System.Drawing.Size(75, 23);
            this.btn2_OK.TabIndex = 0;
            this.btn2_OK.Text = "确定";
            this.btn2_OK.Click += new System.EventHandler(this.btn2_OK_Click);
            // 
            // pop_Func
            // 
            this.pop_Func.Controls.Add(this.btn_ClearStyle);
            this.pop_Func.Controls.Add(this.btnDocPrint);
            this.pop_Func.Controls.Add(this.btnPrintView);
            this.pop_Func.Controls.Add(this.btn_Clear);
            this.pop_Func.Controls.Add(this.btn_ViewError);
            this.pop_Func.Controls.Add(this.btn_ViewEvent);
            this.pop_Func.Controls.Add(this.btn_ResetNO);
            this.pop_Func.Controls.Add(this.btn_UndoCancel);
            this.pop_Func.Controls.Add(this.btn_Cancel);
            this.pop_Func.Location = new System.Drawing.Point(286, 25);
            this.pop_Func.Name = "pop_Func";
            this.pop_Func.Size = new System.Drawing.Size(200, 217);
            this.pop_Func.TabIndex = 12;
            this.pop_Func.Text = "popupContainerControl1";
            // 
            // btn_ClearStyle
            // 
            this.btn_ClearStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_ClearStyle.Location = new System.Drawing.Point(0, 184);
            this.btn_ClearStyle.Name = "btn_ClearStyle";
            this.btn_ClearStyle.Size = new System.Drawing.Size(200, 23);
            this.btn_ClearStyle.TabIndex = 123;
            this.btn_ClearStyle.Text = "清除表格样式";
            this.btn_ClearStyle.Click += new System.EventHandler(this.btn_ClearStyle_Click);
            // 
            // btnDocPrint
            // 
            this.btnDocPrint.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDocPrint.Location = new System.Drawing.Point(0, 161);
            this.btnDocPrint.Name = "btnDocPrint";
            this.btnDocPrint.Size = new System.Drawing.Size(200, 23);
            this.btnDocPrint.TabIndex = 122;
            this.btnDocPrint.Text = "导出报表(Word)";
            this.btnDocPrint.Visible = false;
            this.btnDocPrint.Click += new System.EventHandler(this.btnDocPrint_Click);
            // 
            // btnPrintView
            // 
            this.btnPrintView.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnPrintView.Location = new System.Drawing.Point(0, 138);
            this.btnPrintView.Name = "btnPrintView";
            this.btnPrintView.Size = new System.Drawing.Size(200, 23);
            this.btnPrintView.TabIndex = 121;
            this.btnPrintView.Text = "打印预览";
            this.btnPrintView.Visible = false;
            this.btnPrintView.Click += new System.EventHandler(this.btnPrintView_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_Clear.Location = new System.Drawing.Point(0, 115);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(200, 23);
            this.btn_Clear.TabIndex = 1;
            this.btn_Clear.Text = "清除数据";
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_ViewError
            // 
            this.btn_ViewError.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_ViewError.Location = new System.Drawing.Point(0, 92);
            this.btn_ViewError.Name = "btn_ViewError";
            this.btn_ViewError.Size = new System.Drawing.Size(200, 23);
            this.btn_ViewError.TabIndex = 1;
            this.btn_ViewError.Text = "查看单据错误";
            this.btn_ViewError.Click += new System.EventHandler(this.btn_ViewError_Click);
            // 
            // btn_ViewEvent
            // 
            this.btn_ViewEvent.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_ViewEvent.Location = new System.Drawing.Point(0, 69);
            this.btn_ViewEvent.Name = "btn_ViewEvent";
            this.btn_ViewEvent.Size = new System.Drawing.Size(200, 23);
            this.btn_ViewEvent.TabIndex = 1;
            this.btn_ViewEvent.Text = "事件查看器";
            this.btn_ViewEvent.Click += new System.EventHandler(this.btn_ViewEvent_Click);
            // 
            // btn_ResetNO
            // 
            this.btn_ResetNO.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_ResetNO.Location = new System.Drawing.Point(0, 46);
            this.btn_ResetNO.Name = "btn_ResetNO";
            this.btn_ResetNO.Size = new System.Drawing.Size(200, 23);
            this.btn_ResetNO.TabIndex = 1;
            this.btn_ResetNO.Text = "重置条目序号";
            this.btn_ResetNO.Click += new System.EventHandler(this.btn_ResetNO_Click);
            // 
            // btn_UndoCancel
            // 
            this.btn_UndoCancel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_UndoCancel.Location = new System.Drawing.Point(0, 23);
            this.btn_UndoCancel.Name = "btn_UndoCancel";
            this.btn_UndoCancel.Size = new System.Drawing.Size(200, 23);
            this.btn_UndoCancel.TabIndex = 1;
            this.btn_UndoCancel.TabStop = false;
            this.btn_UndoCancel.Text = "撤消取消";
            this.btn_UndoCancel.Click += new System.EventHandler(this.btn_UndoCancel_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_Cancel.Location = new System.Drawing.Point(0, 0);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(200, 23);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.TabStop = false;
            this.btn_Cancel.Text = "取消单据";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // popup_Pos
            // 
            this.popup_Pos.EditValue = "适用门店";
            this.popup_Pos.Location = new System.Drawing.Point(453, 7);
            this.popup_Pos.Name = "popup_Pos";
            this.popup_Pos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.popup_Pos.Properties.Appearance.Options.UseFont = true;
            this.popup_Pos.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popup_Pos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "适用门店", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.popup_Pos.Properties.CloseOnOuterMouseClick = false;
            this.popup_Pos.Properties.PopupControl = this.pcc_Pos;
            this.popup_Pos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.popup_Pos.Size = new System.Drawing.Size(76, 24);
            this.popup_Pos.TabIndex = 67;
            this.popup_Pos.TabStop = false;
            this.popup_Pos.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popup_Pos_QueryResultValue);
            this.popup_Pos.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popup_Pos_QueryPopUp);
            // 
            // pcc_Pos
            // 
            this.pcc_Pos.Controls.Add(this.gc_Pos);
            this.pcc_Pos.Controls.Add(this.panelControl5);
            this.pcc_Pos.Controls.Add(this.panelControl1);
            this.pcc_Pos.Location = new System.Drawing.Point(0, 25);
            this.pcc_Pos.Name = "pcc_Pos";
            this.pcc_Pos.Size = new System.Drawing.Size(515, 310);
            this.pcc_Pos.TabIndex = 0;
            this.pcc_Pos.Text = "popupContainerControl1";
            // 
            // gc_Pos
            // 
            this.gc_Pos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Pos.EmbeddedNavigator.Name = "";
            this.gc_Pos.Location = new System.Drawing.Point(0, 57);
            this.gc_Pos.MainView = this.gv_Pos;
            this.gc_Pos.Name = "gc_Pos";
            this.gc_Pos.Size = new System.Drawing.Size(515, 219);
            this.gc_Pos.TabIndex = 10;
            this.gc_Pos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Pos});
            // 
            // gv_Pos
            // 
            this.gv_Pos.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Pos.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Pos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIsSelected,
            this.colPosCode,
            this.colPosName,
            this.colArea,
            this.colPosType1,
            this.colPosType2,
            this.colPosType3,
            this.colLocCode,
            this.colLocName});
            this.gv_Pos.GridControl = this.gc_Pos;
            this.gv_Pos.Images = this.imageList1;
            this.gv_Pos.Name = "gv_Pos";
            this.gv_Pos.OptionsView.ShowGroupPanel = false;
            this.gv_Pos.OptionsView.ShowIndicator = false;
            // 
            // colIsSelected
            // 
            this.colIsSelected.FieldName = "IsSelected";
            this.colIsSelected.ImageIndex = 0;
            this.colIsSelected.Name = "colIsSelected";
            this.colIsSelected.OptionsColumn.AllowSize = false;
            this.colIsSelected.OptionsColumn.FixedWidth = true;
            this.colIsSelected.Visible = true;
            this.colIsSelected.VisibleIndex = 0;
            this.colIsSelected.Width = 30;
            // 
            // colPosCode
            // 
            this.colPosCode.Caption = "编号";
            this.colPosCode.FieldName = "PosCode";
            this.colPosCode.Name = "colPosCode";
            this.colPosCode.OptionsColumn.ReadOnly = true;
            this.colPosCode.Visible = true;
            this.colPosCode.VisibleIndex = 1;
            // 
            // colPosName
            // 
            this.colPosName.Caption = "名称";
            this.colPosName.FieldName = "PosName";
            this.colPosName.Name = "colPosName";
            this.colPosName.OptionsColumn.ReadOnly = true;
            this.colPosName.Visible = true;
            this.colPosName.VisibleIndex = 2;
            // 
            // colArea
            // 
            this.colArea.Caption = "地区";
            this.colArea.FieldName = "AreaName";
            this.colArea.Name = "colArea";
            this.colArea.OptionsColumn.ReadOnly = true;
            this.colArea.Visible = true;
            this.colArea.VisibleIndex = 3;
            // 
            // colPosType1
            // 
            this.colPosType1.Caption = "门店类型1";
            this.colPosType1.FieldName = "PosType1";
            this.colPosType1.Name = "colPosType1";
            this.colPosType1.OptionsColumn.ReadOnly = true;
            this.colPosType1.Visible = true;
            this.colPosType1.VisibleIndex = 4;
            this.colPosType1.Width = 72;
            // 
            // colPosType2
            // 
            this.colPosType2.Caption = "门店类型2";
            this.colPosType2.FieldName = "PosType2";
            this.colPosType2.Name = "colPosType2";
            this.colPosType2.OptionsColumn.ReadOnly = true;
            this.colPosType2.Visible = true;
            this.colPosType2.VisibleIndex = 5;
            this.colPosType2.Width = 72;
            // 
            // colPosType3
            // 
            this.colPosType3.Caption = "门店类型3";
            this.colPosType3.FieldName = "PosType3";
            this.colPosType3.Name = "colPosType3";
            this.colPosType3.OptionsColumn.ReadOnly = true;
            this.colPosType3.Visible = true;
            this.colPosType3.VisibleIndex = 6;
            this.colPosType3.Width = 83;
            // 
            // colLocCode
            // 
            this.colLocCode.Caption = "地点编号";
            this.colLocCode.FieldName = "LocCode";
            this.colLocCode.Name = "colLocCode";
            this.colLocCode.OptionsColumn.ReadOnly = true;
            this.colLocCode.Visible = true;
            this.colLocCode.VisibleIndex = 7;
            // 
            // colLocName
            // 
            this.colLocName.Caption = "地点名称";
            this.colLocName.FieldName = "LocName";
            this.colLocName.Name = "colLocName";
            this.colLocName.OptionsColumn.ReadOnly = true;
            this.colLocName.Visible = true;
            this.colLocName.VisibleIndex = 8;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.txtLocName);
            this.panelControl5.Controls.Add(this.labelControl15);
            this.panelControl5.Controls.Add(this.btn_Search2);
            this.panelControl5.Controls.Add(this.txt_Area);
            this.panelControl5.Controls.Add(this.txt_PosCode);
            this.panelControl5.Controls.Add(this.labelControl12);
            this.panelControl5.Controls.Add(this.labelControl6);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(515, 57);
            this.panelControl5.TabIndex = 14;
            this.panelControl5.Text = "panelControl5";
            // 
            // txtLocName
            // 
            this.txtLocName.Location = new System.Drawing.Point(51, 28);
            this.txtLocName.Name = "txtLocName";
            this.txtLocName.Size = new System.Drawing.Size(150, 21);
            this.txtLocName.TabIndex = 3;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(15, 31);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(36, 14);
            this.labelControl15.TabIndex = 2;
            this.labelControl15.Text = "地点：";
            // 
            // btn_Search2
            // 
            this.btn_Search2.Location = new System.Drawing.Point(399, 4);
            this.btn_Search2.Name = "btn_Search2";
            this.btn_Search2.Size = new System.Drawing.Size(75, 23);
            this.btn_Search2.TabIndex = 0;
            this.btn_Search2.Text = "查找";
            this.btn_Search2.Click += new System.EventHandler(this.btn_Search2_Click);
            // 
            // txt_Area
            // 
            this.txt_Area.Location = new System.Drawing.Point(243, 5);
            this.txt_Area.Name = "txt_Area";
            this.txt_Area.Size = new System.Drawing.Size(150, 21);
            this.txt_Area.TabIndex = 1;
            // 
            // txt_PosCode
            // 
            this.txt_PosCode.Location = new System.Drawing.Point(51, 5);
            this.txt_PosCode.Name = "txt_PosCode";
            this.txt_PosCode.Size = new System.Drawing.Size(150, 21);
            this.txt_PosCode.TabIndex = 1;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(207, 8);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(36, 14);
            this.labelControl12.TabIndex = 0;
            this.labelControl12.Text = "地区：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 8);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "编号：";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.cbPos_All);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 276);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(515, 34);
            this.panelControl1.TabIndex = 11;
            this.panelControl1.Text = "panelControl1";
            // 
            // cbPos_All
            // 
            this.cbPos_All.Location = new System.Drawing.Point(5, 10);
            this.cbPos_All.Name = "cbPos_All";
            this.cbPos_All.Properties.Caption = "全选";
            this.cbPos_All.Size = new System.Drawing.Size(75, 19);
            this.cbPos_All.TabIndex = 2;
            this.cbPos_All.EditValueChanged += new System.EventHandler(this.cbPos_All_EditValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(342, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(168, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gcContainer
            // 
            this.gcContainer.Controls.Add(this.pop_Send);
            this.gcContainer.Controls.Add(this.pop_Func);
            this.gcContainer.Controls.Add(this.pcc_CardType);
            this.gcContainer.Controls.Add(this.pcc_Pos);
            this.gcContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcContainer.Location = new System.Drawing.Point(0, 75);
            this.gcContainer.Name = "gcContainer";
            this.gcContainer.ShowCaption = false;
            this.gcContainer.Size = new System.Drawing.Size(1012, 436);
            this.gcContainer.TabIndex = 10;
            this.gcContainer.Text = "groupControl1";
            // 
            // pop_Send
            // 
            this.pop_Send.Controls.Add(this.btn_SendFromCase);
            this.pop_Send.Location = new System.Drawing.Point(743, 9);
            this.pop_Send.Name = "pop_Send";
            this.pop_Send.Size = new System.Drawing.Size(200, 63);
            this.pop_Send.TabIndex = 17;
            this.pop_Send.Text = "popupContainerControl1";
            // 
            // btn_SendFromCase
            // 
            this.btn_SendFromCase.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_SendFromCase.Location = new System.Drawing.Point(0, 0);
            this.btn_SendFromCase.Name = "btn_SendFromCase";
            this.btn_SendFromCase.Size = new System.Drawing.Size(200, 23);
            this.btn_SendFromCase.TabIndex = 1;
            this.btn_SendFromCase.Text = "单据明细传送";
            this.btn_SendFromCase.Click += new System.EventHandler(this.btn_SendFromCase_Click);
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btn_UndoOK);
            this.panelControl4.Controls.Add(this.btn_Send);
            this.panelControl4.Controls.Add(this.btn_UpdateEndDate);
            this.panelControl4.Controls.Add(this.popup_CardType);
            this.panelControl4.Controls.Add(this.popup_Pos);
            this.panelControl4.Controls.Add(this.btn_Func);
            this.panelControl4.Controls.Add(this.btn_Print);
            this.panelControl4.Controls.Add(this.btn_OK);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 511);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1012, 39);
            this.panelControl4.TabIndex = 11;
            this.panelControl4.Text = "panelControl4";
            // 
            // btn_UndoOK
            // 
            this.btn_UndoOK.Location = new System.Drawing.Point(103, 8);
            this.btn_UndoOK.Name = "btn_UndoOK";
            this.btn_UndoOK.Size = new System.Drawing.Size(75, 23);
            this.btn_UndoOK.TabIndex = 71;
            this.btn_UndoOK.TabStop = false;
            this.btn_UndoOK.Text = "撤消过帐";
            this.btn_UndoOK.Click += new System.EventHandler(this.btn_UndoOK_Click);
            // 
            // btn_Send
            // 
            this.btn_Send.Location = new System.Drawing.Point(277, 7);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Send.Properties.Appearance.Options.UseFont = true;
            this.btn_Send.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_Send.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "传送数据", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.btn_Send.Properties.PopupControl = this.pop_Send;
            this.btn_Send.Properties.PopupSizeable = false;
            this.btn_Send.Properties.ShowPopupCloseButton = false;
            this.btn_Send.Properties.ShowPopupShadow = false;
            this.btn_Send.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btn_Send.Size = new System.Drawing.Size(76, 24);
            this.btn_Send.TabIndex = 70;
            this.btn_Send.TabStop = false;
            // 
            // btn_UpdateEndDate
            // 
            this.btn_UpdateEndDate.Location = new System.Drawing.Point(629, 8);
            this.btn_UpdateEndDate.Name = "btn_UpdateEndDate";
            this.btn_UpdateEndDate.Size = new System.Drawing.Size(110, 23);
            this.btn_UpdateEndDate.TabIndex = 69;
            this.btn_UpdateEndDate.Text = "更新结束日期";
            this.btn_UpdateEndDate.Click += new System.EventHandler(this.btn_UpdateEndDate_Click);
            // 
            // btn_Func
            // 
            this.btn_Func.Location = new System.Drawing.Point(365, 7);
            this.btn_Func.Name = "btn_Func";
            this.btn_Func.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Func.Properties.Appearance.Options.UseFont = true;
            this.btn_Func.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_Func.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "其他功能", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.btn_Func.Properties.PopupControl = this.pop_Func;
            this.btn_Func.Properties.PopupSizeable = false;
            this.btn_Func.Properties.ShowPopupCloseButton = false;
            this.btn_Func.Properties.ShowPopupShadow = false;
            this.btn_Func.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btn_Func.Size = new System.Drawing.Size(76, 24);
            this.btn_Func.TabIndex = 2;
            this.btn_Func.TabStop = false;
            // 
            // btn_Print
            // 
            this.btn_Print.Location = new System.Drawing.Point(190, 8);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(75, 23);
            this.btn_Print.TabIndex = 1;
            this.btn_Print.TabStop = false;
            this.btn_Print.Text = "打印报表";
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(16, 8);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.TabStop = false;
            this.btn_OK.Text = "确认过帐";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // F002
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1012, 550);
            this.Controls.Add(this.gcContainer);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.panelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "F002";
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditUserID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_UserID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSheetID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PromPlanName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProgramNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deSheetDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popup_CardType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcc_CardType)).EndInit();
            this.pcc_CardType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcCardType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_CardType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CardCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbType_All.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Func)).EndInit();
            this.pop_Func.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popup_Pos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcc_Pos)).EndInit();
            this.pcc_Pos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_Pos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Pos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbPos_All.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcContainer)).EndInit();
            this.gcContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pop_Send)).EndInit();
            this.pop_Send.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
