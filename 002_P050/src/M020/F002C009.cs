/*
 * Edits one promotion sheet as a DevExpress user control. It shows header editors bound to the
 * current row of bsHeader, a left grid of range and type rows, and a right grid of threshold and
 * refund pairs. All three binding sources and the DataSet come from the caller through the
 * four-argument constructor, which is the only path that runs InitDate. New rows go into the
 * BRT_PromotionRang1 and BRT_PromotionDiscount tables of ds, and the grids read them through
 * bsRange1 and bsDisc. CheckOK must pass before the sheet is treated as valid. Print routes
 * through a MessageBoxForm callback, and SendFromCase opens an import window whose importEvent
 * appends rows to the table picked in a dialog.
 */
namespace P050.M020
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using DevReport;
    using P005;
    using P050;
    using P050.M020;
    using P001.M010;
    using P001.M070;
    using RemotingUtility;
    using ClientUtility;

    public class F002C009 : F002C000
    {
        /// <summary>
        /// Remote data access used only by GetRang, to load range rows and the type lists their
        /// RangeSql returns.
        /// </summary>
        private IRDataAccess da = ClientSys.User.RemotingFactory.CreatePDataAccess();
        private BindingSource bsHeader;
        private BindingSource bsRange1;
        private BindingSource bsDisc;
        private System.Data.DataSet ds;
        /// <summary>
        /// Kept as a field because the PrintEvent callback, raised by this dialog, reads its
        /// _DialogResult and closes it.
        /// </summary>
        private MessageBoxForm msgForm = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeDiscType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl g1;
        private DevExpress.XtraEditors.GroupControl g2;
        private DevExpress.XtraGrid.GridControl gcRange1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRange1;
        private DevExpress.XtraGrid.Columns.GridColumn colRangeName;
        private RepositoryItemPopupContainerEditBase pceb_RangeName;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeCode;
        private RepositoryItemPopupContainerEditTypeBase pceb_TypeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
        private DevExpress.XtraGrid.GridControl gcRange2;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRange2;
        private DevExpress.XtraGrid.Columns.GridColumn colValue1;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private DevExpress.XtraGrid.Columns.GridColumn colValue2;
        /// <summary>
        /// Import window opened by SendFromCase; importEvent closes it once every incoming row has
        /// been added.
        /// </summary>
        private P001.M070.F001 frm = null;
        /// <summary>
        /// Table name picked in the F00908 dialog. importEvent writes into ds.Tables[rangName], and
        /// only the value "BRT_PromotionRang1" triggers the range lookup through GetRang.
        /// </summary>
        private string rangName = "";
        /// <summary>
        /// ID of the report template whose ENName/CHName rows become the column map handed to the
        /// import window.
        /// </summary>
        private string reportID = "";
        /// <summary>
        /// Cache keyed by RangeCode. Each value is an object[4]: [0] RangeID, [1] RangeCode, [2]
        /// RangeName as strings, and [3] a Hashtable from TypeCode to string[]{TypeID, TypeCode,
        /// TypeName}, or null when the range has no RangeSql. Entries are never replaced, so a code
        /// keeps its first lookup for the life of the control.
        /// </summary>
        private System.Collections.Hashtable htRang = new System.Collections.Hashtable();
        /// <summary>
        /// Rows added by the import in progress; cleared at the start of each import and handed to
        /// RollBack on failure.
        /// </summary>
        private System.Collections.ArrayList importedRows = new System.Collections.ArrayList();
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_GiftsType;
        private DevExpress.XtraEditors.CheckEdit ce_IsEffect;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeOperateType;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only; no bindings or grid sources are set, because InitDate is not
        /// called here.
        /// </summary>
        public F002C009()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent must run first, since InitDate binds to the controls it creates.
        /// </summary>
        public F002C009(BindingSource bsHeader, BindingSource bsRange1, BindingSource bsDisc, DataSet ds)
        {
            this.InitializeComponent();
            this.bsHeader = bsHeader;
            this.bsRange1 = bsRange1;
            this.bsDisc = bsDisc;
            this.ds = ds;
            this.InitDate();
        }

        /// <summary>
        /// Binds the four header editors two-way, with formatting on, to columns of the current
        /// header row, and points the grids at bsRange1 and bsDisc. It registers both views with
        /// the base class through GridViewObjs and configures the two popup editors of the range
        /// grid. The range popup's field list carries RangeSql, and SqlFiledName points the type
        /// popup at that same field.
        /// </summary>
        private void InitDate()
        {
            this.icbeDiscType.DataBindings.Add(new Binding("EditValue", this.bsHeader, "DiscTypeID", true));
            this.icbeOperateType.DataBindings.Add(new Binding("EditValue", this.bsHeader, "OperateType", true));
            this.ce_IsEffect.DataBindings.Add(new Binding("EditValue", this.bsHeader, "IsEffect", true));
            this.icbe_GiftsType.DataBindings.Add(new Binding("EditValue", this.bsHeader, "GiftsCondition", true));

            this.gcRange1.DataSource = this.bsRange1;
            this.gcRange2.DataSource = this.bsDisc;
            this.GridViewObjs = new object[]
            {
                this.gvRange1,
                this.gvRange2,
                
            };

            this.pceb_RangeName.DataSource = this.bsRange1;
            this.pceb_RangeName.DataMember = "RangeName";
            this.pceb_RangeName.FieldsList = new Fields[] 
            { 
                new Fields("RangeID", "RangeID"),
	            new Fields("RangeName", "RangeName"),
                new Fields("RangeSql", "RangeSql"),
            };
            this.pceb_RangeName.PopupTypeStyle = PopupType.Selection;
            this.pceb_RangeName.bvalidat = true;

            this.pceb_TypeCode.DataSource = this.bsRange1;
            this.pceb_TypeCode.DataMember = "TypeCode";
            this.pceb_TypeCode.FieldsList = new Fields[] 
            {
                new Fields("TypeID", "TypeID"),
	            new Fields("TypeName", "TypeName"),
                new Fields("TypeCode", "TypeCode"),
            };
            this.pceb_TypeCode.SqlFiledName = "RangeSql";

            this.rite_Amount.DecimalType = "1003";

            // Both views handle Enter themselves: the range view through FormKeyDown and the
            // discount view through gvRange2_KeyDown.
            this.gvRange1.KeyDown += new KeyEventHandler(this.FormKeyDown);
            this.gvRange2.KeyDown += new KeyEventHandler(this.gvRange2_KeyDown);
        }

        /// <summary>
        /// On Enter, focus moves from Value1 to Value2. From Value2 it moves to the next row, or on
        /// the last row it calls Add to append one and jumps to it, then returns to Value1. If Add
        /// refuses, for example when the sheet is not in Hold status, focus wraps to the first row.
        /// Any exception is swallowed, so the key press never surfaces an error.
        /// </summary>
        private void gvRange2_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // With no focused column, or when the view is not focused, Enter only resets
                    // the column to Value1.
                    if (this.gvRange2.IsFocusedView && this.gvRange2.FocusedColumn != null)
                    {
                        int focusedRow = this.gvRange2.FocusedRowHandle;
                        if (this.gvRange2.FocusedColumn.FieldName == "Value1")
                        {
                            this.gvRange2.FocusedColumn = this.gvRange2.Columns["Value2"];
                        }
                        else if (this.gvRange2.FocusedColumn.FieldName == "Value2")
                        {
                            if (!this.gvRange2.IsLastRow)
                            {
                                this.gvRange2.FocusedRowHandle = focusedRow + 1;
                            }
                            else
                            {
                                // Add creates the row in whichever grid control has focus, and
                                // returns false when there is no header row or the status is not
                                // Hold.
                                if (this.Add())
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
                        this.gvRange2.FocusedColumn = this.gvRange2.Columns["Value1"];
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// The same Enter navigation as gvRange2_KeyDown, for the range grid: RangeName moves to
        /// TypeCode, TypeCode moves down a row or appends one, then focus returns to RangeName.
        /// </summary>
        void FormKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (this.gvRange1.IsFocusedView && this.gvRange1.FocusedColumn != null)
                    {
                        int focusedRow = this.gvRange1.FocusedRowHandle;
                        if (this.gvRange1.FocusedColumn.FieldName == "RangeName")
                        {
                            this.gvRange1.FocusedColumn = this.gvRange1.Columns["TypeCode"];
                        }
                        else if (this.gvRange1.FocusedColumn.FieldName == "TypeCode")
                        {
                            if (!this.gvRange1.IsLastRow)
                            {
                                this.gvRange1.FocusedRowHandle = focusedRow + 1;
                            }
                            else
                            {
                                if (this.Add())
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
            catch
            {
            }
        }

        /// <summary>
        /// Returns one more than the largest value of the field among rows of the current sheet.
        /// Values 1, 2 and 5 give 6. With no matching rows Compute yields DBNull, whose text is
        /// empty, so the result is 1. bsHeader.Current must be set, or the cast and the indexer
        /// fail.
        /// </summary>
        private int GetMaxID(string tableName, string filedname)
        {
            int result = 0;
            DataRowView drv = (DataRowView)this.bsHeader.Current;
            object value = this.ds.Tables[tableName].Compute("max(" + filedname + ")", "SheetID = '" + drv["SheetID"] + "'");
            if (value.ToString() != "")
            {
                result = Convert.ToInt32(value);
            }
            return result + 1;
        }

        #region 增加/删除
        /// <summary>
        /// Appends a row to the grid that has focus, but only while the current header's StatusID
        /// equals Hold. Range rows start as placeholders: IDs of -1 and "*" texts, which CheckOK
        /// later rejects through its RangeID &lt; 0 test. It returns true in Hold status even when
        /// neither grid is focused and nothing was added. Exceptions turn into false.
        /// </summary>
        public override bool Add()
        {
            try
            {
                if (this.bsHeader.Current != null)
                {
                    DataRowView drv = (DataRowView)this.bsHeader.Current;
                    if (Convert.ToInt32(drv["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        DataRow dr;
                        if (this.gcRange1.IsFocused)
                        {
                            dr = this.ds.Tables["BRT_PromotionRang1"].NewRow();
                            dr["SheetID"] = drv["SheetID"];
                            // DetailID and ShowOrder are each computed separately before the row
                            // is added, so both take max+1 of their own column.
                            dr["DetailID"] = this.GetMaxID("BRT_PromotionRang1", "DetailID");
                            dr["RangeID"] = -1;
                            dr["RangeName"] = "*";
                            dr["TypeID"] = -1;
                            dr["TypeCode"] = "*";
                            dr["TypeName"] = "*";
                            dr["Value"] = 0;
                            dr["ShowOrder"] = this.GetMaxID("BRT_PromotionRang1", "ShowOrder");
                            this.ds.Tables["BRT_PromotionRang1"].Rows.Add(dr);
                            this.gvRange1.MoveLast();
                        }
                        else if (this.gcRange2.IsFocused)
                        {
                            dr = this.ds.Tables["BRT_PromotionDiscount"].NewRow();
                            dr["SheetID"] = drv["SheetID"];
                            dr["DetailID"] = this.GetMaxID("BRT_PromotionDiscount", "DetailID");
                            dr["Value1"] = 0;
                            dr["Value2"] = 0;
                            dr["ShowOrder"] = this.GetMaxID("BRT_PromotionDiscount", "ShowOrder");
                            this.ds.Tables["BRT_PromotionDiscount"].Rows.Add(dr);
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
        /// Does the same work as Add, but appends one placeholder row to each table regardless of
        /// focus; the same Hold-status rule applies.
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
                        DataRow dr = this.ds.Tables["BRT_PromotionRang1"].NewRow();
                        dr["SheetID"] = drv["SheetID"];
                        dr["DetailID"] = this.GetMaxID("BRT_PromotionRang1", "DetailID");
                        dr["RangeID"] = -1;
                        dr["RangeName"] = "*";
                        dr["TypeID"] = -1;
                        dr["TypeCode"] = "*";
                        dr["TypeName"] = "*";
                        dr["Value"] = 0;
                        dr["ShowOrder"] = this.GetMaxID("BRT_PromotionRang1", "ShowOrder");
                        this.ds.Tables["BRT_PromotionRang1"].Rows.Add(dr);
                        this.gvRange1.MoveLast();

                        dr = this.ds.Tables["BRT_PromotionDiscount"].NewRow();
                        dr["SheetID"] = drv["SheetID"];
                        dr["DetailID"] = this.GetMaxID("BRT_PromotionDiscount", "DetailID");
                        dr["Value1"] = 0;
                        dr["Value2"] = 0;
                        dr["ShowOrder"] = this.GetMaxID("BRT_PromotionDiscount", "ShowOrder");
                        this.ds.Tables["BRT_PromotionDiscount"].Rows.Add(dr);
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
        /// Removes the current row of whichever binding source belongs to the focused grid. It
        /// returns true even when nothing was focused or removed, and false only if removal throws.
        /// </summary>
        public override bool Delete()
        {
            try
            {
                if (this.gcRange1.IsFocused)
                {
                    if (this.bsRange1.Current != null)
                    {
                        this.bsRange1.RemoveCurrent();
                    }
                }
                else if (this.gcRange2.IsFocused)
                {
                    if (this.bsDisc.Current != null)
                    {
                        this.bsDisc.RemoveCurrent();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region 设置
        /// <summary>
        /// true makes the header editors and all five grid columns editable; false makes them
        /// read-only.
        /// </summary>
        public override void SetControl(bool flag)
        {
            this.icbeDiscType.Properties.ReadOnly = !flag;
            this.icbeOperateType.Properties.ReadOnly = !flag;
            this.ce_IsEffect.Properties.ReadOnly = !flag;
            this.icbe_GiftsType.Properties.ReadOnly = !flag;
            this.SetGridDetailColumn(flag);
        }

        private void SetGridDetailColumn(bool flag)
        {
            this.colRangeName.OptionsColumn.ReadOnly = !flag;
            this.colTypeCode.OptionsColumn.ReadOnly = !flag;
            this.colTypeName.OptionsColumn.ReadOnly = !flag;
            this.colValue1.OptionsColumn.ReadOnly = !flag;
            this.colValue2.OptionsColumn.ReadOnly = !flag;
        }

        /// <summary>
        /// Runs the checks in a fixed order; the first failure shows its message and returns false.
        /// bsHeader.Current must be a row. Filters embed the SheetID text taken from the current
        /// header.
        /// </summary>
        public override bool CheckOK()
        {
            DataRowView drv = (DataRowView)this.bsHeader.Current;
            #region
            if (this.bsRange1.Count == 0)
            {
                MessageBox.Show("明细条目不能为空");
                return false;
            }

            // A RangeID below zero marks a row still holding the placeholder from Add, or an
            // unmatched import.
            DataRow[] drArray0 = this.ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drv["SheetID"].ToString() + "' and RangeID < 0");
            if (drArray0.Length > 0)
            {
                MessageBox.Show("存在未选择促销范围的条目");
                return false;
            }
            // -1 is the unselected value of the discount type.
            if (drv["DiscTypeID"].ToString() == "-1")
            {
                MessageBox.Show("请选择打折类型");
                return false;
            }

            // Compares neighbours only, which forces every row of the sheet to share one RangeID.
            // For RangeIDs 2, 2, 3 the check fails on the second and third rows and reports their
            // ShowOrder values.
            DataRow[] drArray1 = this.ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drv["SheetID"].ToString() + "'");
            for (int i = 0; i < drArray1.Length; i++)
            {
                if (i <= drArray1.Length - 2)
                {
                    if (Convert.ToInt32(drArray1[i]["RangeID"]) != Convert.ToInt32(drArray1[i + 1]["RangeID"]))
                    {
                        MessageBox.Show("序号为[" + drArray1[i]["ShowOrder"].ToString() + "," + drArray1[i + 1]["ShowOrder"].ToString() + "]的条目，促销范围必须相同");
                        return false;
                    }
                }
                // Any RangeID above 1 needs a chosen type. RangeID 1, which the following message
                // treats as "all", is exempt.
                if (Convert.ToInt32(drArray1[i]["RangeID"]) > 1 && Convert.ToInt32(drArray1[i]["TypeID"]) == -1)
                {
                    MessageBox.Show("序号为[" + drArray1[i]["ShowOrder"].ToString() + "]的条目，未选择促销对象");
                    return false;
                }
            }
            // RangeID 1 may appear only as the sheet's single row. Two rows, one of them with
            // RangeID 1, fail here.
            DataRow[] drArray2 = this.ds.Tables["BRT_PromotionRang1"].Select("SheetID = '" + drv["SheetID"].ToString() + "' and RangeID = 1");
            if (this.bsRange1.Count > 1 && drArray2.Length >= 1)
            {
                MessageBox.Show("在促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围");
                return false;
            }
            // The filter is set only long enough to copy the distinct RangeID and TypeID pairs of this sheet and is
            // cleared straight away so grids bound to the default view are not left filtered. With
            // TypeIDs 5, 5, 7 the distinct table has 2 rows against 3, which flags a duplicate.
            this.ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "SheetID = " + drv["SheetID"].ToString();
            DataTable dt = this.ds.Tables["BRT_PromotionRang1"].DefaultView.ToTable(true, new string[] { "RangeID", "TypeID" });
            this.ds.Tables["BRT_PromotionRang1"].DefaultView.RowFilter = "";
            if (dt.Rows.Count < this.bsRange1.Count)
            {
                MessageBox.Show("存在促销对象相同的条目");
                return false;
            }

            // The discount grid needs at least one row.
            if (this.bsDisc.Count == 0)
            {
                MessageBox.Show("缺少满反充明细");
                return false;
            }
            // Both the threshold (Value1) and the refund (Value2) must be positive.
            DataRow[] drArray3 = this.ds.Tables["BRT_PromotionDiscount"].Select("SheetID = '" + drv["SheetID"].ToString() + "' and (Value1 <=0 or Value2 <=0)");
            if (drArray3.Length > 0)
            {
                MessageBox.Show("满与反充都要大于零");
                return false;
            }
            // Rows are sorted by Value1 ascending. Equal neighbouring thresholds fail, and refunds
            // must strictly rise. (100,10),(200,15) passes; (100,10),(200,10) fails because 10 >=
            // 10.
            DataRow[] dr2Array3 = this.ds.Tables["BRT_PromotionDiscount"].Select("SheetID = " + drv["SheetID"].ToString(), "Value1 ASC");
            for (int i = 0; i < dr2Array3.Length; i++)
            {
                if (i < dr2Array3.Length - 1)
                {
                    if (Convert.ToDecimal(dr2Array3[i]["Value1"]) == Convert.ToDecimal(dr2Array3[i + 1]["Value1"]))
                    {
                        MessageBox.Show("在满中存在相同项");
                        return false;
                    }
                }
                if ((dr2Array3.Length - 1) != i)
                {
                    if (Convert.ToDecimal(dr2Array3[i]["Value2"]) >= Convert.ToDecimal(dr2Array3[i + 1]["Value2"]))
                    {
                        MessageBox.Show("在‘反充’中存在错误项，没满足‘满升序排列时，减必须也升序排列’");
                        return false;
                    }
                }
            }
            #endregion

            return true;
        }
        #endregion

        /// <summary>
        /// The left group gets half the width; g2 is docked Fill and takes the rest.
        /// </summary>
        private void F002C008_Resize(object sender, EventArgs e)
        {
            this.g1.Width = this.Width / 2;
        }

        #region 打印
        private void btn_Print_Click(object sender, EventArgs e)
        {
            this.Print();
        }

        private void btnPrintView_Click(object sender, EventArgs e)
        {

        }

        private void btnDocExport_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Printing needs a current header row. A DataSetChangeEvent result of 1 or 2 skips the
        /// dialog. Without a handler the result stays 0 and the dialog opens. The actual printing
        /// happens in PrintEvent, raised by the dialog.
        /// </summary>
        public override void Print()
        {
            if (this.bsHeader.Current != null)
            {
                int changeResult = 0;
                if (this.DataSetChangeEvent != null) changeResult = this.DataSetChangeEvent();
                if (changeResult != 2 && changeResult != 1)
                {
                    msgForm = new MessageBoxForm();
                    msgForm.PrintEvents += new MessageBoxForm.PrintEvent(PrintEvent);
                    msgForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// For any result other than Cancel, the result's numeric value becomes the print operation
        /// and the dialog is closed; on Cancel this method does nothing.
        /// </summary>
        private void PrintEvent()
        {
            if (msgForm._DialogResult != MyDialogResult.Cancel)
            {
                PrintAndSetting((int)msgForm._DialogResult);
                msgForm.Close();
            }
        }

        /// <summary>
        /// Only op 0 counts as a print. It adds one to PrintCount, treating DBNull as 0 so the
        /// first print stores 1, and saves through SaveDateEvent before the report runs. Every op
        /// then renders report R050.M020.R50028 with the whole DataSet and the sheet ID.
        /// </summary>
        private void PrintAndSetting(int op)
        {

            DataRowView dr = this.bsHeader.Current as DataRowView;
            if (op == 0)
            {
                int c = 0;
                if (!(dr["PrintCount"] is System.DBNull))
                {
                    c = Convert.ToInt32(dr["PrintCount"]);
                }
                dr["PrintCount"] = c + 1;
                if (this.SaveDateEvent != null) this.SaveDateEvent();
            }
            DevPrint.PrintDevReport(op, "R050.M020.R50028", this.ds, dr["SheetID"].ToString());
        }

        #endregion

        #region 导入
        /// <summary>
        /// The F00908 dialog chooses the target table and template. Both are read even when the
        /// dialog returns something other than Yes. On Yes, the template's ENName-to-CHName pairs
        /// form the column map. The import window is created by name from P001.DLL and shown as a
        /// non-modal MDI child, so imported data arrives later through importEvent.
        /// </summary>
        public override void SendFromCase()
        {
            if (this.bsHeader.Current != null)
            {
                F00908 f = new F00908();
                DialogResult dr = f.ShowDialog();
                this.rangName = f.tableName;
                this.reportID = f.reportID;
                if (dr == DialogResult.Yes)
                {
                    ClientUtility.MyHashTable ht = new ClientUtility.MyHashTable();
                    foreach (DataRow item in ClientSys.User.DSReportTemplate.Tables[1].Select("ID='" + reportID + "'"))
                    {
                        ht.Add(item["ENName"].ToString(), item["CHName"]);
                    }

                    frm = (P001.M070.F001)ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", new object[] { ht });
                    if (frm != null)
                    {
                        frm.importEvent += new P001.M070.F001.ImportEvent(importEvent);
                        frm.MdiParent = ClientSys.User.ParentForm;
                        frm.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Each incoming row becomes a new row of ds.Tables[rangName] for the current sheet. Only
        /// the columns present in dt are filled. RangeCode is resolved through htRang and TypeCode
        /// through that range's type map; a failed lookup writes -1 and empty text, which CheckOK
        /// then rejects. A blank Value1 becomes 0 and a blank Value2 becomes 100. After the loop
        /// the import window closes, the data is saved and success is shown. Any exception goes to
        /// RollBack instead.
        /// </summary>
        private void importEvent(System.Data.DataTable dt)
        {
            int rows = 0;
            this.importedRows.Clear();
            try
            {
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    DataRowView drv = (DataRowView)this.bsHeader.Current;
                    foreach (DataRow row in dt.Rows)
                    {
                        if (rangName == "BRT_PromotionRang1")
                        {
                            // The lookup runs before htRang is read, so the cache holds this code
                            // whenever BD_Rang has it.
                            this.GetRang(row["RangeCode"].ToString());
                        }
                        DataRow dr = this.ds.Tables[this.rangName].NewRow();
                        dr["SheetID"] = drv["SheetID"];
                        dr["DetailID"] = this.GetMaxID(this.rangName, "DetailID");
                        object[] obj = null;
                        // obj stays null when dt has no RangeCode column, which sends any TypeCode
                        // into the -1 defaults below.
                        if (dt.Columns.Contains("RangeCode"))
                        {
                            obj = htRang[row["RangeCode"].ToString()] as object[];
                            if (obj != null)
                            {
                                dr["RangeID"] = obj[0] == null ? -1 : obj[0];
                                dr["RangeName"] = obj[2] == null ? -1 : obj[2];
                            }
                            else
                            {
                                dr["RangeID"] = -1;
                                dr["RangeName"] = "";
                            }
                        }
                        if (dt.Columns.Contains("TypeCode"))
                        {
                            if (obj != null)
                            {
                                System.Collections.Hashtable ch = obj[3] as System.Collections.Hashtable;
                                if (ch != null)
                                {
                                    string[] str = ch[row["TypeCode"].ToString()] as string[];
                                    if (str != null)
                                    {
                                        dr["TypeID"] = str[0] == null ? "-1" : str[0];
                                        dr["TypeCode"] = str[1] == null ? "" : str[1];
                                        dr["TypeName"] = str[2] == null ? "" : str[2];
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
                            dr["Value1"] = row["Value1"].ToString() == "" ? "0" : row["Value1"].ToString();
                        }
                        if (dt.Columns.Contains("Value2"))
                        {
                            dr["Value2"] = row["Value2"].ToString() == "" ? "100" : row["Value2"].ToString();
                        }
                        // Computed before the row is added, so each imported row gets the next
                        // number: with an existing maximum of 3, three imports get 4, 5 and 6.
                        dr["ShowOrder"] = this.GetMaxID(this.rangName, "ShowOrder");
                        this.ds.Tables[this.rangName].Rows.Add(dr);
                        this.importedRows.Add(dr);
                        rows++;
                    }
                    this.frm.Close();

                    if (this.SaveDateEvent != null) this.SaveDateEvent();
                    MessageBox.Show("导入成功！", "系统提示");
                }
            }
            catch
            {
                // rows counts the rows already added. When none were added the message reports 1;
                // otherwise it reports that count.
                RollBack(rows == 0 ? rows + 1 : rows);
            }
        }

        private void RollBack(int rows)
        {
            // Only the unsaved rows added by this import are removed; edits made before the
            // import stay.
            RemoveImported(this.ds.Tables[this.rangName], this.importedRows);
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");

        }

        /// <summary>
        /// Looks up one range by code, doubling single quotes inside the literal. Each returned
        /// code not yet cached becomes an htRang entry. When its RangeSql is not empty, that query
        /// runs as well, and its result is merged into the local DataSet as table index 1. From
        /// those rows a TypeCode map is built in which the first row for a code wins. The local ds
        /// hides the form's field of the same name.
        /// </summary>
        private void GetRang(string RangeCode)
        {
            string sql = "Select RangeID,RangeCode,RangeName,RangeSql from BD_Rang where RangeCode='" + (RangeCode ?? "").Replace("'", "''") + "'";
            DataSet ds = this.da.DataSetLoad(ClientSys.User.HostName, "Rang", sql);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (!htRang.ContainsKey(row["RangeCode"]))
                {
                    object[] obj = new object[4];
                    obj[0] = row["RangeID"].ToString();
                    obj[1] = row["RangeCode"].ToString();
                    obj[2] = row["RangeName"].ToString();
                    htRang.Add(row["RangeCode"], obj);
                    if (row["RangeSql"].ToString() != "")
                    {
                        ds.Merge(this.da.DataSetLoad(ClientSys.User.HostName, "Type", row["RangeSql"].ToString()));
                        System.Collections.Hashtable ht = new System.Collections.Hashtable();
                        foreach (DataRow dr in ds.Tables[1].Rows)
                        {
                            if (!ht.ContainsKey(dr["TypeCode"]))
                            {
                                ht.Add(dr["TypeCode"], new string[]{dr["TypeID"].ToString(),dr["TypeCode"].ToString(),
                                dr["TypeName"].ToString()});
                            }
                        }
                        obj[3] = ht;
                    }
                }
            }
            // Clears only the local lookup set; the form's DataSet is untouched.
            ds.Clear();
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F002C009));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.icbeOperateType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ce_IsEffect = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.icbe_GiftsType = new DevExpress.XtraEditors.ImageComboBoxEdit();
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
            this.gcRange2 = new DevExpress.XtraGrid.GridControl();
            this.gvRange2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.colValue2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_GiftsType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.icbeOperateType);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.ce_IsEffect);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.icbe_GiftsType);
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
            this.icbeOperateType.Location = new System.Drawing.Point(547, 4);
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
            this.labelControl2.Location = new System.Drawing.Point(487, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 52;
            this.labelControl2.Text = "经营类型：";
            // 
            // ce_IsEffect
            // 
            this.ce_IsEffect.Location = new System.Drawing.Point(704, 5);
            this.ce_IsEffect.Name = "ce_IsEffect";
            this.ce_IsEffect.Properties.Caption = "仅对正价商品有效";
            this.ce_IsEffect.Size = new System.Drawing.Size(151, 19);
            this.ce_IsEffect.TabIndex = 14;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(243, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 47;
            this.labelControl1.Text = "返充类型：";
            // 
            // icbe_GiftsType
            // 
            this.icbe_GiftsType.EditValue = -1;
            this.icbe_GiftsType.Location = new System.Drawing.Point(306, 4);
            this.icbe_GiftsType.Name = "icbe_GiftsType";
            this.icbe_GiftsType.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_GiftsType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_GiftsType.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_GiftsType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_GiftsType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbe_GiftsType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("百分比(按整百取值)", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("金额", 2, -1)});
            this.icbe_GiftsType.Size = new System.Drawing.Size(150, 21);
            this.icbe_GiftsType.TabIndex = 46;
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
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("消费金额", 2, 1)});
            this.icbeDiscType.Size = new System.Drawing.Size(150, 21);
            this.icbeDiscType.TabIndex = 7;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(6, 7);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 27;
            this.labelControl6.Text = "消费类型：";
            // 
            // g1
            // 
            this.g1.AppearanceCaption.Options.UseTextOptions = true;
            this.g1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.g1.Controls.Add(this.gcRange1);
            this.g1.Dock = System.Windows.Forms.DockStyle.Left;
            this.g1.Location = new System.Drawing.Point(0, 32);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(977, 840);
            this.g1.TabIndex = 12;
            this.g1.Text = "消费返充对象";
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
            this.gcRange1.Size = new System.Drawing.Size(973, 817);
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
            this.colRangeName.Caption = "消费范围";
            this.colRangeName.ColumnEdit = this.pceb_RangeName;
            this.colRangeName.FieldName = "RangeName";
            this.colRangeName.Name = "colRangeName";
            this.colRangeName.OptionsColumn.AllowSize = false;
            this.colRangeName.OptionsColumn.FixedWidth = true;
            this.colRangeName.Visible = true;
            this.colRangeName.VisibleIndex = 0;
            this.colRangeName.Width = 221;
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
            this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.Complex;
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
            this.colTypeCode.Caption = "消费对象";
            this.colTypeCode.ColumnEdit = this.pceb_TypeCode;
            this.colTypeCode.FieldName = "TypeCode";
            this.colTypeCode.Name = "colTypeCode";
            this.colTypeCode.OptionsColumn.AllowSize = false;
            this.colTypeCode.OptionsColumn.FixedWidth = true;
            this.colTypeCode.Visible = true;
            this.colTypeCode.VisibleIndex = 1;
            this.colTypeCode.Width = 243;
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
            this.colTypeName.Width = 505;
            // 
            // g2
            // 
            this.g2.AppearanceCaption.Options.UseTextOptions = true;
            this.g2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.g2.Controls.Add(this.gcRange2);
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.Location = new System.Drawing.Point(977, 32);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(879, 840);
            this.g2.TabIndex = 13;
            this.g2.Text = "消费返充方案";
            // 
            // gcRange2
            // 
            this.gcRange2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gcRange2.EmbeddedNavigator
            // 
            this.gcRange2.EmbeddedNavigator.Name = "";
            this.gcRange2.Location = new System.Drawing.Point(2, 21);
            this.gcRange2.MainView = this.gvRange2;
            this.gcRange2.Name = "gcRange2";
            this.gcRange2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Amount});
            this.gcRange2.Size = new System.Drawing.Size(875, 817);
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
            this.colValue1.Caption = "满";
            this.colValue1.ColumnEdit = this.rite_Amount;
            this.colValue1.FieldName = "Value1";
            this.colValue1.Name = "colValue1";
            this.colValue1.Visible = true;
            this.colValue1.VisibleIndex = 0;
            this.colValue1.Width = 489;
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
            // colValue2
            // 
            this.colValue2.Caption = "返充";
            this.colValue2.ColumnEdit = this.rite_Amount;
            this.colValue2.FieldName = "Value2";
            this.colValue2.Name = "colValue2";
            this.colValue2.Visible = true;
            this.colValue2.VisibleIndex = 1;
            this.colValue2.Width = 489;
            // 
            // F002C009
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.g2);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.panelControl1);
            this.Name = "F002C009";
            this.Size = new System.Drawing.Size(1856, 872);
            this.Resize += new System.EventHandler(this.F002C008_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_GiftsType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion  
        #endregion
    }
}
