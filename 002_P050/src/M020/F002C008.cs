/*
 * Edits the range and threshold-discount details of one promotion sheet, all held in a DataSet the
 * caller passes in. Header controls bind to the current header row, one grid shows range rows from
 * BRT_PromotionRang1, and the other shows threshold/reduction rows from BRT_PromotionDiscount. Add
 * and NewAdd append rows only while the header status is Hold, numbering them through GetMaxID.
 * CheckOK stops with a message at the first rule either table breaks. Print counts and renders a
 * report, and SendFromCase opens an import window whose rows come back through importEvent, which
 * resolves codes through GetRang's cached server lookups.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevReport;
using ClientSys;
using ClientUtility;
using P001.M080;
using P001.M010;
using RemotingUtility;
using P001.M070;
namespace P050.M020
{
	public class F002C008 : P050.M020.F002C000
	{
		private BindingSource bsHeader;
		private BindingSource bsRange1;
		private BindingSource bsDisc;
		private DataSet ds;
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
		private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
		private DevExpress.XtraEditors.GroupControl g2;
		private DevExpress.XtraGrid.GridControl gcRange2;
		private DevExpress.XtraGrid.Views.Grid.GridView gvRange2;
		private DevExpress.XtraGrid.Columns.GridColumn colValue1;
		private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
		private DevExpress.XtraGrid.Columns.GridColumn colValue2;
		private DevExpress.XtraEditors.CheckEdit ce_GiftsMultiple;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbeOperateType;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		/// <summary>
		/// Remote data access object created with the control; GetRang runs its range and type
		/// queries through it.
		/// </summary>
		private IRDataAccess da = ClientSys.User.RemotingFactory.CreatePDataAccess();
		private MessageBoxForm msgForm = null;
		private P001.M070.F001 frm = null;
		/// <summary>
		/// Target table name chosen in the import dialog; importEvent writes every imported row
		/// into this table.
		/// </summary>
		private string rangName = "";
		private string reportID = "";
		/// <summary>
		/// Cache of range lookups keyed by RangeCode, each value an object[4] of RangeID,
		/// RangeCode, RangeName and a TypeCode table. Nothing here clears it, so entries persist
		/// across imports.
		/// </summary>
		private Hashtable htRang = new Hashtable();
		/// <summary>
		/// Rows added by the current import, cleared at its start, so RollBack can remove exactly
		/// those rows.
		/// </summary>
		private ArrayList importedRows = new ArrayList();
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Builds only the designer layout; the binding sources and DataSet stay unset, so the
		/// editing methods need the four-argument constructor.
		/// </summary>
		public F002C008()
		{
			this.InitializeComponent();
		}
		public F002C008(BindingSource bsHeader, BindingSource bsRange1, BindingSource bsDisc, DataSet ds)
		{
			this.InitializeComponent();
			this.bsHeader = bsHeader;
			this.bsRange1 = bsRange1;
			this.bsDisc = bsDisc;
			this.ds = ds;
			// InitDate must run after InitializeComponent, because it binds to and configures
			// controls that call creates.
			this.InitDate();
		}
		/// <summary>
		/// Each header binding uses formatting-enabled Binding on the current row of bsHeader, so
		/// editing a control writes straight into that header row.
		/// </summary>
		private void InitDate()
		{
			this.icbeDiscType.DataBindings.Add(new Binding("EditValue", this.bsHeader, "DiscTypeID", true));
			this.icbeOperateType.DataBindings.Add(new Binding("EditValue", this.bsHeader, "OperateType", true));
			this.ce_IsEffect.DataBindings.Add(new Binding("EditValue", this.bsHeader, "IsEffect", true));
			this.txt_LimitLower.DataBindings.Add(new Binding("Text", this.bsHeader, "LimitLower", true));
			this.txt_LimitUpper.DataBindings.Add(new Binding("Text", this.bsHeader, "LimitUpper", true));
			this.icbeLimitCondition.DataBindings.Add(new Binding("EditValue", this.bsHeader, "LimitCondition", true));
			this.ce_GiftsMultiple.DataBindings.Add(new Binding("EditValue", this.bsHeader, "GiftsMultiple", true));
			this.gcRange1.DataSource = this.bsRange1;
			this.gcRange2.DataSource = this.bsDisc;
			this.GridViewObjs = new object[] { this.gvRange1, this.gvRange2 };
			// The range popup writes RangeID, RangeName and RangeSql back into the current
			// bsRange1 row. The type popup below is given RangeSql as its field name, so a row's
			// range is normally chosen before its type.
			this.pceb_RangeName.DataSource = this.bsRange1;
			this.pceb_RangeName.DataMember = "RangeName";
			this.pceb_RangeName.FieldsList = new Fields[]
			{
				new Fields("RangeID", "RangeID"),
				new Fields("RangeName", "RangeName"),
				new Fields("RangeSql", "RangeSql")
			};
			this.pceb_RangeName.PopupTypeStyle = PopupType.PromotionRang;
			this.pceb_RangeName.bvalidat = true;
			this.pceb_TypeCode.DataSource = this.bsRange1;
			this.pceb_TypeCode.DataMember = "TypeCode";
			this.pceb_TypeCode.FieldsList = new Fields[]
			{
				new Fields("TypeID", "TypeID"),
				new Fields("TypeName", "TypeName"),
				new Fields("TypeCode", "TypeCode")
			};
			this.pceb_TypeCode.SqlFiledName = "RangeSql";
			this.txt_LimitLower.DecimalType = "1003";
			this.txt_LimitUpper.DecimalType = "1003";
			this.rite_Amount.DecimalType = "1003";
			// Both grids get custom Enter handling that walks cells and appends a new row when
			// Enter is pressed past the last cell.
			this.gvRange1.KeyDown += new KeyEventHandler(this.FormKeyDown);
			this.gvRange2.KeyDown += new KeyEventHandler(this.gvRange2_KeyDown);
		}
		/// <summary>
		/// Enter moves from Value1 to Value2. From Value2 it moves to the next row, or on the last
		/// row calls Add to append one. If Add fails, for example because the sheet is no longer
		/// Hold, focus wraps to row 0. Focus then returns to Value1. Any exception is swallowed so
		/// a keystroke never surfaces an error.
		/// </summary>
		private void gvRange2_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (this.gvRange2.IsFocusedView && this.gvRange2.FocusedColumn != null)
					{
						int rowHandle = this.gvRange2.FocusedRowHandle;
						if (this.gvRange2.FocusedColumn.FieldName == "Value1")
						{
							this.gvRange2.FocusedColumn = this.gvRange2.Columns["Value2"];
						}
						else if (this.gvRange2.FocusedColumn.FieldName == "Value2")
						{
							if (!this.gvRange2.IsLastRow)
							{
								this.gvRange2.FocusedRowHandle = rowHandle + 1;
							}
							else if (this.Add())
							{
								this.gvRange2.MoveLast();
							}
							else
							{
								this.gvRange2.FocusedRowHandle = 0;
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
		/// Same Enter walk as gvRange2_KeyDown, but over the RangeName and TypeCode columns of the
		/// range grid.
		/// </summary>
		private void FormKeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (this.gvRange1.IsFocusedView && this.gvRange1.FocusedColumn != null)
					{
						int rowHandle = this.gvRange1.FocusedRowHandle;
						if (this.gvRange1.FocusedColumn.FieldName == "RangeName")
						{
							this.gvRange1.FocusedColumn = this.gvRange1.Columns["TypeCode"];
						}
						else if (this.gvRange1.FocusedColumn.FieldName == "TypeCode")
						{
							if (!this.gvRange1.IsLastRow)
							{
								this.gvRange1.FocusedRowHandle = rowHandle + 1;
							}
							else if (this.Add())
							{
								this.gvRange1.MoveLast();
							}
							else
							{
								this.gvRange1.FocusedRowHandle = 0;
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
		/// Compute gives DBNull when no row matches, which ToString turns into "", so an empty
		/// sheet yields 1. For example, DetailIDs 1, 2 and 5 yield 6.
		/// </summary>
		private int GetMaxID(string tableName, string filedname)
		{
			int max = 0;
			DataRowView header = (DataRowView)this.bsHeader.Current;
			object value = this.ds.Tables[tableName].Compute("max(" + filedname + ")", "SheetID = '" + header["SheetID"] + "'");
			if (value.ToString() != "")
			{
				max = Convert.ToInt32(value);
			}
			return max + 1;
		}
		/// <summary>
		/// The row goes to whichever grid has focus. New range rows start with RangeID and TypeID
		/// -1 and "*" names, which CheckOK later rejects until a range is picked. The result is
		/// true whenever the header exists and is Hold, even if neither grid is focused and nothing
		/// is added.
		/// </summary>
		public override bool Add()
		{
			try
			{
				if (this.bsHeader.Current != null)
				{
					DataRowView header = (DataRowView)this.bsHeader.Current;
					if (Convert.ToInt32(header["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
					{
						DataRow row;
						if (this.gcRange1.IsFocused)
						{
							row = this.ds.Tables["BRT_PromotionRang1"].NewRow();
							row["SheetID"] = header["SheetID"];
							// DetailID and ShowOrder are computed separately, so they can diverge
							// once rows have been deleted or imported.
							row["DetailID"] = this.GetMaxID("BRT_PromotionRang1", "DetailID");
							row["RangeID"] = -1;
							row["RangeName"] = "*";
							row["TypeID"] = -1;
							row["TypeCode"] = "*";
							row["TypeName"] = "*";
							row["Value"] = 0;
							row["ShowOrder"] = this.GetMaxID("BRT_PromotionRang1", "ShowOrder");
							this.ds.Tables["BRT_PromotionRang1"].Rows.Add(row);
							this.gvRange1.MoveLast();
						}
						else if (this.gcRange2.IsFocused)
						{
							row = this.ds.Tables["BRT_PromotionDiscount"].NewRow();
							row["SheetID"] = header["SheetID"];
							row["DetailID"] = this.GetMaxID("BRT_PromotionDiscount", "DetailID");
							row["Value1"] = 0;
							row["Value2"] = 0;
							row["ShowOrder"] = this.GetMaxID("BRT_PromotionDiscount", "ShowOrder");
							this.ds.Tables["BRT_PromotionDiscount"].Rows.Add(row);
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
		/// Unlike Add, it appends one placeholder row to each table regardless of focus, so a fresh
		/// sheet starts with a range row and a discount row.
		/// </summary>
		public override bool NewAdd()
		{
			try
			{
				if (this.bsHeader.Current != null)
				{
					DataRowView header = (DataRowView)this.bsHeader.Current;
					if (Convert.ToInt32(header["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
					{
						DataRow row = this.ds.Tables["BRT_PromotionRang1"].NewRow();
						row["SheetID"] = header["SheetID"];
						row["DetailID"] = this.GetMaxID("BRT_PromotionRang1", "DetailID");
						row["RangeID"] = -1;
						row["RangeName"] = "*";
						row["TypeID"] = -1;
						row["TypeCode"] = "*";
						row["TypeName"] = "*";
						row["Value"] = 0;
						row["ShowOrder"] = this.GetMaxID("BRT_PromotionRang1", "ShowOrder");
						this.ds.Tables["BRT_PromotionRang1"].Rows.Add(row);
						this.gvRange1.MoveLast();
						row = this.ds.Tables["BRT_PromotionDiscount"].NewRow();
						row["SheetID"] = header["SheetID"];
						row["DetailID"] = this.GetMaxID("BRT_PromotionDiscount", "DetailID");
						row["Value1"] = 0;
						row["Value2"] = 0;
						row["ShowOrder"] = this.GetMaxID("BRT_PromotionDiscount", "ShowOrder");
						this.ds.Tables["BRT_PromotionDiscount"].Rows.Add(row);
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
		/// Removes the current row of the focused grid only. It still returns true when neither
		/// grid has focus or the grid is empty; false means only that an exception occurred.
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
		/// <summary>
		/// flag true makes every header editor and detail column editable; false makes them all
		/// read-only.
		/// </summary>
		public override void SetControl(bool flag)
		{
			this.icbeDiscType.Properties.ReadOnly = !flag;
			this.icbeOperateType.Properties.ReadOnly = !flag;
			this.ce_IsEffect.Properties.ReadOnly = !flag;
			this.txt_LimitLower.Properties.ReadOnly = !flag;
			this.txt_LimitUpper.Properties.ReadOnly = !flag;
			this.icbeLimitCondition.Properties.ReadOnly = !flag;
			this.ce_GiftsMultiple.Properties.ReadOnly = !flag;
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
		/// Each rule shows a message and returns false at the first failure, so later rules assume
		/// the earlier ones passed.
		/// </summary>
		public override bool CheckOK()
		{
			DataRowView header = (DataRowView)this.bsHeader.Current;
			if (this.bsRange1.Count == 0)
			{
				MessageBox.Show("明细条目不能为空");
				return false;
			}
			DataTable rangeTable = this.ds.Tables["BRT_PromotionRang1"];
			// RangeID below zero marks a row still holding the -1 placeholder from Add or NewAdd.
			DataRow[] unselected = rangeTable.Select("SheetID = '" + header["SheetID"].ToString() + "' and RangeID < 0");
			if (unselected.Length > 0)
			{
				MessageBox.Show("存在未选择促销范围的条目");
				return false;
			}
			// A DiscTypeID of "-1" counts as no discount type chosen.
			if (header["DiscTypeID"].ToString() == "-1")
			{
				MessageBox.Show("请选择打折类型");
				return false;
			}
			DataRow[] ranges = rangeTable.Select("SheetID = '" + header["SheetID"].ToString() + "'");
			// Comparing each row with the next forces every row of the sheet to share one RangeID.
			// Rows whose RangeID is above 1 must also carry a chosen TypeID.
			for (int i = 0; i < ranges.Length; i++)
			{
				if (i <= ranges.Length - 2)
				{
					if (Convert.ToInt32(ranges[i]["RangeID"]) != Convert.ToInt32(ranges[i + 1]["RangeID"]))
					{
						MessageBox.Show("序号为[" + ranges[i]["ShowOrder"].ToString() + "," + ranges[i + 1]["ShowOrder"].ToString() + "]的条目，促销范围必须相同");
						return false;
					}
				}
				if (Convert.ToInt32(ranges[i]["RangeID"]) > 1 && Convert.ToInt32(ranges[i]["TypeID"]) == -1)
				{
					MessageBox.Show("序号为[" + ranges[i]["ShowOrder"].ToString() + "]的条目，未选择促销对象");
					return false;
				}
			}
			// Given one shared RangeID, this rejects RangeID 1 whenever there is more than one
			// row. For example, a single row with RangeID 1 passes, while two such rows fail.
			DataRow[] allRanges = rangeTable.Select("SheetID = '" + header["SheetID"].ToString() + "' and RangeID = 1");
			if (this.bsRange1.Count > 1 && allRanges.Length >= 1)
			{
				MessageBox.Show("在促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围");
				return false;
			}
			// Counts the distinct RangeID and TypeID pairs among this sheet's rows. Fewer distinct values than rows
			// means an object repeats: rows with TypeIDs 5, 5 and 7 give 2 distinct values for 3
			// rows and are rejected.
			rangeTable.DefaultView.RowFilter = "SheetID = " + header["SheetID"].ToString();
			DataTable distinctTypes = rangeTable.DefaultView.ToTable(true, new string[] { "RangeID", "TypeID" });
			rangeTable.DefaultView.RowFilter = "";
			if (distinctTypes.Rows.Count < this.bsRange1.Count)
			{
				MessageBox.Show("存在促销对象相同的条目");
				return false;
			}
			// The discount table needs at least one row, and every threshold (Value1) and
			// reduction (Value2) must be above zero.
			if (this.bsDisc.Count == 0)
			{
				MessageBox.Show("缺少满减明细");
				return false;
			}
			DataTable discountTable = this.ds.Tables["BRT_PromotionDiscount"];
			DataRow[] invalid = discountTable.Select("SheetID = '" + header["SheetID"].ToString() + "' and (Value1 <=0 or Value2 <=0)");
			if (invalid.Length > 0)
			{
				MessageBox.Show("满与减都要大于零");
				return false;
			}
			// After sorting by Value1, adjacent rows must have different thresholds and strictly
			// rising reductions. For example, (100, 10) and (200, 25) pass, while (100, 10) and
			// (200, 10) fail on the reduction.
			DataRow[] discounts = discountTable.Select("SheetID = " + header["SheetID"].ToString(), "Value1 ASC");
			for (int i = 0; i < discounts.Length; i++)
			{
				if (i < discounts.Length - 1)
				{
					if (Convert.ToDecimal(discounts[i]["Value1"]) == Convert.ToDecimal(discounts[i + 1]["Value1"]))
					{
						MessageBox.Show("在满中存在相同项");
						return false;
					}
				}
				if (discounts.Length - 1 != i)
				{
					if (Convert.ToDecimal(discounts[i]["Value2"]) >= Convert.ToDecimal(discounts[i + 1]["Value2"]))
					{
						MessageBox.Show("在‘减’中存在错误项，没满足‘满升序排列时，减必须也升序排列’");
						return false;
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Keeps the range group at half the control's width; the discount group is docked to fill
		/// the rest.
		/// </summary>
		private void F002C008_Resize(object sender, EventArgs e)
		{
			this.g1.Width = base.Width / 2;
		}
		/// <summary>
		/// The state comes from the host through DataSetChangeEvent, and the print dialog opens
		/// only when that state is neither 1 nor 2. With no handler attached, the state stays 0 and
		/// the dialog opens.
		/// </summary>
		public override void Print()
		{
			if (this.bsHeader.Current != null)
			{
				int state = 0;
				if (this.DataSetChangeEvent != null)
				{
					state = this.DataSetChangeEvent();
				}
				if (state != 2 && state != 1)
				{
					this.msgForm = new MessageBoxForm();
					this.msgForm.PrintEvents += new MessageBoxForm.PrintEvent(this.PrintEvent);
					this.msgForm.ShowDialog();
				}
			}
		}
		/// <summary>
		/// Any result other than Cancel is passed to PrintAndSetting as its enum integer value
		/// before the dialog closes.
		/// </summary>
		private void PrintEvent()
		{
			if (this.msgForm._DialogResult != MyDialogResult.Cancel)
			{
				this.PrintAndSetting(this.msgForm._DialogResult.GetHashCode());
				this.msgForm.Close();
			}
		}
		/// <summary>
		/// Option 0 raises PrintCount by one, treating DBNull as 0 so the first print stores 1, and
		/// saves through SaveDateEvent before printing. Other options print without touching the
		/// counter. The report receives the whole DataSet and the sheet ID.
		/// </summary>
		private void PrintAndSetting(int op)
		{
			DataRowView header = this.bsHeader.Current as DataRowView;
			if (op == 0)
			{
				int printCount = 0;
				if (!(header["PrintCount"] is DBNull))
				{
					printCount = Convert.ToInt32(header["PrintCount"]);
				}
				header["PrintCount"] = printCount + 1;
				if (this.SaveDateEvent != null)
				{
					this.SaveDateEvent();
				}
			}
			DevPrint.PrintDevReport(op, "R050.M020.R50028", new object[] { this.ds, header["SheetID"].ToString() });
		}
		/// <summary>
		/// The table name and report ID are kept even if the dialog is not answered Yes. On Yes,
		/// the template rows for that report build an ENName-to-CHName column map for the import
		/// window. That window is an MDI child whose import callback is importEvent.
		/// </summary>
		public override void SendFromCase()
		{
			if (this.bsHeader.Current != null)
			{
				F00908 dialog = new F00908();
				DialogResult result = dialog.ShowDialog();
				this.rangName = dialog.tableName;
				this.reportID = dialog.reportID;
				if (result == DialogResult.Yes)
				{
					MyHashTable columns = new MyHashTable();
					DataRow[] templateRows = ClientSys.User.DSReportTemplate.Tables[1].Select("ID='" + this.reportID + "'");
					foreach (DataRow templateRow in templateRows)
					{
						columns.Add(templateRow["ENName"].ToString(), templateRow["CHName"]);
					}
					this.frm = (P001.M070.F001)SheetManage.CreateInstance("P001.DLL", "P001.M070.F001", new object[] { columns });
					if (this.frm != null)
					{
						this.frm.importEvent += new P001.M070.F001.ImportEvent(this.importEvent);
						this.frm.MdiParent = ClientSys.User.ParentForm;
						this.frm.Show();
					}
				}
			}
		}
		/// <summary>
		/// Each source row becomes a new row in the chosen table with a fresh DetailID and
		/// ShowOrder. GetMaxID sees the rows already added in this loop, so the numbers keep
		/// rising. Columns missing from the source are simply left unset on the new row.
		/// </summary>
		private void importEvent(DataTable dt)
		{
			int imported = 0;
			this.importedRows.Clear();
			try
			{
				if (dt.Rows.Count > 0 && dt.Columns.Count > 0)
				{
					DataRowView header = (DataRowView)this.bsHeader.Current;
					foreach (DataRow source in dt.Rows)
					{
						if (this.rangName == "BRT_PromotionRang1")
						{
							// For range imports the code is looked up first, so htRang holds its
							// entry before the lookup below.
							this.GetRang(source["RangeCode"].ToString());
						}
						DataRow row = this.ds.Tables[this.rangName].NewRow();
						row["SheetID"] = header["SheetID"];
						row["DetailID"] = this.GetMaxID(this.rangName, "DetailID");
						object[] rang = null;
						if (dt.Columns.Contains("RangeCode"))
						{
							rang = this.htRang[source["RangeCode"].ToString()] as object[];
							if (rang != null)
							{
								row["RangeID"] = rang[0] == null ? (object)(-1) : rang[0];
								row["RangeName"] = rang[2] == null ? (object)(-1) : rang[2];
							}
							else
							{
								row["RangeID"] = -1;
								row["RangeName"] = "";
							}
						}
						if (dt.Columns.Contains("TypeCode"))
						{
							string[] type = null;
							if (rang != null)
							{
								// The type lookup only works when the range entry has a type
								// table, which GetRang builds only for ranges with a non-empty
								// RangeSql; otherwise TypeID falls back to -1.
								Hashtable types = rang[3] as Hashtable;
								if (types != null)
								{
									type = types[source["TypeCode"].ToString()] as string[];
								}
							}
							if (type != null)
							{
								row["TypeID"] = type[0] == null ? "-1" : type[0];
								row["TypeCode"] = type[1] == null ? "" : type[1];
								row["TypeName"] = type[2] == null ? "" : type[2];
							}
							else
							{
								row["TypeID"] = -1;
								row["TypeCode"] = "";
								row["TypeName"] = "";
							}
						}
						if (dt.Columns.Contains("Value1"))
						{
							// Blank source values default to "0" for Value1 and "100" for Value2.
							row["Value1"] = source["Value1"].ToString() == "" ? "0" : source["Value1"].ToString();
						}
						if (dt.Columns.Contains("Value2"))
						{
							row["Value2"] = source["Value2"].ToString() == "" ? "100" : source["Value2"].ToString();
						}
						row["ShowOrder"] = this.GetMaxID(this.rangName, "ShowOrder");
						this.ds.Tables[this.rangName].Rows.Add(row);
						this.importedRows.Add(row);
						imported++;
					}
					// After every row is added, the import window closes, the sheet saves through
					// SaveDateEvent, and a success message shows.
					this.frm.Close();
					if (this.SaveDateEvent != null)
					{
						this.SaveDateEvent();
					}
					MessageBox.Show("导入成功！", "系统提示");
				}
			}
			catch
			{
				// The count passed is how many rows were already added, raised to 1 when none
				// were. For example, a failure on the third source row reports 2.
				this.RollBack(imported == 0 ? imported + 1 : imported);
			}
		}
		/// <summary>
		/// Removes only the unsaved rows added by this import; other edits in the table stay.
		/// </summary>
		private void RollBack(int rows)
		{
			RemoveImported(this.ds.Tables[this.rangName], this.importedRows);
			MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
		}
		/// <summary>
		/// Fetches the range matching the code, with single quotes doubled in the literal. Each
		/// RangeCode is cached once; if the range has a RangeSql, that query's rows are merged in
		/// as a second table and indexed by TypeCode. The first row for each TypeCode wins, and the
		/// local DataSet is cleared at the end.
		/// </summary>
		private void GetRang(string RangeCode)
		{
			string sql = "Select RangeID,RangeCode,RangeName,RangeSql from BD_Rang where RangeCode='" + RangeCode.Replace("'", "''") + "'";
			DataSet result = this.da.DataSetLoad(ClientSys.User.HostName, "Rang", sql);
			foreach (DataRow rangRow in result.Tables[0].Rows)
			{
				if (!this.htRang.ContainsKey(rangRow["RangeCode"]))
				{
					object[] rang = new object[4];
					rang[0] = rangRow["RangeID"].ToString();
					rang[1] = rangRow["RangeCode"].ToString();
					rang[2] = rangRow["RangeName"].ToString();
					this.htRang.Add(rangRow["RangeCode"], rang);
					if (rangRow["RangeSql"].ToString() != "")
					{
						result.Merge(this.da.DataSetLoad(ClientSys.User.HostName, "Type", rangRow["RangeSql"].ToString()));
						Hashtable types = new Hashtable();
						foreach (DataRow typeRow in result.Tables[1].Rows)
						{
							if (!types.ContainsKey(typeRow["TypeCode"]))
							{
								types.Add(typeRow["TypeCode"], new string[] { typeRow["TypeID"].ToString(), typeRow["TypeCode"].ToString(), typeRow["TypeName"].ToString() });
							}
						}
						rang[3] = types;
					}
				}
			}
			result.Clear();
		}
		/// <summary>
		/// Creates and lays out the header panel, the two grids and their editors. InitDate relies
		/// on every control existing once this returns.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P050.M020.F002C008));
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.icbeOperateType = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.ce_GiftsMultiple = new DevExpress.XtraEditors.CheckEdit();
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
			this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
			this.colValue2 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ce_GiftsMultiple.Properties)).BeginInit();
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
			((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.icbeOperateType);
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Controls.Add(this.ce_GiftsMultiple);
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
			this.icbeOperateType.Location = new System.Drawing.Point(345, 6);
			this.icbeOperateType.Name = "icbeOperateType";
			this.icbeOperateType.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.icbeOperateType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.icbeOperateType.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.icbeOperateType.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.icbeOperateType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.icbeOperateType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {new DevExpress.XtraEditors.Controls.ImageComboBoxItem("不限制经营类型", -1, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("仅对购销商品有效", 0, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("仅对联营商品有效", 1, -1)});
			this.icbeOperateType.Size = new System.Drawing.Size(130, 21);
			this.icbeOperateType.TabIndex = 51;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(285, 9);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(60, 14);
			this.labelControl1.TabIndex = 52;
			this.labelControl1.Text = "经营类型：";
			// 
			// ce_GiftsMultiple
			// 
			this.ce_GiftsMultiple.Location = new System.Drawing.Point(666, 7);
			this.ce_GiftsMultiple.Name = "ce_GiftsMultiple";
			this.ce_GiftsMultiple.Properties.Caption = "倍数";
			this.ce_GiftsMultiple.Size = new System.Drawing.Size(57, 19);
			this.ce_GiftsMultiple.TabIndex = 48;
			// 
			// ce_IsEffect
			// 
			this.ce_IsEffect.Location = new System.Drawing.Point(514, 7);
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
			this.icbeDiscType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.icbeDiscType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {new DevExpress.XtraEditors.Controls.ImageComboBoxItem("折扣金额", 2, -1)});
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
			this.txt_LimitUpper.TabIndex = 55;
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
			this.txt_LimitLower.TabIndex = 56;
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
			this.icbeLimitCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.icbeLimitCondition.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售数量", 1, -1), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售金额", 2, -1)});
			this.icbeLimitCondition.Size = new System.Drawing.Size(100, 21);
			this.icbeLimitCondition.TabIndex = 57;
			// 
			// labelControl15
			// 
			this.labelControl15.Location = new System.Drawing.Point(319, 9);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(18, 14);
			this.labelControl15.TabIndex = 52;
			this.labelControl15.Text = "<=";
			// 
			// labelControl14
			// 
			this.labelControl14.Location = new System.Drawing.Point(201, 9);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new System.Drawing.Size(18, 14);
			this.labelControl14.TabIndex = 53;
			this.labelControl14.Text = "<=";
			// 
			// labelControl12
			// 
			this.labelControl12.Location = new System.Drawing.Point(17, 9);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(84, 14);
			this.labelControl12.TabIndex = 54;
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
			this.g1.Size = new System.Drawing.Size(516, 805);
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
			this.gcRange1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.pceb_RangeName, this.pceb_TypeCode});
			this.gcRange1.Size = new System.Drawing.Size(512, 782);
			this.gcRange1.TabIndex = 10;
			this.gcRange1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.gvRange1});
			// 
			// gvRange1
			// 
			this.gvRange1.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gvRange1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gvRange1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {this.colRangeName, this.colTypeCode, this.colTypeName});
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
			this.pceb_RangeName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.pceb_RangeName.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
			this.pceb_RangeName.DataMember = "";
			this.pceb_RangeName.FieldsList = null;
			this.pceb_RangeName.FilterString = "";
			this.pceb_RangeName.InitDataset = null;
			this.pceb_RangeName.IsQuery = false;
			this.pceb_RangeName.Name = "pceb_RangeName";
			this.pceb_RangeName.PopupSizeable = false;
			this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.Rang;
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
			this.pceb_TypeCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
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
			this.g2.Controls.Add(this.gcRange2);
			this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.g2.Location = new System.Drawing.Point(516, 32);
			this.g2.Name = "g2";
			this.g2.Size = new System.Drawing.Size(1340, 805);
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
			this.gcRange2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.rite_Amount});
			this.gcRange2.Size = new System.Drawing.Size(1336, 782);
			this.gcRange2.TabIndex = 11;
			this.gcRange2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.gvRange2});
			// 
			// gvRange2
			// 
			this.gvRange2.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gvRange2.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gvRange2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {this.colValue1, this.colValue2});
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
			this.colValue2.Caption = "减";
			this.colValue2.ColumnEdit = this.rite_Amount;
			this.colValue2.FieldName = "Value2";
			this.colValue2.Name = "colValue2";
			this.colValue2.Visible = true;
			this.colValue2.VisibleIndex = 1;
			this.colValue2.Width = 489;
			// 
			// F002C008
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.g2);
			this.Controls.Add(this.g1);
			this.Controls.Add(this.panelControl2);
			this.Controls.Add(this.panelControl1);
			this.Name = "F002C008";
			this.Size = new System.Drawing.Size(1856, 872);
			this.Resize += new System.EventHandler(this.F002C008_Resize);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ce_GiftsMultiple.Properties)).EndInit();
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
			((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Disposes the designer container's components before the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
