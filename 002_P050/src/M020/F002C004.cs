/*
 * A WinForms user control that edits the detail part of a promotion sheet whose reward is coupons.
 * Its header panel is bound to the current header row, the left grid holds promotion-range rows of
 * table BRT_PromotionRang1 and the right grid holds coupon rows of BRT_PromotionGifts. The
 * four-argument constructor receives the three BindingSources and the shared DataSet, then wires
 * bindings, popup editors and Enter-key handlers. The base-class overrides then act on the rows of
 * the current header's SheetID: Add, NewAdd and Delete change rows, CheckOK enforces the save
 * rules, and Print and SendFromCase start printing and importing. Imported rows arrive through
 * importEvent, which resolves codes through the caches filled by GetRang and GetNoGoods.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;
using ClientUtility;
using ClientSys;
using RemotingUtility;
using DevReport;
using P001.M010;

namespace P050.M020
{
    /// <summary>
    /// F002C004 的摘要说明。
    /// </summary>
    public class F002C004 : P050.M020.F002C000
    {
        /// <summary>
        /// The current row of this source is the sheet header, and every detail row, filter and new
        /// key in this control is keyed by its SheetID.
        /// </summary>
        private System.Windows.Forms.BindingSource bsHeader;
        /// <summary>
        /// Holds the range rows shown in gcRange1; CheckOK treats its Count as the number of range
        /// rows of the current sheet.
        /// </summary>
        private System.Windows.Forms.BindingSource bsRange1;
        /// <summary>
        /// Holds the coupon rows shown in gcGifts; CheckOK treats its Count as the number of coupon
        /// rows of the current sheet.
        /// </summary>
        private System.Windows.Forms.BindingSource bsGifts;

        /// <summary>
        /// Shared DataSet with both detail tables; Add, NewAdd and importEvent add rows straight to
        /// its tables rather than through the binding sources.
        /// </summary>
        private System.Data.DataSet ds;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Bound to the header's GiftsFull column; it is the only gift-amount field that SetControl
        /// makes editable.
        /// </summary>
        private P001.M080.TextEditDecimal txt_GiftsFull;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Bound to the header's IsEffect column.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ce_IsEffect;
        /// <summary>
        /// Bound to PromTypeID; the designer offers values 1 and 2, and CheckOK rejects -1.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeDiscType;
        private DevExpress.XtraEditors.LabelControl labelControl6;

        /// <summary>
        /// Remoting data-access object created in InitDate and used for every server lookup here;
        /// it stays null until InitDate runs.
        /// </summary>
        IRDataAccess da = null;
        /// <summary>
        /// Print-option dialog created anew by each Print call; PrintEvent reads its _DialogResult
        /// and closes it.
        /// </summary>
        DevReport.MessageBoxForm msgForm = null;

        /// <summary>
        /// Import form opened by SendFromCase; importEvent closes it after all source rows were
        /// added.
        /// </summary>
        P001.M070.F001 frm = null;
        /// <summary>
        /// Target table picked in the F00604 dialog; importEvent adds rows to ds.Tables[rangName],
        /// and the value "BRT_PromotionRang1" switches the lookup from goods codes to range codes.
        /// </summary>
        string rangName = "";
        /// <summary>
        /// Selects the template rows whose ENName and CHName pairs SendFromCase passes to the
        /// import form.
        /// </summary>
        string reportID = "";
        private DevExpress.XtraEditors.GroupControl g1;
        private DevExpress.XtraEditors.GroupControl g2;
        /// <summary>
        /// Whether this grid or gcGifts reports focus decides which table Add and Delete act on.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcRange1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRange1;
        private DevExpress.XtraGrid.GridControl gcGifts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGifts;
        private DevExpress.XtraGrid.Columns.GridColumn colRangeName;
        /// <summary>
        /// Range-name popup for the range grid, pointed at bsRange1 in InitDate.
        /// </summary>
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_RangeName;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeCode;
        /// <summary>
        /// Type-code popup for the range grid; InitDate names RangeSql as its SqlFiledName.
        /// </summary>
        private P001.M010.RepositoryItemPopupContainerEditTypeBase pceb_TypeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn colRangeName2;
        /// <summary>
        /// Range-name popup for the coupon grid; its column colRangeName2 is not made visible.
        /// </summary>
        private P001.M010.RepositoryItemPopupContainerEditBase rceb_RangeName2;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeCode2;
        /// <summary>
        /// Coupon-code popup; InitDate adds Price to the fields it lists.
        /// </summary>
        private P001.M010.RepositoryItemPopupContainerEditTypeBase rceb_TypeCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        /// <summary>
        /// rite_Quantity, rite_Price and rite_Amount get their DecimalType codes in InitDate; the
        /// NetPrice column also uses rite_Price.
        /// </summary>
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private DevExpress.XtraGrid.Columns.GridColumn colNetPrice;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        /// <summary>
        /// Bound to GiftsGain; SetControl keeps it read-only in both modes.
        /// </summary>
        private P001.M080.TextEditDecimal txt_GiftsGain;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// Bound to GiftsCondition with designer values 1 and 2; SetControl keeps it read-only in
        /// both modes.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_GiftsCondition;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName2;
        /// <summary>
        /// Bound to OperateType with designer values -1, 0 and 1.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeOperateType;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        /// <summary>
        /// Lookup cache filled by GetRang and keyed by RangeCode. Each value is an object[4]:
        /// RangeID, RangeCode and RangeName as strings, and at index 3 a Hashtable from TypeCode to
        /// string[] {TypeID, TypeCode, TypeName}, or null when the range has no RangeSql. It is
        /// never cleared, so entries last for the life of the control.
        /// </summary>
        System.Collections.Hashtable htRang = new Hashtable();
        /// <summary>
        /// New rows added by the running importEvent call, kept so RollBack can remove exactly
        /// those rows.
        /// </summary>
        ArrayList importedRows = new ArrayList();
        /// <summary>
        /// Lookup cache filled by GetNoGoods, keyed by goods code, with values string[] {TypeID,
        /// TypeCode, TypeName, Price}; it is never cleared.
        /// </summary>
        System.Collections.Hashtable htNoGoods = new Hashtable();


        #region Constructor
        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls: bsHeader, bsRange1, bsGifts, ds and da stay null and InitDate
        /// is not run.
        /// </summary>
        public F002C004()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor; the caller keeps ownership of the sources and the DataSet, and this
        /// control reads and changes them in place.
        /// </summary>
        public F002C004(BindingSource bsHeader, BindingSource bsRange1, BindingSource bsGifts, DataSet ds)
        {
            InitializeComponent();
            this.bsHeader = bsHeader;
            this.bsRange1 = bsRange1;
            this.bsGifts = bsGifts;
            this.ds = ds;

            // InitDate must come after InitializeComponent, which creates the controls, and after
            // the four fields are assigned, because it binds those controls to them.
            InitDate();

            //下载优惠券表
            ClientSys.Driver.GetCoupons();
        }

        /// <summary>
        /// 转化绑定变量
        /// </summary>
        private void InitDate()
        {
            // Setup in order: create da, bind the header controls, configure the four popup
            // editors, attach the grids to their sources, register both views with the base, set
            // the decimal types and hook the Enter-key handlers.
            da = User.RemotingFactory.CreatePDataAccess();

            #region 绑定

            //bsHeader
            icbeDiscType.DataBindings.Add(new Binding("EditValue", bsHeader, "PromTypeID", true));
            // Each header Binding is created with formatting enabled, so the control and the
            // column convert values both ways through the binding.
            icbeOperateType.DataBindings.Add(new Binding("EditValue", bsHeader, "OperateType", true));
            ce_IsEffect.DataBindings.Add(new Binding("EditValue", bsHeader, "IsEffect", true));

            txt_GiftsGain.DataBindings.Add(new Binding("Text", bsHeader, "GiftsGain", true));
            icbe_GiftsCondition.DataBindings.Add(new Binding("EditValue", bsHeader, "GiftsCondition", true));
            txt_GiftsFull.DataBindings.Add(new Binding("Text", bsHeader, "GiftsFull", true));

            //1
            pceb_RangeName.DataSource = bsRange1;
            pceb_RangeName.DataMember = "RangeName";
            // The range popup lists RangeID, RangeName and RangeSql; pceb_TypeCode names this same
            // RangeSql column as its SqlFiledName.
            pceb_RangeName.FieldsList = new Fields[3] {
															new Fields("RangeID","RangeID"),
															new Fields("RangeName","RangeName"),
															new Fields("RangeSql","RangeSql")};
            pceb_RangeName.PopupTypeStyle = PopupType.Client;
            // The same settings are applied to rceb_RangeName2 further down, so both range editors
            // behave alike.
            pceb_RangeName.bvalidat = true;

            pceb_TypeCode.DataSource = bsRange1;
            pceb_TypeCode.DataMember = "TypeCode";
            pceb_TypeCode.FieldsList = new Fields[3] {
														 new Fields("TypeID","TypeID"),
														 new Fields("TypeName","TypeName"),
														 new Fields("TypeCode","TypeCode")};
            pceb_TypeCode.SqlFiledName = "RangeSql";

            //rceb_RangeName2
            rceb_RangeName2.DataSource = bsGifts;
            rceb_RangeName2.DataMember = "RangeName";
            rceb_RangeName2.FieldsList = new Fields[3] {
														   new Fields("RangeID","RangeID"),
														   new Fields("RangeName","RangeName"),
														   new Fields("RangeSql","RangeSql")};
            rceb_RangeName2.PopupTypeStyle = PopupType.Client;
            rceb_RangeName2.bvalidat = true;
            //rceb_TypeCode2
            rceb_TypeCode2.DataSource = bsGifts;
            rceb_TypeCode2.DataMember = "TypeCode";
            // Unlike the range-side type editor, the coupon editor lists four fields, adding Price
            // to TypeID, TypeName and TypeCode.
            rceb_TypeCode2.FieldsList = new Fields[4] {
														  new Fields("TypeID","TypeID"),
														  new Fields("TypeName","TypeName"),
														  new Fields("TypeCode","TypeCode"),
														  new Fields("Price","Price")};
            rceb_TypeCode2.SqlFiledName = "RangeSql";
            // FilterString is left empty, so no extra filter is set on the coupon list here.
            rceb_TypeCode2.FilterString = "";

            //1
            gcRange1.DataSource = bsRange1;
            //2
            gcGifts.DataSource = bsGifts;

            #endregion

            // Hands both views to the base class through its GridViewObjs member, range view
            // first.
            GridViewObjs = new object[2] { gvRange1, gvGifts };

            // The header amount fields take the same DecimalType code as rite_Amount, replacing
            // the empty code the designer sets.
            txt_GiftsFull.DecimalType = "1003";
            txt_GiftsGain.DecimalType = "1003";

            // Quantity, Price and Amount editors each get their own code here; the designer leaves
            // all three empty.
            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            rite_Amount.DecimalType = "1003";

            // The range view's handler is the one named FormKeyDown; the coupon view has its own.
            gvRange1.KeyDown += new KeyEventHandler(FormKeyDown);
            gvGifts.KeyDown += new KeyEventHandler(gvGifts_KeyDown);
        }


        /// <summary>
        /// 回车时切换焦点列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvGifts_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves through TypeCode, Quantity and NetPrice and then to TypeCode of the next
            // row. Any exception thrown while moving focus or adding a row is swallowed by the
            // empty catch.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (gvGifts.IsFocusedView && gvGifts.FocusedColumn != null)
                    {
                        // The row handle is captured before any focus change, so the next row is
                        // computed from the row where Enter was pressed.
                        int i = gvGifts.FocusedRowHandle;
                        if (gvGifts.FocusedColumn.FieldName == "TypeCode")
                        {
                            gvGifts.FocusedColumn = gvGifts.Columns["Quantity"];

                        }
                        else if (gvGifts.FocusedColumn.FieldName == "Quantity")
                        {
                            gvGifts.FocusedColumn = gvGifts.Columns["NetPrice"];

                        }
                        else if (gvGifts.FocusedColumn.FieldName == "NetPrice")
                        {
                            // On the last row Enter tries to append a row instead of moving down.
                            if (!gvGifts.IsLastRow)
                            {
                                gvGifts.FocusedRowHandle = i + 1;
                            }
                            else
                            {
                                // Add appends a coupon row only while gcGifts reports focus and
                                // the header is in Hold status. When Add returns false, focus
                                // wraps to row 0. Add also returns true without adding anything
                                // when neither grid reports focus, and then MoveLast leaves focus
                                // on the existing last row.
                                if (Add())
                                    gvGifts.MoveLast();
                                else
                                    gvGifts.FocusedRowHandle = 0;
                            }
                            // Whatever row was reached, editing resumes in the TypeCode column.
                            gvGifts.FocusedColumn = gvGifts.Columns["TypeCode"];

                        }
                    }
                    else
                        gvGifts.FocusedColumn = gvGifts.Columns["TypeCode"];
                }
            }
            catch { }
        }

        /// <summary>
        /// 回车时切换焦点列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            // Same Enter cycle for the range grid, over two columns: RangeName, then TypeCode,
            // then RangeName of the next row, or of a row appended by Add on the last row.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (gvRange1.IsFocusedView && gvRange1.FocusedColumn != null)
                    {
                        int i = gvRange1.FocusedRowHandle;
                        if (gvRange1.FocusedColumn.FieldName == "RangeName")
                        {
                            gvRange1.FocusedColumn = gvRange1.Columns["TypeCode"];

                        }
                        else if (gvRange1.FocusedColumn.FieldName == "TypeCode")
                        {
                            if (!gvRange1.IsLastRow)
                            {
                                gvRange1.FocusedRowHandle = i + 1;
                            }
                            else
                            {

                                if (Add())
                                    gvRange1.MoveLast();
                                else
                                    gvRange1.FocusedRowHandle = 0;
                            }
                            gvRange1.FocusedColumn = gvRange1.Columns["RangeName"];

                        }
                    }
                    else
                        gvRange1.FocusedColumn = gvRange1.Columns["RangeName"];
                }
            }
            catch { }
        }

        #endregion


        #region implement
        /// <summary>
        /// 得到最大的ID
        /// </summary>
        /// <param name="tableName">哪一个表</param>
        /// <param name="filedname">哪一个字段</param>
        /// <returns>字段最大值</returns>
        private int GetMaxID(string tableName, string filedname)
        {
            // Returns one more than the largest value of the column among rows of the current
            // header's SheetID, so gaps are kept: DetailIDs 1, 2 and 5 give 6. With no matching
            // rows Compute returns DBNull, whose string is empty, so max stays 0 and the result is
            // 1.
            int max = 0;
            DataRowView drv = (DataRowView)bsHeader.Current;
            // The SheetID is placed inside single quotes, so the filter compares it as a string
            // literal.
            object objMax = ds.Tables[tableName].Compute("max(" + filedname + ")", "SheetID = '" + drv["SheetID"] + "'");
            if (objMax.ToString() != "")
            {
                max = Convert.ToInt32(objMax);
            }
            return max + 1;
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <returns></returns>
        public override bool Add()
        {
            try
            {
                // A row is added only when there is a current header whose StatusID equals Hold;
                // otherwise the method returns false.
                if (bsHeader.Current != null)
                {
                    DataRowView drvHeader = (DataRowView)bsHeader.Current;
                    // A DBNull StatusID makes Convert.ToInt32 throw, and the catch then returns
                    // false.
                    if (Convert.ToInt32(drvHeader["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        DataRow dr;
                        if (gcRange1.IsFocused)
                        {
                            // The range row starts with RangeID -1 and "*" texts as placeholders;
                            // CheckOK rejects RangeID below zero, so a real range must be picked
                            // before saving.
                            dr = ds.Tables["BRT_PromotionRang1"].NewRow();
                            dr["SheetID"] = drvHeader["SheetID"];
                            dr["DetailID"] = GetMaxID("BRT_PromotionRang1", "DetailID");
                            dr["RangeID"] = -1;
                            dr["RangeName"] = "*";
                            dr["TypeID"] = -1;
                            dr["TypeCode"] = "*";
                            dr["TypeName"] = "*";
                            dr["Value"] = 0;
                            // ShowOrder is computed separately from DetailID, each as its own max
                            // plus one.
                            dr["ShowOrder"] = GetMaxID("BRT_PromotionRang1", "ShowOrder");
                            ds.Tables["BRT_PromotionRang1"].Rows.Add(dr);
                            gvRange1.MoveLast();
                            return true;
                        }
                        else if (gcGifts.IsFocused)
                        {
                            dr = ds.Tables["BRT_PromotionGifts"].NewRow();
                            dr["SheetID"] = drvHeader["SheetID"];
                            dr["DetailID"] = GetMaxID("BRT_PromotionGifts", "DetailID");
                            // Coupon rows always get RangeID 12 and that range's RangeSql, read
                            // from BD_Rang with one server call per added row; importEvent assigns
                            // the same RangeID to imported coupons.
                            dr["RangeID"] = 12;
                            dr["RangeSql"] = da.GetFieldValue(ClientSys.User.HostName, "Select RangeSql from BD_Rang where RangeID = 12");
                            // TypeID -1 fails CheckOK until a coupon is picked, while Quantity 1
                            // already passes the quantity check.
                            dr["TypeID"] = -1;
                            dr["TypeCode"] = "*";
                            dr["TypeName"] = "*";
                            dr["Quantity"] = 1;
                            dr["Price"] = 0;
                            dr["NetPrice"] = 0;
                            dr["ShowOrder"] = GetMaxID("BRT_PromotionGifts", "ShowOrder");
                            ds.Tables["BRT_PromotionGifts"].Rows.Add(dr);
                            gvGifts.MoveLast();
                            return true;
                        }
                        // With neither grid focused the method still returns true, although no row
                        // was added.
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                // Any exception, from a lookup or from a row operation, turns into false.
                return false;
            }
        }

        /// <summary>
        /// 增加一笔信息
        /// </summary>
        /// <returns></returns>
        public override bool NewAdd()
        {
            try
            {
                // Unlike Add, focus is ignored: one placeholder range row and one placeholder
                // coupon row are added with the same defaults as in Add.
                if (bsHeader.Current != null)
                {
                    DataRowView drvHeader = (DataRowView)bsHeader.Current;
                    if (Convert.ToInt32(drvHeader["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        DataRow dr = ds.Tables["BRT_PromotionRang1"].NewRow();
                        dr["SheetID"] = drvHeader["SheetID"];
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

                        // The range row is already in its table at this point; if the coupon part
                        // throws, that row stays and the method returns false.
                        dr = ds.Tables["BRT_PromotionGifts"].NewRow();
                        dr["SheetID"] = drvHeader["SheetID"];
                        dr["DetailID"] = GetMaxID("BRT_PromotionGifts", "DetailID");
                        dr["RangeID"] = 12;
                        dr["RangeSql"] = da.GetFieldValue( ClientSys.User.HostName, "Select RangeSql from BD_Rang where RangeID = 12");
                        dr["TypeID"] = -1;
                        dr["TypeCode"] = "*";
                        dr["TypeName"] = "*";
                        dr["Quantity"] = 1;
                        dr["Price"] = 0;
                        dr["NetPrice"] = 0;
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
        /// 删除
        /// </summary>
        /// <returns></returns>
        public override bool Delete()
        {
            // Removes the current row of whichever grid reports focus. It does not look at
            // StatusID and returns true even when nothing was removed.
            try
            {
                if (gcRange1.IsFocused)
                {
                    if (bsRange1.Current != null)
                    {
                        bsRange1.RemoveCurrent();
                    }
                }
                else if (gcGifts.IsFocused)
                {
                    if (bsGifts.Current != null)
                    {
                        bsGifts.RemoveCurrent();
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
        /// 设置控件
        /// </summary>
        /// <param name="flag"></param>
        public override void SetControl(bool flag)
        {
            // flag true makes the header fields and detail columns editable, and false makes them
            // read-only.
            this.icbeDiscType.Properties.ReadOnly = !flag;
            this.icbeOperateType.Properties.ReadOnly = !flag;
            this.ce_IsEffect.Properties.ReadOnly = !flag;

            // GiftsGain and GiftsCondition stay read-only for either flag value.
            this.txt_GiftsGain.Properties.ReadOnly = true;
            this.txt_GiftsFull.Properties.ReadOnly = !flag;
            this.icbe_GiftsCondition.Properties.ReadOnly = true;
            SetGridDetailColumn(flag);
        }

        /// <summary>
        /// 修改明细中的控件
        /// </summary>
        /// <param name="flag"></param>
        private void SetGridDetailColumn(bool flag)
        {
            // Covers the three range columns and the coupon code, quantity, price and net-price
            // columns; colTypeName2 is read-only from the designer and colRangeName2 is hidden, so
            // neither is touched.
            this.colRangeName.OptionsColumn.ReadOnly = !flag;
            this.colTypeCode.OptionsColumn.ReadOnly = !flag;
            this.colTypeName.OptionsColumn.ReadOnly = !flag;
            this.colTypeCode2.OptionsColumn.ReadOnly = !flag;
            this.colQuantity.OptionsColumn.ReadOnly = !flag;
            this.colPrice.OptionsColumn.ReadOnly = !flag;
            this.colNetPrice.OptionsColumn.ReadOnly = !flag;
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns></returns>
        public override bool CheckOK()
        {
            // Checks run in a fixed order and stop at the first failure, which is shown in a
            // message box. A current header row is required.
            DataRowView drvHeader = (DataRowView)bsHeader.Current;



            // -1 marks a promotion type that was never chosen.
            if (Convert.ToInt32(drvHeader["PromTypeID"]) == -1)
            {
                MessageBox.Show("促销类型不能为空");
                return false;
            }
            // An empty range grid fails before any table query runs.
            if (bsRange1.Count == 0)
            {
                MessageBox.Show("明细条目不能为空");
                return false;
            }
            // RangeID below zero catches the -1 placeholder left by Add, NewAdd and unresolved
            // imports.
            DataRow[] drs = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "' and RangeID < 0");
            if (drs.Length > 0)
            {
                MessageBox.Show("存在未选择促销范围的条目");
                return false;
            }

            // Neighbouring rows are compared pairwise, so all rows must share one RangeID. For
            // RangeIDs 3, 3 and 4 the second pair fails and the message shows the ShowOrder of the
            // second and third rows.
            drs = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "'");
            for (int i = 0; i < drs.Length; i++)
            {
                if (i <= drs.Length - 2)
                {
                    if (Convert.ToInt32(drs[i]["RangeID"]) != Convert.ToInt32(drs[i + 1]["RangeID"]))
                    {
                        MessageBox.Show("序号为[" + drs[i]["ShowOrder"].ToString() + "," + drs[i + 1]["ShowOrder"].ToString() + "]的条目，促销范围必须相同");
                        return false;
                    }
                }

                // A RangeID above 1 also needs a chosen object; rows with RangeID 1 may keep
                // TypeID -1.
                if (Convert.ToInt32(drs[i]["RangeID"]) > 1 && Convert.ToInt32(drs[i]["TypeID"]) == -1)
                {
                    MessageBox.Show("序号为[" + drs[i]["ShowOrder"].ToString() + "]的条目，未选择促销对象");
                    return false;
                }
            }

            // RangeID 1 is allowed only as the single range row. Because the earlier loop forces
            // one shared RangeID, two rows that both have RangeID 1 also fail here.
            drs = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "' and RangeID = 1");
            if (bsRange1.Count > 1 && drs.Length >= 1)
            {
                MessageBox.Show("在促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围’");
                return false;
            }


            // The default view is filtered to this sheet only for the ToTable call and cleared
            // right after, so later readers of that view see every row.
            ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "SheetID = " + drvHeader["SheetID"].ToString();
            // Counting distinct RangeID and TypeID pairs against the row count finds duplicates: 3 rows with
            // TypeIDs 7, 7 and 9 give 2 distinct values and fail.
            DataTable dt = ds.Tables["BRT_PromotionRang1"].DefaultView.ToTable(true, new string[] { "RangeID", "TypeID" });
            // The filter is set to empty rather than restored, so any earlier RowFilter on this
            // default view is gone after CheckOK.
            ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "";
            if (dt.Rows.Count < bsRange1.Count)
            {
                MessageBox.Show("存在促销对象相同的条目");
                return false;
            }

            // At least one coupon row is required.
            if (bsGifts.Count == 0)
            {
                MessageBox.Show("必须选择赠品");
                return false;
            }
            // Only the first coupon row still holding TypeID -1 is reported, by its ShowOrder.
            drs = ds.Tables["BRT_PromotionGifts"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "' and TypeID = -1");
            if (drs.Length > 0)
            {
                MessageBox.Show("条目[" + drs[0]["ShowOrder"].ToString() + "]未选择赠品");
                return false;
            }

            // Same temporary filter and reset as for the range table.
            ds.Tables["BRT_PromotionGifts"].DefaultView.RowFilter = "SheetID = " + drvHeader["SheetID"].ToString();
            // Duplicates are judged on the pair RangeID and TypeID.
            dt = ds.Tables["BRT_PromotionGifts"].DefaultView.ToTable(true, new string[] { "RangeID", "TypeID" });
            ds.Tables["BRT_PromotionGifts"].DefaultView.RowFilter = "";
            if (dt.Rows.Count < bsGifts.Count)
            {
                MessageBox.Show("存在相同的赠品");
                return false;
            }

            // A quantity of zero or below fails, and the first such row is named by its ShowOrder.
            drs = ds.Tables["BRT_PromotionGifts"].Select("SheetID = '" + drvHeader["SheetID"].ToString() + "' and Quantity <= 0");
            if (drs.Length > 0)
            {
                MessageBox.Show("条目[" + drs[0]["ShowOrder"].ToString() + "]的赠品数量必须大于零");
                return false;
            }

            // Reached only when every check above has passed.
            return true;
        }
        #endregion

        /// <summary>
        /// 设置控件宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F002C004_Resize(object sender, System.EventArgs e)
        {

            // The range group takes a third of the width, and g2, docked Fill, takes the rest:
            // 1856 pixels give g1 618.
            this.g1.Width = this.Width / 3;
        }

        #region 打印
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Print_Click(object sender, System.EventArgs e)
        {
            // Print button handler; it routes to the Print override.
            Print();
        }

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintView_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDocExport_Click(object sender, System.EventArgs e)
        {
        }

        public override void Print()
        {
            // With no current header nothing happens.
            if (bsHeader.Current != null)
            {
                int i = 0;
                // i stays 0 when no DataSetChangeEvent handler is attached, and the dialog then
                // opens. Results 1 and 2 from the handler suppress it.
                if (DataSetChangeEvent != null) i = DataSetChangeEvent();
                if (i != 2 && i != 1)
                {
                    msgForm = new MessageBoxForm();
                    // PrintEvent runs through this subscription while the modal dialog is open.
                    msgForm.PrintEvents += new MessageBoxForm.PrintEvent(PrintEvent);
                    msgForm.ShowDialog();
                }
            }
        }

        private void PrintEvent()
        {
            // A Cancel result does nothing, and the dialog is closed only on the non-cancel path.
            if (msgForm._DialogResult != MyDialogResult.Cancel)
            {
                // The result is turned into the int op for PrintAndSetting through GetHashCode.
                PrintAndSetting(msgForm._DialogResult.GetHashCode());
                msgForm.Close();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="op"></param>
        private void PrintAndSetting(int op)
        {
            // For op 0 the header's PrintCount is raised and saved before printing: DBNull counts
            // as 0 and becomes 1, and 3 becomes 4. Every op then prints report R050.M020.R50024
            // from ds for the current SheetID.
            DataRowView drvHeader = bsHeader.Current as DataRowView;
            if (op == 0)
            {
                int printCount = 0;
                if (!(drvHeader["PrintCount"] is System.DBNull))
                {
                    printCount = Convert.ToInt32(drvHeader["PrintCount"]);
                }
                drvHeader["PrintCount"] = printCount + 1;
                // The save goes through the base SaveDateEvent, and it is skipped when no handler
                // is attached.
                if (SaveDateEvent != null) SaveDateEvent();
            }

            DevReport.DevPrint.PrintDevReport(op, "R050.M020.R50024", ds, drvHeader["SheetID"].ToString());
        }

        #endregion

        #region 从档案,单据
        public override void SendFromCase()
        {
            // Nothing happens without a current header.
            if (bsHeader.Current != null)
            {
                F00604 f = new F00604();
                DialogResult result = f.ShowDialog();
                // rangName and reportID are stored whatever button closed the dialog, but the
                // import form opens only for Yes.
                rangName = f.tableName;
                reportID = f.reportID;

                if (result == DialogResult.Yes)
                {
                    MyHashTable ht = new MyHashTable();
                    DataRow drcm;
                    // Template rows for reportID come from the second table of the user's report
                    // templates; each one maps an ENName key to its CHName value in the table
                    // passed to the import form.
                    DataRow[] drsRC = ClientSys.User.DSReportTemplate.Tables[1].Select("ID='" + reportID + "'");
                    for (int i = 0; i < drsRC.Length; i++)
                    {
                        drcm = drsRC[i];
                        ht.Add(drcm["ENName"].ToString(), drcm["CHName"]);
                    }

                    // The import form is created by reflection from P001.DLL, with the map as its
                    // only constructor argument; a null result skips the rest.
                    frm = (P001.M070.F001)ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", new Object[] { ht });

                    if (frm != null)
                    {
                        // The form is shown as a non-modal MDI child, so the import arrives later
                        // through this event rather than as a return value.
                        frm.importEvent += new P001.M070.F001.ImportEvent(importEvent);
                        frm.MdiParent = User.ParentForm;
                        frm.Show();
                    }
                }



            }

        }

        /// <summary>
        /// For each source row, codes are resolved through the caches, and a new row is built in
        /// ds.Tables[rangName] from whichever columns dt has and then added. After the loop the
        /// import form is closed, the data is saved and success is reported. A dt with no rows or
        /// no columns does nothing and leaves the form open.
        /// </summary>
        private void importEvent(DataTable dt)
        {
            int rows = 0;
            // Cleared first, so RollBack removes only rows from this call.
            importedRows.Clear();
            try
            {
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    DataRowView drv = (DataRowView)bsHeader.Current;
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Lookup depends on the target table; reading a column that dt lacks
                        // throws and sends the import to RollBack.
                        if (rangName == "BRT_PromotionRang1")
                        {
                            GetRang(dr["RangeCode"].ToString());
                        }
                        else
                        {
                            GetNoGoods(dr["TypeCode2"].ToString());
                        }

                        System.Data.DataRow newRow = ds.Tables[rangName].NewRow();
                        newRow["SheetID"] = drv["SheetID"];
                        // DetailID is computed after the previous rows were added, so rows get
                        // consecutive numbers: with an existing maximum of 4, three imported rows
                        // get 5, 6 and 7.
                        newRow["DetailID"] = GetMaxID(rangName, "DetailID");

                        object[] obj = null;
                        Hashtable hs = null;
                        // obj is set only when dt has RangeCode, and the TypeCode branch below
                        // depends on it.
                        if (dt.Columns.Contains("RangeCode"))
                        {
                            obj = htRang[dr["RangeCode"].ToString()] as object[];
                            if (obj != null)
                            {
                                // An unknown RangeCode leaves RangeID at -1, which CheckOK later
                                // rejects.
                                newRow["RangeID"] = obj[0] == null ? -1 : obj[0];
                                newRow["RangeName"] = obj[2] == null ? -1 : obj[2];
                            }
                            else
                            {
                                newRow["RangeID"] = -1;
                                newRow["RangeName"] = "";
                            }
                        }
                        else
                        {
                            newRow["RangeID"] = -1;
                        }


                        // TypeCode is resolved through the type table cached with the row's range.
                        // A missing range, a range without RangeSql or an unknown code all give
                        // TypeID -1 and empty texts.
                        if (dt.Columns.Contains("TypeCode"))
                        {
                            if (obj != null)
                            {
                                hs = obj[3] as Hashtable;
                                if (hs != null)
                                {
                                    string[] str = hs[dr["TypeCode"].ToString()] as string[];
                                    if (str != null)
                                    {
                                        newRow["TypeID"] = str[0] == null ? "-1" : str[0];
                                        newRow["TypeCode"] = str[1] == null ? "" : str[1];
                                        newRow["TypeName"] = str[2] == null ? "" : str[2];
                                    }
                                    else
                                    {
                                        newRow["TypeID"] = -1;
                                        newRow["TypeCode"] = "";
                                        newRow["TypeName"] = "";
                                    }
                                }
                                else
                                {
                                    newRow["TypeID"] = -1;
                                    newRow["TypeCode"] = "";
                                    newRow["TypeName"] = "";
                                }
                            }
                            else
                            {
                                newRow["TypeID"] = -1;
                                newRow["TypeCode"] = "";
                                newRow["TypeName"] = "";
                            }
                        }

                        // A TypeCode2 column means a coupon row: RangeID is forced to 12,
                        // replacing any value set above, and the code is looked up in htNoGoods.
                        // For an unknown code Price is not set.
                        if (dt.Columns.Contains("TypeCode2"))
                        {
                            newRow["RangeID"] = 12;

                            string[] str = htNoGoods[dr["TypeCode2"].ToString()] as string[];
                            if (str != null)
                            {
                                newRow["TypeID"] = str[0] == null ? "-1" : str[0];
                                newRow["TypeCode"] = str[1] == null ? "" : str[1];
                                newRow["TypeName"] = str[2] == null ? "" : str[2];
                                newRow["Price"] = str[3] == null ? "0" : str[3];
                            }
                            else
                            {
                                newRow["TypeID"] = -1;
                                newRow["TypeCode"] = "";
                                newRow["TypeName"] = "";
                            }
                        }

                        // Quantity and NetPrice are copied as they are when dt has them; otherwise
                        // the new row keeps its column defaults.
                        if (dt.Columns.Contains("Quantity"))
                        {
                            newRow["Quantity"] = dr["Quantity"];
                        }

                        if (dt.Columns.Contains("NetPrice"))
                        {
                            newRow["NetPrice"] = dr["NetPrice"];
                        }

                        // ShowOrder follows the same max-plus-one rule as DetailID.
                        newRow["ShowOrder"] = GetMaxID(rangName, "ShowOrder");
                        ds.Tables[rangName].Rows.Add(newRow);
                        // Tracked so that RollBack can remove it.
                        importedRows.Add(newRow);

                        // Counts rows already added; the failure message uses it.
                        rows++;
                    }

                    // The form is closed before the save, so an exception here or from
                    // SaveDateEvent still reaches the catch after all rows were added.
                    frm.Close();
                    if (SaveDateEvent != null) SaveDateEvent();
                    MessageBox.Show("导入成功！", "系统提示");
                }

            }
            catch
            {
                // The message gets the number of rows added before the failure, or 1 when none was
                // added: a failure on the third source row after two were added reports 2.
                RollBack(rows == 0 ? rows + 1 : rows);
            }

        }

        /// <summary>
        /// 撤销
        /// </summary>
        /// <param name="rows"></param>
        private void RollBack(int rows)
        {
            // Only the unsaved rows added by this import are removed; other edits in that table
            // stay.
            RemoveImported(ds.Tables[rangName], importedRows);

            // The row number shown is the value computed in importEvent's catch.
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }




        private void GetNoGoods(string GoodsCode)
        {
            // Single quotes in the code are doubled before it is placed in the literal, and only
            // goods with IsDeleted = 0 are read. The query runs on every call, even when the code
            // is already cached.
            string sql = @"Select GoodsID as TypeID,GoodsCode as TypeCode,GoodsName 
            as TypeName,Price from FGT_Goods where IsDeleted = 0 and GoodsCode='" + (GoodsCode ?? "").Replace("'", "''") + "'";
            // This local ds hides the field ds inside the method, so nothing here touches the
            // sheet's tables.
            DataSet ds = da.DataSetLoad(User.HostName, "Rang", sql);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The first row cached for a TypeCode wins, and later duplicates are skipped.
                if (!htNoGoods.ContainsKey(dr["TypeCode"]))
                {
                    htNoGoods.Add(dr["TypeCode"], new string[] { dr["TypeID"].ToString(),
                        dr["TypeCode"].ToString(),dr["TypeName"].ToString(),dr["Price"].ToString()});
                }
            }
        }

        /// <summary>
        /// 得到分析类型
        /// </summary>
        /// <param name="RangeCode"></param>
        private void GetRang(string RangeCode)
        {
            // Same quoting as GetNoGoods; one query per call, cached or not.
            string sql = @"Select RangeID,RangeCode,RangeName,RangeSql from BD_Rang where RangeCode='" + (RangeCode ?? "").Replace("'", "''") + "'";
            // Again a local ds that hides the field.
            DataSet ds = da.DataSetLoad(User.HostName, "Rang", sql);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (!htRang.ContainsKey(dr["RangeCode"]))
                {
                    // Slot 3 stays null when the range has no RangeSql, and importEvent then
                    // treats every TypeCode as unknown.
                    object[] tmp = new object[4];
                    tmp[0] = dr["RangeID"].ToString();
                    tmp[1] = dr["RangeCode"].ToString();
                    tmp[2] = dr["RangeName"].ToString();
                    htRang.Add(dr["RangeCode"], tmp);

                    if (dr["RangeSql"].ToString() != "")
                    {
                        // The range's RangeSql column holds query text itself; its result is
                        // merged into the local DataSet as a second table, which the loop below
                        // reads as Tables[1].
                        ds.Merge(da.DataSetLoad(User.HostName, "Type", dr["RangeSql"].ToString()));

                        Hashtable Item = new Hashtable();

                        foreach (DataRow drh in ds.Tables[1].Rows)
                        {
                            // The first TypeCode wins, as in GetNoGoods.
                            if (!Item.ContainsKey(drh["TypeCode"]))
                            {
                                Item.Add(drh["TypeCode"], new string[] { drh["TypeID"].ToString(),
                            drh["TypeCode"].ToString(),drh["TypeName"].ToString()});
                            }
                        }
                        // tmp is already stored in htRang, so filling slot 3 here updates the
                        // cached entry in place.
                        tmp[3] = Item;

                    }
                }
            }
            // Clears only the local DataSet; htRang keeps the extracted values.
            ds.Clear();
        }


        #endregion

        #region Component Designer generated code
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and only when it was
            // created.
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F002C004));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.icbe_GiftsCondition = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txt_GiftsGain = new P001.M080.TextEditDecimal();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txt_GiftsFull = new P001.M080.TextEditDecimal();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.ce_IsEffect = new DevExpress.XtraEditors.CheckEdit();
            this.icbeDiscType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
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
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.icbeOperateType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_GiftsCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GiftsGain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GiftsFull.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.icbeOperateType);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.icbe_GiftsCondition);
            this.panelControl1.Controls.Add(this.txt_GiftsGain);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.txt_GiftsFull);
            this.panelControl1.Controls.Add(this.labelControl7);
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
            // icbe_GiftsCondition
            // 
            this.icbe_GiftsCondition.EditValue = 1;
            this.icbe_GiftsCondition.Location = new System.Drawing.Point(623, 5);
            this.icbe_GiftsCondition.Name = "icbe_GiftsCondition";
            this.icbe_GiftsCondition.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_GiftsCondition.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_GiftsCondition.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_GiftsCondition.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_GiftsCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbe_GiftsCondition.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("数量", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("金额", 2, -1)});
            this.icbe_GiftsCondition.Size = new System.Drawing.Size(75, 21);
            this.icbe_GiftsCondition.TabIndex = 48;
            // 
            // txt_GiftsGain
            // 
            this.txt_GiftsGain.DecimalType = "";
            this.txt_GiftsGain.Dot = -1;
            this.txt_GiftsGain.Location = new System.Drawing.Point(700, 5);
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
            this.txt_GiftsGain.TabIndex = 45;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(599, 8);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(24, 14);
            this.labelControl9.TabIndex = 47;
            this.labelControl9.Text = "返：";
            // 
            // txt_GiftsFull
            // 
            this.txt_GiftsFull.DecimalType = "";
            this.txt_GiftsFull.Dot = -1;
            this.txt_GiftsFull.Location = new System.Drawing.Point(492, 5);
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
            this.txt_GiftsFull.TabIndex = 9;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(468, 8);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(24, 14);
            this.labelControl7.TabIndex = 43;
            this.labelControl7.Text = "满：";
            // 
            // ce_IsEffect
            // 
            this.ce_IsEffect.Location = new System.Drawing.Point(804, 7);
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
            // g1
            // 
            this.g1.AppearanceCaption.Options.UseTextOptions = true;
            this.g1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.g1.Controls.Add(this.gcRange1);
            this.g1.Dock = System.Windows.Forms.DockStyle.Left;
            this.g1.Location = new System.Drawing.Point(0, 32);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(540, 840);
            this.g1.TabIndex = 16;
            this.g1.Text = "促销范围";
            // 
            // gcRange1
            // 
            this.gcRange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRange1.EmbeddedNavigator.Name = "";
            this.gcRange1.Location = new System.Drawing.Point(2, 21);
            this.gcRange1.MainView = this.gvRange1;
            this.gcRange1.Name = "gcRange1";
            this.gcRange1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pceb_RangeName,
            this.pceb_TypeCode});
            this.gcRange1.Size = new System.Drawing.Size(536, 817);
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
            this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.None;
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
            this.colTypeName.Visible = true;
            this.colTypeName.VisibleIndex = 2;
            // 
            // g2
            // 
            this.g2.AppearanceCaption.Options.UseTextOptions = true;
            this.g2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.g2.Controls.Add(this.gcGifts);
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.Location = new System.Drawing.Point(540, 32);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(1316, 840);
            this.g2.TabIndex = 16;
            this.g2.Text = "电子优惠券";
            // 
            // gcGifts
            // 
            this.gcGifts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGifts.EmbeddedNavigator.Name = "";
            this.gcGifts.Location = new System.Drawing.Point(2, 21);
            this.gcGifts.MainView = this.gvGifts;
            this.gcGifts.Name = "gcGifts";
            this.gcGifts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rceb_RangeName2,
            this.rceb_TypeCode2,
            this.rite_Quantity,
            this.rite_Price,
            this.rite_Amount});
            this.gcGifts.Size = new System.Drawing.Size(1312, 817);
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
            this.colRangeName2.Caption = "范围";
            this.colRangeName2.ColumnEdit = this.rceb_RangeName2;
            this.colRangeName2.FieldName = "RangeName";
            this.colRangeName2.Name = "colRangeName2";
            this.colRangeName2.OptionsColumn.AllowSize = false;
            this.colRangeName2.OptionsColumn.FixedWidth = true;
            this.colRangeName2.Width = 97;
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
            this.rceb_RangeName2.PopupTypeStyle = P001.M010.PopupType.None;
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
            this.colTypeCode2.Caption = "优惠券编号";
            this.colTypeCode2.ColumnEdit = this.rceb_TypeCode2;
            this.colTypeCode2.FieldName = "TypeCode";
            this.colTypeCode2.Name = "colTypeCode2";
            this.colTypeCode2.OptionsColumn.AllowSize = false;
            this.colTypeCode2.OptionsColumn.FixedWidth = true;
            this.colTypeCode2.Visible = true;
            this.colTypeCode2.VisibleIndex = 0;
            this.colTypeCode2.Width = 206;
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
            this.colQuantity.VisibleIndex = 2;
            this.colQuantity.Width = 167;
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
            this.colPrice.Caption = "优惠券面值";
            this.colPrice.ColumnEdit = this.rite_Price;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowSize = false;
            this.colPrice.OptionsColumn.FixedWidth = true;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 3;
            this.colPrice.Width = 202;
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
            this.colNetPrice.VisibleIndex = 4;
            // 
            // colTypeName2
            // 
            this.colTypeName2.Caption = "优惠券名称";
            this.colTypeName2.FieldName = "TypeName";
            this.colTypeName2.Name = "colTypeName2";
            this.colTypeName2.OptionsColumn.ReadOnly = true;
            this.colTypeName2.Visible = true;
            this.colTypeName2.VisibleIndex = 1;
            this.colTypeName2.Width = 656;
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
            // icbeOperateType
            // 
            this.icbeOperateType.EditValue = -1;
            this.icbeOperateType.Location = new System.Drawing.Point(317, 6);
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
            this.icbeOperateType.TabIndex = 49;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(257, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 50;
            this.labelControl1.Text = "经营类型：";
            // 
            // F002C004
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.g2);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.panelControl1);
            this.Name = "F002C004";
            this.Size = new System.Drawing.Size(1856, 872);
            this.Resize += new System.EventHandler(this.F002C004_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_GiftsCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GiftsGain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GiftsFull.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
