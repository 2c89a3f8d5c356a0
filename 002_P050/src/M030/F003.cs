/*
 * Provides an edit form for an after-sale order sheet on top of FormBillEdit. Every constructor
 * runs InitializeComponent and then InitData, which gives the base class its SQL templates, table
 * names, dataset and binding sources, and then binds the header editors to bsMain. After that, the
 * form gets its data in one of three ways: by merging a passed dataset, by reading a header by id,
 * or by copying an existing row. CheckOK requires a store, a remark, at least one detail and a
 * description on every detail, and CheckData merges duplicate detail rows. The Handle button moves
 * a posted sheet (status 1) to status 7, records the reviser and the date, locks the Result column
 * and saves; SetControlEditStatus applies the same lock again whenever a status-7 sheet is shown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DeviceDriver;
using DevExpress.XtraGrid.Columns;
using HX.PublicModule;
using ImageUtil;
using DevExpress.XtraEditors;
using ClientUtility;

namespace P050.M030
{
	/// <summary>
	/// bsMain, bsDetail, ds, dictSMI, Save and the check pipeline are used here but not declared,
	/// so they come from FormBillEdit.
	/// </summary>
	public class F003 : FormBillEdit
	{
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TextEdit txt_AuditorName;
		private DevExpress.XtraEditors.TextEdit txt_MakerName;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbe_Status;
		private DevExpress.XtraEditors.DateEdit de_SheetDate;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.ButtonEdit txt_SheetCode;
		private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
		private HX.PublicModule.TextEditEx txt_PosName;

        private DevExpress.XtraGrid.GridControl gc_Detail;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gv_Detail;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colShowOrder;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHelpCode;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGoodsGroupName;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colColorHelpCode;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colColorName;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAmount;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDescribe;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colResult;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn ColRelName;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private HX.PublicModule.TextEditEx VipCode;
        private DevExpress.XtraEditors.TextEdit VipName;
        private DevExpress.XtraEditors.TextEdit VipMoblie;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtRemark;
        private DevExpress.XtraEditors.LabelControl lblRemark;
        private DevExpress.XtraEditors.DateEdit de_AccDate;
        private DevExpress.XtraEditors.LabelControl lblAccDate;
        private DevExpress.XtraEditors.LabelControl lblEditDate;
        private DevExpress.XtraEditors.DateEdit de_EditDate;
        private DevExpress.XtraEditors.SimpleButton btn_Handle;
        private static KeyPressEventHandler keyPressHandler;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// If the user holds the create permission, InitData already opens a new blank sheet.
        /// </summary>
        public F003()
		{
			InitializeComponent();
			this.InitData();
		}
        /// <summary>
        /// ds is cleared before the merge so that any new sheet InitData created is dropped. bsMain
        /// can only be moved to the caller's position once the merged rows exist, and only then can
        /// ReadDetail load the details for that row.
        /// </summary>
        public F003(DSF002 ds, BindingSource bs)
        {
            InitializeComponent();
            this.InitData();
            this.ds.Clear();
            this.ds.Merge(ds);
            this.bsMain.Position = bs.Position;
            this.ReadDetail();
        }
        /// <summary>
        /// Nothing is shown until ReadHeader has loaded the sheet whose id fills the {0}
        /// placeholder of SheetSQLFormat.
        /// </summary>
        public F003(string SheetID)
        {
            InitializeComponent();
            this.InitData();
            this.ReadHeader(SheetID);
        }
        /// <summary>
        /// Copy builds the sheet from the given header row and detail table.
        /// </summary>
        public F003(DataRowView drvMain, DataTable dtDetail)
        {
            InitializeComponent();
            this.InitData();
            this.Copy(drvMain, dtDetail);
        }

        /// <summary>
        /// Every configuration field is assigned before base.InitData runs, and the bindings and
        /// lookups below are added only after it returns.
        /// </summary>
        public override void InitData()
        {
            SheetCode = "50110";
            SheetNameNoCode = "商品售后单";
            SheetName = "50110、商品售后单";
            SheetListCode = "50110";

            this.Name = "F003";

            // {0} takes the sheet id. StoID is a constant 0, and FOT_User is joined three times to
            // get the maker, auditor and reviser names.
            SheetSQLFormat = @"Select BRT_AfterSaleOrderSheet.*,FOT_Pos.PosCode PosCode, FOT_Pos.PosName AS PosName,0 StoID,
                    Maker.UserName AS MakerName,Auditor.UserName AS AuditorName,Reviser.UserName AS ReviserName from BRT_AfterSaleOrderSheet 
                    left join FOT_User AS Maker on BRT_AfterSaleOrderSheet.MakerID = Maker.UserID 
                    left join FOT_User AS Auditor on BRT_AfterSaleOrderSheet.AuditorID = Auditor.UserID 
                    left join FOT_User AS Reviser on BRT_AfterSaleOrderSheet.ReviserID = Reviser.UserID 
                    left join FOT_Pos on FOT_Pos.PosID=BRT_AfterSaleOrderSheet.PosID 
                    where SheetID = '{0}'";
            // Detail rows gain color, goods group and related-unit names through left joins, so a
            // missing lookup leaves those columns null instead of dropping the row.
            DetailSQLFormat = @"Select BRT_AfterSaleOrderDetail.*,GoodsGroup.ColorGroupID ColorGroupID,Color.HelpCode AS ColorHelpCode,Color.Name AS ColorName,rel.RelName,
                    GoodsGroup.GoodsGroupCode GoodsGroupCode,GoodsGroup.GoodsGroupName GoodsGroupName,GoodsGroup.HelpCode  HelpCode,GoodsGroup.GSizeGID SizeGroupID  
                    from BRT_AfterSaleOrderDetail left join FGD_GoodsColor AS Color on BRT_AfterSaleOrderDetail.ColorID=Color.ID left join FGT_GoodsGroup AS GoodsGroup on 
                    BRT_AfterSaleOrderDetail.GoodsGroupID=GoodsGroup.GoodsGroupID left join FOT_RelatedUnit rel on BRT_AfterSaleOrderDetail.RelID=rel.RelID
                    where SheetID = '{0}' Order by BRT_AfterSaleOrderDetail.SheetID desc,BRT_AfterSaleOrderDetail.DetailID ";
            DetailPrintSQLFormat = @"Select BRT_AfterSaleOrderSheet.* from BRT_AfterSaleOrderSheet  where  BRT_AfterSaleOrderSheet.SheetID={0}";
            GridFirstEditFieldName = "HelpCode";
            ReportTemplateName = "";

            // The string holds pipe-separated pairs, each made of a grid field and the
            // table.column it is summed from.
            SheetSumFieldFormat = "Quantity,BRT_AfterSaleOrderDetail.Quantity|Amount,BRT_AfterSaleOrderDetail.Amount";
            SizeBandShowIndex = 5;
            SheetMastField = "PosID|门店";
            txt_SheetCodeControl = txt_SheetCode;
            icbe_StatusControl = icbe_Status;
            gc_DetailControl = gc_Detail;
            gv_DetailControl = gv_Detail;
            // This overrides the empty DecimalType that the designer gives rite_Quantity;
            // rite_Amount keeps the empty value.
            this.rite_Quantity.DecimalType = "1001";//设置数量栏取位方式
            FormCheckOut = true;

            Tables = new string[] { "BRT_AfterSaleOrderSheet", "BRT_AfterSaleOrderDetail", "BP_SheetEvent" }; // 更新的表名
            MainTableName = "BRT_AfterSaleOrderSheet";
            DetailTableName = "BRT_AfterSaleOrderDetail";
            ds = new DSF002();
            // The relation name as DataMember makes bsDetail show only the details of bsMain's
            // current row.
            bsDetail.DataMember = "BRT_AfterSaleOrderSheet_BRT_AfterSaleOrderDetail";

            base.InitData();
            this.VipCode.DataBindings.Add(new Binding("Text", this.bsMain, "VipCode", true));
            this.VipName.DataBindings.Add(new Binding("Text", this.bsMain, "VIPName", true));
            this.VipMoblie.DataBindings.Add(new Binding("Text", this.bsMain, "Mobile", true));
            this.de_SheetDate.DataBindings.Add(new Binding("EditValue", this.bsMain, "SheetDate", true));
            this.de_AccDate.DataBindings.Add(new Binding("EditValue", this.bsMain, "AccDate", true));
            this.de_EditDate.DataBindings.Add(new Binding("EditValue", this.bsMain, "EditDate", true));
            this.icbe_Status.DataBindings.Add(new Binding("EditValue", this.bsMain, "StatusID", true));
            this.txt_AuditorName.DataBindings.Add(new Binding("Text", this.bsMain, "AuditorName", true));
            this.txt_MakerName.DataBindings.Add(new Binding("Text", this.bsMain, "MakerName", true));
            this.txt_SheetCode.DataBindings.Add(new Binding("Text", this.bsMain, "SheetCode", true));
            this.txtRemark.DataBindings.Add(new Binding("Text", this.bsMain, "Remark", true));
            // Clears the EditDate display once it is bound, so no date shows before the sheet is
            // handled.
            this.de_EditDate.Text = null;
            // The keys are grid field names, so lookups open from the HelpCode and ColorHelpCode
            // cells.
            this.dictSMI["HelpCode"] = new SelectDataInfo(SelectPopupType.TextEdit_Goods, this.bsDetail, this.bsMain);
            this.dictSMI["ColorHelpCode"] = new SelectDataInfo(SelectPopupType.TextEdit_GoodsColor, this.bsDetail, this.bsMain);
            txt_PosName.SDI = new SelectDataInfo(SelectPopupType.TextEdit_Pos, this.bsMain, "");
            VipCode.SDI = new SelectDataInfo(SelectPopupType.TextEdit_Vip, this.bsMain, "");

            // The permission code is SheetCode plus "999", giving "50110999". With that permission
            // a new sheet opens at once, and its EditDate is set to DBNull so the handled date
            // stays empty until Handle fills it.
            if (ClientUtility.PermissionManage.Permission(SheetCode + "999", false))
            {
                NewSheet();
                ds.Tables[MainTableName].Rows[0]["EditDate"] = DBNull.Value;
            }
		}
        /// <summary>
        /// The checks run in order, and the first one that fails shows its message and returns
        /// false. base.CheckOK runs only after all of them pass.
        /// </summary>
        protected override bool CheckOK()
        {
            DataRowView dr = (DataRowView)bsMain.Current;
            // A PosID of "0" counts as no store chosen.
            if (dr["PosID"].ToString() == "0")
            {
                MessageBox.Show("门店不能为空");
                return false;
            }
            if (dr["Remark"].ToString()== "")
            {
                MessageBox.Show("备注不能为空");
                return false;
            }
            // bsDetail.Count covers only the current sheet's details, because bsDetail follows the
            // relation.
            if (bsDetail.Count == 0)
            {
                MessageBox.Show("单据明细条目不能为空");
                return false;
            }
            bool allDescribed = true;
            // This scans the whole detail table rather than bsDetail. Deleted rows are skipped
            // because reading their fields throws.
            foreach (DataRow drDetail in ds.Tables["BRT_AfterSaleOrderDetail"].Rows)
            {
                if (drDetail.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                // A DBNull value also converts to "", so a null description counts as missing.
                if (drDetail["Describe"].ToString() == "" )
                {
                    allDescribed = false;
                }
                
            }
            if (!allDescribed)
            {
                MessageBox.Show("商品问题描述不能为空");
                return false;
            }
            return base.CheckOK();
        }
        /// <summary>
        /// Detail rows are merged by GoodsGroupID and ColorID together with columns F1 to F20. If
        /// the merge throws, CheckData returns false with no message, and base.CheckData runs only
        /// after a merge that succeeds.
        /// </summary>
        public override bool CheckData()
        {
            try
            {
                if (ds != null)
                {
                    this.MergeRepeatDetail(new string[] { "GoodsGroupID", "ColorID" }
                    , new string[] { "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12", "F13", "F14", "F15", "F16", "F17", "F18", "F19", "F20" });
                }
            }
            catch
            {
                return false;
            }
            return base.CheckData();
        }

        /// <summary>
        /// Every header editor listed here follows canedit. The status-7 lock runs after
        /// base.SetControlEditStatus, so base cannot re-enable Handle or the Result column on a
        /// handled sheet.
        /// </summary>
        protected override void SetControlEditStatus(bool canedit)
        {
            this.de_SheetDate.Properties.ReadOnly = !canedit;
            this.de_AccDate.Properties.ReadOnly = !canedit;
            this.de_EditDate.Properties.ReadOnly = !canedit;
            this.txt_PosName.Properties.ReadOnly = !canedit;
            this.txt_SheetCode.Properties.ReadOnly = !canedit;
            this.VipCode.Properties.ReadOnly = !canedit;
            this.txtRemark.Properties.ReadOnly = !canedit;

            base.SetControlEditStatus(canedit);
            DataRowView dr = (DataRowView)bsMain.Current;
            // 7 is the last value in the icbe_Status item list, the same value
            // btn_Handle_EditValueChanged writes.
            if (dr["StatusID"].ToString() == "7")
            {
                btn_Handle.Text = "已处理";
                btn_Handle.Enabled = false;
                gv_Detail.Columns["Result"].OptionsColumn.AllowEdit = false;

            }
        }
        /// <summary>
        /// Although its name suggests otherwise, this handler is wired to btn_Handle.Click. It goes
        /// on only when StatusID is 1, the posted item in icbe_Status, and when every non-deleted
        /// detail row has a Result.
        /// </summary>
        private void btn_Handle_EditValueChanged(object sender, EventArgs e)
        {
            bool allHandled = true;
            DataRowView dr = (DataRowView)bsMain.Current;
            if (dr["StatusID"].ToString() != "1")
            {
                MessageBox.Show("请先过账再变更状态");
                return;
            }
            foreach (DataRow drDetail in ds.Tables["BRT_AfterSaleOrderDetail"].Rows)
            {
                if (drDetail.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                // Like Describe in CheckOK, a null Result converts to "" and blocks handling.
                if(drDetail["Result"].ToString() =="")
                {
                    allHandled = false;
                }
            }
            if (!allHandled)
            {
                MessageBox.Show("商品处理结果不能为空");
                return;
            }
            // The status, EditDate and ReviserID are all set on the row before Save(false), so the
            // saved row carries the handled state and the current user as reviser.
            dr["StatusID"] = 7;
            dr["EditDate"] = DateTime.Now;
            dr["ReviserID"] = ClientSys.User.UserID;
            btn_Handle.Text = "已处理";
            btn_Handle.Enabled = false;
            gv_Detail.Columns["Result"].OptionsColumn.AllowEdit = false;
            Save(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    /// <summary>
    /// Builds the header editors and the banded detail grid. The icbe_Status items 0 to 7 hold the
    /// StatusID codes compared in the code above. The rite_Amount KeyPress handler swallows '-'
    /// keystrokes. btn_Handle is added to panelControl2, and its Click is routed to
    /// btn_Handle_EditValueChanged.
    /// </summary>
    private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P050.M030.F003));
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txt_AuditorName = new DevExpress.XtraEditors.TextEdit();
            this.txt_MakerName = new DevExpress.XtraEditors.TextEdit();
            this.icbe_Status = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.de_SheetDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_SheetCode = new DevExpress.XtraEditors.ButtonEdit();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.txt_PosName = new HX.PublicModule.TextEditEx();
            this.VipCode = new HX.PublicModule.TextEditEx();
            this.gc_Detail = new DevExpress.XtraGrid.GridControl();
            this.gv_Detail = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colShowOrder = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colHelpCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colGoodsGroupName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colColorHelpCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colColorName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.ColRelName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDescribe = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colResult = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.VipName = new DevExpress.XtraEditors.TextEdit();
            this.VipMoblie = new DevExpress.XtraEditors.TextEdit();
            this.txtRemark = new DevExpress.XtraEditors.TextEdit();
            this.lblRemark = new DevExpress.XtraEditors.LabelControl();
            this.de_AccDate = new DevExpress.XtraEditors.DateEdit();
            this.lblAccDate = new DevExpress.XtraEditors.LabelControl();
            this.lblEditDate = new DevExpress.XtraEditors.LabelControl();
            this.de_EditDate = new DevExpress.XtraEditors.DateEdit();
            this.btn_Handle = new DevExpress.XtraEditors.SimpleButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.txt_AuditorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MakerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_SheetDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VipCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VipName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VipMoblie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_AccDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_EditDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btn_Handle);
            this.panelControl2.TabIndex = 15;
            this.panelControl2.Controls.SetChildIndex(this.btn_OK, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_UndoOK, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_Func, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_Print, 0);
            this.panelControl2.Controls.SetChildIndex(this.btn_Handle, 0);

            // btn_Func
            // 
            this.btn_Func.Location = new System.Drawing.Point(299, 11);
            this.btn_Func.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Func.Properties.Appearance.Options.UseFont = true;
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.de_EditDate);
            this.panelHead.Controls.Add(this.lblEditDate);
            this.panelHead.Controls.Add(this.de_AccDate);
            this.panelHead.Controls.Add(this.lblAccDate);
            this.panelHead.Controls.Add(this.txtRemark);
            this.panelHead.Controls.Add(this.lblRemark);
            this.panelHead.Controls.Add(this.VipMoblie);
            this.panelHead.Controls.Add(this.VipName);
            this.panelHead.Controls.Add(this.VipCode);
            this.panelHead.Controls.Add(this.labelControl7);
            this.panelHead.Controls.Add(this.txt_PosName);
            this.panelHead.Controls.Add(this.labelControl5);
            this.panelHead.Controls.Add(this.txt_AuditorName);
            this.panelHead.Controls.Add(this.txt_MakerName);
            this.panelHead.Controls.Add(this.icbe_Status);
            this.panelHead.Controls.Add(this.de_SheetDate);
            this.panelHead.Controls.Add(this.labelControl4);
            this.panelHead.Controls.Add(this.labelControl3);
            this.panelHead.Controls.Add(this.labelControl6);
            this.panelHead.Controls.Add(this.labelControl2);
            this.panelHead.Controls.Add(this.labelControl1);
            this.panelHead.Controls.Add(this.txt_SheetCode);
            this.panelHead.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panelHead.Size = new System.Drawing.Size(1016, 82);
            this.panelHead.TabIndex = 13;
            this.panelHead.Controls.SetChildIndex(this.txt_SheetCode, 0);
            this.panelHead.Controls.SetChildIndex(this.labelControl1, 0);
            this.panelHead.Controls.SetChildIndex(this.labelControl2, 0);
            this.panelHead.Controls.SetChildIndex(this.labelControl6, 0);
            this.panelHead.Controls.SetChildIndex(this.labelControl3, 0);
            this.panelHead.Controls.SetChildIndex(this.labelControl4, 0);
            this.panelHead.Controls.SetChildIndex(this.de_SheetDate, 0);
            this.panelHead.Controls.SetChildIndex(this.icbe_Status, 0);
            this.panelHead.Controls.SetChildIndex(this.txt_MakerName, 0);
            this.panelHead.Controls.SetChildIndex(this.txt_AuditorName, 0);
            this.panelHead.Controls.SetChildIndex(this.labelControl5, 0);
            this.panelHead.Controls.SetChildIndex(this.txt_PosName, 0);
            this.panelHead.Controls.SetChildIndex(this.labelControl7, 0);
            this.panelHead.Controls.SetChildIndex(this.VipCode, 0);
            this.panelHead.Controls.SetChildIndex(this.VipName, 0);
            this.panelHead.Controls.SetChildIndex(this.VipMoblie, 0);
            this.panelHead.Controls.SetChildIndex(this.lblRemark, 0);
            this.panelHead.Controls.SetChildIndex(this.txtRemark, 0);
            this.panelHead.Controls.SetChildIndex(this.lblAccDate, 0);
            this.panelHead.Controls.SetChildIndex(this.de_AccDate, 0);
            this.panelHead.Controls.SetChildIndex(this.lblEditDate, 0);
            this.panelHead.Controls.SetChildIndex(this.de_EditDate, 0);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(17, 35);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 108;
            this.labelControl5.Text = "维修门店：";
            // 
            // txt_AuditorName
            // 
            this.txt_AuditorName.Enabled = false;
            this.txt_AuditorName.Location = new System.Drawing.Point(520, 32);
            this.txt_AuditorName.Name = "txt_AuditorName";
            this.txt_AuditorName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_AuditorName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_AuditorName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_AuditorName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_AuditorName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_AuditorName.Size = new System.Drawing.Size(138, 21);
            this.txt_AuditorName.TabIndex = 3;
            // 
            // txt_MakerName
            // 
            this.txt_MakerName.Enabled = false;
            this.txt_MakerName.Location = new System.Drawing.Point(520, 7);
            this.txt_MakerName.Name = "txt_MakerName";
            this.txt_MakerName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_MakerName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_MakerName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_MakerName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_MakerName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_MakerName.Size = new System.Drawing.Size(138, 21);
            this.txt_MakerName.TabIndex = 8;
            // 
            // icbe_Status
            // 
            this.icbe_Status.Enabled = false;
            this.icbe_Status.Location = new System.Drawing.Point(739, 7);
            this.icbe_Status.Name = "icbe_Status";
            this.icbe_Status.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_Status.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.icbe_Status.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐发出", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤消过帐发出", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐失败", 6, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已处理", 7, -1)});
            this.icbe_Status.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.icbe_Status.Size = new System.Drawing.Size(138, 21);
            this.icbe_Status.TabIndex = 4;
            // 
            // de_SheetDate
            // 
            this.de_SheetDate.EditValue = null;
            this.de_SheetDate.Location = new System.Drawing.Point(306, 7);
            this.de_SheetDate.Name = "de_SheetDate";
            this.de_SheetDate.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.de_SheetDate.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.de_SheetDate.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.de_SheetDate.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.de_SheetDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.de_SheetDate.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.de_SheetDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.de_SheetDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.de_SheetDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.de_SheetDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.de_SheetDate.Size = new System.Drawing.Size(150, 21);
            this.de_SheetDate.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(467, 36);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 97;
            this.labelControl4.Text = "审核人：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(467, 11);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 96;
            this.labelControl3.Text = "制单人：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(674, 11);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 95;
            this.labelControl6.Text = "单据状态：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(241, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 94;
            this.labelControl2.Text = "制单日期：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 100;
            this.labelControl1.Text = "单据编号：";
            // 
            // txt_SheetCode
            // 
            this.txt_SheetCode.Location = new System.Drawing.Point(77, 7);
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
            this.txt_SheetCode.Size = new System.Drawing.Size(150, 21);
            this.txt_SheetCode.TabIndex = 1;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand2";
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.Width = 1092;
            // 
            // txt_PosName
            // 
            this.txt_PosName.AllowNull = false;
            this.txt_PosName.EnterMoveNextControl = true;
            this.txt_PosName.InputMember = "PosCode";
            this.txt_PosName.IsSearch = false;
            this.txt_PosName.Location = new System.Drawing.Point(77, 31);
            this.txt_PosName.Name = "txt_PosName";
            this.txt_PosName.NextControl = this.VipCode;
            this.txt_PosName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt_PosName.SDI = null;
            this.txt_PosName.ShowMember = "PosName";
            this.txt_PosName.Size = new System.Drawing.Size(150, 21);
            this.txt_PosName.TabIndex = 5;
            this.txt_PosName.ValueList = null;
            // 
            // VipCode
            // 
            this.VipCode.AllowNull = false;
            this.VipCode.InputMember = "VipCode";
            this.VipCode.IsSearch = false;
            this.VipCode.Location = new System.Drawing.Point(78, 56);
            this.VipCode.Name = "VipCode";
            this.VipCode.NextControl = this.txtRemark;
            this.VipCode.SDI = null;
            this.VipCode.ShowMember = "VipCode";
            this.VipCode.Size = new System.Drawing.Size(100, 21);
            this.VipCode.TabIndex = 140;
            this.VipCode.ValueList = ((System.Collections.Hashtable)(resources.GetObject("VipCode.ValueList")));
            // 
            // gc_Detail
            // 
            this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Detail.EmbeddedNavigator.Name = "";
            this.gc_Detail.Location = new System.Drawing.Point(0, 82);
            this.gc_Detail.MainView = this.gv_Detail;
            this.gc_Detail.Name = "gc_Detail";
            this.gc_Detail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Quantity,
            this.rite_Amount});
            this.gc_Detail.Size = new System.Drawing.Size(1016, 395);
            this.gc_Detail.TabIndex = 14;
            this.gc_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Detail});
            // 
            // gv_Detail
            // 
            this.gv_Detail.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand3,
            this.gridBand4,
            this.gridBand6,
            this.gridBand7,
            this.gridBand8,
            this.gridBand11,
            this.gridBand9,
            this.gridBand5,
            this.gridBand10});
            this.gv_Detail.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colShowOrder,
            this.colHelpCode,
            this.colGoodsGroupName,
            this.colQuantity,
            this.colAmount,
            this.colColorHelpCode,
            this.colColorName,
            this.colDescribe,
            this.colResult,
            this.ColRelName});
            this.gv_Detail.GridControl = this.gc_Detail;
            this.gv_Detail.Name = "gv_Detail";
            this.gv_Detail.OptionsView.ColumnAutoWidth = false;
            this.gv_Detail.OptionsView.ShowFooter = true;
            this.gv_Detail.OptionsView.ShowGroupPanel = false;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "序号";
            this.gridBand1.Columns.Add(this.colShowOrder);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Width = 75;
            // 
            // colShowOrder
            // 
            this.colShowOrder.Caption = "序号";
            this.colShowOrder.FieldName = "ShowOrder";
            this.colShowOrder.Name = "colShowOrder";
            this.colShowOrder.OptionsColumn.ReadOnly = true;
            this.colShowOrder.Visible = true;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "助记码";
            this.gridBand3.Columns.Add(this.colHelpCode);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.Width = 75;
            // 
            // colHelpCode
            // 
            this.colHelpCode.Caption = "助记码";
            this.colHelpCode.FieldName = "HelpCode";
            this.colHelpCode.Name = "colHelpCode";
            this.colHelpCode.Visible = true;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "款号";
            this.gridBand4.Columns.Add(this.colGoodsGroupName);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.Width = 75;
            // 
            // colGoodsGroupName
            // 
            this.colGoodsGroupName.Caption = "款号";
            this.colGoodsGroupName.FieldName = "GoodsGroupName";
            this.colGoodsGroupName.Name = "colGoodsGroupName";
            this.colGoodsGroupName.OptionsColumn.ReadOnly = true;
            this.colGoodsGroupName.Visible = true;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "颜色助记码";
            this.gridBand6.Columns.Add(this.colColorHelpCode);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.Width = 75;
            // 
            // colColorHelpCode
            // 
            this.colColorHelpCode.Caption = "颜色助记码";
            this.colColorHelpCode.FieldName = "ColorHelpCode";
            this.colColorHelpCode.Name = "colColorHelpCode";
            this.colColorHelpCode.Visible = true;
            // 
            // gridBand7
            // 
            this.gridBand7.Caption = "颜色";
            this.gridBand7.Columns.Add(this.colColorName);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Width = 75;
            // 
            // colColorName
            // 
            this.colColorName.Caption = "颜色";
            this.colColorName.FieldName = "ColorName";
            this.colColorName.Name = "colColorName";
            this.colColorName.OptionsColumn.ReadOnly = true;
            this.colColorName.Visible = true;
            // 
            // gridBand8
            // 
            this.gridBand8.Caption = "数量";
            this.gridBand8.Columns.Add(this.colQuantity);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.Width = 75;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "数量";
            this.colQuantity.ColumnEdit = this.rite_Quantity;
            this.colQuantity.DisplayFormat.FormatString = "{0:N0}";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.ReadOnly = true;
            this.colQuantity.SummaryItem.DisplayFormat = "{0:N0}";
            this.colQuantity.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colQuantity.Visible = true;
            // 
            // rite_Quantity
            // 
            this.rite_Quantity.AutoHeight = false;
            this.rite_Quantity.DecimalType = "";
            this.rite_Quantity.Dot = -1;
            this.rite_Quantity.Mask.EditMask = "f2";
            this.rite_Quantity.MaskType = "f";
            this.rite_Quantity.Name = "rite_Quantity";
            this.rite_Quantity.Rounding = "A";
            // 
            // gridBand11
            // 
            this.gridBand11.Caption = "售后金额";
            this.gridBand11.Columns.Add(this.colAmount);
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.Width = 75;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "售后金额";
            this.colAmount.ColumnEdit = this.rite_Amount;
            this.colAmount.DisplayFormat.FormatString = "{0:N2}";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.SummaryItem.DisplayFormat = "{0:N2}";
            this.colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAmount.Visible = true;
            // 
            // rite_Amount
            // 
            this.rite_Amount.AutoHeight = false;
            this.rite_Amount.DecimalType = "";
            this.rite_Amount.Dot = -1;
            this.rite_Amount.Mask.EditMask = "f2";
            this.rite_Amount.MaskType = "f";
            this.rite_Amount.Name = "rite_Amount";
            this.rite_Amount.Rounding = "A";
            this.rite_Amount.KeyPress += delegate(object sender, KeyPressEventArgs e)
            {
                if (e.KeyChar == '-')
                    e.Handled= true;
            };
            // 
            // gridBand9
            // 
            this.gridBand9.Caption = "供应商";
            this.gridBand9.Columns.Add(this.ColRelName);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.Width = 75;
            // 
            // ColRelName
            // 
            this.ColRelName.Caption = "供应商";
            this.ColRelName.FieldName = "RelName";
            this.ColRelName.Name = "ColRelName";
            this.ColRelName.OptionsColumn.ReadOnly = true;
            this.ColRelName.Visible = true;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "商品问题描述";
            this.gridBand5.Columns.Add(this.colDescribe);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.Width = 150;
            // 
            // colDescribe
            // 
            this.colDescribe.Caption = "商品问题描述";
            this.colDescribe.FieldName = "Describe";
            this.colDescribe.Name = "colDescribe";
            this.colDescribe.Visible = true;
            this.colDescribe.Width = 150;
            // 
            // gridBand10
            // 
            this.gridBand10.Caption = "商品处理结果";
            this.gridBand10.Columns.Add(this.colResult);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.Width = 150;
            // 
            // colResult
            // 
            this.colResult.Caption = "商品处理结果";
            this.colResult.FieldName = "Result";
            this.colResult.Name = "colResult";
            this.colResult.Visible = true;
            this.colResult.Width = 150;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(16, 60);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 14);
            this.labelControl7.TabIndex = 109;
            this.labelControl7.Text = "会员信息：";
            // 
            // VipName
            // 
            this.VipName.Enabled = false;
            this.VipName.Location = new System.Drawing.Point(278, 56);
            this.VipName.Name = "VipName";
            this.VipName.Size = new System.Drawing.Size(178, 21);
            this.VipName.TabIndex = 138;
            // 
            // VipMoblie
            // 
            this.VipMoblie.Enabled = false;
            this.VipMoblie.Location = new System.Drawing.Point(178, 56);
            this.VipMoblie.Name = "VipMoblie";
            this.VipMoblie.Size = new System.Drawing.Size(100, 21);
            this.VipMoblie.TabIndex = 139;
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(519, 56);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txtRemark.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtRemark.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtRemark.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtRemark.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtRemark.Size = new System.Drawing.Size(358, 21);
            this.txtRemark.TabIndex = 142;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(478, 59);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(36, 14);
            this.lblRemark.TabIndex = 114;
            this.lblRemark.Text = "备注：";
            // 
            // de_AccDate
            // 
            this.de_AccDate.EditValue = null;
            this.de_AccDate.Location = new System.Drawing.Point(306, 31);
            this.de_AccDate.Name = "de_AccDate";
            this.de_AccDate.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.de_AccDate.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.de_AccDate.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.de_AccDate.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.de_AccDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.de_AccDate.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.de_AccDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.de_AccDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.de_AccDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.de_AccDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.de_AccDate.Size = new System.Drawing.Size(150, 21);
            this.de_AccDate.TabIndex = 115;
            // 
            // lblAccDate
            // 
            this.lblAccDate.Location = new System.Drawing.Point(241, 35);
            this.lblAccDate.Name = "lblAccDate";
            this.lblAccDate.Size = new System.Drawing.Size(60, 14);
            this.lblAccDate.TabIndex = 116;
            this.lblAccDate.Text = "过账日期：";
            // 
            // lblEditDate
            // 
            this.lblEditDate.Location = new System.Drawing.Point(674, 36);
            this.lblEditDate.Name = "lblEditDate";
            this.lblEditDate.Size = new System.Drawing.Size(60, 14);
            this.lblEditDate.TabIndex = 118;
            this.lblEditDate.Text = "处理日期：";
            // 
            // de_EditDate
            // 
            this.de_EditDate.EditValue = null;
            this.de_EditDate.Location = new System.Drawing.Point(739, 31);
            this.de_EditDate.Name = "de_EditDate";
            this.de_EditDate.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.de_EditDate.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.de_EditDate.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.de_EditDate.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.de_EditDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.de_EditDate.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.de_EditDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.de_EditDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.de_EditDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.de_EditDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.de_EditDate.Size = new System.Drawing.Size(138, 21);
            this.de_EditDate.TabIndex = 140;
            // 
            // btn_Handle
            // 
            this.btn_Handle.Location = new System.Drawing.Point(398, 12);
            this.btn_Handle.Name = "btn_Handle";
            this.btn_Handle.Size = new System.Drawing.Size(75, 23);
            this.btn_Handle.TabIndex = 103;
            this.btn_Handle.Text = "处理";
            this.btn_Handle.Click += new System.EventHandler(this.btn_Handle_EditValueChanged);
            // 
            // F003
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 517);
            this.Controls.Add(this.gc_Detail);
            this.Name = "F003";
            this.Text = "F003";
            this.Controls.SetChildIndex(this.pop_Send, 0);
            this.Controls.SetChildIndex(this.panelHead, 0);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.gc_Detail, 0);
            this.Controls.SetChildIndex(this.pop_Func, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bsMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHead)).EndInit();
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Func)).EndInit();
            this.pop_Func.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pop_Send)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_AuditorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MakerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_SheetDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PosName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VipCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VipName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VipMoblie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_AccDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_EditDate.Properties)).EndInit();
            this.ResumeLayout(false);

		}
    }
}
