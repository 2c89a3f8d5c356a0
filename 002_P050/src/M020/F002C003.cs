/*
 * Edits one promotion sheet. The header fields bind to the current row of bsHeader, and the detail
 * rows live in the shared DataSet table BRT_PromotionRang1, which the grid shows through bsRange1.
 * Add and the quick-import handler both put new rows straight into that table, numbering DetailID
 * and ShowOrder with GetMaxID for the current SheetID. CheckOK checks the header and those rows
 * before the sheet is accepted. Print shows a DevReport dialog whose callback updates PrintCount
 * and builds the report. Import resolves range and type codes through database queries cached in
 * htRang. Only the three-argument constructor sets up the bindings these methods rely on.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ClientUtility;
using RemotingUtility;
using DevReport;

namespace P050.M020
{
    public partial class F002C003 : P050.M020.F002C000
    {
        /// <summary>
        /// Header source. The SheetID, StatusID and PrintCount columns of its Current row drive
        /// Add, GetMaxID, CheckOK and printing. Only Add, Delete, Print and SendFromCase test
        /// Current for null before using it.
        /// </summary>
        BindingSource bsHeader;
        /// <summary>
        /// Detail source shared by the grid and both popup editors. CheckOK treats its Count as the
        /// number of detail rows for the current sheet.
        /// </summary>
        BindingSource bsRange1;
        /// <summary>
        /// Holds BRT_PromotionRang1, with rows keyed by SheetID. The whole DataSet is passed to the
        /// report in PrintAndSetting.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Created once per instance. GetRang runs all its queries through it against
        /// ClientSys.User.HostName.
        /// </summary>
        IRDataAccess da = ClientSys.User.RemotingFactory.CreatePDataAccess();
        /// <summary>
        /// Kept as a field so that PrintEvent, which is called back from the dialog, can read its
        /// _DialogResult and close it. Print replaces it on each call.
        /// </summary>
        DevReport.MessageBoxForm msgForm = null;
        /// <summary>
        /// Kept so that importEvent can close the import form once every row has been added.
        /// </summary>
        P001.M070.F001 frm = null;
        /// <summary>
        /// Cache keyed by RangeCode. Each value is an object[4]: RangeID, RangeCode, RangeName, and
        /// a Hashtable that maps TypeCode to a string[3] of TypeID, TypeCode and TypeName. Slot 3
        /// stays null when the range has an empty RangeSql. The cache is never cleared, so it lasts
        /// across imports.
        /// </summary>
        Hashtable htRang = new Hashtable();
        /// <summary>
        /// Rows added by the current importEvent call only. The list is emptied at the start of
        /// each call and handed to RemoveImported on failure.
        /// </summary>
        ArrayList importedRows = new ArrayList();

        #region public F002C003()
        /// <summary>
        /// public F002C003()
        /// </summary>
        public F002C003()
        {
            // Builds the controls only. bsHeader, bsRange1 and ds stay null and InitDate is not
            // called, so no data bindings exist.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>   
        public F002C003(BindingSource bsHeader, BindingSource bsRange1, DataSet ds)
        {
            InitializeComponent();
            this.bsHeader = bsHeader;
            this.bsRange1 = bsRange1;
            this.ds = ds;
            // Must come after the three assignments, because InitDate binds controls to bsHeader
            // and bsRange1.
            InitDate();
        }
        #endregion

        #region private void InitDate()
        /// <summary>
        /// 初始化
        /// </summary>
        private void InitDate()
        {
            /*
             *  绑定数据列
             * 
             */
            icbeDiscType.DataBindings.Add(new Binding("EditValue", bsHeader, "PromTypeID", true));
            // The designer's items for this editor carry the values -1, 0 and 1, so the
            // OperateType column has to hold one of them to show a caption.
            icbeOperateType.DataBindings.Add(new Binding("EditValue", bsHeader, "OperateType", true));
            ce_IsEffect.DataBindings.Add(new Binding("EditValue", bsHeader, "IsEffect", true));
            // The decimal editors bind Text, with formatting enabled, while the combo and check
            // editors bind EditValue.
            txt_LimitLower.DataBindings.Add(new Binding("Text", bsHeader, "LimitLower", true));
            txt_LimitUpper.DataBindings.Add(new Binding("Text", bsHeader, "LimitUpper", true));
            icbeLimitCondition.DataBindings.Add(new Binding("EditValue", bsHeader, "LimitCondition", true));
            txt_GiftsFull.DataBindings.Add(new Binding("Text", bsHeader, "GiftsFull", true));
            txt_GiftsGain.DataBindings.Add(new Binding("Text", bsHeader, "GiftsGain", true));
            icbe_GiftsCondition.DataBindings.Add(new Binding("EditValue", bsHeader, "GiftsCondition", true));
            ce_GiftsMultiple.DataBindings.Add(new Binding("EditValue", bsHeader, "GiftsMultiple", true));
            // The grid reads its rows only from bsRange1. Add and importEvent write to the
            // DataTable, and the grid picks the new rows up through this source.
            gcRange1.DataSource = bsRange1;

            
            this.GridViewObjs = new object[] { gvRange1 };

            //促销范围业务对象设置
            pceb_RangeName.DataSource = bsRange1;
            // The Fields pairs below name RangeID, RangeName and RangeSql. RangeSql is also the
            // column that pceb_TypeCode is pointed at through SqlFiledName.
            pceb_RangeName.DataMember = "RangeName";
            pceb_RangeName.FieldsList = new P001.M010.Fields[] { new P001.M010.Fields("RangeID", "RangeID"), new P001.M010.Fields("RangeName", "RangeName"), new P001.M010.Fields("RangeSql", "RangeSql") };
            // PopupType values are combined as flags here, overriding the Default style set in the
            // designer.
            pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.GridSearch | P001.M010.PopupType.Select;
            pceb_RangeName.bvalidat = true;

            pceb_TypeCode.DataSource = bsRange1;
            pceb_TypeCode.DataMember = "TypeCode";
            pceb_TypeCode.FieldsList = new P001.M010.Fields[] { new P001.M010.Fields("TypeID", "TypeID"), new P001.M010.Fields("TypeName", "TypeName"), new P001.M010.Fields("TypeCode", "TypeCode") };
            // Names the RangeSql column, the same column listed in pceb_RangeName's FieldsList.
            pceb_TypeCode.SqlFiledName = "RangeSql";
            
            /*
             * 设置小数点位数
             * 
             */
            txt_GiftsFull.DecimalType = "1003";
            // All four decimal editors get the same DecimalType, which replaces the empty value
            // set in the designer.
            txt_GiftsGain.DecimalType = "1003";
            txt_LimitLower.DecimalType = "1003";
            txt_LimitUpper.DecimalType = "1003";
            // The handler is attached to the grid view, not the form, so it only sees keys pressed
            // while the grid has focus.
            this.gvRange1.KeyDown += new KeyEventHandler(FormKeyDown);
           
            
        }
        #endregion
       
        #region private void FormKeyDown(object sender, KeyEventArgs e)
        /// <summary>
        /// 在最后一行的促销对象列回车时增行
        /// </summary>
        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            // Every exception is swallowed, so a failed row add on Enter leaves the grid unchanged
            // without a message.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter in the TypeCode column of the last row appends a row. Enter anywhere
                    // else falls through to the grid's own EnterMoveNextColumn behaviour.
                    if (gvRange1.FocusedColumn.FieldName == "TypeCode")
                        if (this.gvRange1.IsLastRow)
                        {
                            Add();
                            gvRange1.MoveLast();
                            // MoveLast and the focus change also run when Add returns false, for a
                            // sheet that is not on hold. In that case focus just moves to
                            // RangeName of the existing last row.
                            gvRange1.FocusedColumn = gvRange1.Columns["RangeName"];
                        }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns one more than the largest value of the given column among this sheet's rows. For
        /// example, DetailIDs 1, 2 and 5 give 6.
        /// </summary>
        private int GetMaxID(string filedname)
        {
            int id = 0;
            DataRowView drow = (DataRowView)this.bsHeader.Current;
            object MaxID = ds.Tables["BRT_PromotionRang1"].Compute("max(" + filedname + ")", "SheetID = '" + drow["SheetID"] + "'");
            // With no rows for the sheet, Compute yields DBNull, whose string is empty. id then
            // stays 0 and the method returns 1.
            if (MaxID.ToString() != "")
            {
                id = Convert.ToInt32(MaxID);
            }
            return id + 1;
        }
        #endregion

        #region public override bool Add()
        /// <summary>
        /// 增行
        /// </summary>
        /// <returns></returns>
        public override bool Add()
        {
            try
            {
                // With no current header, nothing is added.
                if (bsHeader.Current != null)
                {
                    DataRowView cdr = (DataRowView)this.bsHeader.Current;

                    // Rows can only be added while the sheet is on hold. A DBNull StatusID makes
                    // Convert throw, and the catch returns false.
                    if (Convert.ToInt32(cdr["StatusID"]) == (int)PublicDefineEnum.Status.Hold)//未审核的情况下
                    {
                        DataRow drow = ds.Tables["BRT_PromotionRang1"].NewRow();
                        drow["SheetID"] = cdr["SheetID"];
                        drow["DetailID"] = GetMaxID("DetailID");
                        // The -1 IDs and the "*" texts are placeholders. CheckOK's RangeID < 0
                        // test rejects the row until a real range is chosen.
                        drow["RangeID"] = -1;
                        drow["RangeName"] = "*";
                        drow["TypeID"] = -1;
                        drow["TypeCode"] = "*";
                        drow["TypeName"] = "*";
                        drow["Value"] = 0;
                        // Each GetMaxID call filters on the current header's SheetID, so ShowOrder
                        // is numbered per sheet like DetailID.
                        drow["ShowOrder"] =  GetMaxID("ShowOrder");

                        ds.Tables["BRT_PromotionRang1"].Rows.Add(drow);
                        // The row is added to the table, not through bsRange1. MoveLast is there
                        // so that the new row ends up focused in the grid.
                        gvRange1.MoveLast();

                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                // Any failure, such as a missing column or a DBNull SheetID, is reported only
                // through the false result.
                return false;
            }
        }
        #endregion

        #region public override bool NewAdd()
        /// <summary>
        /// 新增行
        /// </summary>
        /// <returns></returns>
        public override bool NewAdd()
        {
            // Same behaviour as Add, including the hold-status check.
            return this.Add();
        }
        #endregion

        #region public override bool Delete()
        /// <summary>
        /// 删行
        /// </summary>
        /// <returns></returns>
        public override bool Delete()
        {
            try
            {
                if (bsRange1.Current != null)
                {
                    // Unlike Add, this does not read StatusID.
                    bsRange1.RemoveCurrent();
                }

                // Returns true even when there was no current row to remove.
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region public override void SetControl(bool flag)
        /// <summary>
        /// 控制不可编辑
        /// </summary>   
        public override void SetControl(bool flag)
        {
            // A flag of true makes the editors writable, and false makes them read-only. The same
            // inversion applies to all ten header editors.
            icbeDiscType.Properties.ReadOnly = !flag;
            icbeOperateType.Properties.ReadOnly = !flag;
            ce_IsEffect.Properties.ReadOnly = !flag;
            txt_LimitLower.Properties.ReadOnly = !flag;
            txt_LimitUpper.Properties.ReadOnly = !flag;
            icbeLimitCondition.Properties.ReadOnly = !flag;
            txt_GiftsFull.Properties.ReadOnly =  !flag;
            txt_GiftsGain.Properties.ReadOnly =  !flag;
            icbe_GiftsCondition.Properties.ReadOnly = !flag;
            ce_GiftsMultiple.Properties.ReadOnly = !flag;
            this.SetGridDetailColumn(flag);
        }

        private void SetGridDetailColumn(bool flag)
        {
            // Only the two editable grid columns are switched. TypeName is read-only in the
            // designer whatever the flag is.
            colRangeName.OptionsColumn.ReadOnly = !flag;
            colTypeCode.OptionsColumn.ReadOnly = !flag;
        }
        #endregion

        #region public override bool CheckOK()
        /// <summary>
        /// CheckOK
        /// </summary>
        /// <returns></returns>
        public override bool CheckOK()
        {
            // The checks run in order, and the first failure shows its message and returns false.
            DataRowView drow = (DataRowView)this.bsHeader.Current;

            // A PromTypeID of -1 means no promotion type was chosen. Convert throws here if the
            // column is DBNull.
            if (Convert.ToInt32(drow["PromTypeID"]) == -1)
            {
                MessageBox.Show("促销类型不能为空");
                return false;
            }
            else if (Convert.ToInt32(drow["GiftsCondition"]) == -1)
            {
                MessageBox.Show("返还条件不能为空");
                return false;
            }
            else if (this.bsRange1.Count == 0)
            {
                MessageBox.Show("明细条目不能为空");
                return false;
            }

            // Any row still carrying Add's placeholder RangeID, or an unmatched import, fails
            // here.
            DataRow[] drs = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drow["SheetID"].ToString() + "' and RangeID < 0");
            if (drs.Length > 0)
            {
                MessageBox.Show("存在未选择促销范围的条目");
                return false;
            }

            DataRow[] drs2 = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drow["SheetID"].ToString() + "'");
            for (int i = 0; i < drs2.Length; i++)
            {
                if (i <= drs2.Length - 2)
                {
                    // Neighbouring rows, in Select's order, are compared, so all rows of the sheet
                    // must share one range. For example, RangeIDs 3, 3, 4 fail on the second and
                    // third rows, and the message quotes their ShowOrder values.
                    if (Convert.ToInt32(drs2[i]["RangeID"]) != Convert.ToInt32(drs2[i + 1]["RangeID"]))
                    {
                        MessageBox.Show("序号为[" + drs2[i]["ShowOrder"].ToString() + "," + drs2[i + 1]["ShowOrder"].ToString() + "]的条目，促销范围必须相同");
                        return false;
                    }
                }
                // Ranges with an ID above 1 need a chosen object, so RangeID 5 with TypeID -1
                // fails. RangeID 1 is exempt, matching the 'all' range handled below.
                if (Convert.ToInt32(drs2[i]["RangeID"]) > 1)
                {
                    if (Convert.ToInt32(drs2[i]["TypeID"]) == -1)
                    {
                        MessageBox.Show("序号为[" + drs2[i]["ShowOrder"].ToString() + "]的条目，未选择促销对象");
                        return false;
                    }
                }
            }

            DataRow[] drss = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drow["SheetID"].ToString() + "' and RangeID = 1");
            // One RangeID 1 row is only allowed when it is the sheet's only detail row.
            if (this.bsRange1.Count > 1 && drss.Length >= 1)
            {
                MessageBox.Show("在促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围’");
                return false;
            }

            // The filter is applied to the table's shared DefaultView, and it is removed again as
            // soon as the distinct copy exists.
            ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "SheetID = " + drow["SheetID"].ToString() + "";
            DataView DV = ds.Tables["BRT_PromotionRang1"].DefaultView;
            // Distinct RangeID and TypeID pairs fewer than rows means at least two rows share a target; -1
            // placeholders also count as equal, so two rows without a target fail here.
            DataTable dt = DV.ToTable(true, new string[] { "RangeID", "TypeID" });
            // Cleared before the comparison, so later readers of DefaultView see every sheet's
            // rows.
            ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "";
            if (dt.Rows.Count < this.bsRange1.Count)
            {
                MessageBox.Show("存在促销对象相同的条目");
                return false;
            }

            return true;
        }
        #endregion

        #region private void btn_Print_Click(object sender, EventArgs e)
        /// <summary>
        /// 触发打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void btn_Print_Click(object sender, EventArgs e)
        {
            // Handler for a print button.
            this.Print();
        }
        #endregion

        #region private void btnPrintView_Click(object sender, EventArgs e)
        private void btnPrintView_Click(object sender, EventArgs e)
        {
        }
        #endregion  

        #region private void btnDocExport_Click(object sender, EventArgs e)
        private void btnDocExport_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region  public override void Print()
        /// <summary>
        ///  打印
        /// </summary>
        public override void Print()
        {
            if (bsHeader.Current != null)
            {
                int op = 0;
                // With no subscriber, op stays 0 and the dialog is always shown.
                if (this.DataSetChangeEvent != null)
                    op = this.DataSetChangeEvent();

                // A Cancel or Preview result from the change handler stops printing before the
                // dialog opens.
                if (op != (int)MyDialogResult.Cancel && op != (int)MyDialogResult.Preview)
                {
                    msgForm = new DevReport.MessageBoxForm();
                    // PrintEvent is called back from inside ShowDialog and reads msgForm, so the
                    // field must be set before the dialog is shown.
                    msgForm.PrintEvents += new MessageBoxForm.PrintEvent(PrintEvent);
                    msgForm.ShowDialog();
                }
            }
        }
        #endregion

        #region private void PrintEvent()
        /// <summary>
        /// 触发事件PrintEvent
        /// </summary>       
        private void PrintEvent()
        {
            // A Cancel result leaves the dialog open.
            if (msgForm._DialogResult != DevReport.MyDialogResult.Cancel)
            {
                // The dialog result's GetHashCode is used as a numeric code that PrintAndSetting
                // casts to ReportOP, so the values of the two enums must line up.
                PrintAndSetting(msgForm._DialogResult.GetHashCode());
                msgForm.Close();
            }
        }
        #endregion

        #region private void PrintAndSetting(int op)
        /// <summary>
        /// 打印设置
        /// </summary>
        /// <param name="op"></param>        
        private void PrintAndSetting(int op)
        {
            DataRowView drow = this.bsHeader.Current as DataRowView;
            // Only a real print, not a preview or other operation, counts. A DBNull PrintCount
            // becomes 1, and 2 becomes 3.
            if (op == (int)DevReport.DevPrint.ReportOP.Print)
            {
                int j = 0;
                if ((!(drow["PrintCount"] is System.DBNull)))
                {
                    j = Convert.ToInt32(drow["PrintCount"]);
                }
                drow["PrintCount"] = (object)(j + 1);

                // The incremented count is saved before the report is built.
                if (this.SaveDateEvent != null)
                    this.SaveDateEvent();
            }
            
            // The report gets the whole DataSet plus the SheetID to select from it.
            DevReport.DevPrint.PrintDevReport((DevReport.DevPrint.ReportOP)op,
                "R050.M020.R50023",ds,drow["SheetID"].ToString());
        }
        #endregion  

        #region public override void SendFromCase()
        /// <summary>
        /// 快捷导入功能
        /// </summary>
        public override void SendFromCase()
        {
            if (this.bsHeader.Current != null)
            {
                // 获取当前商品物类的ID
                MyHashTable mt = new MyHashTable();

                DataRow drow;
                // Each template row with this ID gives one ENName-to-CHName pair, and the
                // resulting table is passed to the import form.
                DataRow[] drs = ClientSys.User.DSReportTemplate.Tables[1].Select("ID='50020002'");
                for (int i = 0; i < drs.Length; i++)
                {
                    drow = drs[i];
                    mt.Add(drow["ENName"].ToString(), drow["CHName"]);
                }

                // This is a direct cast, so an instance of another type throws here. A null result
                // just skips the setup.
                frm = (P001.M070.F001)SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", mt);
                if (frm != null)
                {
                    frm.importEvent += new P001.M070.F001.ImportEvent(importEvent);
                    frm.MdiParent = ClientSys.User.ParentForm;
                    // Shown non-modally as an MDI child, so the rows arrive later through
                    // importEvent.
                    frm.Show();
                }
            }
        }

        private void importEvent(DataTable dt)
        {
            // Counts rows already added to the table. The catch uses it for the message.
            int rowIndex = 0;
            importedRows.Clear();
            try
            {
                // An empty table does nothing: no row, no message, and the import form stays open.
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    DataRowView drow = (DataRowView)this.bsHeader.Current;
                    foreach (DataRow dr in dt.Rows)
                    {
                        DataRow r = ds.Tables["BRT_PromotionRang1"].NewRow();
                        r["SheetID"] = drow["SheetID"];
                        // Each GetMaxID call sees the rows added earlier in this loop, so with an
                        // existing maximum of 4 the imported rows get 5, 6 and 7.
                        r["DetailID"] = GetMaxID("DetailID");

                        // The query runs for every row, but GetRang only adds codes it has not
                        // cached yet. The lookup below then reads the cache.
                        this.GetRang(dr["RangeCode"].ToString());
                        object[] obj = htRang[dr["RangeCode"].ToString()] as object[];
                        
                        if (dt.Columns.Contains("RangeCode"))
                        {
                            
                            if (obj != null)
                            {
                                r["RangeID"] = obj[0] == null ? -1 : obj[0];
                                // obj[0] and obj[2] hold strings from GetRang, so the IDs are
                                // stored from their text form.
                                r["RangeName"] = obj[2] == null ? -1 : obj[2];
                            }
                            else
                            {
                                // An unknown RangeCode gets RangeID -1, which CheckOK's RangeID <
                                // 0 test rejects.
                                r["RangeID"] = -1;
                                r["RangeName"] = "";
                            }
                        }
                        else
                        {
                            r["RangeID"] = -1;
                        }

                        #region TypeID
                        if (dt.Columns.Contains("TypeCode"))
                        {
                            if (obj != null)
                            {
                                Hashtable ht = obj[3] as Hashtable;
                                if (ht != null)
                                {
                                    // Types are looked up only within the imported row's own
                                    // range, so a code that exists only under another range is not
                                    // found.
                                    string[] st = ht[dr["TypeCode"].ToString()] as string[];
                                    if (st != null)
                                    {
                                        r["TypeID"] = st[0] == null ? "-1" : st[0];
                                        r["TypeCode"] = st[1] == null ? "" : st[1];
                                        r["TypeName"] = st[2] == null ? "" : st[2];
                                    }
                                    else
                                    {
                                        r["TypeID"] = -1;
                                        r["TypeCode"] = "";
                                        r["TypeName"] = "";
                                    }
                                }
                                else
                                {
                                    r["TypeID"] = -1;
                                    r["TypeCode"] = "";
                                    r["TypeName"] = "";
                                }
                            }
                            else
                            {
                                r["TypeID"] = -1;
                                r["TypeCode"] = "";
                                r["TypeName"] = "";
                            }
                        }
                        else
                        {
                            r["TypeID"] = -1;
                            r["TypeCode"] = "";
                            r["TypeName"] = "";
                        }
                        #endregion

                        // ShowOrder is numbered after DetailID, following the same per-sheet
                        // maximum rule.
                        r["ShowOrder"] = GetMaxID("ShowOrder");
                        ds.Tables["BRT_PromotionRang1"].Rows.Add(r);
                        importedRows.Add(r);
                        rowIndex++;
                    }

                    // The form is closed and the data saved only after every row has been added,
                    // so a failure leaves both untouched.
                    frm.Close();

                    if (this.SaveDateEvent != null)
                        this.SaveDateEvent();

                    MessageBox.Show("导入成功！", "系统提示");
                }
            }
            catch
            {
                // A failure before any row was added reports row 1. Otherwise the message quotes
                // the number of rows already added, so a failure on the third row reports 2.
                RollBack(rowIndex == 0 ? rowIndex + 1 : rowIndex);
            }
        }

        /// <summary>
        /// RollBack
        /// </summary>        
        private void RollBack(int rows)
        {
            // Removes only the rows added by this import that are still unsaved; edits made
            // before the import are kept.
            RemoveImported(ds.Tables["BRT_PromotionRang1"], importedRows);
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }

        private void GetRang(string RangeCode)
        {
            // Single quotes in the code are doubled inside the SQL literal, and a null code
            // becomes an empty one.
            string sql = "Select RangeID,RangeCode,RangeName,RangeSql from BD_Rang where RangeCode='" + (RangeCode ?? "").Replace("'", "''") + "'";
            // This local ds hides the field of the same name. The Merge and Clear calls below
            // affect only this query's DataSet.
            DataSet ds = da.DataSetLoad(ClientSys.User.HostName, "Rang", sql);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Codes already cached keep their first entry, and later rows for the same code
                // are ignored.
                if (!htRang.ContainsKey(dr["RangeCode"]))
                {
                    object[] obj = new object[4];
                    obj[0] = dr["RangeID"].ToString();
                    obj[1] = dr["RangeCode"].ToString();
                    obj[2] = dr["RangeName"].ToString();

                    htRang.Add(dr["RangeCode"], obj);

                    if (dr["RangeSql"].ToString() != "")
                    {
                        // The range's own RangeSql text is run as a query, and its result is
                        // merged in. The code then reads it as Tables[1].
                        ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "Type", dr["RangeSql"].ToString()));

                        Hashtable ht = new Hashtable();
                        foreach (DataRow r in ds.Tables[1].Rows)
                        {
                            // A TypeCode that appears twice keeps the TypeID and TypeName of its
                            // first row.
                            if (!ht.ContainsKey(r["TypeCode"]))
                            {
                                ht.Add(r["TypeCode"], new string[] { r["TypeID"].ToString(), r["TypeCode"].ToString(), r["TypeName"].ToString() });
                            }
                        }
                        obj[3] = ht;
                    }
                }
            }
            // Empties only the local query DataSet. The entries added to htRang stay.
            ds.Clear();
        }

        #endregion
    }
}
