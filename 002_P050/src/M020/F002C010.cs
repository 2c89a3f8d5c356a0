/*
 * Edits one promotion sheet held in the shared DataSet ds. Header editors bind to the current row
 * of bsHeader. The left grid shows range rows from BRT_PromotionRang1 and the right grid shows
 * coupon rows from BRT_PromotionCoupons. Only the four-argument constructor gives a working
 * editor, because only it stores the sources and runs InitDate, which binds the controls,
 * configures the popup editors and hooks Enter-key navigation. Add, NewAdd and Delete act on the
 * detail tables, adding rows only while the sheet is in Hold status, and new DetailID and
 * ShowOrder values come from GetMaxID. CheckOK runs ordered checks that stop at the first failure;
 * printing goes from a MessageBoxForm choice into PrintAndSetting; SendFromCase opens an import
 * form whose importEvent callback resolves codes through the htRang and htNoGoods caches, appends
 * rows, and removes that batch if anything throws.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using RemotingUtility;
using DevReport;
using P001.M080;
using DevExpress.XtraEditors.Mask;
using ClientUtility;
using ClientSys;
using P001.M070;
using P001.M010;
using DevExpress.XtraGrid.Columns;

namespace P050.M020
{
	/// <summary>
	/// 描述：促销方案件，新增，编辑界面F002C010
	/// </summary>
	public partial class F002C010 : F002C000
    {
        #region 变量

        /// <summary>
        /// Header source; its Current row supplies SheetID, StatusID, PromTypeID and PrintCount to
        /// every method here that reads the sheet.
        /// </summary>
        private BindingSource bsHeader;
        /// <summary>
        /// Range rows for the left grid and both range popups; CheckOK compares its Count against
        /// distinct and filtered row counts.
        /// </summary>
        private BindingSource bsRange1;
        /// <summary>
        /// Coupon rows for the right grid and the coupon popup; CheckOK uses its Count in the same
        /// way.
        /// </summary>
        private BindingSource bsPC;
        /// <summary>
        /// Holds BRT_PromotionRang1 and BRT_PromotionCoupons; new and imported rows are added to
        /// these tables directly, not through the binding sources.
        /// </summary>
        private DataSet ds;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private TextEditDecimal txt_GiftsFull;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit ce_IsEffect;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeDiscType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl g1;
        private DevExpress.XtraGrid.GridControl gcRange1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRange1;
        private DevExpress.XtraGrid.Columns.GridColumn colRangeName;
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_RangeName;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeCode;
        private P001.M010.RepositoryItemPopupContainerEditTypeBase pceb_TypeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
        private DevExpress.XtraEditors.GroupControl g2;
        private DevExpress.XtraGrid.GridControl gc_Range;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Range;
        private DevExpress.XtraGrid.Columns.GridColumn colCouponsCode;
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_CouponsCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCouponName;
        private DevExpress.XtraGrid.Columns.GridColumn colCouponType;
        private DevExpress.XtraGrid.Columns.GridColumn colReducePrice;
        private DevExpress.XtraGrid.Columns.GridColumn colValidity;
        private DevExpress.XtraGrid.Columns.GridColumn colCouponNum;
        private DevExpress.XtraGrid.Columns.GridColumn colShowOrder;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeOperateType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit ce_GiftsMultiple;
        /// <summary>
        /// Created in InitDate; GetRang and GetNoGoods query through it, so it stays null on a form
        /// built with the parameterless constructor.
        /// </summary>
        private IRDataAccess da = null;
        /// <summary>
        /// Print choice dialog, kept in a field so PrintEvent can read its result and close it.
        /// </summary>
        private MessageBoxForm msgForm = null;
        /// <summary>
        /// Import form opened by SendFromCase; importEvent closes it once every row has been added.
        /// </summary>
        private P001.M070.F001 frm = null;
        private string rangName = "";        //操作 表名 
        private string reportID = "";        //操作 报表ID
        /// <summary>
        /// 数据缓存冲
        /// 促销范围
        /// </summary>
        Hashtable htRang = new Hashtable();
        /// <summary>
        /// Rows appended by the current import; it is cleared when each import starts, so RollBack
        /// removes only that batch.
        /// </summary>
        ArrayList importedRows = new ArrayList();
        /// <summary>
        /// 数据缓存冲
        /// 促销对象
        /// </summary>
        Hashtable htNoGoods = new Hashtable();
        #endregion

        #region 属性与构造函数

        /// <summary>
        /// Designer-only construction: no data sources are stored and InitDate is not run, so
        /// bindings, popups and data access stay unset.
        /// </summary>
        public F002C010()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bsHeader">主表的数据源</param>
        /// <param name="bsRange1">促销范围的数据源</param>
        /// <param name="bsPC">优惠券的数据源</param>
        /// <param name="ds">数据集</param>
        public F002C010(BindingSource bsHeader, BindingSource bsRange1, BindingSource bsPC, DataSet ds)
        {
            // The controls must exist before InitDate binds them, so InitializeComponent comes
            // first.
            InitializeComponent();
            this.bsHeader = bsHeader;
            this.bsRange1 = bsRange1;
            this.bsPC = bsPC;
            this.ds = ds;
            // Runs only after the four sources are stored, because every binding it makes reads
            // these fields.
            InitDate();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitDate()
        {
            // Created first so that the import lookups have a data access object to query through.
            da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            // Header editors bind to columns of bsHeader's current row with formatting enabled, so
            // moving bsHeader to another sheet refreshes them.
            this.icbeDiscType.DataBindings.Add(new Binding("EditValue", this.bsHeader, "PromTypeID", true));
            this.icbeOperateType.DataBindings.Add(new Binding("EditValue", this.bsHeader, "OperateType", true));
            this.ce_IsEffect.DataBindings.Add(new Binding("EditValue", this.bsHeader, "IsEffect", true));
            this.txt_GiftsFull.DataBindings.Add(new Binding("Text", this.bsHeader, "GiftsFull", true));
            this.ce_GiftsMultiple.DataBindings.Add(new Binding("EditValue", this.bsHeader, "GiftsMultiple", true));

            // Each Fields entry pairs two column names; the range popup gets RangeID, RangeName
            // and RangeSql and writes into bsRange1.
            this.pceb_RangeName.DataSource = this.bsRange1;
            this.pceb_RangeName.DataMember = "RangeName";
            this.pceb_RangeName.FieldsList = new P001.M010.Fields[] { new P001.M010.Fields("RangeID", "RangeID"),
                                                                                         new P001.M010.Fields("RangeName", "RangeName"),
                                                                                         new P001.M010.Fields("RangeSql", "RangeSql")
                                                                                        };
            this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.促销范围;
            this.pceb_RangeName.bvalidat = true;

            this.pceb_TypeCode.DataSource = this.bsRange1;
            this.pceb_TypeCode.DataMember = "TypeCode";
            this.pceb_TypeCode.FieldsList = new P001.M010.Fields[] { new P001.M010.Fields("TypeID", "TypeID"),
                                                                                        new P001.M010.Fields("TypeName", "TypeName"),
                                                                                        new P001.M010.Fields("TypeCode", "TypeCode")
                                                                                        };
            // Names RangeSql, the column the range popup's field list also carries, as the object
            // popup's SQL field.
            this.pceb_TypeCode.SqlFiledName = "RangeSql";


            this.pceb_CouponsCode.DataSource = this.bsPC;
            this.pceb_CouponsCode.DataMember = "CouponsCode";
            this.pceb_CouponsCode.FieldsList = new P001.M010.Fields[] { new P001.M010.Fields("CouponsID", "CouponsID"),
                                                                                        new P001.M010.Fields("CouponsCode", "CouponsCode"),
                                                                                        new P001.M010.Fields("CouponsName", "CouponsName"),
                                                                                        new P001.M010.Fields("CouponsType", "CouponsType"),
                                                                                        new P001.M010.Fields("ReducePrice", "ReducePrice"),
                                                                                        new P001.M010.Fields("Validity", "Validity")
                                                                                        };
            this.pceb_CouponsCode.PopupTypeStyle = P001.M010.PopupType.优惠券;
            this.pceb_CouponsCode.bvalidat = true;
            // The grids share their binding sources with their popups, so Current in bsRange1 or
            // bsPC is the grid's focused row, which Delete relies on.
            this.gcRange1.DataSource = this.bsRange1;
            this.gc_Range.DataSource = this.bsPC;
            // Set after the bindings, replacing the empty DecimalType that the designer gives
            // txt_GiftsFull.
            this.txt_GiftsFull.DecimalType = "1003";
            //绑定事件
            this.gvRange1.KeyDown += new KeyEventHandler(FormKeyDown);
            // The coupon grid gets its own Enter handler; the range grid uses FormKeyDown.
            this.gv_Range.KeyDown += new KeyEventHandler(gv_Range_KeyDown);
        }

        /// <summary>
        /// 优惠券按回车键操作事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gv_Range_KeyDown(object sender, KeyEventArgs e)
        {
            // Exceptions are swallowed, so a failure in Add or in moving focus ends the key
            // handling silently.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (this.gv_Range.IsFocusedView && this.gv_Range.FocusedColumn != null)
                    {
                        // Captured before any focus change, so the next row is computed from the
                        // row where Enter was pressed.
                        int oldFocusedRowHandle = this.gv_Range.FocusedRowHandle;
                        // Enter steps TypeCode to Quantity to NetPrice; from NetPrice it moves to
                        // the next row, or past the last row appends one, and then returns to
                        // TypeCode.
                        if (this.gv_Range.FocusedColumn.FieldName == "TypeCode")
                        {
                            this.gv_Range.FocusedColumn = gv_Range.Columns["Quantity"];
                        }
                        else if (this.gv_Range.FocusedColumn.FieldName == "Quantity")
                        {
                            this.gv_Range.FocusedColumn = gv_Range.Columns["NetPrice"];
                        }
                        else if (this.gv_Range.FocusedColumn.FieldName == "NetPrice")
                        {
                            if (!this.gv_Range.IsLastRow)
                            {
                                this.gv_Range.FocusedRowHandle = oldFocusedRowHandle + 1;
                            }
                            else
                            {
                                // Add checks which grid control has focus, so it appends a coupon
                                // row only while gc_Range is focused; if Add returns false, focus
                                // wraps to row 0.
                                if (Add())
                                {
                                    gv_Range.MoveLast();
                                }
                                else
                                {
                                    gv_Range.FocusedRowHandle = 0;
                                }
                            }

                            this.gv_Range.FocusedColumn = gv_Range.Columns["TypeCode"];
                        }

                    }
                    else
                    {
                        // If the view is unfocused or no column has focus, Enter only puts focus
                        // on TypeCode.
                        this.gv_Range.FocusedColumn = gv_Range.Columns["TypeCode"];
                    }
                    this.gv_Range.KeyDown += new KeyEventHandler(FormKeyDown);
                }
                // This check runs only on Enter, and relies on the catch below when
                // no column is focused.
                if (e.KeyCode == Keys.Return
                    && this.gv_Range.FocusedColumn.FieldName == "Value"
                    && this.gv_Range.IsLastRow)
                {
                    // Enter on the Value column of the last coupon row appends a row and moves to
                    // its CouponsCode cell; MoveLast runs whatever Add returns.
                    Add();
                    gv_Range.MoveLast();
                    this.gv_Range.FocusedColumn = gv_Range.Columns["CouponsCode"];
                }

            }
            catch
            {
            }
        }


        /// <summary>
        /// 单据按回车键操作事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Enter is handled; other keys are ignored here.
                if (e.KeyCode == Keys.Return)
                {
                    if (this.gvRange1.IsFocusedView && this.gvRange1.FocusedColumn != null)
                    {
                        int oldFocusedRowHandle = this.gvRange1.FocusedRowHandle;
                        // Enter moves RangeName to TypeCode; from TypeCode it moves down a row, or
                        // on the last row calls Add, and then lands back on RangeName.
                        if (this.gvRange1.FocusedColumn.FieldName == "RangeName")
                        {
                            this.gvRange1.FocusedColumn = gvRange1.Columns["TypeCode"];
                        }
                        else if (this.gvRange1.FocusedColumn.FieldName == "TypeCode")
                        {
                            if (!this.gvRange1.IsLastRow)
                            {
                                this.gvRange1.FocusedRowHandle = oldFocusedRowHandle + 1;
                            }
                            else
                            {
                                // Add appends to BRT_PromotionRang1 only while gcRange1 is focused
                                // and the sheet is in Hold status; when it returns false, focus
                                // goes to row 0 instead.
                                if (this.Add())
                                {
                                    this.gvRange1.MoveLast();
                                }
                                else
                                {
                                    this.gvRange1.FocusedRowHandle = 0;
                                }
                            }

                            this.gvRange1.FocusedColumn = gvRange1.Columns["RangeName"];
                        }

                    }
                    else
                    {
                        // With no focused column, Enter starts the cycle at RangeName.
                        this.gvRange1.FocusedColumn = gvRange1.Columns["RangeName"];
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取自增最大号
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="filedname">要查询的字段</param>
        /// <returns></returns>
        private int GetMaxID(string tableName, string filedname)
        {
            // Returns one more than the column's largest value among the current sheet's rows;
            // with stored DetailIDs 1, 2 and 5 it yields 6.
            int max = 0;
            DataRowView rowView = (DataRowView)this.bsHeader.Current;
            // Filtered by the current header's SheetID, so numbering restarts for each sheet.
            object o = this.ds.Tables[tableName].Compute("max(" + filedname + ")", "SheetID = '" + rowView["SheetID"] + "'");
            // Compute gives DBNull when the sheet has no rows, and its string is empty, so an
            // empty sheet starts numbering at 1.
            if (o.ToString() != "")
            {
                max = Convert.ToInt32(o);
            }
            return max + 1;
        }

        /// <summary>
        /// 添加一条新的明细数据
        /// </summary>
        /// <returns></returns>
        public override bool Add()
        {
            try
            {
                // Without a current header row, or when StatusID differs from Hold, nothing is
                // added and the method returns false.
                if (this.bsHeader.Current != null)
                {
                    DataRowView rowView = (DataRowView)this.bsHeader.Current;
                    if (Convert.ToInt32(rowView["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        DataRow dr;
                        // The target table is chosen by which grid control has focus, checking the
                        // range grid first.
                        if (this.gcRange1.IsFocused)
                        {
                            dr = ds.Tables["BRT_PromotionRang1"].NewRow();
                            dr["SheetID"] = rowView["SheetID"];
                            dr["DetailID"] = GetMaxID("BRT_PromotionRang1", "DetailID");
                            // Placeholder values RangeID -1 and TypeID -1 with '*' texts; CheckOK
                            // rejects the row until a range is chosen.
                            dr["RangeID"] = -1;
                            dr["RangeName"] = "*";
                            dr["TypeID"] = -1;
                            dr["TypeCode"] = "*";
                            dr["TypeName"] = "*";
                            dr["Value"] = 0;
                            // DetailID and ShowOrder are both computed before Rows.Add, so neither
                            // calculation sees the new row.
                            dr["ShowOrder"] = GetMaxID("BRT_PromotionRang1", "ShowOrder");
                            ds.Tables["BRT_PromotionRang1"].Rows.Add(dr);
                            gvRange1.MoveLast();
                            return true;
                        }
                        else if (this.gc_Range.IsFocused)
                        {
                            dr = ds.Tables["BRT_PromotionCoupons"].NewRow();
                            dr["SheetID"] = rowView["SheetID"];
                            dr["DetailID"] = GetMaxID("BRT_PromotionCoupons", "DetailID");
                            // CouponsID -1 marks a coupon not yet chosen, which CheckOK reports;
                            // Value starts at 1, so the quantity check passes by default.
                            dr["CouponsID"] = -1;
                            dr["CouponsCode"] = "";
                            dr["CouponsName"] = "";
                            dr["CouponsType"] = "";
                            dr["ReducePrice"] = "";
                            dr["Validity"] = "";
                            dr["Value"] = 1;
                            dr["ShowOrder"] = GetMaxID("BRT_PromotionCoupons", "ShowOrder");
                            ds.Tables["BRT_PromotionCoupons"].Rows.Add(dr);
                            gv_Range.MoveLast();
                            return true;
                        }
                        else
                        {
                            // With neither grid focused, the call reports success without adding a
                            // row.
                            return true;
                        }
                    }
                }
                return false;
            }
            catch
            {
                // Any exception, such as a missing column, becomes false.
                return false;
            }
        }

        /// <summary>
        /// 添加一次性添加多条不同表的数据
        /// </summary>
        /// <returns></returns>
        public override bool NewAdd()
        {
            try
            {
                if (this.bsHeader.Current != null)
                {
                    DataRowView rowView = (DataRowView)this.bsHeader.Current;
                    // Unlike Add, this ignores focus and appends one placeholder row to each
                    // detail table, with the same defaults Add uses.
                    if (Convert.ToInt32(rowView["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        DataRow dr;
                        // 添加促销范围明细
                        dr = ds.Tables["BRT_PromotionRang1"].NewRow();
                        dr["SheetID"] = rowView["SheetID"];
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

                        //优惠券明细
                        dr = ds.Tables["BRT_PromotionCoupons"].NewRow();
                        dr["SheetID"] = rowView["SheetID"];
                        dr["DetailID"] = GetMaxID("BRT_PromotionCoupons", "DetailID");
                        dr["CouponsID"] = -1;
                        dr["CouponsCode"] = "";
                        dr["CouponsName"] = "";
                        dr["CouponsType"] = "";
                        dr["ReducePrice"] = "";
                        dr["Validity"] = "";
                        dr["Value"] = 1;
                        dr["ShowOrder"] = GetMaxID("BRT_PromotionCoupons", "ShowOrder");
                        ds.Tables["BRT_PromotionCoupons"].Rows.Add(dr);
                        gv_Range.MoveLast();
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
        /// 删除操作
        /// </summary>
        /// <returns></returns>
        public override bool Delete()
        {
            try
            {
                // Removes the current row of the focused grid's source; with no current row or no
                // focused grid it still returns true, and only an exception returns false.
                if (this.gcRange1.IsFocused)
                {
                    if (this.bsRange1.Current != null)
                    {
                        this.bsRange1.RemoveCurrent();
                    }
                }
                else if (this.gc_Range.IsFocused)
                {
                    if (this.bsPC.Current != null)
                    {
                        this.bsPC.RemoveCurrent();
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
        ///  界面控件设置
        /// </summary>
        /// <param name="flag">ture 启用false 禁用</param>
        public override void SetControl(bool flag)
        {
            // flag true makes the header editors writable and false makes them read-only; the grid
            // columns follow through SetGridDetailColumn.
            this.icbeDiscType.Properties.ReadOnly = !flag;
            this.icbeOperateType.Properties.ReadOnly = !flag;
            this.ce_IsEffect.Properties.ReadOnly = !flag;            
            this.txt_GiftsFull.Properties.ReadOnly = !flag;
            this.ce_GiftsMultiple.Properties.ReadOnly = !flag;
            this.SetGridDetailColumn(flag);

        }


        /// <summary>
        /// 明细列表属性设置
        /// </summary>
        /// <param name="flag">制度属性</param>
        private void SetGridDetailColumn(bool flag)
        {
            //促销范围列只读
            this.colRangeName.OptionsColumn.ReadOnly = !flag;
            ////促销对象列只读
            this.colTypeCode.OptionsColumn.ReadOnly = !flag;
            ////促销对象名称列只读
            this.colTypeName.OptionsColumn.ReadOnly = !flag;
            ////优惠券只读
            this.colCouponsCode.OptionsColumn.ReadOnly = !flag;
            ////数量只读
            this.colCouponNum.OptionsColumn.ReadOnly = !flag;
        }



        /// <summary>
        /// 数据保存之前的数据有效性检查
        /// </summary>
        /// <returns>true 成功 false失败</returns>
        public override bool CheckOK()
        {
            // Requires a current header row; the checks run in order, and the first failure shows
            // its message and returns false.
            DataRowView rowHeader = (DataRowView)this.bsHeader.Current;
            // A PromTypeID of -1 is treated as no promotion type chosen.
            if (Convert.ToInt32(rowHeader["PromTypeID"]) == -1)
            {
                MessageBox.Show("促销类型不能为空");
                return false;
            }

            if (bsRange1.Count == 0)
            {
                MessageBox.Show("促销范围明细条目不能为空");
                return false;
            }
            //未选择促销范围，且必须点击范围名称两端的“空白“处，促销范围名称才会显示 
            DataRow[] drs = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + rowHeader["SheetID"].ToString() + "' and RangeID < 0");
            // Rows that still carry the -1 RangeID that Add gives them fail here.
            if (drs.Length > 0)
            {
                MessageBox.Show("存在未选择促销范围的条目");
                return false;
            }

            DataRow[] drArr = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + rowHeader["SheetID"].ToString() + "'");
            int k = 0;
            // Each row is compared with the next, so all range rows of the sheet must share one
            // RangeID; with RangeIDs 3, 3 and 4 the pair at k = 1 fails, and the message shows the
            // ShowOrder of the second and third rows.
            while (k < drArr.Length)
            {
                if (k <= drArr.Length - 2)
                {
                    if (Convert.ToInt32(drArr[k]["RangeID"]) !=
                        Convert.ToInt32(drArr[k + 1]["RangeID"]))
                    {
                        MessageBox.Show("序号为["
                            + drArr[k]["ShowOrder"].ToString() + ","
                            + drArr[k + 1]["ShowOrder"].ToString()
                            + "]的条目，促销范围必须相同");
                        return false;
                    }
                }

                // Rows whose RangeID is above 1 must also have an object picked, meaning a TypeID
                // other than -1.
                if (Convert.ToInt32(drArr[k]["RangeID"]) > 1 && Convert.ToInt32(drArr[k]["TypeID"]) == -1)
                {
                    MessageBox.Show("序号为[" + drArr[k]["ShowOrder"].ToString() + "]的条目，未选择促销对象");
                    return false;
                }

                k++;
            }

            DataRow[] drArrPRt = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + rowHeader["SheetID"].ToString() + "' and RangeID = 1");

            // A row with RangeID 1 is accepted only when it is the only row in bsRange1.
            if (bsRange1.Count > 1 && drArrPRt.Length>=1)
            {
                MessageBox.Show("在促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围’");
                return false;
            }

            //存在相同的【促销范围】和【促销对象】的明细条目 
            ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "SheetID = " + rowHeader["SheetID"].ToString();
            // Distinct RangeID and TypeID pairs are counted against the bound row count; for example three
            // rows with TypeIDs 7, 7 and 9 give two distinct values, fewer than three, so the
            // sheet is rejected.
            DataTable dst = ds.Tables["BRT_PromotionRang1"].DefaultView.ToTable(true, new string[] { "RangeID", "TypeID" });
            // The filter is cleared right after ToTable, so the table's shared default view is
            // left unfiltered.
            ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "";
            if (dst.Rows.Count < this.bsRange1.Count)
            {
                MessageBox.Show("存在促销对象相同的条目");
                return false;
            }

            // The coupon checks start only after every range check has passed.
            if (this.bsPC.Count == 0)
            {
                MessageBox.Show("必须选择优惠券");
                return false;
            }

            // Only the first coupon row still lacking a selection is named in the message.
            DataRow[] drs1 = ds.Tables["BRT_PromotionCoupons"].Select("SheetID = '" + rowHeader["SheetID"].ToString() + "' and CouponsID = -1");
            if (drs1.Length > 0)
            {
                MessageBox.Show("条目[" + drs1[0]["ShowOrder"].ToString() + "]未选择优惠券");
                return false;
            }

            //存在相同的【优惠券】的明细条目 
            ds.Tables["BRT_PromotionCoupons"].DefaultView.RowFilter = "SheetID = " + rowHeader["SheetID"].ToString();
            // Duplicates are judged on CouponsID alone (ShowOrder differs on every row).
            DataTable dtsPC = ds.Tables["BRT_PromotionCoupons"].DefaultView.ToTable(true, new string[] { "CouponsID" });
            ds.Tables["BRT_PromotionCoupons"].DefaultView.RowFilter = "";
            if (dtsPC.Rows.Count < this.bsPC.Count)
            {
                MessageBox.Show("存在相同的优惠券");
                return false;
            }

            //促销数量必须大于零 
            DataRow[] drs2 = ds.Tables["BRT_PromotionCoupons"].Select("SheetID = '" + rowHeader["SheetID"].ToString() + "' and Value <= 0");
            // Value is the coupon quantity; a zero or negative quantity fails, and the message
            // names the first such row.
            if (drs2.Length > 0)
            {
                MessageBox.Show("条目[" + drs2[0]["ShowOrder"].ToString() + "]的优惠券数量必须大于零");
                return false;
            }

            return true;
        }

        #region 第三方操作
        private void F002C010_Resize(object sender, EventArgs e)
        {
            // Keeps the range group at a third of the control's width, for example 488 of 1465
            // pixels; the coupon group fills the rest by docking.
            this.g1.Width = this.Width / 3;
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {
            // Delegates to Print, so the button goes through the same header and change-result
            // checks.
            Print();
        }

        private void btnPrintView_Click(object sender, EventArgs e)
        {

        }

        private void btnDocExport_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 打印
        /// </summary>
        public override void Print()
        {
            // Does nothing without a current header row.
            if (this.bsHeader.Current != null)
            {
                //主窗体所对应的单据导航条在添加之后 0 失控 ，更新之后1失控，删除之后2失控
                int changeResult = 0;
                // With no DataSetChangeEvent subscriber, changeResult stays 0 and printing goes
                // ahead; results 1 and 2 stop it.
                if (DataSetChangeEvent != null) changeResult = DataSetChangeEvent();
                if (changeResult != 2 && changeResult != 1)//无单据引失控
                {
                    this.msgForm = new MessageBoxForm();
                    // PrintEvent closes msgForm itself, so the handler is attached before the
                    // modal ShowDialog call.
                    this.msgForm.PrintEvents += new MessageBoxForm.PrintEvent(PrintEvent);
                    msgForm.ShowDialog();
                }
            }
        }
        /// <summary>
        /// 消息窗体打印预览事件
        /// </summary>
        private void PrintEvent()
        {
            // For any choice other than cancel, the result's hash code is passed as op and the
            // dialog is closed.
            if (msgForm._DialogResult != MyDialogResult.取消)//判断不是取消就打印
            {
                //单据打印需要的方法在此调用
                this.PrintAndSetting(msgForm._DialogResult.GetHashCode());//传入页码确定打印按钮 或者打印预览按钮
                this.msgForm.Close();//关闭窗体
            }
        }
        /// <summary>
        /// 打印方法
        /// </summary>
        /// <param name="op">0打印 1预览</param>
        private void PrintAndSetting(int op)
        {
            DataRowView rowView = this.bsHeader.Current as DataRowView;
            // Only a real print (op 0) counts. PrintCount, treated as 0 when DBNull, is raised by
            // one and saved through SaveDateEvent before the report runs, so a first print stores
            // 1.
            if (op == 0)
            {
                int printcount = 0;
                //修改打印次数
                if (!(rowView["PrintCount"] is DBNull))
                {
                    printcount = Convert.ToInt32(rowView["PrintCount"]);
                }
                rowView["PrintCount"] = printcount + 1;
                if (SaveDateEvent != null) SaveDateEvent();
            }
            // Print and preview both pass the whole DataSet plus the sheet's SheetID as a string.
            DevPrint.PrintDevReport(op, "R050.M020.R50024", new object[] { ds, rowView["SheetID"].ToString() });
        }
        #endregion

        /// <summary>
        /// 第三方导入导出的实现 （例如excel导入）
        /// </summary>
        public override void SendFromCase()
        {
            // Import needs a current header row, because imported rows take its SheetID.
            if (this.bsHeader.Current != null)
            {
                F00604 frm154 = new F00604();
                DialogResult dialogResult = frm154.ShowDialog();

                // The table name and report ID are read whatever the dialog returns; importEvent
                // later uses rangName to pick the target table and the lookup path.
                rangName = frm154.tableName;
                reportID = frm154.reportID; 

                if (dialogResult == DialogResult.Yes)
                {
                    ClientUtility.MyHashTable mhashtable = new ClientUtility.MyHashTable();
                    DataRow mrow;
                    // Builds a map from ENName to CHName for the template rows whose ID equals
                    // reportID, and hands it to the import form.
                    DataRow[] rows1 = ClientSys.User.DSReportTemplate.Tables[1].Select("ID='" + reportID + "'");
                    for (int k = 0; k < rows1.Length; k++)
                    {
                        mrow = rows1[k];
                        mhashtable.Add(mrow["ENName"].ToString(), mrow["CHName"]);
                    }
                    // The import form is created by name from P001.DLL and shown as a non-modal
                    // MDI child, so rows arrive later through importEvent rather than before this
                    // method returns.
                    frm = (P001.M070.F001)ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M070.F001",
                                                                                 new object[] { mhashtable });
                    if (frm != null)
                    {
                        frm.importEvent += new P001.M070.F001.ImportEvent(importEvent);
                        frm.MdiParent = ClientSys.User.ParentForm;
                        frm.Show();
                    }
                }
            }
        }

        private void importEvent(DataTable dt)
        {
            // i counts the rows appended so far and supplies the row number in RollBack's message.
            int i = 0;
            importedRows.Clear();

            try
            {
                // A table with no rows or no columns does nothing and shows no message.
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    //主键值
                    DataRowView rowView = (DataRowView)this.bsHeader.Current;
                    //相当于excel的一行 dr
                    DataRow dr;
                    foreach (DataRow r in dt.Rows)
                    {
                        // Lookups are loaded into the caches before each row is built: range codes
                        // when importing into BRT_PromotionRang1, goods codes from TypeCode2
                        // otherwise.
                        if (rangName == "BRT_PromotionRang1") 
                        {
                            GetRang(r["RangeCode"].ToString());
                        }
                        else
                        {
                            GetNoGoods(r["TypeCode2"].ToString());
                        }

                        dr = ds.Tables[rangName].NewRow();

                        dr["SheetID"] = rowView["SheetID"];
                        dr["DetailID"] = GetMaxID(rangName, "DetailID");

                        object[] oo = null;

                        if (dt.Columns.Contains("RangeCode"))
                        {
                            // htRang entries are arrays of RangeID, RangeCode, RangeName and an
                            // optional object Hashtable; an unknown code leaves RangeID -1 for
                            // CheckOK to reject.
                            oo = htRang[r["RangeCode"].ToString()] as object[];
                            if (oo != null)
                            {
                                dr["RangeID"] = oo[0] == null ? -1 : oo[0];
                                dr["RangeName"] = oo[2] == null ? -1 : oo[2];
                            }
                            else
                            {
                                dr["RangeID"] = -1;
                                dr["RangeName"] = "";
                            } 
                        }
                        else
                        { 
                            dr["RangeID"] = -1;
                        }

                        if (dt.Columns.Contains("TypeCode"))
                        {
                            // Objects are looked up only in the matched range's own table, so a
                            // TypeCode is resolved within that row's RangeCode.
                            if (oo != null)
                            {
                                Hashtable htt = oo[3] as Hashtable;
                                if (htt != null)
                                {
                                    string[] oot = htt[r["TypeCode"].ToString()] as string[];
                                    if (oot != null)
                                    {
                                        dr["TypeID"] = oot[0] == null ? "-1" : oot[0];
                                        dr["TypeCode"] = oot[1] == null ? "" : oot[1];
                                        dr["TypeName"] = oot[2] == null ? "" : oot[2];
                                    }
                                    else
                                    {
                                        dr["TypeID"] = -1;
                                        dr["TypeCode"] = "";
                                        dr["TypeName"] = "";
                                    }
                                }
                                else
                                {
                                    dr["TypeID"] = -1;
                                    dr["TypeCode"] = "";
                                    dr["TypeName"] = "";
                                }
                            }
                            else
                            {
                                dr["TypeID"] = -1;
                                dr["TypeCode"] = "";
                                dr["TypeName"] = "";
                            }
                        }

                        //导入商品时
                        if (dt.Columns.Contains("TypeCode2"))
                        {
                            // Goods rows get RangeID 12 and take ID, code, name and price from
                            // htNoGoods; an unknown code leaves TypeID -1 and Price unset.
                            dr["RangeID"] = 12;

                             string[] oot = htNoGoods[r["TypeCode2"].ToString()] as string[];
                                    if (oot != null)
                                    {
                                        dr["TypeID"] = oot[0] == null ? "-1" : oot[0];
                                        dr["TypeCode"] = oot[1] == null ? "" : oot[1];
                                        dr["TypeName"] = oot[2] == null ? "" : oot[2];
                                        dr["Price"] = oot[3] == null ? "0" : oot[3];
                                    }
                                    else
                                    {
                                        dr["TypeID"] = -1;
                                        dr["TypeCode"] = "";
                                        dr["TypeName"] = "";
                                    }
                        }

                        // Quantity and NetPrice are copied only when the source table has those
                        // columns.
                        if (dt.Columns.Contains("Quantity"))
                        {
                            dr["Quantity"] = r["Quantity"];
                        }

                        if (dt.Columns.Contains("NetPrice"))
                        {
                            dr["NetPrice"] = r["NetPrice"];
                        }

                        // ShowOrder is computed before Rows.Add, so with the sheet's existing
                        // ShowOrders up to 4, the first imported row gets 5 and the next gets 6.
                        dr["ShowOrder"] = GetMaxID(rangName, "ShowOrder");
                        ds.Tables[rangName].Rows.Add(dr);
                        // A row is tracked only after Rows.Add succeeds, so RollBack never
                        // receives a row that was not added.
                        importedRows.Add(dr);

                        i++;
                    }

                    // Saving and the success message happen only after every row is in; an
                    // exception from closing or saving also triggers the rollback.
                    frm.Close();

                    if (SaveDateEvent != null) SaveDateEvent();

                    MessageBox.Show("导入成功！", "系统提示");
                }
            }
            catch 
            {
                // If the first row fails, the message shows 1; otherwise it shows i, the count of
                // rows already added, so a failure on the third row reports 2.
                RollBack(i == 0 ? i + 1 : i);
            }
        }

        /// <summary>
        /// rows is used only in the failure message.
        /// </summary>
        private void RollBack(int rows)
        {
            // Only the unsaved rows added by this import are removed; other edits in the table
            // stay.
            RemoveImported(ds.Tables[rangName], importedRows);
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }


        /// <summary>
        /// 获取商品档案里面的商品信息
        /// </summary>
        /// <param name="GoodsCode"></param>
        private void GetNoGoods(string GoodsCode)
        {
            // Looks up one goods record that is not deleted, by code, with single quotes doubled;
            // the aliases give it the TypeID, TypeCode, TypeName shape that importEvent reads.
            string sqlstr = @"Select GoodsID as TypeID,GoodsCode as TypeCode,GoodsName 
            as TypeName,Price from FGT_Goods where IsDeleted = 0 and GoodsCode='" + (GoodsCode ?? "").Replace("'", "''") + "'";
            DataSet dsGoods = da.DataSetLoad(ClientSys.User.HostName, "Rang", sqlstr);
            foreach (DataRow mrow in dsGoods.Tables[0].Rows)
            {
                // The database is queried on every call, but only codes not yet cached are added,
                // so the first result for a code is kept while the form lives.
                if (!htNoGoods.ContainsKey(mrow["TypeCode"]))
                {
                    htNoGoods.Add(mrow["TypeCode"], new string[]{mrow["TypeID"].ToString(),
                                                          mrow["TypeCode"].ToString(),
                                                          mrow["TypeName"].ToString(),
                                                          mrow["Price"].ToString()});
                }
            }
        }

        /// <summary>
        /// 加载促销范围下面的促销对象的一个基础
        /// </summary>
        /// <param name="RangeCode"></param>
        private void GetRang(string RangeCode) 
        {
            // Looks up a range by code with single quotes doubled; this query runs on every call,
            // while the cache check below avoids rerunning RangeSql for codes already seen.
            string sqlstr = "Select RangeID,RangeCode,RangeName,RangeSql from BD_Rang where RangeCode='" + (RangeCode ?? "").Replace("'", "''") + "'";
            DataSet dsRange = da.DataSetLoad(ClientSys.User.HostName, "Rang", sqlstr);
            foreach (DataRow mrow in dsRange.Tables[0].Rows)
            {
                if (!htRang.ContainsKey(mrow["RangeCode"]))
                {
                    // Slot layout read by importEvent: 0 is RangeID, 1 is RangeCode, 2 is
                    // RangeName and 3 is the object table, left null when the range has no
                    // RangeSql.
                    object[] obj = new object[4];
                    obj[0] = mrow["RangeID"].ToString();
                    obj[1] = mrow["RangeCode"].ToString();
                    obj[2] = mrow["RangeName"].ToString();
                    htRang.Add(mrow["RangeCode"], obj);
                    if (mrow["RangeSql"].ToString() != "")
                    {
                        // The range's RangeSql is run as a query and merged into dsRange; the
                        // objects are then read from its second table.
                        dsRange.Merge(da.DataSetLoad(ClientSys.User.HostName, "Type", mrow["RangeSql"].ToString()));
                        Hashtable ht = new Hashtable();
                        foreach (DataRow mrow1 in dsRange.Tables[1].Rows)
                        {
                            // Objects are keyed by TypeCode, and the first occurrence of a code is
                            // kept.
                            if (!ht.ContainsKey(mrow1["TypeCode"]))
                            {
                                ht.Add(mrow1["TypeCode"], new string[]{mrow1["TypeID"].ToString(),
                                                          mrow1["TypeCode"].ToString(),
                                                          mrow1["TypeName"].ToString()});
                            }
                        }
                        obj[3] = ht;
                    }
                }
            }
            // Clearing empties dsRange's tables; only the arrays and Hashtables stored in htRang
            // remain.
            dsRange.Clear();
        }

        #endregion
    }
}
