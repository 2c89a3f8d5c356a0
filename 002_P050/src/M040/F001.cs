/*
 * Maintains one sheet of card-type ratio lines: a header row in BRT_ShopRatioSheet and its lines
 * in BRT_ShopRatioDetail, both held in the typed dataset ds. InitData builds the dataset, chains
 * bsDetail to bsMain through the table relation so the grid shows only the current header's lines,
 * and binds the header editors; LoadForm then hooks events and applies SetControl. Lines are
 * loaded per sheet on demand through ReadDetail. A new sheet carries SheetID -1 until
 * CreateNewSheet swaps in a server serial. The post, undo post, cancel and undo cancel buttons
 * each log an event, change StatusID and save, after which SetControl recomputes what is editable.
 */
#region 引用命名空间

using System;
using System.Data;
using System.Windows.Forms;
using HX.PublicModule;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using P001.M010;
using P001.M060;
using P001.M080;
using DevReport;
using P001.M070;
using ClientUtility;

#endregion

namespace P050.M040
{
    public partial class F001 : HX.PublicModule.FormBase
    {
        #region 变量区
        /// <summary>
        /// Bound to the header table; its Current row is the sheet that every action below works
        /// on.
        /// </summary>
        BindingSource bsMain = new BindingSource();
        /// <summary>
        /// Bound to bsMain through the relation, so Current and Count refer only to lines of the
        /// current header; Delete and CheckOK rely on that.
        /// </summary>
        BindingSource bsDetail = new BindingSource();
        /// <summary>
        /// Kept as a field because PrintEvent, raised while the dialog is still open, reads its
        /// _DialogResult and closes it.
        /// </summary>
        MessageBoxForm msgForm = null;

        /// <summary>
        /// Holds the import form opened by btn_SendFromCase_Click, whose importEvent is subscribed
        /// to this form.
        /// </summary>
        P001.M070.F001 frm = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// Starts a fresh form; InitData adds a blank sheet only when the user holds permission
        /// 50040999.
        /// </summary>
        public F001()
        {
            InitializeComponent();

            InitData();
        }

        /// <summary>
        /// Opens a sheet chosen elsewhere: the passed dataset replaces the local contents and
        /// bsMain takes the caller's position, which assumes both list header rows in the same
        /// order.
        /// </summary>
        public F001(DSF001 ds, BindingSource bs)
        {
            InitializeComponent();

            InitData();

            this.ds.Clear();
            this.ds.Merge(ds);

            bsMain.Position = bs.Position;

            // Loads lines for that position if none are cached; PositionChanged is only hooked in
            // LoadForm, so this call is needed here.
            ReadDetail();

            // Called directly to run SetControl, so the buttons and read-only state match the
            // loaded sheet's status.
            icbe_Status_EditValueChanged(null, null);
        }

        /// <summary>
        /// Opens one sheet by its ID, loading header and lines straight from the database.
        /// </summary>
        public F001(string SheetID)
        {
            InitializeComponent();

            InitData();

            // InitData may already have added a blank sheet through NewSheet, and it must not stay
            // beside the loaded sheet.
            this.ds.Clear();

            ReadHeader(SheetID);
        }

        /// <summary>
        /// Fetches the header for SheetID together with the maker, auditor and POS names the
        /// editors display, merges it into ds and then loads its lines; Refresh reuses it to reload
        /// the current sheet.
        /// </summary>
        private void ReadHeader(string SheetID)
        {
            // Single quotes in SheetID are doubled so the value stays one SQL string literal; null
            // becomes an empty ID, which matches no row.
            string sql = "Select BRT_ShopRatioSheet.*,FOT_Pos.PosName, Maker.UserName AS MakerName,Auditor.UserName AS AuditorName from BRT_ShopRatioSheet" +
                " left join FOT_User AS Maker on BRT_ShopRatioSheet.MakerID = Maker.UserID" +
                " left join FOT_User AS Auditor on BRT_ShopRatioSheet.AuditorID = Auditor.UserID" +
                " left join FOT_Pos on FOT_Pos.PosID=BRT_ShopRatioSheet.PosID where SheetID = '" + (SheetID ?? "").Replace("'", "''") + "'";
            DataSet dsHeader = da.DataSetLoad(ClientSys.User.HostName, MainTableName, sql);
            // Marks the fetched row unchanged so a later save does not treat it as a new insert.
            dsHeader.AcceptChanges();
            this.ds.Merge(dsHeader);

            // Lines are fetched here unconditionally, unlike the parameterless ReadDetail, which
            // checks the cache first.
            ReadDetail(SheetID);
        }

        /// <summary>
        /// Loads lines for the current header only when needed. It does nothing for a sheet added
        /// locally, since such a sheet has no stored lines. It also does nothing when ds already
        /// holds lines with its SheetID, so moving back to a sheet keeps local edits instead of
        /// refetching them.
        /// </summary>
        private void ReadDetail()
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                if (drv.Row.RowState == DataRowState.Added)
                    return;

                // Example: if the current SheetID is 12 and no row matches SheetID='12', the lines
                // are loaded from the database; one or more matching rows skip the load.
                DataRow[] rows = ds.Tables[DetailTableName].Select("SheetID='" + drv["SheetID"].ToString() + "'");
                if (rows.Length == 0)
                {
                    ReadDetail(drv["SheetID"].ToString());
                }
            }
        }

        /// <summary>
        /// Fetches all lines of a sheet, with the card type code and name joined from FCD_CardType.
        /// Any failure is swallowed, which leaves ds with whatever lines it already held.
        /// </summary>
        private void ReadDetail(string SheetID)
        {
            try
            {
                string sql = "SELECT BRT_ShopRatioDetail.*,FCD_CardType.Code as CardTypeCode,FCD_CardType.Name as CardTypeName FROM BRT_ShopRatioDetail " +
                       "   left join FCD_CardType on FCD_CardType.ID=BRT_ShopRatioDetail.CardTypeID " +
                       " where BRT_ShopRatioDetail.SheetID ='" + (SheetID ?? "").Replace("'", "''") + "'";
                DataSet dsLoad = da.DataSetLoad(ClientSys.User.HostName, DetailTableName, sql);
                // AcceptChanges runs on the loaded rows only, before the merge, so the fetched
                // rows are not sent back as edits and other pending changes in ds are kept.
                dsLoad.AcceptChanges();
                this.ds.Merge(dsLoad);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Called from every constructor before any data is loaded. It fixes the table names, grid
        /// views and binding sources the base class works with, creates the data access object and
        /// an empty DSF001, and wires every binding.
        /// </summary>
        public override void InitData()
        {
            SheetName = "50040、商场会员卡承担比例维护";

            Name = "F001";
            FormCheckOut = true;

            Tables = new string[] { "BRT_ShopRatioSheet", "BRT_ShopRatioDetail", "BP_SheetEvent" };
            MainTableName = "BRT_ShopRatioSheet";
            DetailTableName = "BRT_ShopRatioDetail";
            GridViewObjs = new DevExpress.XtraGrid.Views.Grid.GridView[] { this.gv_Detail };
            BindingSourceObjs = new BindingSource[] { bsMain, bsDetail };

            // Every database call in this form goes through da, so it must exist before ReadHeader
            // or ReadDetail run.
            da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            // bsMain and bsDetail are attached to this instance next, which is why the
            // constructors later Clear and Merge it rather than replacing it.
            ds = new DSF001();

            //绑定
            bsMain.DataSource = ds;
            bsMain.DataMember = MainTableName;
            bsDetail.DataSource = bsMain;
            // The member name is the DataRelation name header_detail, so DSF001 must define a
            // relation with exactly that name; the detail list then follows bsMain.Current.
            bsDetail.DataMember = MainTableName + "_" + DetailTableName;

            this.gc_Detail.DataSource = bsDetail;

            #region 抬头
            this.txt_Description.DataBindings.Add(new Binding("Text", bsMain, "Description", true));
            this.de_EndDate.DataBindings.Add(new Binding("EditValue", bsMain, "EndDate", true));
            this.de_BeginDate.DataBindings.Add(new Binding("EditValue", bsMain, "BeginDate", true));
            this.de_SheetDate.DataBindings.Add(new Binding("EditValue", bsMain, "SheetDate", true));
            this.icbe_StatusID.DataBindings.Add(new Binding("EditValue", bsMain, "StatusID", true));
            this.txt_AuditorName.DataBindings.Add(new Binding("Text", bsMain, "AuditorName", true));
            this.txt_SheetName.DataBindings.Add(new Binding("Text", bsMain, "SheetName", true));
            this.txt_MakerName.DataBindings.Add(new Binding("Text", bsMain, "MakerName", true));
            this.txt_Remark.DataBindings.Add(new Binding("Text", bsMain, "Remark", true));
            this.txt_SheetCode.DataBindings.Add(new Binding("Text", bsMain, "SheetCode", true));
            #endregion

            #region Repository
            // The POS picker reads and writes the current header row; FieldsList pairs the header
            // columns PosID and PosName with the popup's fields.
            this.pceb_Pos.DataSource = bsMain;
            this.pceb_Pos.DataMember = "PosName";

            pceb_Pos.FieldsList = new Fields[] { 
                new Fields("PosID", "PosID"), 
                new Fields("PosName", "PosName")
                };
            pceb_Pos.PopupTypeStyle = PopupType.SinglePos;



            // The card type picker edits the current detail row; FieldsList pairs the detail
            // columns CardTypeID, CardTypeCode and CardTypeName with the popup's ID, Code and Name
            // fields.
            this.pceb_Card.DataSource = bsDetail;
            this.pceb_Card.DataMember = "CardTypeCode";

            pceb_Card.FieldsList = new Fields[] { 
                new Fields("CardTypeID", "ID"), 
                new Fields("CardTypeCode", "Code"), 
                new Fields("CardTypeName", "Name")
                };
            pceb_Card.PopupTypeStyle = PopupType.CardType;


            rite_Discount.DecimalType = "1004";
            rite_Quantity.DecimalType = "1004";


            #endregion

            // A blank sheet is created only for users holding 50040999, the same code that
            // SetControl passes to GetEdit.
            if (ClientUtility.PermissionManage.Permission("50040999", false))
            {
                NewSheet();
            }
        }

        /// <summary>
        /// Wires the event handlers and applies the initial control state; SetControl runs last, so
        /// the read-only flags reflect whichever sheet is current at that point.
        /// </summary>
        public override void LoadForm()
        {
            this.icbe_StatusID.EditValueChanged += new EventHandler(icbe_Status_EditValueChanged);
            this.txt_SheetCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(SheetCode_ButtonClick);

            this.ds.Tables[MainTableName].ColumnChanged += new DataColumnChangeEventHandler(this.GridColumnChanged);
            this.ds.Tables[DetailTableName].ColumnChanged += new DataColumnChangeEventHandler(this.GridColumnChanged);

            // Fills in defaults only when there is no current sheet.
            InitControl();
            this.txt_SheetCode.Focus();

            this.KeyPress += new KeyPressEventHandler(F001_KeyPress);
            this.gv_Detail.KeyDown += new KeyEventHandler(FormKeyDown);

            // Each header move triggers ReadDetail, so the lines of the newly current sheet are
            // loaded on demand.
            this.bsMain.PositionChanged += new EventHandler(bsMain_PositionChanged);
            SetControl();
        }

        private void bsMain_PositionChanged(object sender, EventArgs e)
        {
            ReadDetail();
        }

        /// <summary>
        /// When there is no current row, for instance when NewSheet did not run for lack of
        /// permission, the date and maker editors show the user's working date and user name
        /// instead of bound values.
        /// </summary>
        public void InitControl()
        {
            if (bsMain.Current == null)
            {
                de_SheetDate.EditValue = ClientSys.User.DDate;
                txt_MakerName.Text = ClientSys.User.UserName;
            }
        }

        /// <summary>
        /// Turns Enter into Tab, so the header editors can be walked with the Enter key.
        /// </summary>
        private void F001_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Enter inside the detail grid moves from Points to Ratios, and from Ratios to the
        /// CardTypeCode column of the next row. On the last row it first appends a line through
        /// AddNewDetail; if that throws, focus goes back to the first row. Errors are swallowed, so
        /// a key press never raises.
        /// </summary>
        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.gv_Detail.IsFocusedView && this.gv_Detail.FocusedColumn != null)
                    {
                        int focusedRowHandle = this.gv_Detail.FocusedRowHandle;
                        if (this.gv_Detail.FocusedColumn.FieldName == "CardTypeCode")
                        {
                            this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["Points"];
                        }
                        if (this.gv_Detail.FocusedColumn.FieldName == "Points")
                        {
                            this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["Ratios"];
                        }
                        else if (this.gv_Detail.FocusedColumn.FieldName == "Ratios")
                        {
                            if (!this.gv_Detail.IsLastRow)
                            {
                                this.gv_Detail.FocusedRowHandle = (focusedRowHandle) + 1;

                            }
                            else
                            {
                                if (AddNewDetail())
                                {
                                    this.gv_Detail.MoveLast();
                                }
                                else
                                {
                                    this.gv_Detail.FocusedRowHandle = 0;
                                }
                            }
                            this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["CardTypeCode"];
                        }
                    }
                    else
                    {
                        this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["GoodsCode"];
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        #region 点击编号button弹出单据界面
        /// <summary>
        /// Opens the sheet browser with the shared ds and bsMain, the same pair of types the second
        /// constructor accepts. It is skipped when DataSetChange returns 2.
        /// </summary>
        private void SheetCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (DataSetChange() != 2)
            {
                object[] args = new object[] { ds, bsMain };
                ClientUtility.SheetManage.Open("50041", args, this.MdiParent);
            }
        }
        #endregion

        #region 状态变化修改窗体
        /// <summary>
        /// The status editor is bound to StatusID, so each status action that writes that column
        /// runs SetControl again through this handler.
        /// </summary>
        private void icbe_Status_EditValueChanged(object sender, EventArgs e)
        {
            SetControl();
        }

        /// <summary>
        /// Derives the form's state from the current header's StatusID, or -1 when no sheet is
        /// current. GetEdit decides general editability. Status alone enables the four state
        /// buttons: post and cancel at 0, undo post at 1, undo cancel at 2. SetPermission runs last
        /// because it only disables; run earlier, the status rules would re-enable buttons the user
        /// has no right to.
        /// </summary>
        private void SetControl()
        {
            int status = -1;

            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                // Convert.ToInt32 throws on a DBNull StatusID, so every header row must carry a
                // status; NewSheet sets it to 0.
                status = Convert.ToInt32(drv["StatusID"]);
            }

            bool canEdit = GetEdit(status, "50040999");

            de_SheetDate.Properties.ReadOnly = !canEdit;
            de_BeginDate.Properties.ReadOnly = !canEdit;
            de_EndDate.Properties.ReadOnly = !canEdit;
            pceb_Pos.Properties.ReadOnly = !canEdit;
            txt_SheetName.Properties.ReadOnly = !canEdit;
            txt_Remark.Properties.ReadOnly = !canEdit;

            btn_SendFromCase.Enabled = canEdit;
            btn_ResetNO.Enabled = canEdit;
            btn_Clear.Enabled = canEdit;

            btn_OK.Enabled = status == 0;
            btn_Cancel.Enabled = status == 0;
            btn_UndoOK.Enabled = status == 1;
            btn_UndoCancel.Enabled = status == 2;

            SetGridDetailColumn(canEdit);
            SetToolButton(canEdit);
            SetPermission();
        }

        /// <summary>
        /// Locks or unlocks the three editable line columns; ShowOrder stays read-only as set in
        /// the designer.
        /// </summary>
        private void SetGridDetailColumn(bool flag)
        {
            colCardTypeCode.OptionsColumn.ReadOnly = !flag;
            colPoints.OptionsColumn.ReadOnly = !flag;
            colRatios.OptionsColumn.ReadOnly = !flag;

        }
        /// <summary>
        /// 保存或刷新等按钮调用
        /// </summary>
        public override void SetBarTool()
        {
            // Refreshes only the toolbar, using the same status and permission test as SetControl,
            // and leaves the buttons on the form as they were.
            int status = -1;

            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                status = Convert.ToInt32(drv["StatusID"]);
            }

            bool canEdit = GetEdit(status, "50040999");
            SetToolButton(canEdit);
        }

        /// <summary>
        /// Builds the comma-separated list of toolbar buttons passed to SetButton. Navigation,
        /// Help, Table and Exit are always listed, and Save, Add and Delete only when the sheet is
        /// editable. Print needs 50040005 and Refresh needs 50040999. Example: an editable sheet
        /// with both permissions gives
        /// "Help,Table,Exit,First,Previous,Next,Last,Save,Add,Delete,Print,Refresh".
        /// </summary>
        private void SetToolButton(bool flag)
        {
            string str = "Help,Table,Exit,First,Previous,Next,Last";
            if (flag == true)
            {
                str += ",Save,Add,Delete";
            }

            if (ClientUtility.PermissionManage.Permission("50040005", false))
            {
                str += ",Print";
            }

            if (ClientUtility.PermissionManage.Permission("50040999", false))
            {
                str += ",Refresh";
            }

            base.SetButton(str);
        }

        /// <summary>
        /// Each missing permission code disables one button and none enables anything, so the
        /// result is the status-based state narrowed by the user's rights.
        /// </summary>
        private void SetPermission()
        {
            if (!ClientUtility.PermissionManage.Permission("50040001", false))
            {
                btn_OK.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("50040002", false))
            {
                btn_UndoOK.Enabled = false;
            }

            if (!ClientUtility.PermissionManage.Permission("50040003", false))
            {
                btn_Cancel.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("50040004", false))
            {
                btn_UndoCancel.Enabled = false;
            }

            if (!ClientUtility.PermissionManage.Permission("50040005", false))
            {
                btn_Print.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("50040006", false))
            {
                btnPrintView.Enabled = false;
            }
            if (!ClientUtility.PermissionManage.Permission("50040007", false))
            {
                btnDocPrint.Enabled = false;
            }


            if (!ClientUtility.PermissionManage.Permission("50040008", false))
            {
                this.btn_SendFromCase.Enabled = false;
            }

            if (!ClientUtility.PermissionManage.Permission("50040009", false))
            {
                this.btn_ResetNO.Enabled = false;
            }

            if (!ClientUtility.PermissionManage.Permission("50040010", false))
            {
                this.btn_Clear.Enabled = false;
            }
        }
        #endregion

        #region 数据移动按钮
        /// <summary>
        /// Each move is skipped when DataSetChange returns 2; a successful move raises
        /// PositionChanged, which loads the lines of the new sheet.
        /// </summary>
        public override void First()
        {
            if (DataSetChange() != 2) bsMain.MoveFirst();
        }

        public override void Previous()
        {
            if (DataSetChange() != 2) bsMain.MovePrevious();
        }

        public override void Next()
        {
            if (DataSetChange() != 2) bsMain.MoveNext();
        }

        public override void Last()
        {
            if (DataSetChange() != 2) bsMain.MoveLast();
        }
        #endregion

        #region 工具条按钮动作
        public override void Add()
        {
            AddNewDetail();
        }

        /// <summary>
        /// Appends a line to the current sheet when its status is Hold, numbering DetailID and
        /// ShowOrder one past the sheet's current maximum and leaving the card type unset (-1) for
        /// the user to pick. It also returns true when nothing was added because there is no sheet
        /// or it is not Hold; false only means an exception occurred.
        /// </summary>
        private bool AddNewDetail()
        {
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        DataRow newrow = ds.Tables[DetailTableName].NewRow();

                        newrow["SheetID"] = drv["SheetID"];
                        newrow["DetailID"] = GetMaxID("DetailID");

                        newrow["CardTypeID"] = -1;
                        newrow["CardTypeCode"] = "";
                        newrow["CardTypeName"] = "";
                        newrow["Points"] = 0;
                        newrow["Ratios"] = 0;
                        newrow["ShowOrder"] = GetMaxID("ShowOrder");
                        // The row appears in the grid at once because bsDetail follows the
                        // relation on SheetID.
                        ds.Tables[DetailTableName].Rows.Add(newrow);

                        this.gv_Detail.Focus();
                        this.gv_Detail.MoveLast();
                        this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["CardTypeCode"];

                    }

                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the highest value of the column among lines of the current sheet, plus one. With
        /// no lines, Compute yields DBNull, whose text is empty, so numbering starts at 1. Example:
        /// DetailIDs 1, 2 and 5 give 6.
        /// </summary>
        private int GetMaxID(string filedname)
        {
            int newid = 0;
            DataRowView drv = (DataRowView)bsMain.Current;
            object max = ds.Tables[DetailTableName].Compute("max(" + filedname + ")", "SheetID = '" + drv["SheetID"] + "'");
            if (max.ToString() != "")
            {
                newid = Convert.ToInt32(max);
            }
            return newid + 1;
        }

        /// <summary>
        /// Removes only the focused detail line, and only while the header is Hold; the header row
        /// itself is never deleted here.
        /// </summary>
        public override void Delete()
        {
            if (bsMain.Current != null)
            {
                DataRowView drvHeader = (DataRowView)bsMain.Current;

                if (bsDetail.Current != null)
                {
                    if (Convert.ToInt32(drvHeader["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        bsDetail.RemoveCurrent();
                    }
                }
            }
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {

            Print();
        }

        private void btnPrintView_Click(object sender, EventArgs e)
        {

        }

        private void btnDocExport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The dialog raises PrintEvents, which is handled by PrintEvent, while it is still open.
        /// </summary>
        public override void Print()
        {
            if (bsMain.Current != null)
            {
                int status = DataSetChange();

                if (status != 2 && status != 1)//数据修改成功后才弹出
                {
                    msgForm = new MessageBoxForm();
                    msgForm.PrintEvents += new MessageBoxForm.PrintEvent(PrintEvent);
                    msgForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// A Cancel result leaves the dialog open; any other choice is turned into an int through
        /// GetHashCode and passed to PrintAndSetting before the dialog closes.
        /// </summary>
        private void PrintEvent()
        {
            if (msgForm._DialogResult != MyDialogResult.Cancel)
            {
                PrintAndSetting(msgForm._DialogResult.GetHashCode());
                msgForm.Close();
            }
        }

        /// <summary>
        /// Option 0 increments PrintCount and saves before the report runs; DBNull counts as 0, so
        /// a first print stores 1. Every option then hands ds and the SheetID to the
        /// R050.M040.R50040 report.
        /// </summary>
        private void PrintAndSetting(int op)
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (op == 0)
            {
                int PrintCount = 0;
                if (!(drv["PrintCount"] is DBNull))
                {
                    PrintCount = Convert.ToInt32(drv["PrintCount"]);
                }
                drv["PrintCount"] = PrintCount + 1;
                Save(false);
            }
            DevPrint.PrintDevReport(op, "R050.M040.R50040", new object[] { ds, drv["SheetID"].ToString() });
        }
        #endregion


        #region 单据操作
        /// <summary>
        /// Adds a blank header only when the header table is empty, so a second unsaved sheet is
        /// never stacked. SheetID "-1" marks the sheet as unsaved until CreateNewSheet assigns a
        /// real one. Dates and notes take what the editors already show, otherwise the user's
        /// working date. The POS comes from the picker's ValueList, or -1 with an empty name.
        /// AddNewDetail then seeds a first line.
        /// </summary>
        public override bool NewSheet()
        {
            try
            {
                if (ds.Tables[MainTableName].Rows.Count == 0)
                {
                    DataRow newrow = ds.Tables[MainTableName].NewRow();
                    newrow["SheetID"] = "-1";
                    newrow["SheetCode"] = "";
                    newrow["SheetName"] = this.txt_SheetName.Text.Trim();
                    if (de_SheetDate.EditValue != null && de_SheetDate.Text.Trim() != "")
                    {
                        newrow["SheetDate"] = de_SheetDate.EditValue;
                    }
                    else
                    {
                        newrow["SheetDate"] = ClientSys.User.DDate;
                    }
                    newrow["AccDate"] = DBNull.Value;
                    newrow["MakerID"] = ClientSys.User.UserID;
                    newrow["MakerName"] = ClientSys.User.UserName;
                    newrow["AuditorID"] = ClientSys.User.UserID;
                    newrow["AuditorName"] = ClientSys.User.UserName;
                    newrow["SheetLocID"] = ClientSys.User.LocationID;
                    newrow["StatusID"] = 0;


                    if (de_BeginDate.EditValue != null && de_BeginDate.Text.Trim() != "")
                    {
                        newrow["BeginDate"] = de_BeginDate.EditValue;
                    }
                    else
                    {
                        newrow["BeginDate"] = ClientSys.User.DDate;
                    }

                    if (de_EndDate.EditValue != null && de_EndDate.Text.Trim() != "")
                    {
                        newrow["EndDate"] = de_EndDate.EditValue;
                    }
                    else
                    {
                        newrow["EndDate"] = ClientSys.User.DDate;
                    }

                    if (this.pceb_Pos.ValueList.Count > 0)
                    {
                        newrow["PosID"] = this.pceb_Pos.ValueList["PosID"];
                        newrow["PosName"] = this.pceb_Pos.ValueList["PosName"];
                    }
                    else
                    {
                        newrow["PosID"] = -1;
                        newrow["PosName"] = "";
                    }

                    newrow["Description"] = txt_Description.Text;

                    newrow["Remark"] = this.txt_Remark.Text;
                    ds.Tables[MainTableName].Rows.Add(newrow);

                    AddNewDetail();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// GetSerialNumber returns one comma-separated string; its first part is used as the
        /// SheetID and its second as the SheetCode.
        /// </summary>
        private string[] CreateSheetCode()
        {
            string no = da.GetSerialNumber(ClientSys.User.HostName, Convert.ToInt32(ClientSys.User.LocationID), MainTableName).ToString();
            string[] No = no.Split(new char[] { ',' });
            return No;
        }

        /// <summary>
        /// 确认保存时单号自动生成
        /// </summary>
        public override bool CreateNewSheet()
        {
            // Runs when a sheet is saved for the first time. The placeholder -1 is replaced by the
            // server serial, and every line still holding -1 is moved to the new ID so the
            // relation keeps those lines under the header. The creation event is logged with code
            // 0 before the base logic runs. An exception returns false without calling the base.
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["SheetID"]) == -1)
                    {
                        string[] No = CreateSheetCode();
                        drv["SheetID"] = No[0];
                        drv["SheetCode"] = No[1];
                        // Select returns a snapshot array, so changing SheetID inside the loop
                        // does not disturb the iteration.
                        DataRow[] newrows = ds.Tables[DetailTableName].Select("SheetID = -1");
                        for (int i = 0; i < newrows.Length; i++)
                        {
                            newrows[i]["SheetID"] = drv["SheetID"];
                        }
                        base.AddEvent("50040", "商场会员卡承担比例维护", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 0, "");
                    }
                }
            }
            catch
            {
                return false;
            }
            return base.CreateNewSheet();
        }

        /// <summary>
        /// After confirmation, deletes all lines of the current sheet, but only when its StatusID
        /// is 0, and then saves. The save runs even when the status kept the lines, and nothing
        /// happens when there is no current sheet.
        /// </summary>
        public override void Clear()
        {
            DialogResult dResult = MessageBox.Show("您确认清除数据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            if (dResult == DialogResult.OK)
            {
                DataRowView headrow = bsMain.Current as DataRowView;
                if (headrow != null)
                {
                    if (headrow["StatusID"].ToString() == "0")
                    {
                        DataRow[] rows = ds.Tables[DetailTableName].Select("SheetID=" + headrow["SheetID"]);
                        for (int i = 0; i < rows.Length; i++)
                        {
                            rows[i].Delete();
                        }
                    }
                    Save(false);
                }
            }
        }

        /// <summary>
        ///状态是草稿的重读单据数据
        /// </summary>
        public override void Refresh()
        {
            // Reloads the current sheet's header and lines from the database and merges them into
            // ds.
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                ReadHeader(drv["SheetID"].ToString());
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public override bool Save()
        {
            // Saves only a Hold sheet, logging event code 1 first; for any other status the call
            // does nothing and still returns true. False means an exception occurred.
            try
            {
                if (bsMain.Current != null)
                {
                    DataRowView drv = (DataRowView)bsMain.Current;
                    if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                    {
                        base.AddEvent("50040", "商场会员卡承担比例维护", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 1, "");
                        Save(false);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 过帐取消按钮
        /// <summary>
        /// Posts the sheet after confirmation and CheckOK. Pending edits are saved first and the
        /// post event (code 2) is logged. Then status 1, the current user as auditor and the local
        /// time as AccDate are written and saved again. If that second save returns 2, all pending
        /// header changes are rejected, which puts the status back.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                //0:活动 1:已过账 2:已取消 3:非活动
                if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                {
                    DialogResult dResult = MessageBox.Show("您确认单据过帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dResult == DialogResult.OK)
                    {
                        if (CheckOK())
                        {
                            Save(false);
                            base.AddEvent("50040", "商场会员卡承担比例维护", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 2, "");
                            drv["StatusID"] = 1;
                            drv["AuditorID"] = ClientSys.User.UserID;
                            drv["AuditorName"] = ClientSys.User.UserName;
                            drv["AccDate"] = System.DateTime.Now;
                            int flg = Save(false);
                            if (flg == 2)
                            {
                                this.ds.Tables[MainTableName].RejectChanges();
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refuses posting when BeginDate is after EndDate or when the sheet has no lines;
        /// bsDetail.Count counts only this sheet's lines through the relation.
        /// </summary>
        private bool CheckOK()
        {
            DataRowView drv = (DataRowView)bsMain.Current;

            if (Convert.ToDateTime(drv["BeginDate"]) > Convert.ToDateTime(drv["EndDate"]))
            {
                MessageBox.Show("开始日期不能大于结束日期");
                return false;
            }
            if (this.bsDetail.Count == 0)
            {
                MessageBox.Show("单据明细条目不能为空");
                return false;
            }


            return true;
        }

        /// <summary>
        /// Reverts a posted sheet (status 1) to 0 with event code 3. AccDate is left as it was, and
        /// a save result of 2 rolls the header changes back.
        /// </summary>
        private void btn_UndoOK_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 1)
                {
                    DialogResult dResult = MessageBox.Show("您确认撤消过帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dResult == DialogResult.OK)
                    {
                        base.AddEvent("50040", "商场会员卡承担比例维护", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 3, "");
                        drv["StatusID"] = 0;
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;
                        int flg = Save(false);
                        if (flg == 2)
                        {
                            this.ds.Tables[MainTableName].RejectChanges();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Cancels a Hold sheet: it logs event code 4 and sets status 2 with the current user as
        /// auditor; a save result of 2 undoes the change.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                //0:活动 1:已过账 2:已取消 3:非活动
                if (Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                {
                    DialogResult dResult = MessageBox.Show("您确认取消单据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dResult == DialogResult.OK)
                    {
                        base.AddEvent("50040", "商场会员卡承担比例维护", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 4, "");
                        drv["StatusID"] = 2;
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;
                        int flg = Save(false);
                        if (flg == 2)
                        {
                            this.ds.Tables[MainTableName].RejectChanges();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Reopens a cancelled sheet (status 2) to 0 with event code 5, with the same rollback when
        /// the save returns 2.
        /// </summary>
        private void btn_UndoCancel_Click(object sender, EventArgs e)
        {
            if (bsMain.Current != null)
            {
                DataRowView drv = (DataRowView)bsMain.Current;
                if (Convert.ToInt32(drv["StatusID"].ToString()) == 2)
                {
                    DialogResult dResult = MessageBox.Show("您确认撤消取消吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dResult == DialogResult.OK)
                    {
                        base.AddEvent("50040", "商场会员卡承担比例维护", drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 5, "");
                        drv["StatusID"] = 0;
                        drv["AuditorID"] = ClientSys.User.UserID;
                        drv["AuditorName"] = ClientSys.User.UserName;
                        int flg = Save(false);
                        if (flg == 2)
                        {
                            this.ds.Tables[MainTableName].RejectChanges();
                        }

                    }
                }
            }
        }
        #endregion

        #region 其他功能

        /// <summary>
        /// Opens the import form. A column-name map from ENName to CHName is built from the report
        /// template rows with ID 50040, and the ImportTable rows for sheet type 50040 are passed as
        /// its second argument. The form is created by name from P001.DLL, so a null result just
        /// skips showing it. The function popup is closed in every case.
        /// </summary>
        private void btn_SendFromCase_Click(object sender, EventArgs e)
        {
            if (this.bsMain.Current != null)
            {
                MyHashTable ht = new MyHashTable();
                DataRow dr;
                DataRow[] rows = ClientSys.User.DSReportTemplate.Tables[1].Select("ID='50040'");


                for (int i = 0; i < rows.Length; i++)
                {
                    dr = rows[i];
                    ht.Add(dr["ENName"].ToString(), dr["CHName"]);
                }

                frm = (P001.M070.F001)ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", new object[] { ht, da.DataSetLoad(ClientSys.User.HostName, "ImportTable", "select * from ImportTable where SheetTypeID=50040").Tables[0] });

                if (frm != null)
                {
                    frm.importEvent += new P001.M070.F001.ImportEvent(importEvent);
                    frm.MdiParent = ClientSys.User.ParentForm;
                    frm.Show();
                }
            }

            ClosePopup();
        }

        private void importEvent(DataTable dt)
        {
        }

        /// <summary>
        /// Rejects every pending change in the detail table, not only the failing row, and then
        /// reports the row number it was given.
        /// </summary>
        private void RollBack(int rows)
        {
            ds.Tables[DetailTableName].RejectChanges();
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }

        /// <summary>
        /// 重置序号
        /// </summary>        
        private void btn_ResetNO_Click(object sender, EventArgs e)
        {
            ClosePopup();
        }

        /// <summary>
        /// Opens the event viewer for this sheet; SheetID is parsed as an int, so an unsaved sheet
        /// is passed as -1.
        /// </summary>
        private void btn_ViewEvent_Click(object sender, EventArgs e)
        {
            if (this.bsMain.Current != null)
            {
                DataRowView dr = (DataRowView)bsMain.Current;

                object[] args = new object[] { "50040", "商场会员卡承担比例维护", Convert.ToInt32(dr["SheetID"].ToString()), dr["SheetCode"].ToString() };

                P001.M050.F001 frmSheetEvent = (P001.M050.F001)ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M050.F001", args);
                if (frmSheetEvent != null)
                {
                    frmSheetEvent.MdiParent = ClientSys.User.ParentForm;
                    frmSheetEvent.Show();
                }
            }

            ClosePopup();
        }

        private void btn_ViewError_Click(object sender, EventArgs e)
        {
            ClosePopup();
        }

        private void btn_Tracking_Click(object sender, EventArgs e)
        {
            ClosePopup();
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            Clear();
            ClosePopup();
        }

        /// <summary>
        /// pop_Func is the dropdown of btn_Func; the null check skips closing when the popup has no
        /// owning editor.
        /// </summary>
        private void ClosePopup()
        {
            if (pop_Func.OwnerEdit != null)
                pop_Func.OwnerEdit.ClosePopup();
        }

        #endregion

        /// <summary>
        /// Resets the grid layout through the base class's ClearStyle.
        /// </summary>
        private void btn_ClearStyle_Click(object sender, EventArgs e)
        {
            ClearStyle();
        }

    }
}
