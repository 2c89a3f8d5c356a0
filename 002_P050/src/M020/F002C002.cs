/*
 * Edits one promotion sheet's range detail. The header editors bind to the current row of
 * bsHeader. Two grids show the rows of the BRT_PromotionRang1 and BRT_PromotionRang2 tables for
 * that row's SheetID. Add, NewAdd and importEvent append rows and number them per sheet through
 * GetMaxID, and Delete removes the current row of whichever grid has focus. CheckOK runs the same
 * checks on both tables before saving. Print and SendFromCase open dialogs that call back into
 * PrintEvent and importEvent. Those import callbacks share rangName, frm, htRang and importedRows
 * with GetRang and RollBack.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using P001.M010;
using P001.M080;
using ClientSys;
using RemotingUtility;
using DevReport;
using ClientUtility;
using ImageUtil;
using DeviceDriver;

namespace P050.M020
{
    public partial class F002C002 : F002C000
    {
        /// <summary>
        /// A single data access object is created per instance; GetRang uses it both for the
        /// BD_Rang lookup and for each range's own type query.
        /// </summary>
        IRDataAccess da = User.RemotingFactory.CreatePDataAccess();
        /// <summary>
        /// The current row of this source supplies SheetID, StatusID, PrintCount and every bound
        /// header field; most methods cast it to DataRowView without checking for null.
        /// </summary>
        private System.Windows.Forms.BindingSource bsHeader = null;
        /// <summary>
        /// Feeds grid 1 and both of its popup editors, and Delete removes its current row, so it
        /// must expose the rows of BRT_PromotionRang1 for this sheet.
        /// </summary>
        private System.Windows.Forms.BindingSource bsRange1 = null;
        /// <summary>
        /// Same role as bsRange1, for the second grid and BRT_PromotionRang2.
        /// </summary>
        private System.Windows.Forms.BindingSource bsRange2 = null;
        /// <summary>
        /// Tables are read by name: the two range tables, plus whichever table the import dialog
        /// names in rangName.
        /// </summary>
        private System.Data.DataSet ds = null;
        private MessageBoxForm msgForm = null;
        /// <summary>
        /// Holds the target table chosen in the import dialog; importEvent and RollBack both work
        /// on this table, so it must be set before the import form raises its event.
        /// </summary>
        private string rangName = "";
        /// <summary>
        /// Kept so importEvent can close the import form after a successful import.
        /// </summary>
        P001.M070.F001 frm = null;
        /// <summary>
        /// Cache keyed by RangeCode. Each value is an object[4] holding RangeID, RangeCode and
        /// RangeName as strings, and in slot 3, only when the range has RangeSql, a Hashtable of
        /// TypeCode to string[]{TypeID, TypeCode, TypeName}. Nothing here clears it, so entries
        /// persist for the control's lifetime.
        /// </summary>
        System.Collections.Hashtable htRang = new System.Collections.Hashtable();
        /// <summary>
        /// Rows added by the current importEvent call, in the order they were added.
        /// </summary>
        private System.Collections.ArrayList importedRows = new System.Collections.ArrayList();

        #region 构造函数
        /// <summary>
        /// Here bsHeader, both range sources and ds are still null when InitDate runs.
        /// </summary>
        public F002C002()
        {
            InitializeComponent();
            InitDate();
        }
        /// <summary>
        /// The sources and DataSet are stored before InitDate because InitDate binds every grid and
        /// editor to them.
        /// </summary>
        public F002C002(System.Windows.Forms.BindingSource bsHeader, System.Windows.Forms.BindingSource bsRange1, 
            System.Windows.Forms.BindingSource bsRange2, System.Data.DataSet ds)
        {
            InitializeComponent();
            this.bsHeader = bsHeader;
            this.bsRange1 = bsRange1;
            this.bsRange2 = bsRange2;
            this.ds = ds;
            InitDate();
        }
        #endregion
        #region 数据初始化
        /// <summary>
        /// Wires the grids, header bindings and popup editors to the sources supplied by the
        /// caller, and overrides several designer settings; it must run after InitializeComponent.
        /// </summary>
        private void InitDate()
        {
            gcRange1.DataSource = bsRange1;
            gcRange2.DataSource = bsRange2;
            // Both grid views are handed to GridViewObjs as one array, grid 1 first.
            this.GridViewObjs = new object[] { this.gvRange1, this.gvRange2
                                                        };
            // Bindings are created with formatting enabled, so column values convert to editor
            // values; for the combo boxes EditValue is the item value, e.g. DiscTypeID 1, 2 or 3
            // from the designer items.
            icbeDiscType.DataBindings.Add(new Binding("EditValue",bsHeader,"DiscTypeID",true));
            icbeOperateType.DataBindings.Add(new Binding("EditValue", bsHeader, "OperateType", true));
            ce_IsEffect.DataBindings.Add(new Binding("EditValue", bsHeader, "IsEffect", true));
            txt_TotalBenefits.DataBindings.Add(new Binding("Text",bsHeader,"TotalBenefits",true));
            txt_LimitLower.DataBindings.Add(new Binding("Text", bsHeader, "LimitLower", true));
            txt_LimitUpper.DataBindings.Add(new Binding("Text", bsHeader, "LimitUpper", true));
            icbeLimitCondition.DataBindings.Add(new Binding("EditValue", bsHeader, "LimitCondition", true));
            //促销范围1
            pceb_RangeName.DataSource = bsRange1;
            // The range popup fills RangeID, RangeName and RangeSql on the current grid row, and
            // the type popup names that same RangeSql column through SqlFiledName; each Fields
            // pair repeats one column name on both sides.
            pceb_RangeName.DataMember = "RangeName";
            pceb_RangeName.FieldsList = new Fields[]
                {
                    new Fields("RangeID","RangeID"),
                    new Fields("RangeName","RangeName"),
                    new Fields("RangeSql","RangeSql")
                };//table中的字段
            // Replaces the designer's PopupType.rang with All_rang.
            pceb_RangeName.PopupTypeStyle = PopupType.All_rang;
            pceb_RangeName.bvalidat = true;
            pceb_TypeCode.DataSource = bsRange1;
            pceb_TypeCode.DataMember = "TypeCode";
            pceb_TypeCode.FieldsList = new Fields[]
                {
                    new Fields("TypeID","TypeID"),
                    new Fields("TypeName","TypeName"),
                    new Fields("TypeCode","TypeCode")
                };//table中的字段
            pceb_TypeCode.SqlFiledName = "RangeSql";
            //促销范围2
            pceb_RangeName2.DataSource = bsRange2;
            pceb_RangeName2.DataMember = "RangeName";
            pceb_RangeName2.FieldsList = new Fields[]
                {
                    new Fields("RangeID","RangeID"),
                    new Fields("RangeName","RangeName"),
                    new Fields("RangeSql","RangeSql")
                };//table中的字段
            pceb_RangeName2.PopupTypeStyle = PopupType.All_rang;
            pceb_RangeName2.bvalidat = true;
            pceb_TypeCode2.DataSource = bsRange2;
            pceb_TypeCode2.DataMember = "TypeCode";
            pceb_TypeCode2.FieldsList = new Fields[]
                {
                    new Fields("TypeID","TypeID"),
                    new Fields("TypeName","TypeName"),
                    new Fields("TypeCode","TypeCode")
                };//table中的字段
            pceb_TypeCode2.SqlFiledName = "RangeSql";
            //金额限制
            txt_TotalBenefits.DecimalType = "1003";
            // The designer left DecimalType empty on all three amount editors; here each is set to
            // "1003".
            txt_LimitLower.DecimalType = "1003";
            txt_LimitUpper.DecimalType = "1003";
            //回车增加行
            this.gvRange1.KeyDown += new KeyEventHandler(FormKeyDown);
            // Grid 1 uses FormKeyDown and grid 2 uses gvRange2_KeyDown; the two handlers do the
            // same thing, each for its own view.
            this.gvRange2.KeyDown += new KeyEventHandler(gvRange2_KeyDown);
        }
        #endregion
        #region 回车增加行
        /// <summary>
        /// On Enter in the TypeCode column of the last row, calls Add, then focuses the RangeName
        /// cell of the last row so entry starts on the new line. Add adds nothing unless the sheet
        /// is Hold and a grid control has focus. Any exception, such as one from a null
        /// FocusedColumn, is swallowed.
        /// </summary>
        private void gvRange2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Both conditions must hold: in a 3-row grid, Enter on row 3's TypeCode adds
                    // row 4, while Enter on row 2 only moves focus under EnterMoveNextColumn.
                    if (this.gvRange2.FocusedColumn.FieldName == "TypeCode" && this.gvRange2.IsLastRow)
                    {
                        this.Add();
                        this.gvRange2.MoveLast();
                        this.gvRange2.FocusedColumn = this.gvRange2.Columns["RangeName"];
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Grid 1 counterpart of gvRange2_KeyDown, with the same conditions and steps.
        /// </summary>
        private void FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    if (this.gvRange1.FocusedColumn.FieldName == "TypeCode" && this.gvRange1.IsLastRow)
                    {
                        this.Add();
                        this.gvRange1.MoveLast();
                        this.gvRange1.FocusedColumn = this.gvRange1.Columns["RangeName"];
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        #region  获取最大的ID值
        /// <summary>
        /// 获取最大的ID值
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="filedname"></param>
        /// <returns></returns>
        private int GetMaxID(string tableName, string filedname)
        {
            // Returns one more than the largest value of the field among the current sheet's rows.
            // When no row matches, Compute yields DBNull, whose string is empty, so the first row
            // gets 1; with DetailID values 1, 2, 5 it returns 6. Requires a current header row.
            int i = 0;
            System.Data.DataRowView drv = (System.Data.DataRowView)bsHeader.Current;
            // SheetID is placed in quotes, so the filter compares it as a string literal.
            object max = ds.Tables[tableName].Compute("max(" + filedname + ")", "SheetID = '" + drv["SheetID"] + "'");
            if (max.ToString() != "")
            {
                i = Convert.ToInt32(max);
            }
            return i + 1;
        }
        #endregion
        #region 增行事件
        /// <summary>
        /// Adds a placeholder row only when the current header row's StatusID equals Status.Hold.
        /// The target table follows the focused grid, and its view then moves to the new last row.
        /// Returns false otherwise or on any exception.
        /// </summary>
        public override bool Add()
        {
            try
            {
                if (bsHeader.Current != null)
                {
                    System.Data.DataRowView drv = (DataRowView)bsHeader.Current;
                    ///单据未审核
                    if (Convert.ToInt32(drv["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        // Focus is tested on the GridControl, so with focus in a header editor
                        // neither branch runs and the method returns false.
                        if (this.gcRange1.IsFocused)
                        {       //增行
                            AddRange(drv, "BRT_PromotionRang1");
                            this.gvRange1.MoveLast();
                            return true;
                        }
                        else if (this.gcRange2.IsFocused)
                        {       //增行
                            AddRange(drv, "BRT_PromotionRang2");
                            this.gvRange2.MoveLast();
                            return true;
                        } 
                    }
                }
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Adds one placeholder row to each range table at once, under the same Hold check as Add,
        /// without regard to focus.
        /// </summary>
        public override bool NewAdd()
        {
            try
            {
                if (bsHeader.Current != null)
                {
                    System.Data.DataRowView drv = (DataRowView)bsHeader.Current;
                    ///单据未审核
                    if (Convert.ToInt32(drv["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        //增行
                        AddRange(drv, "BRT_PromotionRang1");
                        this.gvRange1.MoveLast();
                        //增行
                        AddRange(drv, "BRT_PromotionRang2");
                        this.gvRange2.MoveLast();
                        }
                }
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// Builds a placeholder row for the current sheet: RangeID and TypeID of -1 mark 'not
        /// chosen', the names are "*" and Value is 0. CheckOK rejects RangeID below 0, so the range
        /// must be picked before saving.
        /// </summary>
        private void AddRange(System.Data.DataRowView drv, string tableName)
        {
            System.Data.DataRow dr = ds.Tables[tableName].NewRow();
            dr["SheetID"] = drv["SheetID"];
            // DetailID and ShowOrder are each computed separately before the row is added, so each
            // is one past its own current maximum; after deletions the two need not be equal.
            dr["DetailID"] = GetMaxID(tableName, "DetailID");
            dr["RangeID"] = -1;
            dr["RangeName"] = "*";
            dr["TypeID"] = -1;
            dr["TypeCode"] ="*";
            dr["TypeName"] = "*";
            dr["Value"] = 0;
            dr["ShowOrder"] = GetMaxID(tableName, "ShowOrder");
            ds.Tables[tableName].Rows.Add(dr);
        }
        #endregion
        #region 删行事件  
        ///删行事件
        public override bool Delete()
        {
            // Removes the current row of the focused grid through its binding source, with no
            // status check, unlike Add. Returns true even when neither grid has focus or there is
            // no current row; it returns false only on an exception.
            try
            {
                if (this.gcRange1.IsFocused)
                {    //删行
                    if (bsRange1.Current != null)
                    {
                        bsRange1.RemoveCurrent();
                    }
                }
                else if (this.gcRange2.IsFocused)
                {    //删行
                    if (bsRange2.Current != null)
                    {
                        bsRange2.RemoveCurrent();
                    }
                }
                return true;
            }
            catch { return false; }
        }
        #endregion
        #region 设定文本框只读
        /// <summary>
        /// A true flag makes the header editors and the RangeName/TypeCode columns of both grids
        /// editable; the TypeName columns stay read-only from the designer either way.
        /// </summary>
        public override void SetControl(bool flag)
        {
            icbeDiscType.Properties.ReadOnly = !flag;
            icbeOperateType.Properties.ReadOnly = !flag;
            ce_IsEffect.Properties.ReadOnly = !flag;
            txt_TotalBenefits.Properties.ReadOnly = !flag;
            txt_LimitLower.Properties.ReadOnly = !flag;
            txt_LimitUpper.Properties.ReadOnly = !flag;
            icbeLimitCondition.Properties.ReadOnly = !flag;
            SetGridDetailColumn(flag);
        }
        /// <summary>      
        /// 设定明细表格的是否只读属性      
        /// </summary>    
        /// <param name="flag">是否可编辑</param>    
        private void SetGridDetailColumn(bool flag)
        {
            ///设定列是否允许编辑
            this.colRangeName.OptionsColumn.ReadOnly = !flag;
            this.colTypeCode.OptionsColumn.ReadOnly = !flag;
            this.colRangeName2.OptionsColumn.ReadOnly = !flag;
            this.colTypeCode2.OptionsColumn.ReadOnly = !flag;
        }
        #endregion
        #region  保存前检查数据      
        /// <summary>
        /// Needs a current header row. It checks the discount type, then runs the same checks in
        /// turn on BRT_PromotionRang1 and BRT_PromotionRang2. The first failure shows a message and
        /// returns false. Row sets come from Select on SheetID, while the empty and duplicate
        /// checks use the binding source Count.
        /// </summary>
        public override bool CheckOK()
        {
            System.Data.DataRowView drv = (DataRowView)bsHeader.Current;
            //打折类型
            if (Convert.ToInt32(drv["DiscTypeID"]) == -1)
            {
                // The designer's discount items have values 1 to 3, so -1 here means none was
                // chosen.
                MessageBox.Show("打折类型不能为空");
                return false;
            }
            //促销范围1
            if (this.bsRange1.Count == 0)
            {//确保明细条目不为0
                // An empty grid fails before any per-row checks run.
                MessageBox.Show("明细条目不能为空");
                return false;
            }
            //促销范围类型没有选择的提示
            DataRow[] drss = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drv["SheetID"].ToString() + "' and RangeID < 0");
            // Any placeholder row from AddRange still holds RangeID -1 and fails here.
            if (drss.Length > 0)
            {
                MessageBox.Show("存在未选择促销范围的条目");
                return false;
            }
            ///检查明细表促销范围
            DataRow[] drowsRange = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drv["SheetID"].ToString() + "'");
            // Every row must have the same RangeID as the next one in Select order, so all rows
            // share one range; RangeIDs 3, 3, 4 fail at m = 1, citing the ShowOrder of rows 2 and
            // 3. A RangeID above 1 also requires a TypeID other than -1.
            for (int m = 0; m < drowsRange.Length; m++)
            {
                // m stops at Length - 2 so m + 1 stays in bounds; the last row gets only the
                // TypeID check.
                if (m <= drowsRange.Length - 2)
                {   //判断促销范围是否相同
                    if (Convert.ToInt32(drowsRange[m]["RangeID"]) != Convert.ToInt32(drowsRange[m + 1]["RangeID"]))
                    {
                        MessageBox.Show("序号为[" + drowsRange[m]["ShowOrder"].ToString() + "," + drowsRange[m+1]["ShowOrder"].ToString() + "]的条目，促销范围必须相同");
                        return false;
                    }
                }
                //非‘所有’时，促销对象必须选择
                if (Convert.ToInt32(drowsRange[m]["RangeID"]) > 1)
                {
                    if (Convert.ToInt32(drowsRange[m]["TypeID"]) == -1)
                    {
                        MessageBox.Show("序号为[" + drowsRange[m]["ShowOrder"].ToString() + "]的条目，未选择促销对象");
                        return false;
                    }
                }
            }
            //若包含‘所有’的促销范围，必须没有其他范围存在
            DataRow[] drows = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drv["SheetID"].ToString() + "' and RangeID = 1");
            // Since the loop already forces one RangeID, a match here with more than one row means
            // several rows all have RangeID 1; two such rows fail.
            if (this.bsRange1.Count > 1 && drows.Length >= 1)
            {
                MessageBox.Show("在促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围’");
                return false;
            }
            //存在促销对象相同的判断提示
            ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "SheetID = '" + drv["SheetID"].ToString() + "'";
            // Takes distinct (RangeID, TypeID) pairs under a temporary SheetID filter, then clears
            // the filter so the default view shows all rows again. Pairs (5,10), (5,10), (5,11)
            // give 2 distinct against 3 rows, so the check fails.
            System.Data.DataTable di = ds.Tables["BRT_PromotionRang1"].DefaultView.ToTable(
                                                                                                                                  true, new string[] { "RangeID", "TypeID" });
            ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "";
            if (di.Rows.Count < this.bsRange1.Count)
            {
                MessageBox.Show("存在促销对象相同的条目");
                return false;
            }
            //促销范围2
            if (this.bsRange2.Count == 0)
            {//确保明细条目不为0
                // The second table gets the same five checks as the first, in the same order.
                MessageBox.Show("明细条目不能为空");
                return false;
            }
            //促销范围类型没有选择的提示
            DataRow[] drss2 = ds.Tables["BRT_PromotionRang2"].Select("SheetID = '" + drv["SheetID"].ToString() + "' and RangeID < 0");
            if (drss2.Length > 0)
            {
                MessageBox.Show("存在未选择促销范围的条目");
                return false;
            }
            ///检查明细表促销范围
            DataRow[] drowsRange2 = ds.Tables["BRT_PromotionRang2"].Select("SheetID = '" + drv["SheetID"].ToString() + "'");
            for (int m = 0; m < drowsRange2.Length; m++)
            {
                if (m <= drowsRange2.Length - 2)
                {   //判断促销范围是否相同
                    if (Convert.ToInt32(drowsRange2[m]["RangeID"]) != Convert.ToInt32(drowsRange2[m + 1]["RangeID"]))
                    {
                        MessageBox.Show("序号为[" + drowsRange2[m]["ShowOrder"].ToString() + "," + drowsRange2[m + 1]["ShowOrder"].ToString() + "]的条目，促销范围必须相同");
                        return false;
                    }
                }
                //非‘所有’时，促销对象必须选择
                if (Convert.ToInt32(drowsRange2[m]["RangeID"]) > 1)
                {
                    if (Convert.ToInt32(drowsRange2[m]["TypeID"]) == -1)
                    {
                        MessageBox.Show("序号为[" + drowsRange2[m]["ShowOrder"].ToString() + "]的条目，未选择促销对象");
                        return false;
                    }
                }
            }
            //若包含‘所有’的促销范围，必须没有其他范围存在
            DataRow[] drows2 = ds.Tables["BRT_PromotionRang2"].Select("SheetID = '" + drv["SheetID"].ToString() + "' and RangeID = 1");
            if (this.bsRange2.Count > 1 && drows2.Length >= 1)
            {
                MessageBox.Show("在促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围");
                return false;
            }
            //存在促销对象相同的判断提示
            ds.Tables["BRT_PromotionRang2"].DefaultView.RowFilter = "SheetID = '" + drv["SheetID"].ToString() + "'";
            System.Data.DataTable di2 = ds.Tables["BRT_PromotionRang2"].DefaultView.ToTable(
                                                                                                                                  true, new string[] { "RangeID", "TypeID" });
            ds.Tables["BRT_PromotionRang2"].DefaultView.RowFilter = "";
            if (di2.Rows.Count < this.bsRange2.Count)
            {
                MessageBox.Show("存在促销对象相同的条目");
                return false;
            }
            return true;
        }
        #endregion
        #region 调整gv1的宽度
        //若界面的大小变化时调整gv1的宽度
        private void F002C002_SizeChanged(object sender, EventArgs e)
        {
            // g1 is docked left and g2 fills the rest, so halving the width splits the grids
            // evenly; a 1856-wide control gives g1 928.
            this.g1.Width = this.Width / 2;
        }
        #endregion
        #region 打印相关设置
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
        /// Gets a code from DataSetChangeEvent when it has a handler, or uses 0 when it has none.
        /// The dialog opens only when the code is neither 1 nor 2.
        /// </summary>
        public override void Print()
        {
            if (bsHeader.Current != null)
            {
                int n = 0;
                if (DataSetChangeEvent != null)
                    n = DataSetChangeEvent();
                // PrintEvent is attached before ShowDialog so the modal dialog can call back while
                // it is open.
                if (n != 2 && n != 1)
                {
                    msgForm = new MessageBoxForm();
                    msgForm.PrintEvents += new MessageBoxForm.PrintEvent(PrintEvent);
                    msgForm.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Cancel leaves the dialog open and does nothing; any other result is printed, then the
        /// dialog is closed.
        /// </summary>
        private void PrintEvent()
        {
            if (msgForm._DialogResult != MyDialogResult.Cancel)
            {
                // The dialog result is turned into the op number through GetHashCode.
                PrintAndSetting(msgForm._DialogResult.GetHashCode());
                msgForm.Close();
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="op">
        ///值为0时直接打印，值为1时打印预览，值为2时打印设置，值为3时打印输出
        /// </param>
        private void PrintAndSetting(int op)
        {
            // Only op 0 raises PrintCount and calls SaveDateEvent before printing; every op then
            // passes ds and the SheetID to the named report.
            System.Data.DataRowView drSheet = bsHeader.Current as System.Data.DataRowView;
            if (op == 0)
            {
                int index = 0;
                // A DBNull count is read as 0, so the first direct print stores 1.
                if (!(drSheet["PrintCount"] is DBNull))
                {
                    index = Convert.ToInt32(drSheet["PrintCount"]);
                }
                drSheet["PrintCount"] = index + 1;
                if (SaveDateEvent != null)
                    SaveDateEvent();
            }
            // drSheet is read without a null check, which relies on Print having tested
            // bsHeader.Current.
            DevReport.DevPrint.PrintDevReport(op, "R050.M020.R50025", new object[] { ds, drSheet["SheetID"].ToString() });
        }
        #endregion
        #region 导入单据商品
        /// <summary>
        /// Runs only with a current header row. It opens F00502 modally and, on Yes only, builds a
        /// column map and opens the import form non-modally as an MDI child. Rows come back later
        /// through importEvent.
        /// </summary>
        public override void SendFromCase()
        {
            if (bsHeader.Current != null)
            {
                //选择①或②
                F00502 frm2 = new F00502();
                DialogResult dr1 = frm2.ShowDialog();
                // rangName is taken from the dialog before its result is checked, so it changes
                // even when the user does not choose Yes.
                rangName = frm2.tableName;
                //①商品EXCEL模版导入
                if (dr1 == DialogResult.Yes)
                {
                    MyHashTable ht = new MyHashTable();
                    // Each template row with this ID adds an ENName-to-CHName entry to the map
                    // passed to the import form.
                    System.Data.DataRow[] drows = User.DSReportTemplate.Tables[1].Select("ID='50020002'");
                    for (int i = 0; i < drows.Length; i++)
                    {
                        System.Data.DataRow dr = drows[i];
                        ht.Add(dr["ENName"].ToString(), dr["CHName"]);
                    }
                    // The as-cast gives null if the created object is not that form type, and then
                    // nothing is shown or hooked.
                    frm = SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", new object[] { ht }) as P001.M070.F001;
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
        /// For each imported row, adds one row to the rangName table for the current sheet. Range
        /// and type fields come from the htRang cache filled by GetRang, and codes that match
        /// nothing get -1 and empty strings, which CheckOK later rejects. On success it closes the
        /// import form, calls SaveDateEvent and reports; a table with no rows or columns does
        /// nothing and leaves the form open.
        /// </summary>
        private void importEvent(System.Data.DataTable dt)
        {
            // Counts rows added so far; the failure message is built from it.
            int index = 0;
            // Cleared first so RollBack removes only rows added by this call.
            importedRows.Clear();
            try
            {
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    System.Data.DataRowView drv = (DataRowView)bsHeader.Current;
                    foreach (System.Data.DataRow dtRow in dt.Rows)
                    {
                        //增行
                        System.Data.DataRow dr = ds.Tables[rangName].NewRow();
                        dr["SheetID"] = drv["SheetID"];
                        dr["DetailID"] = GetMaxID(rangName, "DetailID");
                        //赋默认值
                        // Reads RangeCode before the column check below, so a sheet without a
                        // RangeCode column throws here and goes to RollBack.
                        GetRang(dtRow["RangeCode"].ToString());
                        // Null when GetRang found no BD_Rang row with this code.
                        object[] obj = htRang[dtRow["RangeCode"].ToString()] as System.Object[];
                        if (dt.Columns.Contains("RangeCode"))
                        {
                            if (obj != null)
                            {
                                // The cached values are strings; the DataRow converts them to the
                                // column types on assignment.
                                dr["RangeID"] = obj[0] == null ? -1 : obj[0];
                                dr["RangeName"] = obj[2] == null ? -1 : obj[2];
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
                            if (obj != null)
                            {
                                var sys_TypeList = obj[3] as System.Collections.Hashtable;
                                if (sys_TypeList != null)
                                {
                                    // Slots 0, 1 and 2 hold TypeID, TypeCode and TypeName, the
                                    // order GetRang builds them in.
                                    var sType = sys_TypeList[dtRow["TypeCode"].ToString()] as string[];
                                    if(sType!=null){
                                    dr["TypeID"] = sType[0] == null ? "-1" : sType[0];
                                    dr["TypeCode"] = sType[1] == null ? "" : sType[1];
                                    dr["TypeName"] = sType[2] == null ? "" : sType[2];}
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
                        else
                        {
                            dr["TypeID"] = -1;
                            dr["TypeCode"] = "";
                            dr["TypeName"] = "";
                        }
                        // Computed per row before Rows.Add, so with an existing maximum ShowOrder
                        // of 4, three imported rows get 5, 6 and 7.
                        dr["ShowOrder"] = GetMaxID(rangName, "ShowOrder");                         
                        ds.Tables[rangName].Rows.Add(dr);
                        // Recorded only after Rows.Add succeeds, so a row that fails part way is
                        // never in the list.
                        importedRows.Add(dr);
                        index++;
                    }
                    frm.Close();
                    if (SaveDateEvent != null)          SaveDateEvent();        
                    MessageBox.Show("导入成功！", "系统提示");
                }
            }
            catch
            {
                // When no row was added, the message reports row 1; otherwise it reports the
                // number of rows already added.
                RollBack(index == 0 ? index + 1 : index);
            }
        }
        /// <summary>
        /// Undoes only the rows added by this import. Other unsaved edits in the grid are kept.
        /// </summary>
        private void RollBack(int rows)
        {
            RemoveImported(ds.Tables[rangName], importedRows);
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }
        /// <summary>
        /// Queries BD_Rang for one code and caches each code not seen before. When a range has
        /// RangeSql, it runs that text as its own query, merges the result into dsi, reads it as
        /// Tables[1] and maps TypeCode to TypeID, TypeCode and TypeName. The first row for each
        /// TypeCode wins.
        /// </summary>
        private void GetRang(string RangeCode)
        {
            // A null code is treated as empty, and single quotes are doubled inside the SQL
            // literal.
            string sql = "Select RangeID,RangeCode,RangeName,RangeSql from BD_Rang where RangeCode='" + (RangeCode ?? "").Replace("'", "''") + "'";
            System.Data.DataSet dsi = da.DataSetLoad(User.HostName,"Rang", sql);
            foreach (System.Data.DataRow dr in dsi.Tables[0].Rows)
            {
                // Codes already cached are skipped, but the BD_Rang query above still runs for
                // every imported row.
                if (!htRang.ContainsKey(dr["RangeCode"]))
               {
                    object[] obj = new object[4];
                    obj[0] = dr["RangeID"].ToString();
                    obj[1] = dr["RangeCode"].ToString();
                    obj[2] = dr["RangeName"].ToString();
                    htRang.Add(dr["RangeCode"], obj);
                    if (dr["RangeSql"].ToString() != "")
                    {   //提取适用商品类型
                        // The stored RangeSql text is executed as written; its result must have
                        // TypeID, TypeCode and TypeName columns.
                        dsi.Merge(da.DataSetLoad(User.HostName,"Type", dr["RangeSql"].ToString()));
                        System.Collections.Hashtable ht = new System.Collections.Hashtable();
                        foreach (System.Data.DataRow drow in dsi.Tables[1].Rows)
                        {
                            if (!ht.ContainsKey(drow["TypeCode"]))
                            {
                                string[] str = { drow["TypeID"].ToString(),
                                                             drow["TypeCode"].ToString(), 
                                                             drow["TypeName"].ToString() };
                                ht.Add(drow["TypeCode"], str);
                            }
                        }
                        obj[3] = ht;
                    }
                }
            }
            // Empties the local DataSet once the cache holds copies of the values it needs.
            dsi.Clear();
        }
        #endregion
    }
}
