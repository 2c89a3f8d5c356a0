/*
 * Edits the detail part of a gift promotion sheet. Header editors are bound to the current
 * bsHeader row, one grid edits promotion ranges (BRT_PromotionRang1) and a second grid edits gifts
 * (BRT_PromotionGifts), all from one DataSet passed in by the caller. The overrides of the
 * F002C000 members add placeholder rows only while the header's StatusID is Status.Hold, and they
 * number each new row per SheetID through GetMaxID. CheckOK runs the save rules on both grids in a
 * fixed order and stops at the first failure. Importing takes two steps: SendFromCase picks a
 * target table and opens an import form, then its callback importEvent maps each incoming
 * RangeCode and TypeCode through a cache that GetRang fills, adds the rows and saves, or removes
 * them again through RollBack on failure.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using RemotingUtility;
using DevReport;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using ClientUtility;
using ClientSys;

namespace P050.M020
{
	/// <summary>
	/// F002C005 的摘要说明。
	/// </summary>
	public class F002C005 : P050.M020.F002C000
	{
		/// <summary>
		/// The current item of bsHeader is the sheet header row as a DataRowView. Methods read
		/// SheetID, StatusID, PromTypeID and PrintCount from it, and its SheetID limits the Select,
		/// Compute and RowFilter calls on the detail tables to this sheet.
		/// </summary>
		private System.Windows.Forms.BindingSource bsHeader;
        private System.Windows.Forms.BindingSource bsRange1;
        private System.Windows.Forms.BindingSource bsGifts;
        /// <summary>
        /// Shared DataSet supplied by the caller. It must hold the BRT_PromotionRang1 and
        /// BRT_PromotionGifts tables, and importEvent also writes into whichever table SendFromCase
        /// stored in rangName.
        /// </summary>
        private DataSet ds;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit ce_IsEffect;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeDiscType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckEdit ce_GiftsMultiple;
        private P001.M080.TextEditDecimal txt_GiftsFull;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_GiftsCondition;
        private P001.M080.TextEditDecimal txt_GiftsGain;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_GiftsLimit;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private P001.M080.TextEditDecimal txt_LimitUpper;
        private P001.M080.TextEditDecimal txt_LimitLower;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeLimitCondition;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GroupControl g1;
        private DevExpress.XtraGrid.GridControl gcRange1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRange1;
        private DevExpress.XtraGrid.Columns.GridColumn colRangeName;
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_RangeName;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeCode;
        private P001.M010.RepositoryItemPopupContainerEditTypeBase pceb_TypeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
        private DevExpress.XtraEditors.GroupControl g2;
        private DevExpress.XtraGrid.GridControl gcGifts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGifts;
        private DevExpress.XtraGrid.Columns.GridColumn colRangeName2;
        private P001.M010.RepositoryItemPopupContainerEditBase rceb_RangeName2;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeCode2;
        private P001.M010.RepositoryItemPopupContainerEditTypeBase rceb_TypeCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private DevExpress.XtraGrid.Columns.GridColumn colNetPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName2;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeOperateType;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        
        /// <summary>
        /// Remote data access used by GetPrice and GetRang, always against User.HostName.
        /// </summary>
        IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
        /// <summary>
        /// Print dialog for the current print run. Print creates it and PrintEvent reads its
        /// _DialogResult and closes it.
        /// </summary>
        private DevReport.MessageBoxForm msgForm = null;
        /// <summary>
        /// Import form opened by SendFromCase. importEvent closes it after a successful import.
        /// </summary>
        P001.M070.F001 frm = null;

        /// <summary>
        /// Name of the table that receives imported rows. SendFromCase sets it, and importEvent,
        /// the GetMaxID calls inside it and RollBack all read it.
        /// </summary>
        string rangName = "";
        string reportID = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cache filled by GetRang, keyed by RangeCode. Each value is an object[4] holding RangeID,
        /// RangeCode and RangeName as strings, and at index 3 either a Hashtable from TypeCode to
        /// string[] {TypeID, TypeCode, TypeName} or null when the range has no RangeSql. It is not
        /// cleared between imports.
        /// </summary>
        Hashtable htRang = new Hashtable();
        /// <summary>
        /// Rows added by the current import. importEvent clears it at its start, and RollBack hands
        /// it to RemoveImported.
        /// </summary>
        ArrayList importRows = new ArrayList();

		/// <summary>
		/// Builds only the controls. The binding sources and ds stay unassigned and InitDate is not
		/// run, so data-dependent methods need the other constructor.
		/// </summary>
		public F002C005()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
        /// <summary>
        /// InitializeComponent must run first so that the editors exist. The binding sources and ds
        /// must be assigned before InitDate, because InitDate reads them.
        /// </summary>
        public F002C005(BindingSource bsHeader, BindingSource bsRange1, BindingSource bsGifts ,DataSet ds)
        {
            InitializeComponent();
            this.bsHeader = bsHeader;
            this.bsRange1 = bsRange1;
            this.bsGifts = bsGifts;
            this.ds = ds;
            InitDate();
        }

        /// <summary>
        /// Wires the form to the data: it binds the header editors to bsHeader, configures the
        /// range and object popups of both grids, binds the grids, sets decimal types on the
        /// numeric editors and hooks the Enter-key handlers.
        /// </summary>
        private void InitDate()
        {
            #region 表头
            // Each binding passes true for formattingEnabled, so values are converted between the
            // column type and the editor, and edits are written back into the current header row.
            icbeDiscType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsHeader, "PromTypeID", true));
            icbeOperateType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsHeader, "OperateType", true));
            ce_IsEffect.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsHeader, "IsEffect", true));
            txt_LimitLower.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsHeader, "LimitLower", true));
            txt_LimitUpper.DataBindings.Add(new System.Windows.Forms.Binding("Text",bsHeader, "LimitUpper", true));  
            icbeLimitCondition.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsHeader, "LimitCondition", true));
            txt_GiftsFull.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsHeader, "GiftsFull", true));
            txt_GiftsGain.DataBindings.Add(new System.Windows.Forms.Binding("Text", bsHeader, "GiftsGain", true));            
            icbe_GiftsCondition.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsHeader, "GiftsCondition", true));
            ce_GiftsMultiple.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsHeader, "GiftsMultiple", true));            
            icbe_GiftsLimit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bsHeader, "GiftsLimit", true));
            #endregion

            #region 明细表
            // Both range popups carry RangeID, RangeName and RangeSql. The object popups are
            // pointed at that same RangeSql field through SqlFiledName.
            this.pceb_RangeName.DataSource = this.bsRange1;
            this.pceb_RangeName.DataMember = "RangeName";
            this.pceb_RangeName.FieldsList = new P001.M010.Fields[]{
						    new P001.M010.Fields("RangeID","RangeID"),
						    new P001.M010.Fields("RangeName","RangeName"),                    
						    new P001.M010.Fields("RangeSql","RangeSql")};
            pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.WhereEidtClick;
            this.pceb_RangeName.bvalidat = true;

            this.pceb_TypeCode.DataSource = this.bsRange1;
            this.pceb_TypeCode.DataMember = "TypeCode";
            this.pceb_TypeCode.FieldsList = new P001.M010.Fields[]{
						    new P001.M010.Fields("TypeID","TypeID"),
						    new P001.M010.Fields("TypeName","TypeName"),
						    new P001.M010.Fields("TypeCode","TypeCode")};
            pceb_TypeCode.SqlFiledName = "RangeSql";

            this.rceb_RangeName2.DataSource = this.bsGifts;
            this.rceb_RangeName2.DataMember = "RangeName";
            this.rceb_RangeName2.FieldsList = new P001.M010.Fields[]{
						    new P001.M010.Fields("RangeID","RangeID"),
						    new P001.M010.Fields("RangeName","RangeName"),                    
						    new P001.M010.Fields("RangeSql","RangeSql")};
            rceb_RangeName2.PopupTypeStyle = P001.M010.PopupType.WhereEidtClick;
            this.rceb_RangeName2.bvalidat = true;

            this.rceb_TypeCode2.DataSource = this.bsGifts;
            this.rceb_TypeCode2.DataMember = "TypeCode";
            // The gift object popup also lists Price, which the range grid's object popup does
            // not.
            this.rceb_TypeCode2.FieldsList = new P001.M010.Fields[]{
						    new P001.M010.Fields("TypeID","TypeID"),
						    new P001.M010.Fields("TypeName","TypeName"),
						    new P001.M010.Fields("TypeCode","TypeCode"),
                            new P001.M010.Fields("Price","Price")};
            rceb_TypeCode2.SqlFiledName = "RangeSql";

            // The grids show the same binding sources that Add, Delete and CheckOK work on, so
            // rows added to the tables appear here.
            gcRange1.DataSource = bsRange1;
            gcGifts.DataSource = bsGifts;
            //给 GridView 对象赋值
            this.GridViewObjs = new object[] { this.gvRange1, this.gvGifts };
            #endregion

            #region 数量金额控制
            txt_GiftsFull.DecimalType = "1003";//满足促销数量或金额
            txt_GiftsGain.DecimalType = "1003";//赠送数量或金额

            txt_LimitLower.DecimalType = "1003";//集点促销的下限数量或金额
            txt_LimitUpper.DecimalType = "1003";//集点促销的上限数量或金额

            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            #endregion

            //当行内容进行回车的按键事件处理
            gvRange1.KeyDown += new KeyEventHandler(FormKeyDown);
            // The two grids get separate handlers because the gift grid steps through more columns
            // on Enter.
            gvGifts.KeyDown += new KeyEventHandler(gvGifts_KeyDown);
        }

        /// <summary>
        /// On Enter, focus moves RangeName → TypeCode → Quantity → NetPrice, and Price is skipped.
        /// From NetPrice, focus goes to RangeName on the next row. On the last row Add() appends a
        /// row and focus moves to it, and if Add returns false focus goes to row 0. Any exception
        /// is swallowed, so a key press cannot break the form.
        /// </summary>
        private void gvGifts_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // When the view has no focus or no column is focused, Enter only puts focus on
                    // RangeName.
                    if (gvGifts.IsFocusedView && gvGifts.FocusedColumn != null)
                    {
                        int iRow = gvGifts.FocusedRowHandle;
                        if (gvGifts.FocusedColumn.FieldName == "RangeName")
                        {
                            gvGifts.FocusedColumn = gvGifts.Columns["TypeCode"];
                        }
                        else if (gvGifts.FocusedColumn.FieldName == "TypeCode")
                        {
                            gvGifts.FocusedColumn = gvGifts.Columns["Quantity"];
                        }
                        else if (gvGifts.FocusedColumn.FieldName == "Quantity")
                        {
                            gvGifts.FocusedColumn = gvGifts.Columns["NetPrice"];
                        }
                        else if (gvGifts.FocusedColumn.FieldName == "NetPrice")
                        {
                            if (!gvGifts.IsLastRow)
                            {
                                gvGifts.FocusedRowHandle = iRow + 1;
                            }
                            else
                            {
                                // Add chooses its table by which grid control has focus. It
                                // returns false when the header is not in Hold status or when it
                                // fails.
                                if (Add())
                                {
                                    gvGifts.MoveLast();
                                }
                                else
                                {
                                    gvGifts.FocusedRowHandle = 0;
                                }
                            }
                            gvGifts.FocusedColumn = gvGifts.Columns["RangeName"];
                        }
                    }
                    else
                    {
                        gvGifts.FocusedColumn = gvGifts.Columns["RangeName"];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same Enter walk for the range grid, but only RangeName → TypeCode before moving on to
        /// the next row or appending one through Add.
        /// </summary>
        private void FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (gvRange1.IsFocusedView && gvRange1.FocusedColumn != null)
                    {
                        int iRow = gvRange1.FocusedRowHandle;
                        if (gvRange1.FocusedColumn.FieldName == "RangeName")
                        {
                            gvRange1.FocusedColumn = gvRange1.Columns["TypeCode"];
                        }
                        else if (gvRange1.FocusedColumn.FieldName == "TypeCode")
                        {
                            if (!gvRange1.IsLastRow)
                            {
                                gvRange1.FocusedRowHandle = iRow + 1;
                            }
                            else
                            {
                                if (Add())
                                {
                                    gvRange1.MoveLast();
                                }
                                else
                                {
                                    gvRange1.FocusedRowHandle = 0;
                                }
                            }                            
                            gvRange1.FocusedColumn = gvRange1.Columns["RangeName"];
                        }
                    }
                    else
                    {
                        gvRange1.FocusedColumn = gvRange1.Columns["RangeName"];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取单号ID
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="filedname">字段名称</param>
        /// <returns></returns>
        private int GetMaxID(string tableName, string filedname)
        {
            // Returns one more than the largest value of filedname among rows of tableName whose
            // SheetID matches the current header. For example, DetailIDs 1, 2 and 5 give 6. With
            // no matching rows, Compute returns DBNull, whose ToString is empty, so the result is
            // 1.
            int intNum = 0;

            DataRowView drCurrent = (DataRowView)this.bsHeader.Current;
            object objCount = ds.Tables[tableName].Compute("max(" + filedname + ")", "SheetID = '" + drCurrent["SheetID"] + "'");
            if (objCount.ToString() != "")
            {
                intNum = Convert.ToInt32(objCount);
            }
            return intNum + 1;
        }
        #region 重载父类方法
        /// <summary>
        /// Adds one placeholder row to the table of the focused grid when a current header exists
        /// and is in Hold status. DetailID and ShowOrder come from GetMaxID. When neither grid has
        /// focus it returns true without adding anything. No current header, a status other than
        /// Hold, or an exception gives false.
        /// </summary>
        public override bool Add()
        {
            try
            {
                if (bsHeader.Current != null)
                {
                    DataRowView drCurrent = (DataRowView)this.bsHeader.Current;
                    if (Convert.ToInt32(drCurrent["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        if (gcRange1.IsFocused)
                        {
                            DataRow dr = ds.Tables["BRT_PromotionRang1"].NewRow();
                            dr["SheetID"] = drCurrent["SheetID"];
                            dr["DetailID"] = GetMaxID("BRT_PromotionRang1", "DetailID");
                            // RangeID and TypeID of -1 mark the row as not yet chosen. CheckOK
                            // rejects rows with RangeID < 0 until the user picks a range.
                            dr["RangeID"] = -1;
                            dr["RangeName"] = "*";
                            dr["TypeID"] = -1;
                            dr["TypeCode"] = "*";
                            dr["TypeName"] = "*";
                            dr["Value"] = 0;
                            // CheckOK quotes ShowOrder in its messages to identify a row.
                            dr["ShowOrder"] = GetMaxID("BRT_PromotionRang1", "ShowOrder");
                            ds.Tables["BRT_PromotionRang1"].Rows.Add(dr);
                            gvRange1.MoveLast();
                            return true;
                        }
                        else if (gcGifts.IsFocused)
                        {
                            DataRow dr = ds.Tables["BRT_PromotionGifts"].NewRow();
                            dr["SheetID"] = drCurrent["SheetID"];
                            dr["DetailID"] = GetMaxID("BRT_PromotionGifts", "DetailID");
                            dr["RangeID"] = -1;
                            dr["RangeName"] = "*";
                            dr["TypeID"] = -1;
                            dr["TypeCode"] = "*";
                            dr["TypeName"] = "*";
                            // A new gift starts with Quantity 0, so CheckOK's positive-quantity
                            // rule rejects it until a quantity is entered.
                            dr["Quantity"] = 0;
                            dr["Price"] = 0;
                            dr["ShowOrder"] = GetMaxID("BRT_PromotionGifts", "ShowOrder");
                            ds.Tables["BRT_PromotionGifts"].Rows.Add(dr);
                            gvGifts.MoveLast();
                            return true;
                        }
                        else
                        {
                            return true;
                        }

                    }

                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike Add, this ignores focus and adds one placeholder row to each table, under the
        /// same Hold check. Both rows get their own DetailID and ShowOrder from GetMaxID.
        /// </summary>
        public override bool NewAdd()
        {
            try
            {
                if (bsHeader.Current != null)
                {
                    DataRowView drCurrent = (DataRowView)this.bsHeader.Current;
                    if (Convert.ToInt32(drCurrent["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        DataRow dr = ds.Tables["BRT_PromotionRang1"].NewRow();
                        dr["SheetID"] = drCurrent["SheetID"];
                        dr["DetailID"] = GetMaxID("BRT_PromotionRang1", "DetailID");
                        dr["RangeID"] = -1;
                        dr["RangeName"] = "*";
                        dr["TypeID"] = -1;
                        dr["TypeCode"] = "*";
                        dr["TypeName"] = "*";
                        dr["Value"] = 0;
                        dr["ShowOrder"] = GetMaxID("BRT_PromotionRang1", "ShowOrder");
                        ds.Tables["BRT_PromotionRang1"].Rows.Add(dr);
                        gvRange1.MoveLast();

                        dr = ds.Tables["BRT_PromotionGifts"].NewRow();
                        dr["SheetID"] = drCurrent["SheetID"];
                        dr["DetailID"] = GetMaxID("BRT_PromotionGifts", "DetailID");
                        dr["RangeID"] = -1;
                        dr["RangeName"] = "*";
                        dr["TypeID"] = -1;
                        dr["TypeCode"] = "*";
                        dr["TypeName"] = "*";
                        dr["Quantity"] = 0;
                        dr["Price"] = 0;
                        dr["ShowOrder"] = GetMaxID("BRT_PromotionGifts", "ShowOrder");
                        ds.Tables["BRT_PromotionGifts"].Rows.Add(dr);
                        gvGifts.MoveLast();

                        return true;
                    }

                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Removes the current row of the grid whose control has focus, through its BindingSource
        /// and so from the underlying view. It returns true also when no grid has focus or there is
        /// no current row, and false only on an exception.
        /// </summary>
        public override bool Delete()
        {
            try
            {
                if (gcRange1.IsFocused)
                {
                    if (bsRange1.Current != null)
                    {
                        this.bsRange1.RemoveCurrent();
                    }
                }
                else if (gcGifts.IsFocused)
                {
                    if (bsGifts.Current != null)
                    {
                        this.bsGifts.RemoveCurrent();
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
        /// flag true makes the header editors and detail columns editable, and false makes them
        /// read-only.
        /// </summary>
        public override void SetControl(bool flag)
        {
            icbeDiscType.Properties.ReadOnly = !flag;
            icbeOperateType.Properties.ReadOnly = !flag;
            ce_IsEffect.Properties.ReadOnly = !flag;
            txt_LimitLower.Properties.ReadOnly = !flag;
            txt_LimitUpper.Properties.ReadOnly = !flag;
            icbeLimitCondition.Properties.ReadOnly = !flag;
            icbe_GiftsLimit.Properties.ReadOnly = !flag;
            txt_GiftsFull.Properties.ReadOnly = !flag;
            txt_GiftsGain.Properties.ReadOnly = !flag;
            icbe_GiftsCondition.Properties.ReadOnly = !flag;
            ce_GiftsMultiple.Properties.ReadOnly = !flag;
            SetGridDetailColumn(flag);
        }
        /// <summary>
        /// The two TypeName columns are not touched. InitializeComponent sets them read-only and
        /// they stay that way.
        /// </summary>
        private void SetGridDetailColumn(bool flag)
        {
            colRangeName.OptionsColumn.ReadOnly = !flag;
            colTypeCode.OptionsColumn.ReadOnly = !flag;
            colRangeName2.OptionsColumn.ReadOnly = !flag;
            colTypeCode2.OptionsColumn.ReadOnly = !flag;
            colQuantity.OptionsColumn.ReadOnly = !flag;
            colPrice.OptionsColumn.ReadOnly = !flag;
            colNetPrice.OptionsColumn.ReadOnly = !flag;
        }
        /// <summary>
        /// Validation before saving, checked in a fixed order; the first failing rule shows a
        /// message and returns false. For ranges the rules are: a promotion type other than -1, at
        /// least one row, no row with RangeID &lt; 0, one RangeID for all rows of the sheet, a
        /// chosen object when RangeID &gt; 1, RangeID 1 only as the sole row, and no repeated
        /// RangeID and TypeID pair. The gift rows then get the same rules plus a positive Quantity.
        /// </summary>
        public override bool CheckOK()
        {
            DataRowView drCurrent = (DataRowView)this.bsHeader.Current;
            if (Convert.ToInt32(drCurrent["PromTypeID"]) == -1)
            {
                System.Windows.Forms.MessageBox.Show("促销类型不能为空");
                return false;
            }            
            else if (bsRange1.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("明细条目不能为空");
                return false;
            }
            else            
            {
                DataRow[] drs = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drCurrent["SheetID"].ToString() + "' and RangeID < 0");
                if (drs.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show("存在未选择促销范围的条目");
                    return false;
                }

                DataRow[] drs2 = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drCurrent["SheetID"].ToString() + "'");
                // Comparing each row with the next one is enough to force one RangeID on the whole
                // sheet. For example, RangeIDs 3, 3 and 4 pass the first pair and fail on the
                // second, and the message quotes the ShowOrder of the second and third rows.
                for (int i = 0; i < drs2.Length; i++)
                {
                    if (i <= drs2.Length - 2)
                    {
                        if (Convert.ToInt32(drs2[i]["RangeID"]) != Convert.ToInt32(drs2[i + 1]["RangeID"]))
                        {
                            System.Windows.Forms.MessageBox.Show("序号为[" + drs2[i]["ShowOrder"].ToString() + "," + drs2[i + 1]["ShowOrder"].ToString() + "]的条目，促销范围必须相同");
                            return false;
                        }
                    }
                    // Rows with RangeID 0 or 1 do not need a TypeID, since negative RangeIDs were
                    // already rejected above.
                    if (Convert.ToInt32(drs2[i]["RangeID"]) > 1 && Convert.ToInt32(drs2[i]["TypeID"]) == -1)
                    {
                        System.Windows.Forms.MessageBox.Show("序号为[" + drs2[i]["ShowOrder"].ToString() + "]的条目，未选择促销对象");
                        return false;
                    }
                }

                DataRow[] drs3 = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drCurrent["SheetID"].ToString() + "' and RangeID = 1");
                // Two rows where one has RangeID 1 fail, while a single row with RangeID 1 passes.
                // Because the same-RangeID rule has passed, any RangeID 1 row here means every row
                // of the sheet has RangeID 1.
                if (bsRange1.Count > 1 && drs3.Length >= 1)
                {
                    System.Windows.Forms.MessageBox.Show("在促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围’");
                    return false;
                }

                // The default view is filtered to this sheet so that ToTable can collect its
                // distinct RangeID and TypeID pairs. The filter is then cleared so that other users of the default
                // view see every row again.
                ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "SheetID = " + drCurrent["SheetID"].ToString();
                DataTable dt = ds.Tables["BRT_PromotionRang1"].DefaultView.ToTable(true, new string[] { "RangeID", "TypeID" });
                ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "";
                // Fewer distinct RangeID and TypeID pairs than rows means at least two rows share an object. For
                // example, TypeIDs 7, 7 and 9 give 2 distinct values for 3 rows.
                if (dt.Rows.Count < bsRange1.Count)
                {
                    System.Windows.Forms.MessageBox.Show("存在促销对象相同的条目");
                    return false;
                }


                // The gift checks start here and follow the same order as the range checks.
                if (bsGifts.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("必须选择赠品");
                    return false;
                }
                
                DataRow[] drs4 = ds.Tables["BRT_PromotionGifts"].Select("SheetID = '" + drCurrent["SheetID"].ToString() + "' and RangeID < 0");
                if (drs4.Length > 0)
                {
                    System.Windows.Forms.MessageBox.Show("存在未选择赠送范围的条目");
                    return false;
                }

                DataRow[] drs5 = ds.Tables["BRT_PromotionGifts"].Select("SheetID = '" + drCurrent["SheetID"].ToString() + "'");
                // Same adjacent-pair rule and object rule as for ranges, applied to the gift rows
                // of this sheet.
                for (int i = 0; i < drs5.Length; i++)
                {
                    if (i <= drs5.Length - 2)
                    {
                        if (Convert.ToInt32(drs5[i]["RangeID"]) != Convert.ToInt32(drs5[i + 1]["RangeID"]))
                        {
                            System.Windows.Forms.MessageBox.Show("序号为[" + drs5[i]["ShowOrder"].ToString() + "," + drs5[i + 1]["ShowOrder"].ToString() + "]的条目，赠送范围必须相同");
                            return false;
                        }
                    }

                    if (Convert.ToInt32(drs5[i]["RangeID"]) > 1 && Convert.ToInt32(drs5[i]["TypeID"]) == -1)
                    {
                        System.Windows.Forms.MessageBox.Show("序号为[" + drs5[i]["ShowOrder"].ToString() + "]的条目，未选择赠送对象");
                        return false;
                    }                    
                }

                DataRow[] drs6 = ds.Tables["BRT_PromotionGifts"].Select("SheetID = '" + drCurrent["SheetID"].ToString() + "' and RangeID = 1");
                // Same rule as for ranges: RangeID 1 is allowed only when it is the only gift row.
                if (bsGifts.Count > 1 && drs6.Length >= 1)
                {
                    System.Windows.Forms.MessageBox.Show("在赠送范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的赠送销范围");
                    return false;
                }

                ds.Tables["BRT_PromotionGifts"].DefaultView.RowFilter = "SheetID = " + drCurrent["SheetID"].ToString();
                DataTable dt2 = ds.Tables["BRT_PromotionGifts"].DefaultView.ToTable(true, new string[] { "RangeID", "TypeID" });
                ds.Tables["BRT_PromotionGifts"].DefaultView.RowFilter = "";
                // Same distinct-pair comparison as for the range grid, here against bsGifts.Count.
                if (dt2.Rows.Count < bsGifts.Count)
                {
                    System.Windows.Forms.MessageBox.Show("存在赠送对象相同的条目");
                    return false;
                }

                
                // Only the first row with Quantity <= 0 is named in the message.
                DataRow[] drs7 = ds.Tables["BRT_PromotionGifts"].Select("SheetID = '" + drCurrent["SheetID"].ToString() + "' and Quantity <= 0");
                if (drs7.Length > 0)
                {                    
                    System.Windows.Forms.MessageBox.Show("条目[" + drs7[0]["ShowOrder"].ToString() + "]的赠品数量必须大于零");
                    return false;
                }

                return true;
            }
        }
        #endregion
        
        #region 打印

        /// <summary>
        /// The print button goes through Print, so it gets the same save check and dialog.
        /// </summary>
        private void btn_Print_Click(object sender, System.EventArgs e)
        {
            Print();
        }
        //打印预览
        private void btnPrintView_Click(object sender, System.EventArgs e)
  {
    
        }
        private void btnDocExport_Click(object sender, System.EventArgs e)
 {
      
        }
        /// <summary>
        /// Nothing happens without a current header. msgForm is created anew for each run and shown
        /// modally, and the user's choice comes back through PrintEvent.
        /// </summary>
        public override void Print()
        {
            if (bsHeader.Current != null)
            {
                int changeResult = 0;
                // Printing goes ahead only when the change callback returns neither 1 nor 2. When
                // no callback is attached, changeResult stays 0 and printing is allowed.
                if (this.DataSetChangeEvent != null)
                    changeResult = DataSetChangeEvent();
                if (changeResult != 2 && changeResult != 1)  //当保存成功后才允许打印
                {
                    msgForm = new MessageBoxForm();
                    msgForm.PrintEvents += new DevReport.MessageBoxForm.PrintEvent(this.PrintEvent);
                    msgForm.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Acts only when a choice other than None was made. The enum's hash code, which for an
        /// enum is its underlying integer value, is passed on as the print operation code, and the
        /// dialog is then closed.
        /// </summary>
        private void PrintEvent()
        {
            if (msgForm._DialogResult != MyDialogResult.None)
            {
                PrintAndSetting(msgForm._DialogResult.GetHashCode());
                msgForm.Close();
            }
        }
        //打印操作
        private void PrintAndSetting(int op)
        {
            // For op 0 it increments the header's PrintCount, counting DBNull as 0, and raises
            // SaveDateEvent before the report is produced; other op values only produce the
            // report. For example, DBNull becomes 1 and 4 becomes 5. The report receives the whole
            // DataSet and the current SheetID as a string.
            DataRowView dr = this.bsHeader.Current as DataRowView;
            if (op == 0)
            {
                int printCount = 0;
                if (!(dr["PrintCount"] is System.DBNull))
                {
                    printCount = Convert.ToInt32(dr["PrintCount"]);
                }
                dr["PrintCount"] = printCount + 1;
                if (this.SaveDateEvent != null)
                    this.SaveDateEvent();
            }            
            DevReport.DevPrint.PrintDevReport(op, "R050.M020.R50022", new object[] {
				ds,
                dr["SheetID"].ToString()
			});
        }
        #endregion

        #region 送来事件

        /// <summary>
        /// Starts an import for the current header. A dialog supplies the target table name and a
        /// report template ID. On Yes, an import form is created with a column-name map and is
        /// shown as an MDI child, and importEvent runs when that form delivers its data.
        /// </summary>
        public override void SendFromCase()
        {
            if (bsHeader.Current != null)
            {
                F00705 frms = new F00705();
                DialogResult dr = frms.ShowDialog();
                // The chosen table name is stored in rangName. importEvent and RollBack later add
                // rows to, and remove rows from, that same table.
                rangName = frms.tableName;
                // tableName and reportID are stored whatever the dialog result, but they are only
                // used after a Yes.
                reportID = frms.reportID;
                //表示事件
                if (dr == DialogResult.Yes)
                {
                    // Maps English column names to Chinese ones from the template rows whose ID
                    // equals reportID. The import form receives this map as its only constructor
                    // argument.
                    MyHashTable ht = new MyHashTable();
                    DataRow drF;
                    DataRow[] drs = User.DSReportTemplate.Tables[1].Select("ID='" + reportID + "'");
                    for (int i = 0; i < drs.Length; i++)
                    {
                        drF = drs[i];
                        ht.Add(drF["ENName"].ToString(), drF["CHName"]);
                    }
                    // CreateInstance loads the form by assembly and type name. A null result
                    // leaves the import unopened and shows no message.
                    frm = (P001.M070.F001)SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", new object[] { ht });
                    if (frm != null)
                    {
                        frm.importEvent += new P001.M070.F001.ImportEvent( importEvent);
                        frm.MdiParent = User.ParentForm;
                        frm.Show();
                    }
                }
            }
        }
        /// <summary>
        /// 查询商品的零售价
        /// </summary>
        /// <param name="goodsCode">商品编码</param>
        /// <returns></returns>
        private string GetPrice(string goodsCode)
        {
            // Returns the Price from FGT_Goods for a goods code as a string, or "0" when the code
            // is empty. Single quotes in the code are doubled before it is put into the SQL
            // literal, and the query result's ToString is returned as is.
            string ret = "0";
            if (goodsCode == "") return ret;
            string sql = "select Price from FGT_Goods where GoodsCode='" + (goodsCode ?? "").Replace("'", "''") + "'";
            ret = da.GetFieldValue(User.HostName, sql).ToString();
            return ret;
        }
        /// <summary>
        /// Callback from the import form. For each incoming row it loads the range through GetRang
        /// and creates a row for the current header in the table named by rangName. RangeID and
        /// RangeName come from the cache, and TypeID, TypeCode and TypeName come from the range's
        /// type map. Quantity and NetPrice are copied when those columns exist, and DetailID and
        /// ShowOrder come from GetMaxID. Afterwards it closes the import form, raises SaveDateEvent
        /// and reports success. An empty table does nothing.
        /// </summary>
        private void importEvent(System.Data.DataTable dt)
        {
            // rows counts the rows added so far and is used only for the failure message.
            int rows = 0;
            importRows.Clear();
            try
            {
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    DataRowView drCurrent = (DataRowView)this.bsHeader.Current;
                    DataRow RowAdd;

                    foreach (DataRow dr in dt.Rows)
                    {
                        // GetRang fills htRang for this code before the lookup below, so the cache
                        // entry is there when it is read.
                        GetRang(dr["RangeCode"].ToString());

                        RowAdd = ds.Tables[rangName].NewRow();
                        RowAdd["SheetID"] = drCurrent["SheetID"];
                        // GetMaxID also sees the rows added earlier in this loop, so imported rows
                        // get consecutive numbers. For example, an existing maximum DetailID of 4
                        // and three imported rows give 5, 6 and 7.
                        RowAdd["DetailID"] = GetMaxID(rangName, "DetailID");

                        object[] objT = null;
                        if (dt.Columns.Contains("RangeCode"))
                        {
                            objT = (object[])htRang[dr["RangeCode"].ToString()];
                            if (objT != null)
                            {
                                // An unknown RangeCode leaves RangeID -1, which CheckOK later
                                // rejects.
                                RowAdd["RangeID"] = objT[0] == null ? -1 : objT[0];
                                RowAdd["RangeName"] = objT[2] == null ? -1 : objT[2];
                            }
                            else
                            {
                                RowAdd["RangeID"] = -1;
                                RowAdd["RangeName"] = "";
                            }
                        }
                        else
                        {
                            RowAdd["RangeID"] = -1;
                        }
                        // The type lookup needs the range's cache entry. When that entry is
                        // missing, when its type map is null because the range has no RangeSql, or
                        // when the TypeCode is not in the map, the row gets TypeID -1 with an
                        // empty code and name.
                        if (dt.Columns.Contains("TypeCode"))
                        {
                            if (objT != null)
                            {
                                Hashtable htT = (Hashtable)objT[3];
                                if (htT != null)
                                {
                                    string[] strT = (string[])htT[dr["TypeCode"].ToString()];
                                    if (strT != null)
                                    {
                                        RowAdd["TypeID"] = strT[0] == null ? "-1" : strT[0];
                                        RowAdd["TypeCode"] = strT[1] == null ? "" : strT[1];
                                        RowAdd["TypeName"] = strT[2] == null ? "" : strT[2];
                                    }
                                    else
                                    {
                                        RowAdd["TypeID"] = -1;
                                        RowAdd["TypeCode"] = "";
                                        RowAdd["TypeName"] = "";
                                    }
                                }
                                else
                                {
                                    RowAdd["TypeID"] = -1;
                                    RowAdd["TypeCode"] = "";
                                    RowAdd["TypeName"] = "";
                                }
                            }
                            else
                            {
                                RowAdd["TypeID"] = -1;
                                RowAdd["TypeCode"] = "";
                                RowAdd["TypeName"] = "";
                            }
                        }

                        if (dt.Columns.Contains("Quantity"))
                        {
                            // Quantity and NetPrice are copied only when the source table has
                            // those columns; otherwise they stay as the new row has them.
                            RowAdd["Quantity"] = dr["Quantity"];
                        }
                        if (dt.Columns.Contains("NetPrice"))
                        {
                            RowAdd["NetPrice"] = dr["NetPrice"];
                        }

                        // For RangeID 9 the Price is looked up with GetPrice, using the row's
                        // TypeCode as the goods code.
                        if (RowAdd["RangeID"].ToString() == "9")
                        {
                            RowAdd["Price"] = GetPrice(RowAdd["TypeCode"].ToString());
                        }

                        RowAdd["ShowOrder"] = GetMaxID(rangName, "ShowOrder");
                        ds.Tables[rangName].Rows.Add(RowAdd);
                        // Each added row is recorded, so RollBack can remove exactly the rows of
                        // this import.
                        importRows.Add(RowAdd);
                        rows++;
                    }
                    // frm is the form that SendFromCase opened and that raised this callback.
                    frm.Close();
                    if (this.SaveDateEvent != null)
                        this.SaveDateEvent();
                    System.Windows.Forms.MessageBox.Show("导入成功！", "系统提示");
                }
            }
            catch
            {
                // rows is the number of rows added before the failure, and 0 is reported as 1. For
                // example, a failure on the first row gives 1, and a failure after two rows were
                // added gives 2.
                RollBack(rows == 0 ? rows + 1 : rows);
            }
        }
        /// <summary>
        /// Called only from the catch in importEvent. rangName still names the table the import
        /// wrote to.
        /// </summary>
        private void RollBack(int rows)
        {
            // Only the unsaved rows added by this import are removed. Other changes on that
            // table are kept.
            RemoveImported(ds.Tables[rangName], importRows);
            System.Windows.Forms.MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }
        #endregion
        /// <summary>
        /// Loads the BD_Rang rows for one RangeCode, with quotes doubled in the SQL, and caches
        /// each code not yet in htRang. When RangeSql is not empty, the rows it returns are stored
        /// as a Hashtable keyed by TypeCode, and for a duplicate TypeCode the first row is kept.
        /// The query runs on every call, even for codes already cached.
        /// </summary>
        private void GetRang(string RangeCode)
        {
            string sql = "Select RangeID,RangeCode,RangeName,RangeSql from BD_Rang where RangeCode='" + (RangeCode ?? "").Replace("'", "''") + "'";
            // This local ds hides the form's shared ds field. Everything loaded here stays in this
            // throwaway set.
            DataSet ds = da.DataSetLoad(User.HostName, "Rang", sql);

            Object[] o;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (!htRang.ContainsKey(dr["RangeCode"]))
                {
                    o = new Object[4];
                    o[0] = dr["RangeID"].ToString();
                    o[1] = dr["RangeCode"].ToString();
                    o[2] = dr["RangeName"].ToString();
                    htRang.Add(dr["RangeCode"], o);
                    if (dr["RangeSql"].ToString() != "")
                    {
                        // The Type results are merged into the same local set, where they become
                        // its second table and are read next through Tables[1].
                        ds.Merge(da.DataSetLoad(User.HostName, "Type", dr["RangeSql"].ToString()));
                        Hashtable htT = new Hashtable();
                        foreach (DataRow tdr in ds.Tables[1].Rows)
                        {
                            if (!htT.ContainsKey(tdr["TypeCode"]))
                            {
                                htT.Add(tdr["TypeCode"], new string[] { tdr["TypeID"].ToString(), tdr["TypeCode"].ToString(), tdr["TypeName"].ToString() });
                            }
                        }
                        o[3] = htT;
                    }
                }
            }
            // Clears only the local set. htRang keeps the cached entries for later rows and later
            // imports.
            ds.Clear();
        }

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the designer-created non-visual components. base.Dispose then
			// releases the control itself.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Components Designer generated code
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F002C005));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ce_GiftsMultiple = new DevExpress.XtraEditors.CheckEdit();
            this.txt_GiftsFull = new P001.M080.TextEditDecimal();
            this.icbe_GiftsCondition = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txt_GiftsGain = new P001.M080.TextEditDecimal();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.ce_IsEffect = new DevExpress.XtraEditors.CheckEdit();
            this.icbeDiscType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.icbe_GiftsLimit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_LimitUpper = new P001.M080.TextEditDecimal();
            this.txt_LimitLower = new P001.M080.TextEditDecimal();
            this.icbeLimitCondition = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.g1 = new DevExpress.XtraEditors.GroupControl();
            this.gcRange1 = new DevExpress.XtraGrid.GridControl();
            this.gvRange1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRangeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_RangeName = new P001.M010.RepositoryItemPopupContainerEditBase();
            this.colTypeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_TypeCode = new P001.M010.RepositoryItemPopupContainerEditTypeBase();
            this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.g2 = new DevExpress.XtraEditors.GroupControl();
            this.gcGifts = new DevExpress.XtraGrid.GridControl();
            this.gvGifts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRangeName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rceb_RangeName2 = new P001.M010.RepositoryItemPopupContainerEditBase();
            this.colTypeCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rceb_TypeCode2 = new P001.M010.RepositoryItemPopupContainerEditTypeBase();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Price = new P001.M080.RepositoryItemTextEditDecimal();
            this.colNetPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTypeName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.icbeOperateType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ce_GiftsMultiple.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GiftsFull.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_GiftsCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GiftsGain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_GiftsLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LimitUpper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LimitLower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeLimitCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.g1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRange1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRange1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RangeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TypeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.g2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGifts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGifts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rceb_RangeName2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rceb_TypeCode2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.icbeOperateType);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.ce_GiftsMultiple);
            this.panelControl1.Controls.Add(this.txt_GiftsFull);
            this.panelControl1.Controls.Add(this.icbe_GiftsCondition);
            this.panelControl1.Controls.Add(this.txt_GiftsGain);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.ce_IsEffect);
            this.panelControl1.Controls.Add(this.icbeDiscType);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1856, 32);
            this.panelControl1.TabIndex = 1;
            this.panelControl1.Text = "panelControl1";
            // 
            // ce_GiftsMultiple
            // 
            this.ce_GiftsMultiple.Location = new System.Drawing.Point(966, 6);
            this.ce_GiftsMultiple.Name = "ce_GiftsMultiple";
            this.ce_GiftsMultiple.Properties.Caption = "倍数";
            this.ce_GiftsMultiple.Size = new System.Drawing.Size(57, 19);
            this.ce_GiftsMultiple.TabIndex = 47;
            this.ce_GiftsMultiple.Visible = false;
            // 
            // txt_GiftsFull
            // 
            this.txt_GiftsFull.DecimalType = "";
            this.txt_GiftsFull.Dot = -1;
            this.txt_GiftsFull.Location = new System.Drawing.Point(664, 5);
            this.txt_GiftsFull.MaskType = "f";
            this.txt_GiftsFull.Name = "txt_GiftsFull";
            this.txt_GiftsFull.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_GiftsFull.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_GiftsFull.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_GiftsFull.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_GiftsFull.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_GiftsFull.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_GiftsFull.Properties.Mask.EditMask = "f2";
            this.txt_GiftsFull.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_GiftsFull.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_GiftsFull.Rounding = "A";
            this.txt_GiftsFull.Size = new System.Drawing.Size(100, 21);
            this.txt_GiftsFull.TabIndex = 44;
            // 
            // icbe_GiftsCondition
            // 
            this.icbe_GiftsCondition.EditValue = -1;
            this.icbe_GiftsCondition.Location = new System.Drawing.Point(793, 5);
            this.icbe_GiftsCondition.Name = "icbe_GiftsCondition";
            this.icbe_GiftsCondition.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_GiftsCondition.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_GiftsCondition.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_GiftsCondition.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_GiftsCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbe_GiftsCondition.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("数量", 1, -1)});
            this.icbe_GiftsCondition.Size = new System.Drawing.Size(73, 21);
            this.icbe_GiftsCondition.TabIndex = 45;
            // 
            // txt_GiftsGain
            // 
            this.txt_GiftsGain.DecimalType = "";
            this.txt_GiftsGain.Dot = -1;
            this.txt_GiftsGain.Location = new System.Drawing.Point(865, 5);
            this.txt_GiftsGain.MaskType = "f";
            this.txt_GiftsGain.Name = "txt_GiftsGain";
            this.txt_GiftsGain.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_GiftsGain.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_GiftsGain.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_GiftsGain.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_GiftsGain.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_GiftsGain.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_GiftsGain.Properties.Mask.EditMask = "f2";
            this.txt_GiftsGain.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_GiftsGain.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_GiftsGain.Rounding = "A";
            this.txt_GiftsGain.Size = new System.Drawing.Size(100, 21);
            this.txt_GiftsGain.TabIndex = 46;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(640, 8);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(24, 14);
            this.labelControl7.TabIndex = 50;
            this.labelControl7.Text = "满：";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(769, 8);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(24, 14);
            this.labelControl9.TabIndex = 48;
            this.labelControl9.Text = "返：";
            // 
            // ce_IsEffect
            // 
            this.ce_IsEffect.Location = new System.Drawing.Point(499, 6);
            this.ce_IsEffect.Name = "ce_IsEffect";
            this.ce_IsEffect.Properties.Caption = "仅对正价商品有效";
            this.ce_IsEffect.Size = new System.Drawing.Size(151, 19);
            this.ce_IsEffect.TabIndex = 8;
            // 
            // icbeDiscType
            // 
            this.icbeDiscType.EditValue = 1;
            this.icbeDiscType.Location = new System.Drawing.Point(66, 5);
            this.icbeDiscType.Name = "icbeDiscType";
            this.icbeDiscType.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbeDiscType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbeDiscType.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbeDiscType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbeDiscType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeDiscType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售数量", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售金额", 2, -1)});
            this.icbeDiscType.Size = new System.Drawing.Size(173, 21);
            this.icbeDiscType.TabIndex = 7;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(6, 8);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 27;
            this.labelControl6.Text = "促销类型：";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.icbe_GiftsLimit);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.txt_LimitUpper);
            this.panelControl2.Controls.Add(this.txt_LimitLower);
            this.panelControl2.Controls.Add(this.icbeLimitCondition);
            this.panelControl2.Controls.Add(this.labelControl15);
            this.panelControl2.Controls.Add(this.labelControl14);
            this.panelControl2.Controls.Add(this.labelControl12);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 837);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1856, 35);
            this.panelControl2.TabIndex = 15;
            this.panelControl2.Text = "panelControl2";
            // 
            // icbe_GiftsLimit
            // 
            this.icbe_GiftsLimit.EditValue = 1;
            this.icbe_GiftsLimit.Location = new System.Drawing.Point(595, 6);
            this.icbe_GiftsLimit.Name = "icbe_GiftsLimit";
            this.icbe_GiftsLimit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_GiftsLimit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_GiftsLimit.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_GiftsLimit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_GiftsLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbe_GiftsLimit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("任意选择", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("全部选择", 2, -1)});
            this.icbe_GiftsLimit.Size = new System.Drawing.Size(146, 21);
            this.icbe_GiftsLimit.TabIndex = 41;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(535, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 40;
            this.labelControl1.Text = "赠品限制：";
            // 
            // txt_LimitUpper
            // 
            this.txt_LimitUpper.DecimalType = "";
            this.txt_LimitUpper.Dot = -1;
            this.txt_LimitUpper.Location = new System.Drawing.Point(337, 6);
            this.txt_LimitUpper.MaskType = "f";
            this.txt_LimitUpper.Name = "txt_LimitUpper";
            this.txt_LimitUpper.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_LimitUpper.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_LimitUpper.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_LimitUpper.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_LimitUpper.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_LimitUpper.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_LimitUpper.Properties.Mask.EditMask = "f2";
            this.txt_LimitUpper.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_LimitUpper.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_LimitUpper.Rounding = "A";
            this.txt_LimitUpper.Size = new System.Drawing.Size(100, 21);
            this.txt_LimitUpper.TabIndex = 37;
            // 
            // txt_LimitLower
            // 
            this.txt_LimitLower.DecimalType = "";
            this.txt_LimitLower.Dot = -1;
            this.txt_LimitLower.Location = new System.Drawing.Point(101, 6);
            this.txt_LimitLower.MaskType = "f";
            this.txt_LimitLower.Name = "txt_LimitLower";
            this.txt_LimitLower.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_LimitLower.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_LimitLower.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_LimitLower.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_LimitLower.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_LimitLower.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_LimitLower.Properties.Mask.EditMask = "f2";
            this.txt_LimitLower.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_LimitLower.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_LimitLower.Rounding = "A";
            this.txt_LimitLower.Size = new System.Drawing.Size(100, 21);
            this.txt_LimitLower.TabIndex = 38;
            // 
            // icbeLimitCondition
            // 
            this.icbeLimitCondition.EditValue = 0;
            this.icbeLimitCondition.Location = new System.Drawing.Point(219, 6);
            this.icbeLimitCondition.Name = "icbeLimitCondition";
            this.icbeLimitCondition.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbeLimitCondition.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbeLimitCondition.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbeLimitCondition.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbeLimitCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeLimitCondition.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售数量", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售金额", 2, -1)});
            this.icbeLimitCondition.Size = new System.Drawing.Size(100, 21);
            this.icbeLimitCondition.TabIndex = 39;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(319, 9);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(18, 14);
            this.labelControl15.TabIndex = 34;
            this.labelControl15.Text = "<=";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(201, 9);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(18, 14);
            this.labelControl14.TabIndex = 35;
            this.labelControl14.Text = "<=";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(17, 9);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(84, 14);
            this.labelControl12.TabIndex = 36;
            this.labelControl12.Text = "方案前提条件：";
            // 
            // g1
            // 
            this.g1.AppearanceCaption.Options.UseTextOptions = true;
            this.g1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.g1.Controls.Add(this.gcRange1);
            this.g1.Dock = System.Windows.Forms.DockStyle.Left;
            this.g1.Location = new System.Drawing.Point(0, 32);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(529, 805);
            this.g1.TabIndex = 16;
            this.g1.Text = "促销范围";
            // 
            // gcRange1
            // 
            this.gcRange1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gcRange1.EmbeddedNavigator
            // 
            this.gcRange1.EmbeddedNavigator.Name = "";
            this.gcRange1.Location = new System.Drawing.Point(2, 21);
            this.gcRange1.MainView = this.gvRange1;
            this.gcRange1.Name = "gcRange1";
            this.gcRange1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pceb_RangeName,
            this.pceb_TypeCode});
            this.gcRange1.Size = new System.Drawing.Size(525, 782);
            this.gcRange1.TabIndex = 14;
            this.gcRange1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRange1});
            // 
            // gvRange1
            // 
            this.gvRange1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvRange1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvRange1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRangeName,
            this.colTypeCode,
            this.colTypeName});
            this.gvRange1.GridControl = this.gcRange1;
            this.gvRange1.Name = "gvRange1";
            this.gvRange1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvRange1.OptionsSelection.InvertSelection = true;
            this.gvRange1.OptionsView.ShowDetailButtons = false;
            this.gvRange1.OptionsView.ShowGroupPanel = false;
            this.gvRange1.OptionsView.ShowIndicator = false;
            // 
            // colRangeName
            // 
            this.colRangeName.Caption = "促销范围";
            this.colRangeName.ColumnEdit = this.pceb_RangeName;
            this.colRangeName.FieldName = "RangeName";
            this.colRangeName.Name = "colRangeName";
            this.colRangeName.OptionsColumn.AllowSize = false;
            this.colRangeName.OptionsColumn.FixedWidth = true;
            this.colRangeName.Visible = true;
            this.colRangeName.VisibleIndex = 0;
            this.colRangeName.Width = 163;
            // 
            // pceb_RangeName
            // 
            this.pceb_RangeName.AutoHeight = false;
            this.pceb_RangeName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_RangeName.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
            this.pceb_RangeName.DataMember = "";
            this.pceb_RangeName.FieldsList = null;
            this.pceb_RangeName.FilterString = "";
            this.pceb_RangeName.InitDataset = null;
            this.pceb_RangeName.IsQuery = false;
            this.pceb_RangeName.Name = "pceb_RangeName";
            this.pceb_RangeName.PopupSizeable = false;
            this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.WhereEidtClick;
            this.pceb_RangeName.Rollback = true;
            this.pceb_RangeName.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_RangeName.ShowPopupCloseButton = false;
            this.pceb_RangeName.ShowPopupShadow = false;
            this.pceb_RangeName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_RangeName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_RangeName.ValueList")));
            this.pceb_RangeName.WhereString = "";
            // 
            // colTypeCode
            // 
            this.colTypeCode.Caption = "促销对象";
            this.colTypeCode.ColumnEdit = this.pceb_TypeCode;
            this.colTypeCode.FieldName = "TypeCode";
            this.colTypeCode.Name = "colTypeCode";
            this.colTypeCode.OptionsColumn.AllowSize = false;
            this.colTypeCode.OptionsColumn.FixedWidth = true;
            this.colTypeCode.Visible = true;
            this.colTypeCode.VisibleIndex = 1;
            this.colTypeCode.Width = 163;
            // 
            // pceb_TypeCode
            // 
            this.pceb_TypeCode.AutoHeight = false;
            this.pceb_TypeCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_TypeCode.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
            this.pceb_TypeCode.DataMember = "";
            this.pceb_TypeCode.FieldsList = null;
            this.pceb_TypeCode.FilterString = "";
            this.pceb_TypeCode.Name = "pceb_TypeCode";
            this.pceb_TypeCode.PopupSizeable = false;
            this.pceb_TypeCode.Rollback = true;
            this.pceb_TypeCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_TypeCode.ShowPopupCloseButton = false;
            this.pceb_TypeCode.ShowPopupShadow = false;
            this.pceb_TypeCode.SqlFiledName = "";
            this.pceb_TypeCode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // colTypeName
            // 
            this.colTypeName.Caption = "对象名称";
            this.colTypeName.FieldName = "TypeName";
            this.colTypeName.Name = "colTypeName";
            this.colTypeName.OptionsColumn.ReadOnly = true;
            this.colTypeName.Visible = true;
            this.colTypeName.VisibleIndex = 2;
            // 
            // g2
            // 
            this.g2.AppearanceCaption.Options.UseTextOptions = true;
            this.g2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.g2.Controls.Add(this.gcGifts);
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.Location = new System.Drawing.Point(529, 32);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(1327, 805);
            this.g2.TabIndex = 17;
            this.g2.Text = "赠品范围";
            // 
            // gcGifts
            // 
            this.gcGifts.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gcGifts.EmbeddedNavigator
            // 
            this.gcGifts.EmbeddedNavigator.Name = "";
            this.gcGifts.Location = new System.Drawing.Point(2, 21);
            this.gcGifts.MainView = this.gvGifts;
            this.gcGifts.Name = "gcGifts";
            this.gcGifts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rceb_RangeName2,
            this.rceb_TypeCode2,
            this.rite_Quantity,
            this.rite_Price});
            this.gcGifts.Size = new System.Drawing.Size(1323, 782);
            this.gcGifts.TabIndex = 15;
            this.gcGifts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGifts});
            // 
            // gvGifts
            // 
            this.gvGifts.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvGifts.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvGifts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRangeName2,
            this.colTypeCode2,
            this.colQuantity,
            this.colPrice,
            this.colNetPrice,
            this.colTypeName2});
            this.gvGifts.GridControl = this.gcGifts;
            this.gvGifts.Name = "gvGifts";
            this.gvGifts.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvGifts.OptionsSelection.InvertSelection = true;
            this.gvGifts.OptionsView.ShowDetailButtons = false;
            this.gvGifts.OptionsView.ShowGroupPanel = false;
            this.gvGifts.OptionsView.ShowIndicator = false;
            // 
            // colRangeName2
            // 
            this.colRangeName2.Caption = "赠品范围";
            this.colRangeName2.ColumnEdit = this.rceb_RangeName2;
            this.colRangeName2.FieldName = "RangeName";
            this.colRangeName2.Name = "colRangeName2";
            this.colRangeName2.OptionsColumn.AllowSize = false;
            this.colRangeName2.OptionsColumn.FixedWidth = true;
            this.colRangeName2.Visible = true;
            this.colRangeName2.VisibleIndex = 0;
            this.colRangeName2.Width = 125;
            // 
            // rceb_RangeName2
            // 
            this.rceb_RangeName2.AutoHeight = false;
            this.rceb_RangeName2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rceb_RangeName2.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
            this.rceb_RangeName2.DataMember = "";
            this.rceb_RangeName2.FieldsList = null;
            this.rceb_RangeName2.FilterString = "";
            this.rceb_RangeName2.InitDataset = null;
            this.rceb_RangeName2.IsQuery = false;
            this.rceb_RangeName2.Name = "rceb_RangeName2";
            this.rceb_RangeName2.PopupSizeable = false;
            this.rceb_RangeName2.PopupTypeStyle = P001.M010.PopupType.WhereEidtClick;
            this.rceb_RangeName2.Rollback = true;
            this.rceb_RangeName2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.rceb_RangeName2.ShowPopupCloseButton = false;
            this.rceb_RangeName2.ShowPopupShadow = false;
            this.rceb_RangeName2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rceb_RangeName2.ValueList = ((System.Collections.Hashtable)(resources.GetObject("rceb_RangeName2.ValueList")));
            this.rceb_RangeName2.WhereString = "";
            // 
            // colTypeCode2
            // 
            this.colTypeCode2.Caption = "赠品对象";
            this.colTypeCode2.ColumnEdit = this.rceb_TypeCode2;
            this.colTypeCode2.FieldName = "TypeCode";
            this.colTypeCode2.Name = "colTypeCode2";
            this.colTypeCode2.OptionsColumn.AllowSize = false;
            this.colTypeCode2.OptionsColumn.FixedWidth = true;
            this.colTypeCode2.Visible = true;
            this.colTypeCode2.VisibleIndex = 1;
            this.colTypeCode2.Width = 126;
            // 
            // rceb_TypeCode2
            // 
            this.rceb_TypeCode2.AutoHeight = false;
            this.rceb_TypeCode2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rceb_TypeCode2.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
            this.rceb_TypeCode2.DataMember = "";
            this.rceb_TypeCode2.FieldsList = null;
            this.rceb_TypeCode2.FilterString = "";
            this.rceb_TypeCode2.Name = "rceb_TypeCode2";
            this.rceb_TypeCode2.PopupSizeable = false;
            this.rceb_TypeCode2.Rollback = true;
            this.rceb_TypeCode2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.rceb_TypeCode2.ShowPopupCloseButton = false;
            this.rceb_TypeCode2.ShowPopupShadow = false;
            this.rceb_TypeCode2.SqlFiledName = "";
            this.rceb_TypeCode2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "数量";
            this.colQuantity.ColumnEdit = this.rite_Quantity;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowSize = false;
            this.colQuantity.OptionsColumn.FixedWidth = true;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 3;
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
            // colPrice
            // 
            this.colPrice.Caption = "零售价";
            this.colPrice.ColumnEdit = this.rite_Price;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowSize = false;
            this.colPrice.OptionsColumn.FixedWidth = true;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 4;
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
            // colNetPrice
            // 
            this.colNetPrice.Caption = "净价格";
            this.colNetPrice.ColumnEdit = this.rite_Price;
            this.colNetPrice.FieldName = "NetPrice";
            this.colNetPrice.Name = "colNetPrice";
            this.colNetPrice.OptionsColumn.AllowSize = false;
            this.colNetPrice.OptionsColumn.FixedWidth = true;
            this.colNetPrice.Visible = true;
            this.colNetPrice.VisibleIndex = 5;
            // 
            // colTypeName2
            // 
            this.colTypeName2.Caption = "对象名称";
            this.colTypeName2.FieldName = "TypeName";
            this.colTypeName2.Name = "colTypeName2";
            this.colTypeName2.OptionsColumn.ReadOnly = true;
            this.colTypeName2.Visible = true;
            this.colTypeName2.VisibleIndex = 2;
            this.colTypeName2.Width = 175;
            // 
            // icbeOperateType
            // 
            this.icbeOperateType.EditValue = -1;
            this.icbeOperateType.Location = new System.Drawing.Point(337, 5);
            this.icbeOperateType.Name = "icbeOperateType";
            this.icbeOperateType.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbeOperateType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbeOperateType.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbeOperateType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbeOperateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeOperateType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("不限制经营类型", -1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("仅对购销商品有效", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("仅对联营商品有效", 1, -1)});
            this.icbeOperateType.Size = new System.Drawing.Size(130, 21);
            this.icbeOperateType.TabIndex = 51;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(277, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 52;
            this.labelControl2.Text = "经营类型：";
            // 
            // F002C005
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.g2);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "F002C005";
            this.Size = new System.Drawing.Size(1856, 872);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ce_GiftsMultiple.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GiftsFull.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_GiftsCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GiftsGain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_GiftsLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LimitUpper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LimitLower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeLimitCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.g1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRange1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRange1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RangeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TypeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.g2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGifts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGifts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rceb_RangeName2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rceb_TypeCode2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
