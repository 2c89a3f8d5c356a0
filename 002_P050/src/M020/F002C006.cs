/*
 * Edits the binding details of one promotion sheet. Header fields come from bsHeader and are bound
 * to editors, while detail rows of the BRT_PromotionBind table are shown in a grid through bsBind.
 * Rows enter the table in three ways: Add, Return on the last row's Value cell, or an import
 * window whose rows importEvent maps to range and type IDs, querying through da and caching
 * results in htRang. CheckOK runs a fixed chain of checks on the current sheet's rows. Print and
 * SendFromCase act only when a header row is current; printing goes through a dialog whose
 * callback raises the print count and passes the DataSet and sheet ID to the report.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace P050.M020
{
    public class F002C006 : P050.M020.F002C000
    {
        /// <summary>
        /// Its current row is the sheet header; GetMaxID, Add, CheckOK, Print and importEvent all
        /// read SheetID or other columns from it.
        /// </summary>
        private System.Windows.Forms.BindingSource bsHeader;
        private System.Windows.Forms.BindingSource bsBind;
        private System.Data.DataSet ds;

        /// <summary>
        /// Created in InitDate; GetRang sends its range and type queries through it.
        /// </summary>
        private RemotingUtility.IRDataAccess da = null;
        /// <summary>
        /// Holds the dialog opened by Print so that PrintEvent can read the user's choice from it
        /// and close it.
        /// </summary>
        private DevReport.MessageBoxForm msgForm = null;
        /// <summary>
        /// Import window opened by SendFromCase; importEvent closes it after all rows are added.
        /// </summary>
        private P001.M070.F001 frm = null;
        /// <summary>
        /// Cache keyed by RangeCode. Each value is an object array of RangeID, RangeCode and
        /// RangeName strings, plus, at index 3, a Hashtable from TypeCode to {TypeID, TypeCode,
        /// TypeName} when the range has a RangeSql. Nothing here clears it, so a code stays cached
        /// for the control's lifetime.
        /// </summary>
        private Hashtable htRang = new Hashtable();
        /// <summary>
        /// Rows added by the latest import; cleared when each import starts and handed to RollBack
        /// on failure.
        /// </summary>
        private ArrayList importRows = new ArrayList();
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeDiscType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraGrid.GridControl gcBind;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBind;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colUnitRatio;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private P001.M080.TextEditDecimal txt_LimitUpper;
        private P001.M080.TextEditDecimal txt_LimitLower;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeLimitCondition;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMain;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private DevExpress.XtraEditors.CheckEdit ce_IsEffect;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn colRangeName;
        private P001.M010.RepositoryItemPopupContainerEditTypeBase pceb_TypeCode;
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_RangeName;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeOperateType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private IContainer components = null;

        /// <summary>
        /// Leaves da, ds and both binding sources null, so the data methods below need the
        /// three-argument constructor.
        /// </summary>
        public F002C006()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitDate must run after InitializeComponent, because it binds the controls that method
        /// creates.
        /// </summary>
        public F002C006(System.Windows.Forms.BindingSource bsHeader, System.Windows.Forms.BindingSource bsBind, System.Data.DataSet ds)
        {
            InitializeComponent();
            this.bsHeader = bsHeader;
            this.bsBind = bsBind;
            this.ds = ds;
            this.InitDate();
        }

        /// <summary>
        /// Binds header editors to bsHeader columns with formatting on, points both popup editors
        /// and the grid at bsBind, and creates da.
        /// </summary>
        private void InitDate()
        {
            this.da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            this.icbeDiscType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsHeader, "DiscTypeID", true));
            this.icbeOperateType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsHeader, "OperateType", true));
            this.txt_LimitLower.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsHeader, "LimitLower", true));
            this.txt_LimitUpper.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsHeader, "LimitUpper", true));
            this.icbeLimitCondition.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsHeader, "LimitCondition", true));
            this.ce_IsEffect.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsHeader, "IsEffect", true));
            this.pceb_RangeName.DataSource = this.bsBind;
            this.pceb_RangeName.DataMember = "RangeName";
            this.pceb_RangeName.FieldsList = new P001.M010.Fields[] {
            new P001.M010.Fields("RangeID", "RangeID"),
            new P001.M010.Fields("RangeName", "RangeName"),
            new P001.M010.Fields("RangeSql", "RangeSql")};
            this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.PopupGridView;
            this.pceb_RangeName.bvalidat = true;
            this.pceb_TypeCode.DataSource = this.bsBind;
            this.pceb_TypeCode.DataMember = "TypeCode";
            this.pceb_TypeCode.FieldsList = new P001.M010.Fields[] {
            new P001.M010.Fields("TypeID", "TypeID"),
            new P001.M010.Fields("TypeName", "TypeName"),
            new P001.M010.Fields("TypeCode", "TypeCode")};
            // Names the RangeSql field, one of the fields the range popup copies into the row.
            this.pceb_TypeCode.SqlFiledName = "RangeSql";

            this.txt_LimitLower.DecimalType = "1003";
            this.txt_LimitUpper.DecimalType = "1003";
            this.rite_Quantity.DecimalType = "1001";
            this.rite_Amount.DecimalType = "1003";
             this.gcBind.DataSource = this.bsBind;
            this.GridViewObjs = new object[] {
                this.gvBind};
            // Hooked on the grid view only, so Return in the header editors does nothing here.
            this.gvBind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown);
        }

        /// <summary>
        /// Return in the Value cell of the last row appends a row and puts focus on its TypeCode
        /// cell, so entry can go on by keyboard. Add's result is not checked: focus still moves
        /// when no row is added. Exceptions are swallowed.
        /// </summary>
        private void FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (this.gvBind.FocusedColumn.FieldName == "Value" && this.gvBind.IsLastRow)
                    {
                        this.Add();
                        this.gvBind.MoveLast();
                        this.gvBind.FocusedColumn = this.gvBind.Columns["TypeCode"];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns one more than the column's largest value among rows of the current sheet, or 1
        /// when the sheet has none (Compute then gives DBNull, whose string is empty). For DetailID
        /// values 1, 2 and 5 it returns 6. Rows of other sheets are ignored. It throws when no
        /// header row is current; its callers catch that.
        /// </summary>
        private int GetMaxID(string tableName, string filedname)
        {
            int id = 0;
            DataRowView row = (DataRowView)bsHeader.Current;
            Object vObject = ds.Tables[tableName].Compute("max(" + filedname + ")", "SheetID = '" + row["SheetID"] + "'");
            if (vObject.ToString() != "")
            {
                id = Convert.ToInt32(vObject);
            }
            return id + 1;
        }

        /// <summary>
        /// Adds a placeholder detail row only while the header's StatusID equals the Hold status.
        /// Any other status, or no current header, returns false. The -1 IDs and '*' names are what
        /// CheckOK's RangeID &lt; 0 check flags until a real range is picked.
        /// </summary>
        public override bool Add()
        {
            try
            {
                if (this.bsHeader.Current != null)
                {
                    DataRowView rowHeader = (DataRowView)bsHeader.Current;
                    if (Convert.ToInt32(rowHeader["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
                    {
                        DataRow newrow = this.ds.Tables["BRT_PromotionBind"].NewRow();
                        newrow["SheetID"] = rowHeader["SheetID"];
                        // DetailID and ShowOrder each take max+1 within this sheet, so the new
                        // row's ShowOrder is the largest of the sheet.
                        newrow["DetailID"] = this.GetMaxID("BRT_PromotionBind", "DetailID");
                        newrow["RangeID"] = -1;
                        newrow["RangeName"] = "*";
                        newrow["TypeID"] = -1;
                        newrow["TypeCode"] = "*";
                        newrow["TypeName"] = "*";
                        newrow["UnitRatio"] = 1;
                        newrow["Value"] = 0;
                        newrow["IsMain"] = false;
                        newrow["ShowOrder"] = this.GetMaxID("BRT_PromotionBind", "ShowOrder");
                        ds.Tables["BRT_PromotionBind"].Rows.Add(newrow);
                        this.gvBind.MoveLast();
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
        /// Same as Add, including its status check.
        /// </summary>
        public override bool NewAdd()
        {
            return this.Add();
        }

        /// <summary>
        /// Removes the focused detail row through bsBind without the Hold status check Add makes.
        /// Returns true even when there is no row to remove.
        /// </summary>
        public override bool Delete()
        {
            try
            {
                if (this.bsBind.Current != null)
                {
                    this.bsBind.RemoveCurrent();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True makes the header editors and the editable grid columns writable; false makes them
        /// read-only. colTypeName stays read-only either way, as InitializeComponent sets it.
        /// </summary>
        public override void SetControl(bool flag)
        {
            this.icbeDiscType.Properties.ReadOnly = !flag;
            this.icbeOperateType.Properties.ReadOnly = !flag;
            this.txt_LimitLower.Properties.ReadOnly = !flag;
            this.txt_LimitUpper.Properties.ReadOnly = !flag;
            this.icbeLimitCondition.Properties.ReadOnly = !flag;
            this.ce_IsEffect.Properties.ReadOnly = !flag;

            this.SetGridDetailColumn(flag);
        }

        private void SetGridDetailColumn(bool flag)
        {
            this.colRangeName.OptionsColumn.ReadOnly = !flag;
            this.colTypeCode.OptionsColumn.ReadOnly = !flag;
            this.colUnitRatio.OptionsColumn.ReadOnly = !flag;
            this.colValue.OptionsColumn.ReadOnly = !flag;
            this.colIsMain.OptionsColumn.ReadOnly = !flag;
        }

        /// <summary>
        /// Checks the current sheet in a fixed order and stops at the first failure, showing a
        /// message and returning false. The order is: disc type set, at least one detail, every row
        /// has a range, at least one main row, per-row checks for main rows and then for the
        /// others, the RangeID 1 rule, duplicate targets, and last a positive UnitRatio. A header
        /// row must be current.
        /// </summary>
        public override bool CheckOK()
        {
            DataRowView rowCurrent = (DataRowView)bsHeader.Current;
            if (Convert.ToInt32(rowCurrent["DiscTypeID"]) == -1)
            {
                MessageBox.Show("打折类型不能为空");
                return false;
            }
            else if (bsBind.Count == 0)
            {
                MessageBox.Show("明细条目不能为空");
                return false;
            }
            // A RangeID below zero marks rows that still hold the placeholder from Add or from an
            // import whose range code was not found.
            DataRow[] rowerror = this.ds.Tables["BRT_PromotionBind"].Select("SheetID = '" + rowCurrent["SheetID"].ToString() + "' and RangeID < 0");
            if (rowerror.Length > 0)
            {
                MessageBox.Show("存在未选择促销范围的条目");
                return false;
            }
            DataRow[] rowMain = this.ds.Tables["BRT_PromotionBind"].Select("SheetID = '" + rowCurrent["SheetID"].ToString() + "' and IsMain = true");
            if (rowMain.Length == 0)
            {
                MessageBox.Show("主要条目必须存在");
                return false;
            }
            // Each row is compared with the next, so all main rows must share one RangeID. With
            // RangeIDs 3, 3, 4, the second and third differ and the message cites their ShowOrder
            // values. The i > Length - 2 test skips the comparison for the last row, keeping i + 1
            // in range.
            for (int i = 0; i < rowMain.Length; i++)
            {
                if (!((i > rowMain.Length - 2) || (Convert.ToInt32(rowMain[i]["RangeID"]) == Convert.ToInt32(rowMain[i + 1]["RangeID"]))))
                {
                    MessageBox.Show("序号为[" + rowMain[i]["ShowOrder"].ToString() + "," + rowMain[i + 1]["ShowOrder"].ToString() + "]的主要条目，促销范围必须相同");
                    return false;
                }
                // A RangeID above 1 needs a TypeID other than -1; RangeID 1 rows may keep TypeID
                // -1.
                if (Convert.ToInt32(rowMain[i]["RangeID"]) > 1 && Convert.ToInt32(rowMain[i]["TypeID"]) == -1)
                {
                    MessageBox.Show("序号为[" + rowMain[i]["ShowOrder"].ToString() + "]的主要条目，未选择促销对象");
                    return false;
                }
            }
            // Rows with IsMain false get the same two checks as the main rows.
            DataRow[] rowDef = this.ds.Tables["BRT_PromotionBind"].Select("SheetID = '" + rowCurrent["SheetID"].ToString() + "' and IsMain = false");
            for (int i = 0; i < rowDef.Length; i++)
            {
                if (!((i > rowDef.Length - 2) || (Convert.ToInt32(rowDef[i]["RangeID"]) == Convert.ToInt32(rowDef[i + 1]["RangeID"]))))
                {
                    MessageBox.Show("序号为[" + rowDef[i]["ShowOrder"].ToString() + "," + rowDef[i + 1]["ShowOrder"].ToString() + "]的次要条目，促销范围必须相同");
                    return false;
                }
                if (Convert.ToInt32(rowDef[i]["RangeID"]) > 1 && Convert.ToInt32(rowDef[i]["TypeID"]) == -1)
                {
                    MessageBox.Show("序号为[" + rowDef[i]["ShowOrder"].ToString() + "]的次要条目，未选择促销对象");
                    return false;
                }
            }
            // With more than one main row, any RangeID 1 row fails; a single RangeID 1 row alone
            // passes. Main rows with RangeIDs 1, 1 pass the loop above but fail here.
            DataRow[] rowmainAll = this.ds.Tables["BRT_PromotionBind"].Select("SheetID = '" + rowCurrent["SheetID"].ToString() + "' and RangeID = 1 and IsMain = true");
            if (rowMain.Length > 1 && rowmainAll.Length >= 1)
            {
                MessageBox.Show("在主要条目中，促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围");
                return false;
            }
            DataRow[] rowdefAll = this.ds.Tables["BRT_PromotionBind"].Select("SheetID = '" + rowCurrent["SheetID"].ToString() + "' and RangeID = 1 and IsMain = false");
            if (rowDef.Length > 1 && rowdefAll.Length >= 1)
            {
                MessageBox.Show("在次要条目中，促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围’");
                return false;
            }
            // The shared DefaultView filter is set only to take a distinct copy and is reset to
            // empty right after, so any filter set on DefaultView before this call is replaced.
            this.ds.Tables["BRT_PromotionBind"].DefaultView.RowFilter = "SheetID = " + rowCurrent["SheetID"].ToString() + " and IsMain = true";
            DataView dvmain= this.ds.Tables["BRT_PromotionBind"].DefaultView;
            // ToTable(true, ...) keeps distinct RangeID and TypeID pairs. Fewer distinct values than rows means two
            // main rows target the same type. For TypeIDs 7,7,9 there are 2 distinct values for 3
            // rows, so the check fails.
            DataTable DtMain = dvmain.ToTable(true, new string[] { "RangeID", "TypeID" });
            this.ds.Tables["BRT_PromotionBind"].DefaultView.RowFilter = "";
            if (DtMain.Rows.Count < rowMain.Length)
            {
                MessageBox.Show("主要条目中存在促销对象相同的条目");
                return false;
            }
            this.ds.Tables["BRT_PromotionBind"].DefaultView.RowFilter = "SheetID = " + rowCurrent["SheetID"].ToString() + " and IsMain = false";
            DataView dvdef = this.ds.Tables["BRT_PromotionBind"].DefaultView;
            // Same distinct count as for main rows: fewer distinct RangeID and TypeID pairs than
            // rows means a repeated target among the other rows.
            DataTable DtDef = dvdef.ToTable(true,new string[] { "RangeID", "TypeID" });
            this.ds.Tables["BRT_PromotionBind"].DefaultView.RowFilter = "";
            if (DtDef.Rows.Count < rowDef.Length)
            {
                MessageBox.Show("次要条目中存在促销对象相同的条目");
                return false;
            }
            // Applies to every row of the sheet, main or not; a ratio of 0 fails as well.
            DataRow[] rowerrorratio = this.ds.Tables["BRT_PromotionBind"].Select("SheetID = '" + rowCurrent["SheetID"].ToString() + "' and UnitRatio <= 0");
            if (rowerrorratio.Length > 0)
            {
                MessageBox.Show("单位比例必须大于零");
                return false;
            }
            return true;
        }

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
        /// Asks the host through DataSetChangeEvent first, and shows the print dialog only when the
        /// result is neither of the two save outcomes. With no handler the result stays 0 and is
        /// compared in the same way.
        /// </summary>
        public override void Print()
        {
            if (this.bsHeader.Current != null)
            {
                int result = 0;
                if (DataSetChangeEvent != null) result = DataSetChangeEvent();
                if (result != (int)DevReport.MyDialogResult.点击保存 && result != (int)DevReport.MyDialogResult.保存并退出)
                {
                    // A new dialog is made on each call; its PrintEvents callback runs PrintEvent,
                    // which reads the choice back from msgForm.
                    msgForm = new DevReport.MessageBoxForm();
                    msgForm.PrintEvents += new DevReport.MessageBoxForm.PrintEvent(PrintEvent);
                    msgForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Any choice other than cancel is printed and the dialog closed; on cancel nothing here
        /// closes it.
        /// </summary>
        private void PrintEvent()
        {
            if (msgForm._DialogResult != DevReport.MyDialogResult.击取消按钮)
            {
                PrintAndSetting((int)msgForm._DialogResult);
                msgForm.Close();
            }
        }

        /// <summary>
        /// For a direct print, PrintCount on the header row goes up by one, with DBNull counted as
        /// 0 (DBNull becomes 1, 4 becomes 5), and SaveDateEvent is raised before the report call.
        /// Every op, direct or not, then goes to the report with the whole DataSet and the sheet
        /// ID.
        /// </summary>
        private void PrintAndSetting(int op)
        {
            DataRowView row = this.bsHeader.Current as DataRowView;
            if (op == (int)DevReport.MyDialogResult.点击直接打印)
            {
                Int32 count = 0;
                if (!(row["PrintCount"] is DBNull))
                {
                    count = Convert.ToInt32(row["PrintCount"]);
                }
                row["PrintCount"] = count + 1;
                if (SaveDateEvent != null) SaveDateEvent();

            }
           

            DevReport.DevPrint.PrintDevReport(op, "R050.M020.R50026", new object[] { ds, row["SheetID"].ToString() });
        }

        /// <summary>
        /// Maps each ENName to its CHName from the report template rows with the matching ID. It
        /// creates the import window from P001.DLL with that map and shows it as an MDI child of
        /// the client's parent form. The window's importEvent delivers the chosen DataTable to
        /// importEvent below.
        /// </summary>
        public override void SendFromCase()
        {
            if (this.bsHeader.Current != null)
            {
                ClientUtility.MyHashTable htParameter = new ClientUtility.MyHashTable();
                DataRow dr;
                DataRow[] CHNameRow = ClientSys.User.DSReportTemplate.Tables[1].Select("ID='50020006'");
                for (int i = 0; i < CHNameRow.Length; i++)
                {
                    dr = CHNameRow[i];
                    htParameter.Add(dr["ENName"].ToString(), dr["CHName"]);
                }
                this.frm = (P001.M070.F001)ClientUtility.SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", 
                    new object[] { htParameter});
                if (this.frm != null)
                {
                    this.frm.importEvent +=new P001.M070.F001.ImportEvent(importEvent);
                    this.frm.MdiParent = ClientSys.User.ParentForm;
                    this.frm.Show();
                }
            }
        }

        /// <summary>
        /// Turns each imported row into a BRT_PromotionBind row for the current sheet. RangeCode is
        /// resolved through GetRang and htRang, and TypeCode only inside that range's type map.
        /// Codes not found get RangeID or TypeID -1, which CheckOK later rejects. On success the
        /// import window is closed, SaveDateEvent is raised and a message is shown; a table with no
        /// rows or columns does nothing.
        /// </summary>
        private void importEvent(DataTable dt)
        {
            int addedRows = 0;
            this.importRows.Clear();
            try
            {
                if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
                {
                    DataRowView row = (DataRowView)this.bsHeader.Current;
                    foreach (DataRow dr in dt.Rows)
                    {
                        this.GetRang(dr["RangeCode"].ToString());//取促销范围;
                        DataRow row1 = ds.Tables["BRT_PromotionBind"].NewRow();
                        row1["SheetID"] = row["SheetID"];
                        row1["DetailID"] = this.GetMaxID("BRT_PromotionBind", "DetailID");
                        object[] temp = null;
                        if (dt.Columns.Contains("RangeCode"))
                        {
                            // temp stays null when the code is not cached, which also sends TypeID
                            // to -1 below.
                            temp = htRang[dr["RangeCode"].ToString()] as object[];
                            if (temp != null)
                            {
                                row1["RangeID"] = (temp[0] == null ? -1 : temp[0]);
                                row1["RangeName"] = (temp[2] == null ? -1 : temp[2]);
                            }
                            else
                            {
                                row1["RangeID"] = -1;
                                row1["RangeName"] = "";
                            }
                        }
                        else
                        {
                            row1["RangeID"] = -1;
                        }
                        if (dt.Columns.Contains("TypeCode"))
                        {
                            if (temp != null)
                            {
                                // temp[3] is set only when the range has a RangeSql, so rows in a
                                // range without one keep TypeID -1.
                                Hashtable ht = temp[3] as System.Collections.Hashtable;
                                if (ht != null)
                                {
                                    string[] TypeTemp = ht[dr["TypeCode"].ToString()] as string[];
                                    if (TypeTemp != null)
                                    {
                                        row1["TypeID"] = TypeTemp[0] == null ? "-1" : TypeTemp[0];
                                        row1["TypeCode"] = TypeTemp[1] == null ? "" : TypeTemp[1];
                                        row1["TypeName"] = TypeTemp[2] == null ? "" : TypeTemp[2];
                                    }
                                    else
                                    {
                                        row1["TypeID"] = -1;
                                        row1["TypeCode"] = "";
                                        row1["TypeName"] = "";
                                    }
                                }
                                else
                                {
                                    row1["TypeID"] = -1;
                                    row1["TypeCode"] = "";
                                    row1["TypeName"] = "";
                                }
                            }
                            else
                            {
                                row1["TypeID"] = -1;
                                row1["TypeCode"] = "";
                                row1["TypeName"] = "";
                            }
                        }
                        // When Quantity, UnitRatio, Value or IsMain is absent from the source,
                        // that field keeps the table's default. Empty UnitRatio and Value become 1
                        // and 0.
                        if (dt.Columns.Contains("Quantity"))
                        {
                            row1["Quantity"] = dr["Quantity"];
                        }
                        if (dt.Columns.Contains("UnitRatio"))
                        {
                            row1["UnitRatio"] = dr["UnitRatio"].ToString() == "" ? "1" : dr["UnitRatio"];
                        }
                        if (dt.Columns.Contains("Value"))
                        {
                            row1["Value"] = dr["Value"].ToString() == "" ? "0" : dr["Value"];
                        }
                        if (dt.Columns.Contains("IsMain"))
                        {
                            // An empty IsMain becomes "0"; any non-empty value is copied as given.
                            object isMain = "0";
                            if (dr["IsMain"].ToString() != "")
                            {
                                if (dr["IsMain"].ToString() != "0" || dr["IsMain"].ToString() != "1")
                                {
                                    isMain = dr["IsMain"];
                                }
                            }
                            row1["IsMain"] = isMain;
                        }
                        row1["ShowOrder"] = this.GetMaxID("BRT_PromotionBind", "ShowOrder");
                        this.ds.Tables["BRT_PromotionBind"].Rows.Add(row1);
                        this.importRows.Add(row1);
                        addedRows++;

                    }
                    this.frm.Close();
                    if (SaveDateEvent != null) SaveDateEvent();
                    MessageBox.Show("导入成功！", "系统提示");
                }
            }
            catch
            {
                // addedRows counts the rows added before the error. A failure on the first row is
                // reported as row 1.
                this.RollBack(addedRows == 0 ? addedRows + 1 : addedRows);
            }
        }

        /// <summary>
        /// rows only sets the number shown in the failure message.
        /// </summary>
        private void RollBack(int rows)
        {
            // Only the rows added by this import are removed. Edits made before the import stay.
            RemoveImported(this.ds.Tables["BRT_PromotionBind"], this.importRows);
            MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
        }

        /// <summary>
        /// Runs the range query for one code on every call, but caches a result row only if its
        /// code is not yet in htRang; a code with no matching row adds nothing. Quotes in the code
        /// are doubled before it goes into the SQL text. The local ds hides the field, so ds here
        /// is the query result and not the sheet's DataSet.
        /// </summary>
        private void GetRang(string RangeCode)
        {
            string safeCode = RangeCode == null ? null : RangeCode.Replace("'", "''");
            string RangSql = "Select RangeID,RangeCode,RangeName,RangeSql from BD_Rang where RangeCode='" + safeCode + "'";
            DataSet ds = da.DataSetLoad(ClientSys.User.HostName, "Rang", RangSql);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (!htRang.ContainsKey(dr["RangeCode"]))
                {
                    object[] temp = new object[4];
                    temp[0] = dr["RangeID"].ToString();
                    temp[1] = dr["RangeCode"].ToString();
                    temp[2] = dr["RangeName"].ToString();
                    htRang.Add(dr["RangeCode"], temp);
                    if (dr["RangeSql"].ToString() != "")
                    {
                        // The range's own RangeSql is run and merged into the local set, and its
                        // rows are read back from Tables[1]. The first row wins when a TypeCode
                        // repeats.
                        ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "Type", dr["RangeSql"].ToString()));
                        Hashtable ht = new Hashtable();
                        foreach (DataRow dr1 in ds.Tables[1].Rows)
                        {
                            if (!ht.ContainsKey(dr1["TypeCode"]))
                            {
                                ht.Add(dr1["TypeCode"], new string[] { dr1["TypeID"].ToString(), dr1["TypeCode"].ToString(), dr1["TypeName"].ToString() });
                            }
                        }
                        temp[3] = ht;
                    }
                }
            }
            // Empties only the local result set; the strings copied into htRang stay.
            ds.Clear();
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
        /// Header panel docked at the top, limit panel docked at the bottom, and the grid filling
        /// the rest. The combo items set here fix the integer values the bound header columns hold:
        /// DiscTypeID 1 to 3, OperateType -1 to 1, LimitCondition 1 or 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F002C006));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ce_IsEffect = new DevExpress.XtraEditors.CheckEdit();
            this.icbeDiscType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.gcBind = new DevExpress.XtraGrid.GridControl();
            this.gvBind = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colRangeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_RangeName = new P001.M010.RepositoryItemPopupContainerEditBase();
            this.colTypeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_TypeCode = new P001.M010.RepositoryItemPopupContainerEditTypeBase();
            this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitRatio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.colIsMain = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.txt_LimitUpper = new P001.M080.TextEditDecimal();
            this.txt_LimitLower = new P001.M080.TextEditDecimal();
            this.icbeLimitCondition = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.icbeOperateType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RangeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TypeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LimitUpper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LimitLower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeLimitCondition.Properties)).BeginInit();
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
            // ce_IsEffect
            //
            this.ce_IsEffect.Location = new System.Drawing.Point(489, 6);
            this.ce_IsEffect.Name = "ce_IsEffect";
            this.ce_IsEffect.Properties.Caption = "仅对正价商品有效";
            this.ce_IsEffect.Size = new System.Drawing.Size(151, 19);
            this.ce_IsEffect.TabIndex = 28;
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
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("折扣金额", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("净价", 3, -1)});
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
            // gcBind
            //
            this.gcBind.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcBind.EmbeddedNavigator.Name = "";
            this.gcBind.Location = new System.Drawing.Point(0, 32);
            this.gcBind.MainView = this.gvBind;
            this.gcBind.Name = "gcBind";
            this.gcBind.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { 
            this.rite_Quantity, 
            this.rite_Amount, 
            this.pceb_TypeCode, 
            this.pceb_RangeName});
            this.gcBind.Size = new System.Drawing.Size(1856, 805);
            this.gcBind.TabIndex = 8;
            this.gcBind.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBind});
            //
            // gvBind
            //
            this.gvBind.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvBind.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvBind.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRangeName,
            this.colTypeCode,
            this.colTypeName,
            this.colUnitRatio,
            this.colValue,
            this.colIsMain});
            this.gvBind.GridControl = this.gcBind;
            this.gvBind.Name = "gvBind";
            this.gvBind.OptionsSelection.InvertSelection = true;
            this.gvBind.OptionsView.ShowDetailButtons = false;
            this.gvBind.OptionsView.ShowGroupPanel = false;
            //
            // colRangeName
            //
            this.colRangeName.Caption = "促销范围";
            this.colRangeName.ColumnEdit = this.pceb_RangeName;
            this.colRangeName.FieldName = "RangeName";
            this.colRangeName.Name = "colRangeName";
            this.colRangeName.Visible = true;
            this.colRangeName.VisibleIndex = 0;
            this.colRangeName.Width = 182;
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
            this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.Default;
            this.pceb_RangeName.Rollback = true;
            this.pceb_RangeName.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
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
            this.colTypeCode.Visible = true;
            this.colTypeCode.VisibleIndex = 1;
            this.colTypeCode.Width = 149;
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
            this.pceb_TypeCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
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
            this.colTypeName.Width = 217;
            //
            // colUnitRatio
            //
            this.colUnitRatio.Caption = "单位比例";
            this.colUnitRatio.ColumnEdit = this.rite_Quantity;
            this.colUnitRatio.FieldName = "UnitRatio";
            this.colUnitRatio.Name = "colUnitRatio";
            this.colUnitRatio.OptionsColumn.AllowSize = false;
            this.colUnitRatio.OptionsColumn.FixedWidth = true;
            this.colUnitRatio.Visible = true;
            this.colUnitRatio.VisibleIndex = 3;
            this.colUnitRatio.Width = 100;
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
            // colValue
            //
            this.colValue.Caption = "扣率/金额";
            this.colValue.ColumnEdit = this.rite_Amount;
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowSize = false;
            this.colValue.OptionsColumn.FixedWidth = true;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 4;
            this.colValue.Width = 100;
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
            // colIsMain
            //
            this.colIsMain.Caption = "主副关系";
            this.colIsMain.FieldName = "IsMain";
            this.colIsMain.Name = "colIsMain";
            this.colIsMain.OptionsColumn.AllowSize = false;
            this.colIsMain.OptionsColumn.FixedWidth = true;
            this.colIsMain.Visible = true;
            this.colIsMain.VisibleIndex = 5;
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
            this.panelControl2.TabIndex = 10;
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
            this.txt_LimitUpper.TabIndex = 43;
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
            this.txt_LimitLower.TabIndex = 44;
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
            this.icbeLimitCondition.TabIndex = 45;
            //
            // labelControl15
            //
            this.labelControl15.Location = new System.Drawing.Point(319, 9);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(18, 14);
            this.labelControl15.TabIndex = 40;
            this.labelControl15.Text = "<=";
            //
            // labelControl14
            //
            this.labelControl14.Location = new System.Drawing.Point(201, 9);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(18, 14);
            this.labelControl14.TabIndex = 41;
            this.labelControl14.Text = "<=";
            //
            // labelControl12
            //
            this.labelControl12.Location = new System.Drawing.Point(17, 9);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(84, 14);
            this.labelControl12.TabIndex = 42;
            this.labelControl12.Text = "方案前提条件：";
            //
            // icbeOperateType
            //
            this.icbeOperateType.EditValue = -1;
            this.icbeOperateType.Location = new System.Drawing.Point(337, 4);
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
            this.labelControl1.Location = new System.Drawing.Point(277, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 52;
            this.labelControl1.Text = "经营类型：";
            //
            // F002C006
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcBind);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "F002C006";
            this.Size = new System.Drawing.Size(1856, 872);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcBind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RangeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TypeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LimitUpper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LimitLower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeLimitCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
