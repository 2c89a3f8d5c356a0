/*
 * Edits the range lines of a promotion sheet: header fields bound to bsHeader and a grid of detail
 * rows in the "BRT_PromotionRang1" table of ds, reached through bsRange1. Rows come from Add (also
 * triggered by Enter on the last row) or from importEvent, which a separate import form raises
 * after SendFromCase opens it. importEvent resolves imported codes through GetRang, which caches
 * range and type lookups in htRang. Both paths number rows with GetMaxID. CheckOK enforces the
 * range rules before saving, and Print hands the sheet to the report engine, counting prints.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RemotingUtility;
using System.Collections;
using P001;
using DevExpress.XtraGrid.Views.Grid;
using P001.M010;
using ClientUtility;
using DevExpress.XtraEditors;
using P001.M080;
using ImageUtil;
using ClientSys;
namespace P050.M020
{
    public partial class F002C001 : P050.M020.F002C000
    {
        /// <summary>
        /// This constructor leaves bsHeader, bsRange1 and ds at their null field values, so
        /// InitDate binds the controls to null sources.
        /// </summary>
        public F002C001()
        {
            InitializeComponent();
            InitDate();
        }

        /// <summary>
        /// Stores the shared sources before InitDate runs, because InitDate binds every header
        /// control and the grid to them.
        /// </summary>
        public F002C001(BindingSource bsHeader, BindingSource bsRange1, DataSet ds)
        {
            InitializeComponent();
            this.bsHeader = bsHeader;
            this.bsRange1 = bsRange1;
            this.ds = ds;
            InitDate();
        }

        /// <summary>
        /// Links the controls to the data sources and configures the two popup editors. It must run
        /// after InitializeComponent, which creates the controls it touches.
        /// </summary>
        private void InitDate()
        {
            this.GridViewObjs = new object[] { 

                    this.gv_Range1
 
            };


            // Each binding writes the edited value back into the current header row, so CheckOK
            // and Print read the user's choices from bsHeader.Current.
            this.icbeDiscType.DataBindings.Add(new Binding("EditValue", bsHeader, "DiscTypeID", true));
            this.icbeOperateType.DataBindings.Add(new Binding("EditValue", bsHeader, "OperateType", true));
            this.ce_IsEffect.DataBindings.Add(new Binding("EditValue", bsHeader, "IsEffect", true));
            this.txt_LimitLower.DataBindings.Add(new Binding("Text", bsHeader, "LimitLower", true));
            this.txt_LimitUpper.DataBindings.Add(new Binding("Text", bsHeader, "LimitUpper", true));
            this.icbeLimitCondition.DataBindings.Add(new Binding("EditValue", bsHeader, "LimitCondition", true));

            // The grid and both popup editors share bsRange1, so a value picked in a popup lands
            // in the row the grid is showing.
            this.gc_Range1.DataSource = bsRange1;

            this.pceb_RangeName.DataSource = bsRange1;
            this.pceb_RangeName.DataMember = "RangeName";
            // Picking a range fills RangeID, RangeName and RangeSql of the detail row from the
            // matching popup fields.
            this.pceb_RangeName.FieldsList = new Fields[]{

                        new Fields("RangeID","RangeID"),
                        new Fields("RangeName","RangeName"),
                        new Fields("RangeSql","RangeSql")

            };
            this.pceb_RangeName.PopupTypeStyle = PopupType.Cust | PopupType.UseSqlPopup;

            this.pceb_RangeName.bvalidat = true;


            this.pceb_TypeCode.DataSource = bsRange1;
            this.pceb_TypeCode.DataMember = "TypeCode";
            this.pceb_TypeCode.FieldsList = new Fields[]{

                        new Fields("TypeID","TypeID"),
                        new Fields("TypeName","TypeName"),
                        new Fields("TypeCode","TypeCode")
            };
            // Names RangeSql, the column the range popup fills, as this editor's SqlFiledName.
            this.pceb_TypeCode.SqlFiledName = "RangeSql";

           
            this.rite_Discount.DecimalType = "1004";

            // Selects the first item of the discount type list, the one with value 1.
            this.icbeDiscType.SelectedIndex = 0;

            // Only the grid's key presses reach FormKeyDown; the header editors are not hooked.
            this.gv_Range1.KeyDown += new KeyEventHandler(FormKeyDown);
        }

        /// <summary>
        /// Enter on the "Value" column of the last row appends a row and moves focus back to
        /// "RangeName", so lines can be keyed in without the mouse. Any exception raised here is
        /// ignored.
        /// </summary>
        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Return))
                {
                    if (gv_Range1.FocusedColumn.FieldName == "Value" && gv_Range1.IsLastRow)
                    {
                        this.Add();
                        gv_Range1.MoveLast();
                        gv_Range1.FocusedColumn = gv_Range1.Columns["RangeName"];
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns one more than the largest value of the given column among rows of the current
        /// sheet. Compute yields DBNull when the sheet has no rows, its text is empty, and the
        /// result is 1. With a maximum of 5 the result is 6.
        /// </summary>
        private int GetMaxID(string filedname)
        {
            int rerutnvalue = 0;
            DataRowView dv = (DataRowView)this.bsHeader.Current;
            object value = this.ds.Tables["BRT_PromotionRang1"].Compute("max(" + filedname + ")", "SheetID = '" + dv["SheetID"] + "'");

            if (value.ToString() != "")
            {
                rerutnvalue = Convert.ToInt32(value);
            }

            return rerutnvalue + 1;
        
        }

        //新增行
        public override bool Add()
        {
            try
            {
                // Adds nothing and returns false when there is no current header or its status is
                // not Hold. Any exception also gives false.
                if (this.bsHeader.Current != null)
                {
                    DataRowView oDataRowView = (DataRowView)this.bsHeader.Current;

                    if (Convert.ToInt32(oDataRowView["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {


                        DataRow dr = ds.Tables["BRT_PromotionRang1"].NewRow();


                        dr["SheetID"] = oDataRowView["SheetID"];
                        // GetMaxID runs before the new row is added, so it sees only existing
                        // rows; each call after an Add sees the row just added.
                        dr["DetailID"] = GetMaxID("DetailID");

                        // RangeID -1 marks the range as not yet chosen, which CheckOK rejects
                        // through its "RangeID < 0" query until a range is picked.
                        dr["RangeID"] = -1;
                        dr["RangeName"] = "*";
                        dr["TypeID"] = -1;
                        dr["TypeCode"] = "*";
                        dr["TypeName"] = "*";
                        // New lines start at 100, while imported lines without a Value column
                        // start at 0.
                        dr["Value"] = 100;
                        dr["ShowOrder"] = GetMaxID("ShowOrder");

                        this.ds.Tables["BRT_PromotionRang1"].Rows.Add(dr);

                        gv_Range1.MoveLast();
                        gv_Range1.FocusedColumn = gv_Range1.Columns["RangeName"];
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

        //新增行
        public override bool NewAdd()
        {
            return this.Add();
        }

        //删除行
        public override bool Delete()
        {
            try
            {
                // Returns true when there is no current row as well, having removed nothing.
                if (this.bsRange1.Current != null)
                {
                    this.bsRange1.RemoveCurrent();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        //Flag=True可编辑反之不能编辑
        public override void SetControl(bool flag)
        {
            // flag true makes the fields editable and false makes them read-only. The "TypeName"
            // column stays read-only in both cases.
            this.icbeDiscType.Properties.ReadOnly = !flag;
            this.icbeOperateType.Properties.ReadOnly = !flag;
            this.ce_IsEffect.Properties.ReadOnly = !flag;
            this.txt_LimitLower.Properties.ReadOnly = !flag;
            this.icbeLimitCondition.Properties.ReadOnly = !flag;
            this.txt_LimitUpper.Properties.ReadOnly = !flag;
            SetGridDetailColumn(flag);
        }

        private void SetGridDetailColumn(bool flag)
        {
            this.colShowOrder.OptionsColumn.ReadOnly = !flag;
            this.colRangeName.OptionsColumn.ReadOnly = !flag;
            this.colTypeCode.OptionsColumn.ReadOnly = !flag;
            this.colRate.OptionsColumn.ReadOnly = !flag;

        }

        //数据保存前验证
        public override bool CheckOK()
        {
            // Checks run in order and stop at the first failure, which is shown in a message box.
            DataRowView dv = (DataRowView)this.bsHeader.Current;

            if (Convert.ToInt32(dv["DiscTypeID"]) == -1)
            {
                MessageBox.Show("打折类型不能为空");
                return false;
            }
            if (bsRange1.Count == 0)
            {
                MessageBox.Show("明细条目不能为空");
                return false;

            }

            // Catches rows still holding the -1 RangeID that Add gives them.
            DataRow[] drBR1 = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + dv["SheetID"].ToString() + "' and RangeID < 0");

            if (drBR1.Length > 0)
            {
                MessageBox.Show("存在未选择促销范围的条目");
                return false;
            }

            DataRow[] drRBF = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + dv["SheetID"].ToString() + "'");

            // Every adjacent pair of rows must share a RangeID, which means all rows of the sheet
            // have one range. For example, RangeIDs 3, 3, 4 fail at the second and third rows.
            for (int i = 0; i < drRBF.Length; i++)
            {
                if (i <= drRBF.Length - 2)
                {


                    if (Convert.ToInt32(drRBF[i]["RangeID"]) != Convert.ToInt32(drRBF[i + 1]["RangeID"]))
                    {
                        MessageBox.Show("序号为[" + drRBF[i]["ShowOrder"].ToString() + "," + drRBF[i + 1]["ShowOrder"].ToString() + "]的条目，促销范围必须相同");
                        return false;
                    }
                }

                // Only RangeIDs above 1 demand a chosen object, so range 1 may keep TypeID -1.
                if (Convert.ToInt32(drRBF[i]["RangeID"]) > 1 && Convert.ToInt32(drRBF[i]["TypeID"]) == -1)
                {
                    MessageBox.Show("序号为[" + drRBF[i]["ShowOrder"].ToString() + "]的条目，未选择促销对象");
                    return false;
                }
            }

            DataRow[] all = ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + dv["SheetID"].ToString() + "' and RangeID = 1");

            // Because every row already shares a RangeID, a range-1 row with more than one row in
            // bsRange1 means duplicate range-1 lines.
            if (bsRange1.Count > 1 && all.Length >= 1)
            {
                MessageBox.Show("在促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围’");
                return false;
            }

            // The filter is applied only long enough to take the distinct RangeID and TypeID pairs and is then
            // cleared, so the shared DefaultView is left unfiltered for other users of the table.
            ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "SheetID = " + dv["SheetID"].ToString();

            DataTable dt = ds.Tables["BRT_PromotionRang1"].DefaultView.ToTable(true, new string[] { "RangeID", "TypeID" });

            ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "";

            // Fewer distinct RangeID and TypeID pairs than rows means at least two rows name the same target. For
            // example, 3 rows with TypeIDs 7, 7 and 9 give 2 distinct values.
            if (dt.Rows.Count < bsRange1.Count)
            {
                MessageBox.Show("存在促销对象相同的条目");
                return false;
            }


            return true;
        }

        //引入单据
        public override void SendFromCase()
        {
            if (this.bsHeader.Current != null)
            {
                // Collects the ENName to CHName pairs of the template rows with the fixed ID and
                // passes them to the import form.
                MyHashTable ht = new MyHashTable();

                DataRow r;
                DataRow[] sheetArea;
                sheetArea = ClientSys.User.DSReportTemplate.Tables[1].Select("ID='" + "50020001" + "'");
                for (int i = 0; i < sheetArea.Length; i++)
                {
                    r = sheetArea[i];
                    ht.Add(r["ENName"].ToString(), r["CHName"]);
                }


                // The import form is created by type name and kept in frm, so importEvent can
                // close it after a successful import.
                frm = (P001.M070.F001)SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", new object[] { ht });
                if (frm != null)
                {
                    frm.importEvent += new P001.M070.F001.ImportEvent(importEvent);
                    frm.MdiParent = ClientSys.User.ParentForm;
                    frm.Show();
                }
            }

        }

        /// <summary>
        /// Looks up a range by code and caches it in htRang as {RangeID, RangeCode, RangeName, type
        /// table}. A code already in the cache is not re-added, but the query still runs.
        /// </summary>
        private void GetRang(string RangeCode)
        {
            // Single quotes in the code are doubled so the value stays inside the SQL string
            // literal.
            string sql = "Select RangeID,RangeCode,RangeName,RangeSql from BD_Rang where RangeCode='" + (RangeCode ?? "").Replace("'", "''") + "'";

            System.Data.DataSet dsTmp = da.DataSetLoad(ClientSys.User.HostName, "Rang", sql);

            foreach (DataRow r in dsTmp.Tables[0].Rows)
            {
                if (!htRang.ContainsKey(r["RangeCode"]))
                {
                    object[] rowValue = new object[4];
                    rowValue[0] = r["RangeID"].ToString();
                    rowValue[1] = r["RangeCode"].ToString();
                    rowValue[2] = r["RangeName"].ToString();
                    htRang.Add(r["RangeCode"], rowValue);

                    // When the range has a RangeSql, its results load as a second table, and slot
                    // 3 maps each TypeCode to {TypeID, TypeCode, TypeName}, keeping the first row
                    // per code. Without RangeSql slot 3 stays null, and importEvent then gives
                    // TypeID -1.
                    if (r["RangeSql"].ToString() != "")
                    {
                        dsTmp.Merge(da.DataSetLoad(ClientSys.User.HostName, "Type", r["RangeSql"].ToString()));

                        Hashtable htType = new Hashtable();
                        foreach (DataRow rType in dsTmp.Tables[1].Rows)
                        {
                            if (!htType.ContainsKey(rType["TypeCode"]))
                            {
                                htType.Add(rType["TypeCode"], new string[] { rType["TypeID"].ToString(), rType["TypeCode"].ToString(), rType["TypeName"].ToString() });
                            }
                        }

                        rowValue[3] = htType;
                    }
                }
            }

            // Empties the scratch dataset; the lookups survive only in htRang.
            dsTmp.Clear();
        }

        /// <summary>
        /// Turns each imported row into a detail line of the current sheet, resolving RangeCode and
        /// TypeCode through htRang. Codes that do not resolve leave RangeID or TypeID at -1, which
        /// CheckOK later rejects. An input with no rows or no columns is ignored.
        /// </summary>
        private void importEvent(DataTable dt)
        {
            int index = 0;
            // importedRows lists only this import's rows, so a failure removes these and leaves
            // earlier lines alone.
            importedRows.Clear();
            try
            {
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    DataRowView dv = (DataRowView)this.bsHeader.Current;

                    foreach (DataRow r in dt.Rows)
                    {
                        DataRow drh = this.ds.Tables["BRT_PromotionRang1"].NewRow();

                        drh["SheetID"] = dv["SheetID"];
                        // Numbers keep rising within the loop because each row is added before the
                        // next GetMaxID call. With DetailID 3 the highest, three imported rows get
                        // 4, 5 and 6.
                        drh["DetailID"] = this.GetMaxID("DetailID");

                        GetRang(r["RangeCode"].ToString());

                        object[] rang = htRang[r["RangeCode"].ToString()] as object[];



                        if (dt.Columns.Contains("RangeCode"))
                        {
                            if (rang != null)
                            {
                                drh["RangeID"] = rang[0] == null ? -1 : rang[0];
                                drh["RangeName"] = rang[2] == null ? -1 : rang[2];
                            }
                            else
                            {
                                drh["RangeID"] = -1;
                                drh["RangeName"] = "";
                            }

                        }
                        else
                        {
                            drh["RangeID"] = -1;
                        }

                        if (dt.Columns.Contains("TypeCode"))
                        {
                            if (rang != null)
                            {
                                Hashtable htType = rang[3] as Hashtable;

                                if (htType != null)
                                {
                                    string[] type = htType[r["TypeCode"].ToString()] as string[];

                                    if (type != null)
                                    {
                                        drh["TypeID"] = type[0] == null ? "-1" : type[0];
                                        drh["TypeCode"] = type[1] == null ? "" : type[1];
                                        drh["TypeName"] = type[2] == null ? "" : type[2];
                                    }
                                    else
                                    {
                                        drh["TypeID"] = -1;
                                        drh["TypeCode"] = "";
                                        drh["TypeName"] = "";
                                    }
                                }
                                else
                                {
                                    drh["TypeID"] = -1;
                                    drh["TypeCode"] = "";
                                    drh["TypeName"] = "";
                                }

                            }
                            else
                            {
                                drh["TypeID"] = -1;
                                drh["TypeCode"] = "";
                                drh["TypeName"] = "";
                            }

                        }
                        else
                        {
                            drh["TypeID"] = -1;
                            drh["TypeCode"] = "";
                            drh["TypeName"] = "";
                        }

                        if (dt.Columns.Contains("Value"))
                        {
                            drh["Value"] = r["Value"];
                        }
                        else
                        {
                            drh["Value"] = 0;
                        }

                        drh["ShowOrder"] = this.GetMaxID("ShowOrder");


                        this.ds.Tables["BRT_PromotionRang1"].Rows.Add(drh);
                        importedRows.Add(drh);
                        index += 1;
                    }

                    // The form is closed and the save event raised only after every row is added.
                    frm.Close();

                    if (SaveDateEvent != null)
                        SaveDateEvent();
                    MessageBox.Show("导入成功！", "系统提示");
                }
            }
            catch { RollBack(index == 0 ? index + 1 : index); };
        }

        /// <summary>
        /// Filled by importEvent and handed to RemoveImported when an import fails.
        /// </summary>
        private System.Collections.Generic.List<DataRow> importedRows = new System.Collections.Generic.List<DataRow>();

        /// <summary>
        /// Receives a row number used only in the failure message; the rows to remove come from
        /// importedRows.
        /// </summary>
        private void RollBack(int rows)
        {
            RemoveImported(this.ds.Tables["BRT_PromotionRang1"], importedRows);
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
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

        //打印
        public override void Print()
        {
            if (this.bsHeader.Current != null)
            {
                // dialValue stays 0 when no handler is attached, so the print dialog shows.
                // Handler results 1 and 2 skip it.
                int dialValue = 0;
                if (DataSetChangeEvent != null) dialValue = DataSetChangeEvent();
                if (dialValue != 2 && dialValue != 1)
                {
                    this.msgForm = new DevReport.MessageBoxForm();
                    this.msgForm.PrintEvents += new DevReport.MessageBoxForm.PrintEvent(this.PrintEvent);
                    this.msgForm.ShowDialog();
                }
            }
        }

        private void PrintEvent()
        {
            // A cancel result leaves the dialog open and prints nothing.
            if (this.msgForm._DialogResult!=DevReport.MyDialogResult.Cancel)
            {
                // GetHashCode of an enum value returns its underlying number, so op is the numeric
                // dialog result.
                this.PrintAndSetting(this.msgForm._DialogResult.GetHashCode());
                this.msgForm.Close();
            }
        }

        private void PrintAndSetting(int op)
        {
            DataRowView nowRow = this.bsHeader.Current as DataRowView;

            // Only op 0 raises PrintCount, starting from 0 when the field is DBNull, and saves
            // before the report is produced.
            if (op == 0)
            {
                //打印后修改打印状态
                int printcount = 0;
                if (!(nowRow["PrintCount"] is DBNull))
                {
                    printcount = Convert.ToInt32(nowRow["PrintCount"]);
                }
                nowRow["PrintCount"] = printcount + 1;

                if (SaveDateEvent != null)
                {
                    SaveDateEvent();
                }
                
            }
            
            // The report receives the whole dataset and the current SheetID.
            DevReport.DevPrint.PrintDevReport(op, "R050.M020.R50021", new object[] { this.ds, nowRow["SheetID"].ToString() });
        }
    }
}
