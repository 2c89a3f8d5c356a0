/*
 * Shows a mall store statement grid for one selected store and a date range, with each sale row's
 * mall deduction and mall-borne amount worked out on the client. InitData binds the grid through
 * bsMain to the PosSheet table of the typed dataset and sets editor precision, footer formats and
 * the store picker filter. Search reads the store's base SpentPoint, then runs three named
 * queries, each after SearchCond refills the shared parName and parValue lists. It merges their
 * results into ds and fills ActAmount and ShopAmount row by row. Any exception empties the dataset
 * and shows the message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DateEdit = DevExpress.XtraEditors.DateEdit;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ClientUtility;
using HX.PublicModule;
using P001.M080;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using P001;
using System.Collections;

namespace P050.M050
{
    /// <summary>
    /// 50050、商场店铺对账单_F001
    /// </summary>
    public class F001 : HX.PublicModule.FormBase
    {
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraGrid.Columns.GridColumn colPosName;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricb_StatusID;
        private BindingSource bsMain = new BindingSource();
        private GridColumn colGCodeCode;
        private GridColumn colQuantity;
        private PanelControl panelControl2;
        private DateEdit de_EndDate;
        private DateEdit de_StartDate;
        private LabelControl labelControl12;
        private LabelControl labelControl11;
        private P001.M010.PopupContainerEditBase pceb_Pos;
        private LabelControl labelControl10;
        private GridColumn colAmount;
        /// <summary>
        /// Parallel lists read by LoadDS: the name at each index pairs with the value at the same
        /// index, so entries must always be added in pairs.
        /// </summary>
        private ArrayList parName = new ArrayList();
        private ArrayList parValue = new ArrayList();
        private GridColumn colActAmount;
        private GridColumn colShopAmount;
        private GridColumn colSumAmount;
        private GridColumn colSheetDate;
        private GridColumn colCardCode;
        private GridColumn colPrice;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public F001()
        {
            // InitData must run after InitializeComponent, since it sets properties on the
            // controls created there.
            InitializeComponent();
            this.InitData();
        }

        public override void InitData()
        {
            this.SheetName = "50050、商场店铺对账单";
            this.Name = "F001";
            this.da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            this.ds = new DSF001();
            // The grid shows only the PosSheet table; Search reads ActPoint and ShopRatio just as
            // lookups.
            this.bsMain.DataSource = this.ds;
            this.bsMain.DataMember = "PosSheet";
            this.gc.DataSource = this.bsMain;
            this.de_StartDate.EditValue = ClientSys.User.DDate;
            this.de_EndDate.EditValue = ClientSys.User.DDate;
            //门店
            this.pceb_Pos.DataMember = "PosName";
            // Mapping PosID here is what lets Search read ValueList["PosID"] once a store is
            // picked.
            this.pceb_Pos.FieldsList = new P001.M010.Fields[]{
                new P001.M010.Fields("PosID", "PosID"),
                    new P001.M010.Fields("PosName", "PosName")};
            this.pceb_Pos.PopupTypeStyle = P001.M010.PopupType.ONLY_MENDIAN;
            // The leading " and " means this text is appended to an existing filter clause of the
            // popup's query.
            this.pceb_Pos.WhereString = " and FOD_PosType.IsDisc = 1 ";
            // The same code is given to the cell editor and, below, to GetSumFormat, so a column's
            // cells and its footer sum share one format.
            this.rite_Quantity.DecimalType = "1001";
            this.rite_Price.DecimalType = "1002";
            this.rite_Amount.DecimalType = "1003";
            this.colQuantity.SummaryItem.DisplayFormat = "数量合计:" + SysOptionManage.GetSumFormat("1001");
            this.colAmount.SummaryItem.DisplayFormat = "金额合计:" + SysOptionManage.GetSumFormat("1003");
            this.colActAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
            this.colShopAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
            this.colSumAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
            //----初始化控件格式
            this.de_StartDate.Text = System.DateTime.Now.ToShortDateString();
            this.de_EndDate.Text = System.DateTime.Now.ToShortDateString();
            // Widened so the row numbers drawn by the handler below fit in the indicator column.
            this.gv.IndicatorWidth = 30;
            this.gv.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(gridView1_CustomDrawRowIndicator);
        }
        #region 事件.gridView1_CustomDrawRowIndicator
        private void gridView1_CustomDrawRowIndicator(object sender,
            RowIndicatorCustomDrawEventArgs e)
        {
            int rows = e.RowHandle;
            // Only data rows have non-negative handles; other rows keep their default text. Handle
            // 0 shows "1", handle 4 shows "5".
            if (rows >= 0)
            {
                rows = rows + 1;
                e.Info.DisplayText = rows.ToString();
            }
            // Clearing the image index stops the indicator from drawing its default icon, so only
            // the number shows.
            e.Info.ImageIndex = -1;
        }
        #endregion
        /// <summary>
        /// FormLoad事件.
        /// </summary>
        public override void LoadForm()
        {
        }

        /// <summary>
        /// 搜索条件
        /// </summary>
        private void SearchCond(string date, string posid)
        {
            // Rebuilt from scratch on every call, giving five pairs in a fixed order: @posid,
            // @cond1, @cond2, @StartDate, @EndDate. The date parameters carry the editors' raw
            // EditValue, which may be null.
            this.parName.Clear();
            this.parValue.Clear();
            this.parName.Add("@posid");
            this.parValue.Add(posid);
            // @cond1 depends on the start box and @cond2 on the end box, but both take the same
            // column text. With only a start date and "BRT_PosSheet.SheetDate", @cond1 is that
            // text and @cond2 is "".
            if (this.de_StartDate.EditValue != null
                && this.de_StartDate.Text.Trim() != "")
            {
                this.parName.Add("@cond1");
                this.parValue.Add(date);
            }
            else
            {
                this.parName.Add("@cond1");
                this.parValue.Add("");
            }
            if (this.de_EndDate.EditValue != null
                && this.de_EndDate.Text.Trim() != "")
            {
                this.parName.Add("@cond2");
                this.parValue.Add(date);
            }
            else
            {
                this.parName.Add("@cond2");
                this.parValue.Add("");
            }
            this.parName.Add("@StartDate");
            this.parValue.Add(this.de_StartDate.EditValue);
            this.parName.Add("@EndDate");
            this.parValue.Add(this.de_EndDate.EditValue);
        }
        #region Search 搜索
        /// <summary>
        /// 搜索且初始化表单数据
        /// </summary>
        public override void Search()
        {
            #region 搜索
            try
            {
                // With no store chosen the whole search is skipped, so the grid keeps whatever it
                // showed before.
                if (pceb_Pos.ValueList.Count > 0)
                {
                    //取商场基础扣点
                    string posid = pceb_Pos.ValueList["PosID"].ToString();
                    // Quotes in the id are doubled before it goes into the SQL text. The result
                    // may be null or DBNull when the store has no row or no value.
                    object posCode = this.da.GetFieldValue(ClientSys.User.HostName,
                        "Select SpentPoint from FOT_Pos where FOT_Pos.PosID = '" + posid.Replace("'", "''") + "'");
                    // Cleared first so the merges do not mix with the previous search's rows.
                    this.ds.Clear();
                    // SearchCond is called again before each query because the column text passed
                    // in @cond1 and @cond2 differs per query.
                    this.SearchCond("BRT_PosSheet.SheetDate", posid);
                    this.ds.Merge(this.da.LoadDS(ClientSys.User.HostName, "Search_50050_1", this.parName, this.parValue));
                    
                    this.SearchCond("BRT_ActPointSheet.SheetDate", posid);
                    this.ds.Merge(this.da.LoadDS(ClientSys.User.HostName, "Search_50050_2", this.parName, this.parValue));
                    
                    this.SearchCond("BRT_ShopRatioSheet.SheetDate", posid);
                    this.ds.Merge(this.da.LoadDS(ClientSys.User.HostName, "Search_50050_3", this.parName, this.parValue));
                    //商场扣点/商场承担
                    for (int i = 0; i < ds.Tables["PosSheet"].Rows.Count; i++)
                    {
                        string goodsId = ds.Tables["PosSheet"].Rows[i]["GoodsID"].ToString();
                        // If several rows share the GoodsID, only the first match is used.
                        DataRow[] drs = ds.Tables["ActPoint"].Select("GoodsID = '" + goodsId + "'");
                        //存在单品扣点
                        if (drs.Length > 0)
                        {
                            // Points is a percentage: Amount 200 with Points 15 gives ActAmount
                            // 30.
                            ds.Tables["PosSheet"].Rows[i]["ActAmount"] = 
                                Convert.ToDecimal(ds.Tables["PosSheet"].Rows[i]["Amount"])
                                * Convert.ToDecimal(drs[0]["Points"]) / 100;
                        }
                        else
                        {
                            // With no item-specific rate, the store's SpentPoint is used.
                            // Convert.ToDecimal on DBNull throws, and the catch below then
                            // stops the loop, clears the result and reports the error.
                            ds.Tables["PosSheet"].Rows[i]["ActAmount"] = 
                                Convert.ToDecimal(ds.Tables["PosSheet"].Rows[i]["Amount"])
                                * Convert.ToDecimal(posCode) / 100;
                        }
                        string cardId = ds.Tables["PosSheet"].Rows[i]["CardID"].ToString();
                        // Without a matching CardID row, ShopAmount keeps the value the query
                        // loaded.
                        DataRow[] drs1 = ds.Tables["ShopRatio"].Select("CardID = '" + cardId + "'");
                        //存在商场承担变动单
                        if (drs1.Length > 0)
                        {
                            // Ratios is a percentage of the discount: DiscountAmount 50 with
                            // Ratios 40 gives ShopAmount 20.
                            ds.Tables["PosSheet"].Rows[i]["ShopAmount"] =
                                Convert.ToDecimal(ds.Tables["PosSheet"].Rows[i]["DiscountAmount"])
                                * Convert.ToDecimal(drs1[0]["Ratios"]) / 100;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Clearing here drops rows already merged or adjusted before the failure, so a
                // partial statement is not left on screen.
                this.ds.Clear();
                MessageBox.Show(ex.Message);
            }
            #endregion
        }

        #endregion

        #region Dispose
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放</param>
        protected override void Dispose(bool disposing)
        {
            // The null check guards the field, which starts as null.
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Designer layout: the top panel holds the store picker and the date range, the grid fills
        /// the rest, every column is read-only, and the quantity and amount columns have sum
        /// footers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F001));
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPosName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGCodeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.colActAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShopAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSumAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSheetDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCardCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Price = new P001.M080.RepositoryItemTextEditDecimal();
            this.ricb_StatusID = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.pceb_Pos = new P001.M010.PopupContainerEditBase();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.de_EndDate = new DevExpress.XtraEditors.DateEdit();
            this.de_StartDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricb_StatusID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.pceb_Pos.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_EndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_StartDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gc
            // 
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc.EmbeddedNavigator.Name = "";
            this.gc.Location = new System.Drawing.Point(0, 36);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricb_StatusID,
            this.rite_Amount,
            this.rite_Quantity,
            this.rite_Price});
            this.gc.Size = new System.Drawing.Size(1011, 566);
            this.gc.TabIndex = 12;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPosName,
            this.colGoodsCode,
            this.colGCodeCode,
            this.colQuantity,
            this.colAmount,
            this.colActAmount,
            this.colShopAmount,
            this.colSumAmount,
            this.colSheetDate,
            this.colCardCode,
            this.colPrice});
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            this.gv.OptionsView.ShowDetailButtons = false;
            this.gv.OptionsView.ShowFooter = true;
            this.gv.OptionsView.ShowGroupPanel = false;
            // 
            // colPosName
            // 
            this.colPosName.Caption = "门店";
            this.colPosName.FieldName = "PosName";
            this.colPosName.Name = "colPosName";
            this.colPosName.OptionsColumn.ReadOnly = true;
            this.colPosName.Visible = true;
            this.colPosName.VisibleIndex = 1;
            // 
            // colGoodsCode
            // 
            this.colGoodsCode.Caption = "款号";
            this.colGoodsCode.FieldName = "GoodsCode";
            this.colGoodsCode.Name = "colGoodsCode";
            this.colGoodsCode.OptionsColumn.ReadOnly = true;
            this.colGoodsCode.Visible = true;
            this.colGoodsCode.VisibleIndex = 3;
            // 
            // colGCodeCode
            // 
            this.colGCodeCode.Caption = "条码";
            this.colGCodeCode.FieldName = "GCodeCode";
            this.colGCodeCode.Name = "colGCodeCode";
            this.colGCodeCode.OptionsColumn.ReadOnly = true;
            this.colGCodeCode.Visible = true;
            this.colGCodeCode.VisibleIndex = 4;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "数量";
            this.colQuantity.ColumnEdit = this.rite_Quantity;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.ReadOnly = true;
            this.colQuantity.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 6;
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
            // colAmount
            // 
            this.colAmount.Caption = "销售金额";
            this.colAmount.ColumnEdit = this.rite_Amount;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.ReadOnly = true;
            this.colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 7;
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
            // colActAmount
            // 
            this.colActAmount.Caption = "商场扣点金额";
            this.colActAmount.ColumnEdit = this.rite_Amount;
            this.colActAmount.FieldName = "ActAmount";
            this.colActAmount.Name = "colActAmount";
            this.colActAmount.OptionsColumn.ReadOnly = true;
            this.colActAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colActAmount.Visible = true;
            this.colActAmount.VisibleIndex = 8;
            // 
            // colShopAmount
            // 
            this.colShopAmount.Caption = "商场承担金额";
            this.colShopAmount.ColumnEdit = this.rite_Amount;
            this.colShopAmount.FieldName = "ShopAmount";
            this.colShopAmount.Name = "colShopAmount";
            this.colShopAmount.OptionsColumn.ReadOnly = true;
            this.colShopAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colShopAmount.Visible = true;
            this.colShopAmount.VisibleIndex = 9;
            // 
            // colSumAmount
            // 
            this.colSumAmount.Caption = "小计";
            this.colSumAmount.ColumnEdit = this.rite_Amount;
            this.colSumAmount.FieldName = "SumAmount";
            this.colSumAmount.Name = "colSumAmount";
            this.colSumAmount.OptionsColumn.ReadOnly = true;
            this.colSumAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colSumAmount.Visible = true;
            this.colSumAmount.VisibleIndex = 10;
            // 
            // colSheetDate
            // 
            this.colSheetDate.Caption = "日期";
            this.colSheetDate.FieldName = "SheetDate";
            this.colSheetDate.Name = "colSheetDate";
            this.colSheetDate.OptionsColumn.ReadOnly = true;
            this.colSheetDate.SummaryItem.DisplayFormat = "合计";
            this.colSheetDate.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.colSheetDate.Visible = true;
            this.colSheetDate.VisibleIndex = 0;
            // 
            // colCardCode
            // 
            this.colCardCode.Caption = "会员卡";
            this.colCardCode.FieldName = "CardCode";
            this.colCardCode.Name = "colCardCode";
            this.colCardCode.OptionsColumn.ReadOnly = true;
            this.colCardCode.Visible = true;
            this.colCardCode.VisibleIndex = 2;
            // 
            // colPrice
            // 
            this.colPrice.Caption = "零售价";
            this.colPrice.ColumnEdit = this.rite_Price;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.ReadOnly = true;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 5;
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
            // ricb_StatusID
            // 
            this.ricb_StatusID.AutoHeight = false;
            this.ricb_StatusID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricb_StatusID.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐发出", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤消过帐发出", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐失败", 6, -1)});
            this.ricb_StatusID.Name = "ricb_StatusID";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.pceb_Pos);
            this.panelControl2.Controls.Add(this.labelControl10);
            this.panelControl2.Controls.Add(this.de_EndDate);
            this.panelControl2.Controls.Add(this.de_StartDate);
            this.panelControl2.Controls.Add(this.labelControl12);
            this.panelControl2.Controls.Add(this.labelControl11);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1011, 36);
            this.panelControl2.TabIndex = 11;
            this.panelControl2.Text = "panelControl2";
            // 
            // pceb_Pos
            // 
            this.pceb_Pos.DataMember = "";
            this.pceb_Pos.DataSource = null;
            this.pceb_Pos.FieldsList = null;
            this.pceb_Pos.FilterString = "";
            this.pceb_Pos.InitDataSet = null;
            this.pceb_Pos.Location = new System.Drawing.Point(68, 5);
            this.pceb_Pos.Name = "pceb_Pos";
            this.pceb_Pos.PopupTypeStyle = P001.M010.PopupType.ALL;
            // 
            // pceb_Pos.Properties
            // 
            this.pceb_Pos.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.pceb_Pos.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.pceb_Pos.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.pceb_Pos.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.pceb_Pos.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.pceb_Pos.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.pceb_Pos.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.pceb_Pos.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.pceb_Pos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_Pos.Properties.PopupSizeable = false;
            this.pceb_Pos.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_Pos.Properties.ShowPopupCloseButton = false;
            this.pceb_Pos.Properties.ShowPopupShadow = false;
            this.pceb_Pos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_Pos.Size = new System.Drawing.Size(180, 21);
            this.pceb_Pos.TabIndex = 32;
            this.pceb_Pos.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_Pos.ValueList")));
            this.pceb_Pos.WhereString = "";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(32, 9);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(36, 14);
            this.labelControl10.TabIndex = 33;
            this.labelControl10.Text = "门店：";
            // 
            // de_EndDate
            // 
            this.de_EndDate.EditValue = null;
            this.de_EndDate.Location = new System.Drawing.Point(510, 5);
            this.de_EndDate.Name = "de_EndDate";
            this.de_EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_EndDate.Size = new System.Drawing.Size(180, 21);
            this.de_EndDate.TabIndex = 7;
            // 
            // de_StartDate
            // 
            this.de_StartDate.EditValue = null;
            this.de_StartDate.Location = new System.Drawing.Point(290, 5);
            this.de_StartDate.Name = "de_StartDate";
            this.de_StartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_StartDate.Size = new System.Drawing.Size(180, 21);
            this.de_StartDate.TabIndex = 7;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(486, 9);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(24, 14);
            this.labelControl12.TabIndex = 6;
            this.labelControl12.Text = "到：";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(266, 9);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(24, 14);
            this.labelControl11.TabIndex = 6;
            this.labelControl11.Text = "从：";
            // 
            // F001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1011, 602);
            this.Controls.Add(this.gc);
            this.Controls.Add(this.panelControl2);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "F001";
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricb_StatusID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.pceb_Pos.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_EndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_StartDate.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
