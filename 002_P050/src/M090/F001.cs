/*
 * Edits one promotion retail-price adjustment sheet, held in the typed dataset `ds`. The dataset
 * has a header row, detail rows that give each goods group and colour a new retail price, and
 * child tables for warehouses, ranges, and big and small intervals. InitData sets the SQL
 * templates, table list and bindings, and each constructor then loads or copies a sheet. Before
 * the warehouse popup opens it ticks the sheet's current warehouses; its OK button gathers the
 * ticks into IDList and raises ResultOK, and the close handler rewrites the warehouse rows from
 * them. CreateNewSheet moves child rows from the placeholder SheetID -1 to the issued ID.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using HX.PublicModule;

namespace P050.M090
{
	//功能：促销零售价临时调整单
	public class F001 : FormBillEdit
	{
        private DevExpress.XtraEditors.SimpleButton btn_UpdateEndDate;
        private DevExpress.XtraEditors.PopupContainerEdit popup_CardType;
        private DevExpress.XtraEditors.PopupContainerEdit popup_Pos;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbeDiscType;
        private DevExpress.XtraEditors.ButtonEdit txt_SheetCode;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_Status;
        private DevExpress.XtraEditors.DateEdit deBegin;
        private DevExpress.XtraEditors.TextEdit txtAuditUserID;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txt_UserID;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.DateEdit deSheetDate;
        private DevExpress.XtraEditors.DateEdit deEnd;
        private DevExpress.XtraEditors.TextEdit txt_PromPlanName;
        private DevExpress.XtraEditors.TextEdit txtProgramNumber;
        private DevExpress.XtraGrid.GridControl gc_Detail;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gv_Detail;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colShowOrder;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHelpCode;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGoodsGroupName;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand19;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colColorHelpCode;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colColorName;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUnit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBalPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEasy;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btn_Easy;
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_Storage;
        private P001.M030.RepositoryItemButtonEditBase popbtn_GCodeCode;
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private P001.M080.RepositoryItemTextEditDecimal rite_UseQuantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        /// <summary>
        /// Follows the current header row through the sheet-to-range relation, so it lists only the
        /// current sheet's range rows; it is handed to the F002 dialog.
        /// </summary>
        private BindingSource bsRange = new BindingSource();
        private DevExpress.XtraEditors.PopupContainerControl pcc_Pos;
        private DevExpress.XtraGrid.GridControl gc_Pos;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Pos;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colPosCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPosName;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton btn_Search2;
        private DevExpress.XtraEditors.TextEdit txt_PosCode;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit cbPos_All;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.PopupContainerEdit popup_Sto;
        private DevExpress.XtraEditors.SimpleButton btnSelectRange;
        /// <summary>
        /// Follows the current header row through the sheet-to-big-interval relation; it is passed
        /// with bsSmall to the F003 dialog.
        /// </summary>
        private BindingSource bsBig = new BindingSource();
        /// <summary>
        /// Shows the small intervals of bsBig's current row once its DataMember is set by the
        /// ListChanged handler in InitData.
        /// </summary>
        private BindingSource bsSmall = new BindingSource();
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand20;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNewPrice;
        private DevExpress.XtraEditors.SimpleButton btn_AddNewPrice;
        /// <summary>
        /// Comma-joined StoID values of the ticked warehouses, built by btnOK_Click in table row
        /// order and split again by popup_Pos_QueryResultValue; for example "3,8".
        /// </summary>
        private string IDList = "";
        /// <summary>
        /// Comma-joined StoCode values of the same ticked warehouses, built in the same order as
        /// IDList.
        /// </summary>
        private string NameList = "";
        /// <summary>
        /// Set only by btnOK_Click just before the popup closes, and cleared by the close handler
        /// before it applies IDList. A Cancel or an outside close therefore changes nothing.
        /// </summary>
        private bool ResultOK = false;
        /// <summary>
        /// Source of the warehouse picker grid; btn_Search2_Click puts its IsVisible filter on it.
        /// </summary>
        private BindingSource bsPos = new BindingSource();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Opens with the empty dataset from InitData, plus a new sheet when the permission check
        /// there succeeds.
        /// </summary>
        public F001()
        {
            InitializeComponent();
            InitData();
        }
        /// <summary>
        /// Clear drops anything InitData added, including a new sheet, before the caller's rows are
        /// merged in. The caller's Position is copied as a plain index, so it selects the same
        /// sheet only when the merged table lists rows in the caller's order.
        /// </summary>
        public F001(DSF001 ds, BindingSource bs)
        {
            InitializeComponent();
            InitData();
            this.ds.Clear();
            this.ds.Merge(ds);
            bsMain.Position = bs.Position;
            ReadDetail();
        }
        /// <summary>
        /// Loads the header for the given sheet ID after InitData has built an empty dataset and
        /// its bindings.
        /// </summary>
        public F001(string SheetID)
        {
            InitializeComponent();
            InitData();
            ReadHeader(SheetID);
        }

		/// <summary>
		/// Sets up everything the base form needs: codes, SQL templates, the table list, the
		/// dataset and its chained binding sources, control bindings and popup lookups. The
		/// constructors depend on this running before they touch ds.
		/// </summary>
		public override void InitData()
		{
            SheetCode = "50090";
            SheetNameNoCode = "促销零售价临时调整单";
            SheetName = "50090、促销零售价临时调整单";
            SheetListCode = "50091";
            this.Name = "F001";
            // {0} is the sheet ID, placed unquoted, so it must be numeric. The grouped subquery
            // keeps the smallest StoID per sheet, so the header gets one StoID however many
            // warehouse rows exist. The left joins keep the sheet when its maker, auditor or
            // warehouse is missing, leaving those columns null.
            SheetSQLFormat = "Select BRT_PromotionRetailSheet.*,Maker.UserName AS MakerName,Auditor.UserName " +
                        "AS AuditorName,BRT_PromotionRetailSheet_Sto.StoID StoID " +
                        "from BRT_PromotionRetailSheet " +
                        " left join FOT_User AS Maker on BRT_PromotionRetailSheet.MakerID = Maker.UserID " +
                        " left join FOT_User AS Auditor on BRT_PromotionRetailSheet.AuditorID = Auditor.UserID " +
                        " left join (Select SheetID ,Min(StoID) StoID from BRT_PromotionRetailSheet_Sto Group by SheetID) BRT_PromotionRetailSheet_Sto on BRT_PromotionRetailSheet_Sto.SheetID=BRT_PromotionRetailSheet.SheetID " +
                        " where BRT_PromotionRetailSheet.SheetID = {0}";
            // Joins colour and goods-group data onto each detail row so the grid can show names,
            // units and help codes. ColorGroupID is also read. Missing matches leave those columns
            // null.
            DetailSQLFormat = "Select BRT_PromotionRetailDetail.* ,GoodsGroup.GoodsGroupName GoodsGroupName, GoodsGroup.Unit Unit,GoodsGroup.HelpCode HelpCode,Color.Name ColorName,Color.HelpCode ColorHelpCode, GoodsGroup.ColorGroupID  from BRT_PromotionRetailDetail " +
                        "left join FGD_GoodsColor AS Color on BRT_PromotionRetailDetail.ColorID=Color.ID " +
                        "left join FGT_GoodsGroup AS GoodsGroup on BRT_PromotionRetailDetail.GoodsGroupID=GoodsGroup.GoodsGroupID " +
                        " where BRT_PromotionRetailDetail.SheetID = {0}";
            // Names the detail column that the base form treats as the first editable field; it
            // matches colHelpCode's FieldName.
            GridFirstEditFieldName = "HelpCode";
            ReportTemplateName = "";
            SheetSumFieldFormat = "";
            SizeBandShowIndex = -1;
            SheetMastField = "StoID|仓库";
            StoIDFieldName = "StoID";

            txt_SheetCodeControl = txt_SheetCode;
            icbe_StatusControl = icbe_Status;
            gc_DetailControl = gc_Detail;
            gv_DetailControl = gv_Detail;
            FormCheckOut = true;

            // Names every table the sheet owns: the header, the detail, the event table and the
            // four child tables that ReadDetail loads and CreateNewSheet renumbers.
            Tables = new string[] 			{
                                                "BRT_PromotionRetailSheet",
                                                "BRT_PromotionRetailDetail",
                                                "BP_SheetEvent",
                                                "BRT_PromotionRetailSheet_Sto",
                                                "BRT_PromotionRetailSheet_Range",
                                                "BRT_PromotionRetailSheet_BigInterval",
                                                "BRT_PromotionRetailSheet_SmallInterval"
                                            };

            MainTableName = "BRT_PromotionRetailSheet";
            DetailTableName = "BRT_PromotionRetailDetail";

            // ds is replaced here, so every binding source below must be pointed at this instance
            // rather than at a dataset made earlier.
            ds = new DSF001();
            bsMain.DataSource = ds;
            bsMain.DataMember = MainTableName;
            bsDetail.DataMember = "BRT_PromotionRetailSheet_BRT_PromotionRetailDetail";
            // Chaining to bsMain rather than to ds makes the range list follow bsMain's current
            // row through the named relation.
            bsRange.DataSource = bsMain;
            bsRange.DataMember = "BRT_PromotionRetailSheet_BRT_SelectAdjustmentRange";
            bsBig.DataSource = bsMain;
            bsBig.DataMember = "BRT_PromotionRetailSheet_BRT_SelectBigAdjustInterval";
            // Bound through bsBig, not bsMain, so the small intervals shown are always those of
            // the current big interval. The relation is named once bsBig lists a sheet's big
            // intervals: while the sheet table is empty, Mono's bsBig has no relations to name.
            bsSmall.DataSource = bsBig;
            bsBig.ListChanged += (s, e) => { if (bsSmall.DataMember == "" && bsBig.List is ITypedList) bsSmall.DataMember = "BRT_SelectBigAdjustInterval_BRT_SelectSmallAdjustInterval"; };
            // Runs after the table names, SQL templates and control references above are assigned.
            base.InitData();
            //绑定
            txtProgramNumber.DataBindings.Add("Text", bsMain, "PromPlan", true);
            txt_PromPlanName.DataBindings.Add("Text", bsMain, "PromPlanName", true);
            txt_SheetCode.DataBindings.Add("Text", bsMain, "SheetCode", true);
            deEnd.DataBindings.Add("EditValue", bsMain, "EndDate", true);
            deBegin.DataBindings.Add("EditValue", bsMain, "BeginDate", true);
            deSheetDate.DataBindings.Add("EditValue", bsMain, "SheetDate", true);
            icbe_Status.DataBindings.Add("EditValue", bsMain, "StatusID", true);
            txtAuditUserID.DataBindings.Add("Text", bsMain, "AuditorName", true);
            txt_UserID.DataBindings.Add("Text", bsMain, "MakerName", true);
            txtRemark.DataBindings.Add("Text", bsMain, "Remark", true);
            // Registers lookup popups for the two code columns. Typing in HelpCode opens a
            // style-code selection and ColorHelpCode a colour-code selection, each working against
            // the detail and header sources.
            dictSMI["HelpCode"] = new SelectDataInfo(SelectPopupType.StyleCode, bsDetail, bsMain);
            dictSMI["ColorHelpCode"] = new SelectDataInfo(SelectPopupType.ColorCode, bsDetail, bsMain);
            // When the user holds the sheet permission, a new sheet is started at once. The
            // ds-copy constructor then clears it, and the SheetID constructor loads its own sheet
            // after it.
            if (ClientUtility.PermissionManage.Permission("50090999", false))
            {
                NewSheet();
            }
		}

		/// <summary>
		/// Uses -1 as the status when there is no current header row, so GetEdit decides
		/// editability with the permission code alone.
		/// </summary>
		public override void SetBarTool()
		{
            int status = -1;
			if (bsMain.Current != null)
			{
                System.Data.DataRowView dv = (System.Data.DataRowView)bsMain.Current;
                status = System.Convert.ToInt32(dv["StatusID"]);
			}
            bool canEdit = GetEdit(status, "50090999");
			SetToolButton(canEdit);
		}

		/// <summary>
		/// Makes the header dates and plan fields read-only together, and locks the warehouse tick
		/// grid too, so the selection cannot change on a sheet that cannot be edited.
		/// </summary>
		protected override void SetControlEditStatus(bool canedit)
		{
            deSheetDate.Properties.ReadOnly = !canedit;
            deBegin.Properties.ReadOnly = !canedit;
            deEnd.Properties.ReadOnly = !canedit;
            txtProgramNumber.Properties.ReadOnly = !canedit;
            txt_PromPlanName.Properties.ReadOnly = !canedit;
            gv_Pos.OptionsBehavior.Editable = canedit;
            base.SetControlEditStatus(canedit);
		}

        /// <summary>
        /// Drops the time of day from both dates before the base check, so a begin value at 15:30
        /// is stored as midnight of the same day. Null dates are left as they are. A current header
        /// row must exist, because the cast and indexer are used without a null check.
        /// </summary>
        public override bool CheckData()
        {
            System.Data.DataRowView drv = (System.Data.DataRowView)bsMain.Current;
            if (drv["BeginDate"] != System.DBNull.Value)
            {
                DateTime dt = (DateTime)drv["BeginDate"];
                drv["BeginDate"] = dt.Date;
            }
            if (drv["EndDate"] != System.DBNull.Value)
            {
                DateTime dt = (DateTime)drv["EndDate"];
                drv["EndDate"] = dt.Date;
            }
            // The base check runs on the date-only values written just above.
            return base.CheckData();
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which is shown in a message
        /// box: plan number, plan name, date order, then zero prices.
        /// </summary>
        protected override bool CheckOK()
        {
            DataRowView drv = (DataRowView)bsMain.Current;
            // ToString().Trim() makes DBNull, an empty value and whitespace alike count as blank.
            if ((drv["PromPlan"].ToString().Trim() == ""))
            {
                MessageBox.Show("方案编号不能为空");
                return false;
            }
            else if((drv["PromPlanName"].ToString().Trim() == ""))
            {
                MessageBox.Show("方案名称不能为空");
                return false;
            }
            else if (System.Convert.ToDateTime(drv["BeginDate"]) > System.Convert.ToDateTime(drv["EndDate"])) 
            {
                MessageBox.Show("起始日期不能大于结束日期");
                return false;
            }
            else if (ds.Tables["BRT_PromotionRetailDetail"].Select("SheetID=" + drv["SheetID"].ToString() + " and NewPrice=0").Length > 0) 
            {
                MessageBox.Show("新零售价不能为零！");
                return false;
            }
            else
            {
                return true;
            }
        }

        #region 适用门店

        /// <summary>
        /// Closes the base form's function popup if an editor owns it, then the warehouse popup.
        /// Closing the warehouse popup is what raises popup_Pos_QueryResultValue.
        /// </summary>
        private void ClosePopup()
        {
            if (pop_Func.OwnerEdit != null)
            {
                pop_Func.OwnerEdit.ClosePopup();
            }
            popup_Sto.ClosePopup();
        }

        /// <summary>
        /// 查找机构
        /// </summary>
        private void popup_Pos_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Wired to popup_Sto despite its name. The warehouse list is queried only while the
            // FOT_Storage table is empty, so it loads once per dataset. On every opening the
            // IsSelected ticks are rebuilt from the current sheet's warehouse rows. The popup is
            // cancelled when there is no current sheet.
            if (bsMain.Current != null)
            {
                string strsql;
                if (ds.Tables["FOT_Storage"].Rows.Count == 0)
                {
                    // Ordinary users see only warehouses that are open, not deleted, in their
                    // organisation, linked to their location and assigned to them.
                    strsql = string.Format(@"select FOT_Storage.StoID,FOT_Storage.StoCode,FOT_Storage.StoName from FOT_Storage 
                        left join FOR_UserStorage on FOR_UserStorage.stoid=FOT_Storage.StoID 
                        left join FOT_Location on FOT_Storage.LocID = FOT_Location.LocID 
                        where FOT_Location.OrgID = '{0}' and FOT_Storage.IsClosed=0 and FOT_Storage.IsDeleted = 0
                        and FOR_UserStorage.UserID={1} and FOR_UserStorage.StoID in (select StoID from FOR_UserStorage where FOR_UserStorage.UserID={1}) 
                        and FOT_Storage.StoID in(select StoID from FOR_LocationStorage where LocID={2}) ", ClientSys.User.OrganizationID, ClientSys.User.UserID, ClientSys.User.LocationID);

                    // System users skip the per-user assignment and see every open warehouse of
                    // their organisation and location.
                    if (ClientSys.User.IsSys)
                    {
                        strsql = string.Format(@"select FOT_Storage.StoID,FOT_Storage.StoCode,FOT_Storage.StoName from FOT_Storage 
                            left join FOT_Location on FOT_Storage.LocID = FOT_Location.LocID 
                            where FOT_Location.OrgID = '{0}' and FOT_Storage.IsClosed=0 and FOT_Storage.IsDeleted = 0
                            and FOT_Storage.StoID in(select StoID from FOR_LocationStorage where LocID={1}) ", ClientSys.User.OrganizationID, ClientSys.User.LocationID);
                    }
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "FOT_Storage", strsql));
                }
                bsPos.DataSource = ds.Tables["FOT_Storage"];
                gc_Pos.DataSource = bsPos;

                System.Data.DataRowView drv = (System.Data.DataRowView)bsMain.Current;
                // Each listed warehouse is ticked when any of the sheet's warehouse rows has the
                // same StoID, compared as text; for example rows 3 and 8 tick exactly those two
                // list entries.
                System.Data.DataRow[] drs = ds.Tables["BRT_PromotionRetailSheet_Sto"].Select("SheetID = '" + drv["SheetID"] + "'");
                for (int i = 0; i < ds.Tables["FOT_Storage"].Rows.Count; i++)
                {
                    bool isSelected = false;
                    for (int j = 0; j < drs.Length; j++)
                    {
                        if (ds.Tables["FOT_Storage"].Rows[i]["StoID"].ToString() == drs[j]["StoID"].ToString())
                        {
                            isSelected = true;
                            break;
                        }
                    }
                    ds.Tables["FOT_Storage"].Rows[i]["IsSelected"] = isSelected;
                }
                // Accepts the tick rewrite so it does not remain as pending changes in
                // FOT_Storage.
                ds.Tables["FOT_Storage"].AcceptChanges();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 赋适用机构
        /// </summary>
        private void popup_Pos_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // Acts only when btnOK_Click set ResultOK, and only for sheets in Hold status. The
            // flag is cleared first so that a later close without OK applies nothing.
            if (ResultOK)
            {
                ResultOK = false;
                System.Data.DataRowView drv = (System.Data.DataRowView)bsMain.Current;
                if (System.Convert.ToInt32(drv["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                {
                    // Every existing warehouse row of the sheet is deleted before IDList is
                    // applied, so the result replaces the selection rather than adding to it. An
                    // empty IDList leaves the sheet with no warehouses.
                    System.Data.DataRow[] drs = ds.Tables["BRT_PromotionRetailSheet_Sto"].Select("SheetID = '" + drv["SheetID"] + "'");
                    for (int i = 0; i < drs.Length; i++)
                    {
                        drs[i].Delete();
                    }
                    if (IDList != "")
                    {
                        string[] arrPos = IDList.Split(new Char[] { ',' });
                        for (int i = 0; i < arrPos.Length; i++)
                        {
                            System.Data.DataRow dr = ds.Tables["BRT_PromotionRetailSheet_Sto"].NewRow();
                            dr["SheetID"] = drv["SheetID"];
                            dr["StoID"] = arrPos[i];
                            ds.Tables["BRT_PromotionRetailSheet_Sto"].Rows.Add(dr);
                        }
                        // The header's StoID takes the first ID in list order: IDList "12,7" adds
                        // rows 12 and 7 and sets StoID to 12.
                        drv["StoID"] = arrPos[0];
                        ResultOK = false;
                    }
                }
            }
        }

        /// <summary>
        /// Walks FOT_Storage in row order and joins the ticked StoIDs and StoCodes with commas.
        /// Rows hidden by the search filter still count when ticked. ResultOK is raised before
        /// ClosePopup because the close handler reads it.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            IDList = "";
            NameList = "";
            for (int i = 0; i < ds.Tables["FOT_Storage"].Rows.Count; i++)
            {
                if (System.Convert.ToBoolean(ds.Tables["FOT_Storage"].Rows[i]["IsSelected"]))
                {
                    if (IDList == "")
                    {
                        IDList = ds.Tables["FOT_Storage"].Rows[i]["StoID"].ToString();
                        // The first ticked warehouse is also written straight to the current
                        // sheet's header row while that sheet has status 0.
                        System.Data.DataRowView drvCur = (System.Data.DataRowView)bsMain.Current;
                        if (drvCur != null && System.Convert.ToInt32(drvCur["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                        {
                            drvCur["StoID"] = ds.Tables["FOT_Storage"].Rows[i]["StoID"].ToString();
                        }
                    }
                    else
                    {
                        IDList = IDList + "," + ds.Tables["FOT_Storage"].Rows[i]["StoID"].ToString();
                    }
                    if (NameList == "")
                    {
                        NameList = ds.Tables["FOT_Storage"].Rows[i]["StoCode"].ToString();
                    }
                    else
                    {
                        NameList = NameList + "," + ds.Tables["FOT_Storage"].Rows[i]["StoCode"].ToString();
                    }
                }
            }
            ResultOK = true;
            ClosePopup();
        }

        /// <summary>
        /// Closes without raising ResultOK, so the close handler keeps the sheet's warehouses
        /// unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            ClosePopup();
        }

        /// <summary>
        /// Only for Hold sheets. The handler walks bsPos by moving its Current row, so it sets
        /// IsSelected on rows that pass the search filter and leaves hidden rows as they were. It
        /// also leaves bsPos positioned at its last row.
        /// </summary>
        private void cbPos_All_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bsMain.Current != null)
            {
                System.Data.DataRowView drv = (System.Data.DataRowView)bsMain.Current;
                if (System.Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                {
                    bool chk = System.Convert.ToBoolean(cbPos_All.EditValue);
                    bsPos.MoveFirst();
                    for (int i = 0; i < bsPos.Count; i++)
                    {
                        System.Data.DataRowView drvPos = (System.Data.DataRowView)bsPos.Current;
                        drvPos["IsSelected"] = chk;
                        bsPos.MoveNext();
                    }
                }
            }
        }

        /// <summary>
        /// Only for Hold sheets. The filter is set first and then fed through the IsVisible flags:
        /// every flag is cleared, then set again on rows that are ticked or whose StoCode contains
        /// the typed text. Ticked rows therefore stay visible, and an empty search shows all rows.
        /// </summary>
        private void btn_Search2_Click(object sender, System.EventArgs e)
        {
            if (bsMain.Current != null)
            {
                System.Data.DataRowView drv = (System.Data.DataRowView)bsMain.Current;
                if (System.Convert.ToInt32(drv["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
                {
                    bsPos.Filter = "IsVisible = true";
                    for (int j = 0; j < ds.Tables["FOT_Storage"].Rows.Count; j++)
                    {
                        ds.Tables["FOT_Storage"].Rows[j]["IsVisible"] = false;
                    }

                    // Doubling single quotes keeps a typed apostrophe from ending the string
                    // literal in the filter expression.
                    System.Data.DataRow[] drs = ds.Tables["FOT_Storage"].Select("IsSelected = true or StoCode like '%" + txt_PosCode.Text.Trim().Replace("'", "''") + "%'");
                    for (int j = 0; j < drs.Length; j++)
                    {
                        drs[j]["IsVisible"] = true;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Detaches the grid while the child tables load and reattaches it in finally, even after
        /// an error. Errors are shown in a message box, not rethrown.
        /// </summary>
        protected override void ReadDetail(string SheetID)
        {
            try
            {
                string[] arrSql;
                string[] tablenames;

                gc_DetailControl.DataSource = null;
                // The five queries pair by position with the five names in tablenames, so both
                // arrays must keep the same order. In the range query a RangeID of -1 is shown as
                // the name '*'.
                arrSql = new string[] { string.Format(DetailSQLFormat, SheetID),"select * FROM BRT_PromotionRetailSheet_Sto where SheetID=" + SheetID,
                                        "select BRT_PromotionRetailSheet_Range.*,(case when BRT_PromotionRetailSheet_Range.RangeID = -1 then '*' else BD_Rang.RangeName end) as RangeName,\n"+
                                        "BD_Rang.RangeSql FROM BRT_PromotionRetailSheet_Range \n"+
                                        "left join BD_Rang on BRT_PromotionRetailSheet_Range.RangeID=BD_Rang.RangeID\n"+
                                        "left join BRT_PromotionSheet on BRT_PromotionSheet.SheetID=BRT_PromotionRetailSheet_Range.SheetID\n"+
                                        "where BRT_PromotionRetailSheet_Range.SheetID=" + SheetID ,
                                        "select * FROM BRT_PromotionRetailSheet_BigInterval where SheetID=" + SheetID,
                                        "select * FROM BRT_PromotionRetailSheet_SmallInterval where SheetID=" + SheetID};
                tablenames = new string[] { DetailTableName, "BRT_PromotionRetailSheet_Sto", "BRT_PromotionRetailSheet_Range", "BRT_PromotionRetailSheet_BigInterval", "BRT_PromotionRetailSheet_SmallInterval" };
                ds.Merge(da.DataSetLoad(ClientSys.User.HostName, tablenames, arrSql));
                // Accepting changes on every table, the header included, makes the merged rows
                // count as unchanged rather than as new rows waiting to be saved.
                ds.Tables["BRT_PromotionRetailSheet_Sto"].AcceptChanges();
                ds.Tables["BRT_PromotionRetailSheet_Range"].AcceptChanges();
                ds.Tables["BRT_PromotionRetailSheet_BigInterval"].AcceptChanges();
                ds.Tables["BRT_PromotionRetailSheet_SmallInterval"].AcceptChanges();
                ds.Tables[DetailTableName].AcceptChanges();
                ds.Tables[MainTableName].AcceptChanges();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                gc_DetailControl.DataSource = bsDetail;
            }
        }

        /// <summary>
        /// For an unsaved sheet, marked by SheetID -1, this takes an ID and a code from
        /// CreateSheetCode and writes them to the header. Every row still at -1 in the five child
        /// tables is moved to the new ID, and the event is logged. Any exception returns false
        /// without calling the base method.
        /// </summary>
        public override bool CreateNewSheet()
        {
            try
            {
                if (bsMain.Current != null)
                {
                    System.Data.DataRowView drv = (System.Data.DataRowView)bsMain.Current;
                    if (System.Convert.ToInt32(drv["SheetID"]) == -1)
                    {
                        string[] str = CreateSheetCode();
                        drv["SheetID"] = str[0];
                        drv["SheetCode"] = str[1];
                        // Each child table is scanned on its own. A new sheet with 3 detail rows
                        // and 2 warehouse rows, all at -1, has all 5 relabelled to the issued ID.
                        DataRow[] drsDetail = ds.Tables[DetailTableName].Select("SheetID = -1");
                        DataRow[] rowsSto = ds.Tables["BRT_PromotionRetailSheet_Sto"].Select("SheetID = -1");
                        DataRow[] rowsRan = ds.Tables["BRT_PromotionRetailSheet_Range"].Select("SheetID = -1");
                        DataRow[] rowsBig = ds.Tables["BRT_PromotionRetailSheet_BigInterval"].Select("SheetID = -1");
                        DataRow[] rowsSmall = ds.Tables["BRT_PromotionRetailSheet_SmallInterval"].Select("SheetID = -1");
                        for (int i = 0; i < drsDetail.Length; i++)
                        {
                            drsDetail[i]["SheetID"] = drv["SheetID"];
                        }
                        for (int i = 0; i < rowsSto.Length; i++)
                        {
                            rowsSto[i]["SheetID"] = drv["SheetID"];
                        }
                        for (int i = 0; i < rowsRan.Length; i++)
                        {
                            rowsRan[i]["SheetID"] = drv["SheetID"];
                        }
                        for (int i = 0; i < rowsBig.Length; i++)
                        {
                            rowsBig[i]["SheetID"] = drv["SheetID"];
                        }
                        for (int i = 0; i < rowsSmall.Length; i++)
                        {
                            rowsSmall[i]["SheetID"] = drv["SheetID"];
                        }
                        this.AddEvent(this.SheetCode, this.SheetNameNoCode, drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 0, "");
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
        /// Needs at least one warehouse row anywhere in the warehouse table. Then it opens the
        /// range dialog modally with this sheet's ID, the detail and range sources and the shared
        /// dataset.
        /// </summary>
        private void btnSelectRange_Click(object sender, System.EventArgs e)
        {
            if (ds.Tables["BRT_PromotionRetailSheet_Sto"].Rows.Count == 0)
            {
                MessageBox.Show("请先选择使用仓库！", "提示", MessageBoxButtons.OK);
                return;
            }
            System.Data.DataRowView drvMain = (System.Data.DataRowView)bsMain.Current;
            Form f = new F002((int)drvMain["SheetID"],bsDetail, ds, bsRange);
            f.ShowDialog();
        }

        /// <summary>
        /// Refuses while the warehouse table is empty or while any detail row has a GoodsGroupID or
        /// ColorID of 0. Otherwise it opens the price dialog modally on the shared dataset and the
        /// interval sources.
        /// </summary>
        private void btn_AddNewPrice_Click(object sender, EventArgs e)
        {
            if (ds.Tables["BRT_PromotionRetailSheet_Sto"].Rows.Count == 0)
            {
                MessageBox.Show("请先选择使用仓库！", "提示", MessageBoxButtons.OK);
                return;
            }
            if (ds.Tables["BRT_PromotionRetailDetail"].Select("GoodsGroupID=0 or ColorID=0").Length > 0)
            {
                MessageBox.Show("含有商品信息（款号或者颜色）不全的明细行！", "提示", MessageBoxButtons.OK);
                return;
            }
            Form f = new F003(ds, bsBig, bsSmall);
            f.ShowDialog();
        }
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit dispose, then defers to the base
			// form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. popup_Sto is the visible warehouse picker: it hosts pcc_Pos and is
		/// wired to both popup handlers. popup_Pos, popup_CardType, icbeDiscType, labelControl6 and
		/// btn_UpdateEndDate are created with Visible set to false.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F001));
            this.icbeDiscType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txt_SheetCode = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.icbe_Status = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.deBegin = new DevExpress.XtraEditors.DateEdit();
            this.txtAuditUserID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txt_UserID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.deSheetDate = new DevExpress.XtraEditors.DateEdit();
            this.deEnd = new DevExpress.XtraEditors.DateEdit();
            this.txt_PromPlanName = new DevExpress.XtraEditors.TextEdit();
            this.txtProgramNumber = new DevExpress.XtraEditors.TextEdit();
            this.gc_Detail = new DevExpress.XtraGrid.GridControl();
            this.gv_Detail = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colShowOrder = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHelpCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colGoodsGroupName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand19 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colColorHelpCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colColorName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colUnit = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBalPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand13 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand17 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colEasy = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.btn_Easy = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridBand20 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNewPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.pceb_Storage = new P001.M010.RepositoryItemPopupContainerEditBase();
            this.popbtn_GCodeCode = new P001.M030.RepositoryItemButtonEditBase();
            this.rite_Price = new P001.M080.RepositoryItemTextEditDecimal();
            this.rite_UseQuantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.btn_UpdateEndDate = new DevExpress.XtraEditors.SimpleButton();
            this.popup_CardType = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popup_Pos = new DevExpress.XtraEditors.PopupContainerEdit();
            this.pcc_Pos = new DevExpress.XtraEditors.PopupContainerControl();
            this.gc_Pos = new DevExpress.XtraGrid.GridControl();
            this.gv_Pos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIsSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.btn_Search2 = new DevExpress.XtraEditors.SimpleButton();
            this.txt_PosCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cbPos_All = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.popup_Sto = new DevExpress.XtraEditors.PopupContainerEdit();
            this.btnSelectRange = new DevExpress.XtraEditors.SimpleButton();
            this.btn_AddNewPrice = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bsMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHead)).BeginInit();
            this.panelHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Func)).BeginInit();
            this.pop_Func.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Send)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditUserID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_UserID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deSheetDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PromPlanName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProgramNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Easy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_Storage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popbtn_GCodeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_UseQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popup_CardType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popup_Pos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcc_Pos)).BeginInit();
            this.pcc_Pos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Pos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Pos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPos_All.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popup_Sto.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnSelectRange);
            this.panelControl2.Controls.Add(this.popup_Sto);
            this.panelControl2.Controls.Add(this.btn_AddNewPrice);
            this.panelControl2.Controls.Add(this.btn_UpdateEndDate);
            this.panelControl2.Controls.Add(this.icbeDiscType);
            this.panelControl2.Controls.Add(this.popup_CardType);
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Controls.Add(this.popup_Pos);
            this.panelControl2.TabIndex = 21;
            this.panelControl2.Controls.SetChildIndex(this.btn_OK, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_UndoOK, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_Func, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_Print, 0);
            this.panelControl2.Controls.SetChildIndex(this.popup_Pos, 0);
            this.panelControl2.Controls.SetChildIndex(this.labelControl6, 0);
            this.panelControl2.Controls.SetChildIndex(this.popup_CardType, 0);
            this.panelControl2.Controls.SetChildIndex(this.icbeDiscType, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_UpdateEndDate, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_AddNewPrice, 0);
            this.panelControl2.Controls.SetChildIndex(this.popup_Sto, 0);
            this.panelControl2.Controls.SetChildIndex(this.btnSelectRange, 0);
            // 
            // btn_Func.Properties
            // 
            this.btn_Func.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Func.Properties.Appearance.Options.UseFont = true;
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.txt_SheetCode);
            this.panelHead.Controls.Add(this.icbe_Status);
            this.panelHead.Controls.Add(this.deBegin);
            this.panelHead.Controls.Add(this.txtAuditUserID);
            this.panelHead.Controls.Add(this.labelControl11);
            this.panelHead.Controls.Add(this.txt_UserID);
            this.panelHead.Controls.Add(this.labelControl5);
            this.panelHead.Controls.Add(this.labelControl9);
            this.panelHead.Controls.Add(this.labelControl2);
            this.panelHead.Controls.Add(this.labelControl8);
            this.panelHead.Controls.Add(this.labelControl14);
            this.panelHead.Controls.Add(this.labelControl3);
            this.panelHead.Controls.Add(this.labelControl13);
            this.panelHead.Controls.Add(this.labelControl1);
            this.panelHead.Controls.Add(this.labelControl10);
            this.panelHead.Controls.Add(this.txtRemark);
            this.panelHead.Controls.Add(this.deSheetDate);
            this.panelHead.Controls.Add(this.deEnd);
            this.panelHead.Controls.Add(this.txt_PromPlanName);
            this.panelHead.Controls.Add(this.txtProgramNumber);
            this.panelHead.Size = new System.Drawing.Size(1016, 85);
            this.panelHead.TabIndex = 0;
            // 
            // icbeDiscType
            // 
            this.icbeDiscType.EditValue = 1;
            this.icbeDiscType.Location = new System.Drawing.Point(489, 19);
            this.icbeDiscType.Name = "icbeDiscType";
            this.icbeDiscType.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbeDiscType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbeDiscType.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbeDiscType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbeDiscType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeDiscType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("扣率", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("折扣金额", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("净价", 3, -1)});
            this.icbeDiscType.Size = new System.Drawing.Size(180, 21);
            this.icbeDiscType.TabIndex = 10;
            this.icbeDiscType.Visible = false;
            // 
            // txt_SheetCode
            // 
            this.txt_SheetCode.Location = new System.Drawing.Point(74, 10);
            this.txt_SheetCode.Name = "txt_SheetCode";
            this.txt_SheetCode.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_SheetCode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txt_SheetCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_SheetCode.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_SheetCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_SheetCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_SheetCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_SheetCode.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_SheetCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_SheetCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_SheetCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_SheetCode.Properties.ReadOnly = true;
            this.txt_SheetCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_SheetCode.Size = new System.Drawing.Size(180, 21);
            this.txt_SheetCode.TabIndex = 1;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(429, 22);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 52;
            this.labelControl6.Text = "打折类型：";
            this.labelControl6.Visible = false;
            // 
            // icbe_Status
            // 
            this.icbe_Status.Enabled = false;
            this.icbe_Status.Location = new System.Drawing.Point(572, 10);
            this.icbe_Status.Name = "icbe_Status";
            this.icbe_Status.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_Status.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.icbe_Status.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过账发出", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤销过账发出", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过账失败", 6, -1)});
            this.icbe_Status.Size = new System.Drawing.Size(180, 21);
            this.icbe_Status.TabIndex = 3;
            // 
            // deBegin
            // 
            this.deBegin.EditValue = null;
            this.deBegin.Location = new System.Drawing.Point(74, 34);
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
            // txtAuditUserID
            // 
            this.txtAuditUserID.Enabled = false;
            this.txtAuditUserID.Location = new System.Drawing.Point(821, 34);
            this.txtAuditUserID.Name = "txtAuditUserID";
            this.txtAuditUserID.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txtAuditUserID.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtAuditUserID.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtAuditUserID.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtAuditUserID.Size = new System.Drawing.Size(180, 21);
            this.txtAuditUserID.TabIndex = 7;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(509, 61);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(60, 14);
            this.labelControl11.TabIndex = 44;
            this.labelControl11.Text = "方案说明：";
            // 
            // txt_UserID
            // 
            this.txt_UserID.Enabled = false;
            this.txt_UserID.Location = new System.Drawing.Point(572, 34);
            this.txt_UserID.Name = "txt_UserID";
            this.txt_UserID.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_UserID.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_UserID.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_UserID.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_UserID.Size = new System.Drawing.Size(180, 21);
            this.txt_UserID.TabIndex = 6;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 61);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 46;
            this.labelControl5.Text = "方案编号：";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(772, 37);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 14);
            this.labelControl9.TabIndex = 53;
            this.labelControl9.Text = "审核人：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(260, 13);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 48;
            this.labelControl2.Text = "单据日期：";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(521, 37);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(48, 14);
            this.labelControl8.TabIndex = 54;
            this.labelControl8.Text = "制单人：";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(260, 61);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(60, 14);
            this.labelControl14.TabIndex = 49;
            this.labelControl14.Text = "方案名称：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(533, 13);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 55;
            this.labelControl3.Text = "状态：";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(13, 37);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(60, 14);
            this.labelControl13.TabIndex = 47;
            this.labelControl13.Text = "起始日期：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 45;
            this.labelControl1.Text = "单据编号：";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(260, 37);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(60, 14);
            this.labelControl10.TabIndex = 43;
            this.labelControl10.Text = "结束日期：";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(572, 58);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txtRemark.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtRemark.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtRemark.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtRemark.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtRemark.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txtRemark.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtRemark.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txtRemark.Size = new System.Drawing.Size(429, 21);
            this.txtRemark.TabIndex = 10;
            // 
            // deSheetDate
            // 
            this.deSheetDate.EditValue = null;
            this.deSheetDate.Location = new System.Drawing.Point(323, 10);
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
            this.deSheetDate.TabIndex = 2;
            // 
            // deEnd
            // 
            this.deEnd.EditValue = null;
            this.deEnd.Location = new System.Drawing.Point(323, 34);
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
            // txt_PromPlanName
            // 
            this.txt_PromPlanName.Location = new System.Drawing.Point(323, 58);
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
            this.txt_PromPlanName.TabIndex = 9;
            // 
            // txtProgramNumber
            // 
            this.txtProgramNumber.Location = new System.Drawing.Point(74, 58);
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
            this.txtProgramNumber.TabIndex = 8;
            // 
            // gc_Detail
            // 
            this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gc_Detail.EmbeddedNavigator
            // 
            this.gc_Detail.EmbeddedNavigator.Name = "";
            this.gc_Detail.Location = new System.Drawing.Point(0, 85);
            this.gc_Detail.MainView = this.gv_Detail;
            this.gc_Detail.Name = "gc_Detail";
            this.gc_Detail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btn_Easy,
            this.pceb_Storage,
            this.popbtn_GCodeCode,
            this.rite_Price,
            this.rite_UseQuantity,
            this.rite_Quantity,
            this.rite_Amount});
            this.gc_Detail.Size = new System.Drawing.Size(1016, 392);
            this.gc_Detail.TabIndex = 11;
            this.gc_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Detail});
            // 
            // gv_Detail
            // 
            this.gv_Detail.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Detail.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Detail.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand2,
            this.gridBand18,
            this.gridBand3,
            this.gridBand19,
            this.gridBand1,
            this.gridBand4,
            this.gridBand5,
            this.gridBand10,
            this.gridBand6,
            this.gridBand7,
            this.gridBand8,
            this.gridBand9,
            this.gridBand11,
            this.gridBand12,
            this.gridBand13,
            this.gridBand14,
            this.gridBand15,
            this.gridBand16,
            this.gridBand17,
            this.gridBand20});
            this.gv_Detail.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colColorHelpCode,
            this.colColorName,
            this.colHelpCode,
            this.colGoodsGroupName,
            this.colUnit,
            this.colPrice,
            this.colBalPrice,
            this.colShowOrder,
            this.colNewPrice,
            this.colEasy});
            this.gv_Detail.GridControl = this.gc_Detail;
            this.gv_Detail.Name = "gv_Detail";
            this.gv_Detail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gv_Detail.OptionsNavigation.UseTabKey = false;
            this.gv_Detail.OptionsView.ShowColumnHeaders = false;
            this.gv_Detail.OptionsView.ShowDetailButtons = false;
            this.gv_Detail.OptionsView.ShowFooter = true;
            this.gv_Detail.OptionsView.ShowGroupPanel = false;
            this.gv_Detail.OptionsView.ShowIndicator = false;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "序号";
            this.gridBand2.Columns.Add(this.colShowOrder);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 50;
            // 
            // colShowOrder
            // 
            this.colShowOrder.AppearanceCell.Options.UseTextOptions = true;
            this.colShowOrder.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colShowOrder.AppearanceHeader.Options.UseTextOptions = true;
            this.colShowOrder.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colShowOrder.Caption = "序号";
            this.colShowOrder.FieldName = "ShowOrder";
            this.colShowOrder.Name = "colShowOrder";
            this.colShowOrder.OptionsColumn.FixedWidth = true;
            this.colShowOrder.OptionsColumn.ReadOnly = true;
            this.colShowOrder.SummaryItem.DisplayFormat = "Count:";
            this.colShowOrder.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.colShowOrder.Visible = true;
            this.colShowOrder.Width = 50;
            // 
            // gridBand18
            // 
            this.gridBand18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand18.Caption = "助记码";
            this.gridBand18.Columns.Add(this.colHelpCode);
            this.gridBand18.Name = "gridBand18";
            this.gridBand18.Width = 75;
            // 
            // colHelpCode
            // 
            this.colHelpCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colHelpCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHelpCode.Caption = "助记码";
            this.colHelpCode.FieldName = "HelpCode";
            this.colHelpCode.Name = "colHelpCode";
            this.colHelpCode.Visible = true;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "款号";
            this.gridBand3.Columns.Add(this.colGoodsGroupName);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 61;
            // 
            // colGoodsGroupName
            // 
            this.colGoodsGroupName.AppearanceHeader.Options.UseTextOptions = true;
            this.colGoodsGroupName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGoodsGroupName.Caption = "款号";
            this.colGoodsGroupName.FieldName = "GoodsGroupName";
            this.colGoodsGroupName.Name = "colGoodsGroupName";
            this.colGoodsGroupName.OptionsColumn.ReadOnly = true;
            this.colGoodsGroupName.SummaryItem.FieldName = "GoodsName";
            this.colGoodsGroupName.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colGoodsGroupName.Visible = true;
            this.colGoodsGroupName.Width = 61;
            // 
            // gridBand19
            // 
            this.gridBand19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand19.Caption = "颜色助记码";
            this.gridBand19.Columns.Add(this.colColorHelpCode);
            this.gridBand19.Name = "gridBand19";
            this.gridBand19.Width = 75;
            // 
            // colColorHelpCode
            // 
            this.colColorHelpCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colColorHelpCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colColorHelpCode.Caption = "颜色助记码";
            this.colColorHelpCode.FieldName = "ColorHelpCode";
            this.colColorHelpCode.Name = "colColorHelpCode";
            this.colColorHelpCode.Visible = true;
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "颜色";
            this.gridBand1.Columns.Add(this.colColorName);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 61;
            // 
            // colColorName
            // 
            this.colColorName.AppearanceHeader.Options.UseTextOptions = true;
            this.colColorName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colColorName.Caption = "颜色";
            this.colColorName.FieldName = "ColorName";
            this.colColorName.Name = "colColorName";
            this.colColorName.OptionsColumn.ReadOnly = true;
            this.colColorName.SummaryItem.FieldName = "GCodeCode";
            this.colColorName.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colColorName.Visible = true;
            this.colColorName.Width = 61;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "单位";
            this.gridBand4.Columns.Add(this.colUnit);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 61;
            // 
            // colUnit
            // 
            this.colUnit.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnit.Caption = "单位";
            this.colUnit.FieldName = "Unit";
            this.colUnit.Name = "colUnit";
            this.colUnit.OptionsColumn.ReadOnly = true;
            this.colUnit.Visible = true;
            this.colUnit.Width = 61;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand5.Caption = "零售价";
            this.gridBand5.Columns.Add(this.colPrice);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Width = 68;
            // 
            // colPrice
            // 
            this.colPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrice.Caption = "零售价";
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.ReadOnly = true;
            this.colPrice.Visible = true;
            this.colPrice.Width = 68;
            // 
            // gridBand10
            // 
            this.gridBand10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand10.Caption = "成本价";
            this.gridBand10.Columns.Add(this.colBalPrice);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.Width = 71;
            // 
            // colBalPrice
            // 
            this.colBalPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.colBalPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBalPrice.Caption = "成本价";
            this.colBalPrice.FieldName = "BalPrice";
            this.colBalPrice.Name = "colBalPrice";
            this.colBalPrice.OptionsColumn.ReadOnly = true;
            this.colBalPrice.Visible = true;
            this.colBalPrice.Width = 71;
            // 
            // gridBand6
            // 
            this.gridBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand6.Caption = "折扣";
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.Visible = false;
            this.gridBand6.Width = 61;
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand7.Caption = "净价格";
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Visible = false;
            this.gridBand7.Width = 61;
            // 
            // gridBand8
            // 
            this.gridBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand8.Caption = "数量";
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.Visible = false;
            this.gridBand8.Width = 71;
            // 
            // gridBand9
            // 
            this.gridBand9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand9.Caption = "小计";
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.Visible = false;
            this.gridBand9.Width = 61;
            // 
            // gridBand11
            // 
            this.gridBand11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand11.Caption = "当前库存";
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.Visible = false;
            this.gridBand11.Width = 61;
            // 
            // gridBand12
            // 
            this.gridBand12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand12.Caption = "发票数量";
            this.gridBand12.Name = "gridBand12";
            this.gridBand12.Visible = false;
            this.gridBand12.Width = 61;
            // 
            // gridBand13
            // 
            this.gridBand13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand13.Caption = "引用单据编号";
            this.gridBand13.Name = "gridBand13";
            this.gridBand13.Visible = false;
            this.gridBand13.Width = 61;
            // 
            // gridBand14
            // 
            this.gridBand14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand14.Caption = "引用次数";
            this.gridBand14.Name = "gridBand14";
            this.gridBand14.Visible = false;
            this.gridBand14.Width = 61;
            // 
            // gridBand15
            // 
            this.gridBand15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand15.Caption = "引用数量";
            this.gridBand15.Name = "gridBand15";
            this.gridBand15.Visible = false;
            this.gridBand15.Width = 61;
            // 
            // gridBand16
            // 
            this.gridBand16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand16.Caption = "引用单据类型";
            this.gridBand16.Name = "gridBand16";
            this.gridBand16.Visible = false;
            this.gridBand16.Width = 61;
            // 
            // gridBand17
            // 
            this.gridBand17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand17.Columns.Add(this.colEasy);
            this.gridBand17.Name = "gridBand17";
            this.gridBand17.Visible = false;
            this.gridBand17.Width = 25;
            // 
            // colEasy
            // 
            this.colEasy.ColumnEdit = this.btn_Easy;
            this.colEasy.Name = "colEasy";
            this.colEasy.OptionsColumn.AllowSize = false;
            this.colEasy.OptionsColumn.FixedWidth = true;
            this.colEasy.Width = 25;
            // 
            // btn_Easy
            // 
            this.btn_Easy.AutoHeight = false;
            this.btn_Easy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.btn_Easy.Name = "btn_Easy";
            this.btn_Easy.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridBand20
            // 
            this.gridBand20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand20.Caption = "新零售价";
            this.gridBand20.Columns.Add(this.colNewPrice);
            this.gridBand20.Name = "gridBand20";
            this.gridBand20.Width = 75;
            // 
            // colNewPrice
            // 
            this.colNewPrice.Caption = "新零售价";
            this.colNewPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colNewPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colNewPrice.FieldName = "NewPrice";
            this.colNewPrice.Name = "colNewPrice";
            this.colNewPrice.Visible = true;
            // 
            // pceb_Storage
            // 
            this.pceb_Storage.AutoHeight = false;
            this.pceb_Storage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_Storage.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
            this.pceb_Storage.DataMember = "";
            this.pceb_Storage.FieldsList = null;
            this.pceb_Storage.FilterString = "";
            this.pceb_Storage.InitDataset = null;
            this.pceb_Storage.IsQuery = false;
            this.pceb_Storage.Name = "pceb_Storage";
            this.pceb_Storage.PopupSizeable = false;
            this.pceb_Storage.PopupTypeStyle = P001.M010.PopupType.SingleSelect;
            this.pceb_Storage.Rollback = true;
            this.pceb_Storage.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_Storage.ShowPopupCloseButton = false;
            this.pceb_Storage.ShowPopupShadow = false;
            this.pceb_Storage.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_Storage.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_Storage.ValueList")));
            this.pceb_Storage.WhereString = "";
            // 
            // popbtn_GCodeCode
            // 
            this.popbtn_GCodeCode.AutoHeight = false;
            this.popbtn_GCodeCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.popbtn_GCodeCode.DataMember = "";
            this.popbtn_GCodeCode.FieldsList = null;
            this.popbtn_GCodeCode.Name = "popbtn_GCodeCode";
            this.popbtn_GCodeCode.PopupTypeStyle = P001.M030.PopupFormType.Query;
            // 
            // rite_Price
            // 
            this.rite_Price.Appearance.Options.UseTextOptions = true;
            this.rite_Price.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Price.AutoHeight = false;
            this.rite_Price.DecimalType = "";
            this.rite_Price.Dot = -1;
            this.rite_Price.Mask.EditMask = "f2";
            this.rite_Price.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Price.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Price.MaskType = "f";
            this.rite_Price.Name = "rite_Price";
            this.rite_Price.Rounding = "A";
            // 
            // rite_UseQuantity
            // 
            this.rite_UseQuantity.Appearance.Options.UseTextOptions = true;
            this.rite_UseQuantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_UseQuantity.AutoHeight = false;
            this.rite_UseQuantity.DecimalType = "";
            this.rite_UseQuantity.Dot = -1;
            this.rite_UseQuantity.Mask.EditMask = "f2";
            this.rite_UseQuantity.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_UseQuantity.Mask.UseMaskAsDisplayFormat = true;
            this.rite_UseQuantity.MaskType = "f";
            this.rite_UseQuantity.Name = "rite_UseQuantity";
            this.rite_UseQuantity.Rounding = "A";
            // 
            // rite_Quantity
            // 
            this.rite_Quantity.Appearance.Options.UseTextOptions = true;
            this.rite_Quantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Quantity.AutoHeight = false;
            this.rite_Quantity.DecimalType = "";
            this.rite_Quantity.Dot = -1;
            this.rite_Quantity.Mask.EditMask = "f2";
            this.rite_Quantity.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Quantity.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Quantity.MaskType = "f";
            this.rite_Quantity.Name = "rite_Quantity";
            this.rite_Quantity.Rounding = "A";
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
            // btn_UpdateEndDate
            // 
            this.btn_UpdateEndDate.Location = new System.Drawing.Point(390, 11);
            this.btn_UpdateEndDate.Name = "btn_UpdateEndDate";
            this.btn_UpdateEndDate.Size = new System.Drawing.Size(110, 23);
            this.btn_UpdateEndDate.TabIndex = 105;
            this.btn_UpdateEndDate.Text = "更新结束日期";
            this.btn_UpdateEndDate.Visible = false;
            // 
            // popup_CardType
            // 
            this.popup_CardType.EditValue = "适用卡类型";
            this.popup_CardType.Location = new System.Drawing.Point(546, 8);
            this.popup_CardType.Name = "popup_CardType";
            this.popup_CardType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.popup_CardType.Properties.Appearance.Options.UseFont = true;
            this.popup_CardType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popup_CardType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "适用卡类型", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.popup_CardType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.popup_CardType.Size = new System.Drawing.Size(76, 24);
            this.popup_CardType.TabIndex = 104;
            this.popup_CardType.TabStop = false;
            this.popup_CardType.Visible = false;
            // 
            // popup_Pos
            // 
            this.popup_Pos.EditValue = "适用门店";
            this.popup_Pos.Location = new System.Drawing.Point(448, 9);
            this.popup_Pos.Name = "popup_Pos";
            this.popup_Pos.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.popup_Pos.Properties.Appearance.Options.UseFont = true;
            this.popup_Pos.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popup_Pos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "适用门店", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.popup_Pos.Properties.CloseOnOuterMouseClick = false;
            this.popup_Pos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.popup_Pos.Size = new System.Drawing.Size(76, 24);
            this.popup_Pos.TabIndex = 103;
            this.popup_Pos.TabStop = false;
            this.popup_Pos.Visible = false;
            // 
            // pcc_Pos
            // 
            this.pcc_Pos.Controls.Add(this.gc_Pos);
            this.pcc_Pos.Controls.Add(this.panelControl5);
            this.pcc_Pos.Controls.Add(this.panelControl1);
            this.pcc_Pos.Location = new System.Drawing.Point(589, 125);
            this.pcc_Pos.Name = "pcc_Pos";
            this.pcc_Pos.Size = new System.Drawing.Size(380, 310);
            this.pcc_Pos.TabIndex = 70;
            this.pcc_Pos.Text = "popupContainerControl1";
            // 
            // gc_Pos
            // 
            this.gc_Pos.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gc_Pos.EmbeddedNavigator
            // 
            this.gc_Pos.EmbeddedNavigator.Name = "";
            this.gc_Pos.Location = new System.Drawing.Point(0, 31);
            this.gc_Pos.MainView = this.gv_Pos;
            this.gc_Pos.Name = "gc_Pos";
            this.gc_Pos.Size = new System.Drawing.Size(380, 245);
            this.gc_Pos.TabIndex = 8;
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
            this.colPosName});
            this.gv_Pos.GridControl = this.gc_Pos;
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
            this.colPosCode.FieldName = "StoCode";
            this.colPosCode.Name = "colPosCode";
            this.colPosCode.Visible = true;
            this.colPosCode.VisibleIndex = 1;
            this.colPosCode.Width = 211;
            // 
            // colPosName
            // 
            this.colPosName.Caption = "名称";
            this.colPosName.FieldName = "StoName";
            this.colPosName.Name = "colPosName";
            this.colPosName.Visible = true;
            this.colPosName.VisibleIndex = 2;
            this.colPosName.Width = 213;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.btn_Search2);
            this.panelControl5.Controls.Add(this.txt_PosCode);
            this.panelControl5.Controls.Add(this.labelControl7);
            this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl5.Location = new System.Drawing.Point(0, 0);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(380, 31);
            this.panelControl5.TabIndex = 13;
            this.panelControl5.Text = "panelControl5";
            // 
            // btn_Search2
            // 
            this.btn_Search2.Location = new System.Drawing.Point(288, 4);
            this.btn_Search2.Name = "btn_Search2";
            this.btn_Search2.Size = new System.Drawing.Size(75, 23);
            this.btn_Search2.TabIndex = 0;
            this.btn_Search2.Text = "查找";
            this.btn_Search2.Click += new System.EventHandler(this.btn_Search2_Click);
            // 
            // txt_PosCode
            // 
            this.txt_PosCode.Location = new System.Drawing.Point(51, 5);
            this.txt_PosCode.Name = "txt_PosCode";
            this.txt_PosCode.Size = new System.Drawing.Size(228, 21);
            this.txt_PosCode.TabIndex = 1;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(15, 8);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(36, 14);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "编号：";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.cbPos_All);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 276);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(380, 34);
            this.panelControl1.TabIndex = 9;
            this.panelControl1.Text = "panelControl1";
            // 
            // cbPos_All
            // 
            this.cbPos_All.Location = new System.Drawing.Point(5, 10);
            this.cbPos_All.Name = "cbPos_All";
            this.cbPos_All.Properties.Caption = "全选";
            this.cbPos_All.Size = new System.Drawing.Size(75, 19);
            this.cbPos_All.TabIndex = 1;
            this.cbPos_All.CheckedChanged += new System.EventHandler(this.cbPos_All_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(280, 5);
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
            // popup_Sto
            // 
            this.popup_Sto.EditValue = "适用仓库";
            this.popup_Sto.Location = new System.Drawing.Point(743, 9);
            this.popup_Sto.Name = "popup_Sto";
            this.popup_Sto.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.popup_Sto.Properties.Appearance.Options.UseFont = true;
            this.popup_Sto.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popup_Sto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "适用仓库", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.popup_Sto.Properties.PopupControl = this.pcc_Pos;
            this.popup_Sto.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.popup_Sto.Size = new System.Drawing.Size(75, 24);
            this.popup_Sto.TabIndex = 81;
            this.popup_Sto.TabStop = false;
            this.popup_Sto.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popup_Pos_QueryResultValue);
            this.popup_Sto.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popup_Pos_QueryPopUp);
            // 
            // btnSelectRange
            // 
            this.btnSelectRange.Location = new System.Drawing.Point(835, 9);
            this.btnSelectRange.Name = "btnSelectRange";
            this.btnSelectRange.Size = new System.Drawing.Size(75, 24);
            this.btnSelectRange.TabIndex = 106;
            this.btnSelectRange.Text = "选择范围";
            this.btnSelectRange.Click += new System.EventHandler(this.btnSelectRange_Click);
            // 
            // btn_AddNewPrice
            // 
            this.btn_AddNewPrice.Location = new System.Drawing.Point(927, 9);
            this.btn_AddNewPrice.Name = "btn_AddNewPrice";
            this.btn_AddNewPrice.Size = new System.Drawing.Size(75, 24);
            this.btn_AddNewPrice.TabIndex = 106;
            this.btn_AddNewPrice.Text = "添加新价格";
            this.btn_AddNewPrice.Click += new System.EventHandler(this.btn_AddNewPrice_Click);
            // 
            // F001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 517);
            this.Controls.Add(this.pcc_Pos);
            this.Controls.Add(this.gc_Detail);
            this.Name = "F001";
            this.Text = "F001";
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.panelHead, 0);
            this.Controls.SetChildIndex(this.gc_Detail, 0);
            this.Controls.SetChildIndex(this.pcc_Pos, 0);
            this.Controls.SetChildIndex(this.pop_Func, 0);
            this.Controls.SetChildIndex(this.pop_Send, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHead)).EndInit();
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Func)).EndInit();
            this.pop_Func.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pop_Send)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuditUserID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_UserID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deSheetDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PromPlanName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProgramNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Easy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_Storage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popbtn_GCodeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_UseQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popup_CardType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popup_Pos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcc_Pos)).EndInit();
            this.pcc_Pos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_Pos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Pos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbPos_All.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popup_Sto.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
