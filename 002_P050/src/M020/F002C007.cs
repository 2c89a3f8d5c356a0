/*
 * Edits one promotion sheet. The header fields, a range grid and a discount grid all draw on the
 * binding sources and DataSet handed to the second constructor. Add and NewAdd append detail rows
 * under the current header's SheetID, taking their next DetailID and ShowOrder from GetMaxID, and
 * the Enter-key handlers call Add when the user moves past the last row. CheckOK enforces the
 * sheet's consistency rules before a save. SendFromCase opens an import form whose importEvent
 * builds rows, using GetRang to look up ranges and their types by code and cache them in htRang,
 * and removes the imported rows if any step fails.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ClientSys;
using RemotingUtility;
namespace P050.M020
{
    public class F002C007 : P050.M020.F002C000
    {
        private System.Windows.Forms.BindingSource bsHeader;
        private System.Windows.Forms.BindingSource bsRange1;
        private System.Windows.Forms.BindingSource bsDisc;
        /// <summary>
        /// Add, NewAdd, CheckOK, GetMaxID and importEvent reach the BRT_PromotionRang1 and
        /// BRT_PromotionDiscount tables of this dataset by name, so both tables must exist in it.
        /// </summary>
        private System.Data.DataSet ds;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeDiscType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckEdit ce_IsEffect;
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
        private DevExpress.XtraEditors.GroupControl g2;
        private DevExpress.XtraGrid.GridControl gcRange2;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRange2;
        private DevExpress.XtraGrid.Columns.GridColumn colValue1;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private DevExpress.XtraGrid.Columns.GridColumn colValue2;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeOperateType;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        /// <summary>
        /// Remote data access created with the form and used only by GetRang to query range and
        /// type data.
        /// </summary>
        IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
        /// <summary>
        /// Print dialog; it is kept in a field so PrintEvent can read its result and close it.
        /// </summary>
        private DevReport.MessageBoxForm msgForm = null;
        /// <summary>
        /// Import form opened by SendFromCase; importEvent closes it after a successful import.
        /// </summary>
        private P001.M070.F001 frm = null;
        /// <summary>
        /// Target table name returned by the import picker. It decides which table importEvent
        /// fills and whether GetRang is consulted.
        /// </summary>
        private string rangName = "";
        private string reportID = "";
        /// <summary>
        /// Cache from RangeCode to an object[4]: RangeID, RangeCode and RangeName as strings, plus,
        /// when the range has a RangeSql, a Hashtable from TypeCode to {TypeID, TypeCode,
        /// TypeName}. Nothing here clears it, so entries persist across imports.
        /// </summary>
        private System.Collections.Hashtable htRang = new Hashtable();
        /// <summary>
        /// DataRows added by the current import, cleared at its start, so RollBack can remove only
        /// those rows.
        /// </summary>
        private System.Collections.ArrayList importedRows = new ArrayList();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves the binding sources and dataset unset and skips InitDate, so the data-driven
        /// members need the other constructor.
        /// </summary>
        public F002C007()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sources are stored before InitDate runs because its bindings and grid data sources read
        /// these fields.
        /// </summary>
        public F002C007(System.Windows.Forms.BindingSource bsHeader, System.Windows.Forms.BindingSource bsRange1, System.Windows.Forms.BindingSource bsDisc, System.Data.DataSet ds)
        {
            InitializeComponent();

            this.bsHeader = bsHeader;
            this.bsRange1 = bsRange1;
            this.bsDisc = bsDisc;
            this.ds = ds;


            InitDate();


        }

        /// <summary>
        /// Binds the header editors to bsHeader columns with formatting enabled, points both grids
        /// at their sources, and configures the range and type popup editors and the decimal
        /// editors. It also hooks Enter-key navigation on both grid views.
        /// </summary>
        private void InitDate()
        {

            icbeDiscType.DataBindings.Add("EditValue", bsHeader, "DiscTypeID", true);
            icbeOperateType.DataBindings.Add("EditValue", bsHeader, "OperateType", true);
            ce_IsEffect.DataBindings.Add("EditValue", bsHeader, "IsEffect", true);
            txt_LimitLower.DataBindings.Add("Text", bsHeader, "LimitLower", true);
            txt_LimitUpper.DataBindings.Add("Text", bsHeader, "LimitUpper", true);
            icbeLimitCondition.DataBindings.Add("EditValue", bsHeader, "LimitCondition", true);
            gcRange1.DataSource = this.bsRange1;
            gcRange2.DataSource = this.bsDisc;

            // Registers both views with the base form's GridViewObjs.
            GridViewObjs = new object[] { gvRange1, gvRange2 };


            //促销范围
            this.pceb_RangeName.DataSource = bsRange1;
            this.pceb_RangeName.DataMember = "RangeName";
            this.pceb_RangeName.FieldsList = new P001.M010.Fields[]
            { 
               new P001.M010.Fields("RangeID","RangeID"),
               new P001.M010.Fields("RangeName","RangeName"),
               new P001.M010.Fields("RangeSql","RangeSql") 
            };
            this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.GridView | P001.M010.PopupType.ModularCase;
            this.pceb_RangeName.bvalidat = true;
            //促销对象
            this.pceb_TypeCode.DataSource = bsRange1;
            this.pceb_TypeCode.DataMember = "TypeCode";
            this.pceb_TypeCode.FieldsList = new P001.M010.Fields[]
            {
                new P001.M010.Fields("TypeID","TypeID"),
                new P001.M010.Fields("TypeName","TypeName"),
                new P001.M010.Fields("TypeCode","TypeCode")
            };
            // Type picker is told to read the row's RangeSql column.
            this.pceb_TypeCode.SqlFiledName = "RangeSql";

            //方案
            this.txt_LimitLower.DecimalType = "1003";
            this.txt_LimitUpper.DecimalType = "1003";
            this.rite_Quantity.DecimalType = "1001";
            this.rite_Amount.DecimalType = "1003";


            this.gvRange1.KeyDown += new KeyEventHandler(FormKeyDown);
            this.gvRange2.KeyDown += new KeyEventHandler(gvRange2_KeyDown);

        }

        /// <summary>
        /// Enter in the discount grid moves from Value1 to Value2, then to Value1 of the next row.
        /// On the last row it calls Add. Any exception is swallowed so a key press never surfaces
        /// an error.
        /// </summary>
        void gvRange2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (this.gvRange2.IsFocusedView && this.gvRange2.FocusedColumn != null)
                    {
                        int index = this.gvRange2.FocusedRowHandle;
                        if (this.gvRange2.FocusedColumn.FieldName == "Value1")
                        {
                            // Enter on Value1 moves only the column and keeps the same row.
                            this.gvRange2.FocusedColumn = this.gvRange2.Columns["Value2"];
                        }
                        else if (this.gvRange2.FocusedColumn.FieldName == "Value2")
                        {
                            if (!this.gvRange2.IsLastRow)
                            {
                                this.gvRange2.FocusedRowHandle = index + 1;
                            }
                            else
                            {
                                // Add picks its table by which grid control has focus, so this
                                // branch adds a discount row only while gcRange2 holds focus. If
                                // Add refuses (the sheet is not on hold), focus wraps to row 0.
                                if (Add())
                                {
                                    this.gvRange2.MoveLast();
                                }
                                else
                                {
                                    this.gvRange2.FocusedRowHandle = 0;
                                }
                            }
                            this.gvRange2.FocusedColumn = this.gvRange2.Columns["Value1"];
                        }
                    }
                    else
                    {
                        // Focus not on a column, or the view not focused: reset to the first
                        // editable column.
                        this.gvRange2.FocusedColumn = this.gvRange2.Columns["Value1"];
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirrors gvRange2_KeyDown for the range grid: RangeName goes to TypeCode, and TypeCode
        /// goes to the next row's RangeName, appending a row through Add at the end.
        /// </summary>
        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (this.gvRange1.IsFocusedView && this.gvRange1.FocusedColumn != null)
                    {
                        int index = this.gvRange1.FocusedRowHandle;
                        if (this.gvRange1.FocusedColumn.FieldName == "RangeName")
                        {
                            this.gvRange1.FocusedColumn = this.gvRange1.Columns["TypeCode"];
                        }
                        else if (this.gvRange1.FocusedColumn.FieldName == "TypeCode")
                        {
                            if (!this.gvRange1.IsLastRow)
                            {
                                this.gvRange1.FocusedRowHandle = index + 1;
                            }
                            else
                            {
                                if (Add())
                                {
                                    this.gvRange1.MoveLast();
                                }
                                else
                                {
                                    this.gvRange1.FocusedRowHandle = 0;
                                }
                            }
                            this.gvRange1.FocusedColumn = this.gvRange1.Columns["RangeName"];
                        }
                    }
                    else
                    {
                        this.gvRange1.FocusedColumn = this.gvRange1.Columns["RangeName"];
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns one more than the largest value of the field among rows of the given table that
        /// share the current header's SheetID. Compute yields DBNull when no rows match, whose
        /// ToString is "", so the first row gets 1. For example, DetailIDs 1, 2 and 5 give 6.
        /// </summary>
        private int GetMaxID(string tableName, string filedname)
        {
            int MaxID = 0;

            DataRowView dr = (DataRowView)this.bsHeader.Current;

            // The SheetID is quoted as a string literal in the filter expression.
            object o = ds.Tables[tableName].Compute("max(" + filedname + ")", "SheetID = '" + dr["SheetID"] + "'");
            if (o.ToString() != "")
            {
                MaxID = Convert.ToInt32(o);
            }
            return MaxID + 1;
        }

        /// <summary>
        /// Appends one placeholder row to whichever grid has focus, but only when the current
        /// header's StatusID equals Hold. It returns true whenever the sheet is on hold, even if
        /// neither grid is focused and nothing was added, and returns false when there is no
        /// current header, the status differs, or an exception occurs.
        /// </summary>
        public override bool Add()
        {
            try
            {
                //促销范围
                if (this.bsHeader.Current != null)
                {
                    DataRowView drv = (DataRowView)this.bsHeader.Current;
                    if (Convert.ToInt32(drv["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {

                        DataRow dr;
                        if (this.gcRange1.IsFocused)
                        {
                            dr = ds.Tables["BRT_PromotionRang1"].NewRow();
                            dr["SheetID"] = drv["SheetID"];
                            dr["DetailID"] = GetMaxID("BRT_PromotionRang1", "DetailID");
                            // RangeID -1 and the "*" texts mark an unchosen range and object.
                            // CheckOK rejects any row whose RangeID is below 0, so the user must
                            // pick a range before saving.
                            dr["RangeID"] = -1;
                            dr["RangeName"] = "*";
                            dr["TypeID"] = -1;
                            dr["TypeCode"] = "*";
                            dr["TypeName"] = "*";
                            dr["Value"] = 0;
                            dr["ShowOrder"] = GetMaxID("BRT_PromotionRang1", "ShowOrder");
                            ds.Tables["BRT_PromotionRang1"].Rows.Add(dr);
                            this.gvRange1.MoveLast();

                        }
                        //促销方案
                        else if (this.gcRange2.IsFocused)
                        {
                            dr = ds.Tables["BRT_PromotionDiscount"].NewRow();
                            dr["SheetID"] = drv["SheetID"];
                            dr["DetailID"] = GetMaxID("BRT_PromotionDiscount", "DetailID");
                            // Zero quantities and values start the row; CheckOK later requires
                            // both to be above zero.
                            dr["Value1"] = 0;
                            dr["Value2"] = 0;
                            dr["ShowOrder"] = GetMaxID("BRT_PromotionDiscount", "ShowOrder");
                            ds.Tables["BRT_PromotionDiscount"].Rows.Add(dr);
                            this.gvRange2.MoveLast();
                        }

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
        /// Same status check as Add, but appends one placeholder row to each of the range and
        /// discount tables regardless of focus. Each row takes its own next DetailID and ShowOrder
        /// from GetMaxID.
        /// </summary>
        public override bool NewAdd()
        {
            try
            {
                if (this.bsHeader.Current != null)
                {
                    DataRowView drv = (DataRowView)this.bsHeader.Current;
                    if (Convert.ToInt32(drv["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {

                        DataRow dr;


                        dr = ds.Tables["BRT_PromotionRang1"].NewRow();
                        dr["SheetID"] = drv["SheetID"];
                        dr["DetailID"] = GetMaxID("BRT_PromotionRang1", "DetailID");
                        dr["RangeID"] = -1;
                        dr["RangeName"] = "*";
                        dr["TypeID"] = -1;
                        dr["TypeCode"] = "*";
                        dr["TypeName"] = "*";
                        dr["Value"] = 0;
                        dr["ShowOrder"] = GetMaxID("BRT_PromotionRang1", "ShowOrder");
                        ds.Tables["BRT_PromotionRang1"].Rows.Add(dr);
                        this.gvRange1.MoveLast();

                        //促销方案

                        dr = ds.Tables["BRT_PromotionDiscount"].NewRow();
                        dr["SheetID"] = drv["SheetID"];
                        dr["DetailID"] = GetMaxID("BRT_PromotionDiscount", "DetailID");
                        dr["Value1"] = 0;
                        dr["Value2"] = 0;
                        dr["ShowOrder"] = GetMaxID("BRT_PromotionDiscount", "ShowOrder");
                        ds.Tables["BRT_PromotionDiscount"].Rows.Add(dr);
                        this.gvRange2.MoveLast();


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
        /// Removes the current row of the focused grid through its binding source. No status check
        /// is made here, and it returns true even when no grid is focused or no row is current.
        /// Only an exception from RemoveCurrent yields false.
        /// </summary>
        public override bool Delete()
        {
            try
            {
                if (this.gcRange1.IsFocused)
                {
                    if (this.bsRange1.Current != null)
                    {
                        bsRange1.RemoveCurrent();
                    }
                }
                //促销方案
                else if (this.gcRange2.IsFocused)
                {

                    if (this.bsDisc.Current != null)
                    {
                        bsDisc.RemoveCurrent();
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
        /// flag true makes the header editors and grid columns editable, and false locks them;
        /// colTypeName stays read-only from the designer either way.
        /// </summary>
        public override void SetControl(bool flag)
        {
            this.icbeDiscType.Properties.ReadOnly = !flag;
            this.icbeOperateType.Properties.ReadOnly = !flag;
            this.ce_IsEffect.Properties.ReadOnly = !flag;
            this.txt_LimitLower.Properties.ReadOnly = !flag;
            this.txt_LimitUpper.Properties.ReadOnly = !flag;
            this.icbeLimitCondition.Properties.ReadOnly = !flag;

            SetGridDetailColumn(flag);
        }

        private void SetGridDetailColumn(bool flag)
        {
            this.colRangeName.OptionsColumn.ReadOnly = !flag;
            this.colTypeCode.OptionsColumn.ReadOnly = !flag;
            this.colValue1.OptionsColumn.ReadOnly = !flag;
            this.colValue2.OptionsColumn.ReadOnly = !flag;
        }

        /// <summary>
        /// Validates the current sheet in a fixed order, showing a message and returning false at
        /// the first failure. Checks run in this order: at least one range row; no unchosen range;
        /// a discount type chosen; one range shared by all rows and an object for ranges above 1;
        /// the 'all' range standing alone; no duplicate range/object pairs; at least one discount
        /// row; positive values; distinct quantities; and a value order matching the discount type.
        /// </summary>
        public override bool CheckOK()
        {

            DataRowView drv = (DataRowView)this.bsHeader.Current;


            if (bsRange1.Count == 0)
            {
                MessageBox.Show("明细条目不能为空");
                return false;
            }

            DataRow[] drs = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drv["SheetID"].ToString() + "' and RangeID < 0");

            if (drs.Length > 0)
            {
                MessageBox.Show("存在未选择促销范围的条目");
                return false;
            }

            if (drv["DiscTypeID"].ToString() == "-1")
            {
                MessageBox.Show("请选择打折类型");
                return false;
            }

            DataRow[] drs1 = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drv["SheetID"].ToString() + "'");

            // Comparing each row with its successor forces every row onto one RangeID. For
            // example, RangeIDs 3, 3, 5 fail on the second pair, and the message names both
            // ShowOrders.
            for (int i = 0; i < drs1.Length; i++)
            {
                if (i <= drs1.Length - 2)
                {
                    if (Convert.ToInt32(drs1[i]["RangeID"]) != Convert.ToInt32(drs1[i + 1]["RangeID"]))
                    {
                        MessageBox.Show("序号为[" + drs1[i]["ShowOrder"].ToString() + "," + drs1[i + 1]["ShowOrder"].ToString() + "]的条目，促销范围必须相同");
                        return false;
                    }
                }
                // RangeIDs above 1 require a chosen object (TypeID not -1); RangeID 1 is exempt
                // from this check.
                if (Convert.ToInt32(drs1[i]["RangeID"]) > 1 && Convert.ToInt32(drs1[i]["TypeID"]) == -1)
                {
                    MessageBox.Show("序号为[" + drs1[i]["ShowOrder"].ToString() + "]的条目，未选择促销对象");
                    return false;
                }
            }

            DataRow[] drs2 = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drv["SheetID"].ToString() + "' and RangeID = 1");

            // Per the message, RangeID 1 means 'all'. It is allowed only as the single row, so any
            // second row alongside it fails, including a second 'all'.
            if (bsRange1.Count > 1 && drs2.Length >= 1)
            {
                MessageBox.Show("在促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围");
                return false;
            }

            // The filter narrows the table's DefaultView to this sheet for the distinct
            // projection. It is cleared immediately afterwards so the filter does not stay on the
            // shared default view.
            this.ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "SheetID = " + drv["SheetID"].ToString();

            DataTable dt = this.ds.Tables["BRT_PromotionRang1"].DefaultView.ToTable(true, new string[] { "RangeID", "TypeID" });

            this.ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "";

            // Fewer distinct (RangeID, TypeID) pairs than rows means a repeat. For example,
            // (3,10), (3,10), (3,11) gives 2 distinct pairs against 3 rows.
            if (dt.Rows.Count < bsRange1.Count)
            {
                MessageBox.Show("存在促销对象相同的条目");
                return false;
            }

            if (bsDisc.Count == 0)
            {
                MessageBox.Show("缺少打折明细");
                return false;
            }

            DataRow[] drs3 = ds.Tables["BRT_PromotionDiscount"].Select("SheetID = '" + drv["SheetID"].ToString() + "' and (Value1 <=0 or Value2 <=0)");

            if (drs3.Length > 0)
            {
                MessageBox.Show("买几件与打几折都要大于零");
                return false;
            }

            // Rows are sorted by Value1 ascending, so neighbouring comparisons catch both
            // duplicates and ordering errors.
            DataRow[] drs4 = ds.Tables["BRT_PromotionDiscount"].Select("SheetID = " + drv["SheetID"].ToString(), "Value1 ASC");

            #region 循环比较排序
            for (int i = 0; i < drs4.Length; i++)
            {
                if (i <= drs4.Length - 2)
                {
                    if (Convert.ToDecimal(drs4[i]["Value1"]) == Convert.ToDecimal(drs4[i + 1]["Value1"]))
                    {
                        MessageBox.Show("在买几件中存在相同项");
                        return false;
                    }
                }

                // For discount type 1, Value2 must strictly fall as Value1 rises. Value1 2→90 and
                // 3→80 passes; 2→90 and 3→90 fails.
                if (drv["DiscTypeID"].ToString() == "1")
                {
                    if (i != drs4.Length - 1)
                    {
                        if (Convert.ToDecimal(drs4[i]["Value2"]) <= Convert.ToDecimal(drs4[i + 1]["Value2"]))
                        {
                            MessageBox.Show("在打几折中存在错误项，没满足‘买几件升序排列时，打几折必须降序排列’");
                            return false;
                        }
                    }
                }

                // For discount type 2, Value2 must strictly rise with Value1. Type 3 gets no
                // ordering check.
                if (drv["DiscTypeID"].ToString() == "2")
                {
                    if (i != drs4.Length - 1)
                    {
                        if (Convert.ToDecimal(drs4[i]["Value2"]) >= Convert.ToDecimal(drs4[i + 1]["Value2"]))
                        {
                            MessageBox.Show("在优惠总额中存在错误项，没满足‘买几件升序排列时，优惠总额必须升序排列’");
                            return false;
                        }
                    }
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Keeps the left-docked range group at half the control's width; the fill-docked discount
        /// group takes the rest.
        /// </summary>
        private void F002C007_Resize(object sender, EventArgs e)
        {
            this.g1.Width = this.Width / 2;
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
        /// Asks the DataSetChangeEvent handler first and opens the print dialog only when it
        /// returns neither 1 nor 2. With no handler, okFlag stays 0 and the dialog opens.
        /// </summary>
        public override void Print()
        {
           
            if (bsHeader.Current != null)
            {

                int okFlag = 0;
                if (DataSetChangeEvent != null) okFlag = DataSetChangeEvent();

                if (okFlag != 2 && okFlag != 1)
                {
                    msgForm = new DevReport.MessageBoxForm();
                    msgForm.PrintEvents += new DevReport.MessageBoxForm.PrintEvent(PrintEvent);
                    msgForm.ShowDialog();
                }

            }
        }

        /// <summary>
        /// Raised by the dialog. Cancel leaves the dialog open; any other result is passed as an
        /// int op to PrintAndSetting and then the dialog closes.
        /// </summary>
        private void PrintEvent()
        {
            if (msgForm._DialogResult != DevReport.MyDialogResult.Cancel)
            {
                PrintAndSetting((int)msgForm._DialogResult);
                msgForm.Close();
            }
        }
        /// <summary>
        /// op 0 increments PrintCount, with DBNull counted as 0, and saves through SaveDateEvent
        /// before printing. For example, a DBNull count becomes 1. Every op then prints report
        /// R050.M020.R50027 with the dataset and SheetID.
        /// </summary>
        private void PrintAndSetting(int op)
        {
            DataRowView drv = bsHeader.Current as DataRowView;

            if (op == 0)
            {
                int printcount = 0;
                if (!(drv["PrintCount"] is DBNull))
                {
                    printcount = Convert.ToInt32(drv["PrintCount"]);
                }

                drv["PrintCount"] = printcount + 1;
                if (SaveDateEvent != null) SaveDateEvent();
            }

            DevReport.DevPrint.PrintDevReport(op, "R050.M020.R50027", new object[] { ds, drv["SheetID"].ToString() });
        }

        /// <summary>
        /// Runs only with a current header. The picker dialog's table name and report ID are stored
        /// even when it is not confirmed. On Yes, an ENName→CHName property map is built from the
        /// report-template rows matching reportID and passed to an F001 instance created from
        /// P001.DLL, which opens as an MDI child. Its importEvent feeds importEvent below.
        /// </summary>
        public override void SendFromCase()
        {
            if (this.bsHeader.Current != null)
            {
                F00807 frm1 = new F00807();

                var result = frm1.ShowDialog();
                rangName = frm1.tableName;
                reportID = frm1.reportID;
                if (result == DialogResult.Yes)  //需引入F001 Dllimport的窗体
                {
                    ClientUtility.MyHashTable properties = new ClientUtility.MyHashTable();
                    DataRow[] drs = User.DSReportTemplate.Tables[1].Select("ID='" + reportID + "'");
                    for (int i = 0; i < drs.Length;i++)
                    {
                        DataRow dr = drs[i];
                        properties.Add(dr["ENName"].ToString(), dr["CHName"]);
                    }

                    frm = ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", new object[] { properties }) as P001.M070.F001;
                    if (frm != null)
                    {
                        frm.importEvent += new P001.M070.F001.ImportEvent(importEvent);
                        frm.MdiParent = User.ParentForm;
                        frm.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Turns each incoming row into a new row of the table named by rangName under the current
        /// SheetID. Range and type codes resolve through htRang, and values are copied with blanks
        /// defaulted. On success it closes the import form, saves and reports. Any exception,
        /// including one from the save, removes every row added in this import.
        /// </summary>
        private void importEvent(DataTable dt)
        {
            int rows = 0;
            importedRows.Clear();
            try
            {
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    DataRowView master = (DataRowView)bsHeader.Current;

                    DataRow dr;
                    foreach (DataRow detail in dt.Rows)
                    {
                        if (rangName == "BRT_PromotionRang1")
                        {
                            // Only range imports fill the cache; the lookup below reuses whatever
                            // htRang already holds.
                            GetRang(detail["RangeCode"].ToString());
                        }
                        dr = ds.Tables[rangName].NewRow();
                        dr["SheetID"] = master["SheetID"];
                        dr["DetailID"] = GetMaxID(rangName, "DetailID");
                        object[] objs = null;
                        if (dt.Columns.Contains("RangeCode"))
                        {
                            objs = htRang[detail["RangeCode"].ToString()] as object[];
                            if (objs != null)
                            {
                                dr["RangeID"] = objs[0] ?? -1;
                                dr["RangeName"] = objs[2] ?? -1;
                            }
                            else
                            {
                                // Unknown range codes store RangeID -1, which CheckOK later
                                // reports as a row without a chosen range.
                                dr["RangeID"] = -1;
                                dr["RangeName"] = "";
                            }


                        }
                        if (dt.Columns.Contains("TypeCode"))
                        {
                            // Types are looked up only inside the resolved range's map, so a
                            // TypeCode without a matching RangeCode ends as TypeID -1.
                            if (objs != null)
                            {
                                Hashtable hash = objs[3] as Hashtable;
                                if (hash != null)
                                {
                                    string[] s = hash[detail["TypeCode"].ToString()] as string[];
                                    if (s != null)
                                    {
                                        dr["TypeID"] = s[0] ?? "-1";
                                        dr["TypeCode"] = s[1] ?? "";
                                        dr["TypeName"] = s[2] ?? "";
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
                        if (dt.Columns.Contains("Value1"))
                        {
                            // Blank Value1 becomes "0" and blank Value2 becomes "100"; the strings
                            // are stored into the row's columns.
                            dr["Value1"] = detail["Value1"].ToString() == "" ? "0" : detail["Value1"].ToString();
                        }
                        if (dt.Columns.Contains("Value2"))
                        {
                            dr["Value2"] = detail["Value2"].ToString() == "" ? "100" : detail["Value2"].ToString();
                        }
                        dr["ShowOrder"] = GetMaxID(rangName, "ShowOrder");
                        ds.Tables[rangName].Rows.Add(dr);
                        importedRows.Add(dr);
                        rows++;
                    }
                    frm.Close();
                    if (SaveDateEvent != null) SaveDateEvent();
                    MessageBox.Show("导入成功！", "系统提示");
                }
            }
            catch
            {
                // rows counts rows already added, so failure on the third row after two succeeded
                // reports 2. A failure before any row was added reports 1.
                RollBack(rows == 0 ? rows + 1 : rows);
            }
        }

        /// <summary>
        /// Hands the target table and this import's rows to the base form's RemoveImported, then
        /// shows the row count in the failure message.
        /// </summary>
        private void RollBack(int rows)
        {
            RemoveImported(ds.Tables[rangName], importedRows);
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }



        /// <summary>
        /// Queries BD_Rang for one code, doubling single quotes in the literal, and caches each
        /// returned range not yet in htRang. When a range has a RangeSql, that query's rows are
        /// merged in as a second table and indexed by TypeCode, with the first occurrence winning.
        /// The local ds here is a separate dataset from the field and is cleared at the end.
        /// </summary>
        private void GetRang(string RangeCode)
        {
            string sql = "Select RangeID,RangeCode,RangeName,RangeSql from BD_Rang where RangeCode='" + (RangeCode ?? "").Replace("'", "''") + "'";
            DataSet ds = da.DataSetLoad(User.HostName, "Rang", sql);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (!htRang.ContainsKey(dr["RangeCode"]))
                {
                    object[] objs = new object[4];
                    objs[0] = dr["RangeID"].ToString();
                    objs[1] = dr["RangeCode"].ToString();
                    objs[2] = dr["RangeName"].ToString();
                    htRang.Add(dr["RangeCode"], objs);
                    if (dr["RangeSql"].ToString() != "")
                    {
                        ds.Merge(da.DataSetLoad(User.HostName, "Type", dr["RangeSql"].ToString()));

                        Hashtable hash = new Hashtable();
                        foreach (DataRow drInfo in ds.Tables[1].Rows)
                        {
                            if (!hash.ContainsKey(drInfo["TypeCode"]))
                            {
                                hash.Add(drInfo["TypeCode"],
                                    new string[] { drInfo["TypeID"].ToString(), drInfo["TypeCode"].ToString(), drInfo["TypeName"].ToString() });
                            }
                        }
                        objs[3] = hash;
                    }
                }
            }
            ds.Clear();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; releasing it only when disposing
            // follows the standard Dispose pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F002C007));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.icbeOperateType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ce_IsEffect = new DevExpress.XtraEditors.CheckEdit();
            this.icbeDiscType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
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
            this.gcRange2 = new DevExpress.XtraGrid.GridControl();
            this.gvRange2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.colValue2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.gcRange2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRange2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.icbeOperateType);
            this.panelControl1.Controls.Add(this.labelControl1);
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
            // icbeOperateType
            // 
            this.icbeOperateType.EditValue = -1;
            this.icbeOperateType.Location = new System.Drawing.Point(323, 5);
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
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(263, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 52;
            this.labelControl1.Text = "经营类型：";
            // 
            // ce_IsEffect
            // 
            this.ce_IsEffect.Location = new System.Drawing.Point(483, 6);
            this.ce_IsEffect.Name = "ce_IsEffect";
            this.ce_IsEffect.Properties.Caption = "仅对正价商品有效";
            this.ce_IsEffect.Size = new System.Drawing.Size(151, 19);
            this.ce_IsEffect.TabIndex = 8;
            // 
            // icbeDiscType
            // 
            this.icbeDiscType.EditValue = 1;
            this.icbeDiscType.Location = new System.Drawing.Point(66, 4);
            this.icbeDiscType.Name = "icbeDiscType";
            this.icbeDiscType.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbeDiscType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbeDiscType.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbeDiscType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbeDiscType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeDiscType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("扣率", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("优惠总额", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("优惠到", 3, -1)});
            this.icbeDiscType.Size = new System.Drawing.Size(173, 21);
            this.icbeDiscType.TabIndex = 7;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(6, 7);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 27;
            this.labelControl6.Text = "打折类型：";
            // 
            // panelControl2
            // 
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
            this.panelControl2.TabIndex = 11;
            this.panelControl2.Text = "panelControl2";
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
            this.txt_LimitUpper.TabIndex = 49;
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
            this.txt_LimitLower.TabIndex = 50;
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
            this.icbeLimitCondition.TabIndex = 51;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(319, 9);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(18, 14);
            this.labelControl15.TabIndex = 46;
            this.labelControl15.Text = "<=";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(201, 9);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(18, 14);
            this.labelControl14.TabIndex = 47;
            this.labelControl14.Text = "<=";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(17, 9);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(84, 14);
            this.labelControl12.TabIndex = 48;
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
            this.g1.Size = new System.Drawing.Size(485, 805);
            this.g1.TabIndex = 12;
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
            this.gcRange1.Size = new System.Drawing.Size(481, 782);
            this.gcRange1.TabIndex = 10;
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
            this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.GridView;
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
            this.g2.Controls.Add(this.gcRange2);
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.Location = new System.Drawing.Point(485, 32);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(1371, 805);
            this.g2.TabIndex = 13;
            this.g2.Text = "促销方案";
            // 
            // gcRange2
            // 
            this.gcRange2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRange2.EmbeddedNavigator.Name = "";
            this.gcRange2.Location = new System.Drawing.Point(2, 21);
            this.gcRange2.MainView = this.gvRange2;
            this.gcRange2.Name = "gcRange2";
            this.gcRange2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Quantity,
            this.rite_Amount});
            this.gcRange2.Size = new System.Drawing.Size(1367, 782);
            this.gcRange2.TabIndex = 11;
            this.gcRange2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRange2});
            // 
            // gvRange2
            // 
            this.gvRange2.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvRange2.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvRange2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValue1,
            this.colValue2});
            this.gvRange2.GridControl = this.gcRange2;
            this.gvRange2.Name = "gvRange2";
            this.gvRange2.OptionsSelection.InvertSelection = true;
            this.gvRange2.OptionsView.ShowDetailButtons = false;
            this.gvRange2.OptionsView.ShowGroupPanel = false;
            this.gvRange2.OptionsView.ShowIndicator = false;
            // 
            // colValue1
            // 
            this.colValue1.Caption = "买几件";
            this.colValue1.ColumnEdit = this.rite_Quantity;
            this.colValue1.FieldName = "Value1";
            this.colValue1.Name = "colValue1";
            this.colValue1.Visible = true;
            this.colValue1.VisibleIndex = 0;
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
            // colValue2
            // 
            this.colValue2.Caption = "打几折/优惠总额/优惠到";
            this.colValue2.ColumnEdit = this.rite_Amount;
            this.colValue2.FieldName = "Value2";
            this.colValue2.Name = "colValue2";
            this.colValue2.Visible = true;
            this.colValue2.VisibleIndex = 1;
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
            // F002C007
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.g2);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "F002C007";
            this.Size = new System.Drawing.Size(1856, 872);
            this.Resize += new System.EventHandler(this.F002C007_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.gcRange2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRange2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
