/*
 * Lets the user pick bundled goods for a set of promotion targets, and how many of each to take,
 * within a cap for each target. The constructor copies the target rows into a local DataSet. It
 * then loads the matching goods from View_GoodsCode through the remote data access object, adds
 * working columns, and binds the targets to the top grid and the goods to the bottom grid. Moving
 * between targets refilters the goods grid, and each quantity edit is capped against the current
 * target and priced by the discount type. On OK, the goods rows with a positive quantity are left
 * in GS for the caller.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace P050.M010
{
	public class F020 : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraGrid.GridControl gc_Code;
		private DevExpress.XtraGrid.Views.Grid.GridView gv_Code;

		/// <summary>
		/// Remote data access, created in the data constructor and used once, to load
		/// View_GoodsCode.
		/// </summary>
		private RemotingUtility.IRDataAccess da = null;
		/// <summary>
		/// Holds two tables: BindT, the promotion targets passed in, and View_GoodsCode, the goods
		/// loaded for them. Both grids bind to this one DataSet through the two binding sources.
		/// </summary>
		private DataSet ds = new DataSet();
		private BindingSource bsMain = new BindingSource();
		private BindingSource bsDetail = new BindingSource();
		private DevExpress.XtraGrid.GridControl gc_Bind;
		private DevExpress.XtraGrid.Views.Grid.GridView gv_Bind;
		/// <summary>
		/// Number of sets; it multiplies each target's UnitRatio to give that target's cap.
		/// </summary>
		private int setCount = 1;
		/// <summary>
		/// Chooses how Amount and DiscountAmount are computed: 1 treats Value as a percentage, 2 as
		/// a per-unit reduction, 3 as the unit price. Any other value leaves both columns
		/// untouched.
		/// </summary>
		private int DiscTypeID = 1;
		private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
		private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
		private DevExpress.XtraGrid.Columns.GridColumn colPrice;
		private DevExpress.XtraGrid.Columns.GridColumn colGoodsCode;
		private DevExpress.XtraGrid.Columns.GridColumn colColor;
		private DevExpress.XtraGrid.Columns.GridColumn colSizeCode;
		private DevExpress.XtraGrid.Columns.GridColumn colQuantity1;
		/// <summary>
		/// Set while GridColumnChanged writes to the row, because those writes raise ColumnChanged
		/// again and would otherwise recurse.
		/// </summary>
		private bool recalculating = false;

		/// <summary>
		/// Null until OK is clicked; then holds the goods rows with Quantity above zero, for the
		/// caller to read after the dialog returns.
		/// </summary>
		public System.Data.DataRow[] GS = null;
		private DevExpress.XtraEditors.SimpleButton btn_OK;
		private DevExpress.XtraEditors.SimpleButton btn_Cancel;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
		private P001.M080.RepositoryItemTextEditDecimal rite_Price;
		private P001.M080.RepositoryItemTextEditDecimal rite_Quantity1;
		private System.Windows.Forms.ImageList imageList1;
		private P001.M080.RepositoryItemTextEditDecimal rite_Price1;
		private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
		private DevExpress.XtraGrid.Columns.GridColumn colPrice1;
		private DevExpress.XtraGrid.Columns.GridColumn colRangName;
		private DevExpress.XtraGrid.Columns.GridColumn colPromotQuantity;
		private DevExpress.XtraGrid.Columns.GridColumn colAmount;
		private DevExpress.XtraGrid.Columns.GridColumn colDiscountAmount;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Loads no data and binds nothing; only the data constructor fills the grids.
		/// </summary>
		public F020()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The settings on rite_Quantity, rite_Price and the summary format must come after
		/// InitializeComponent, which would otherwise reset DecimalType to an empty string.
		/// Tables[0] is the merged target table only while the DataSet is still empty, so the merge
		/// has to come first.
		/// </summary>
		public F020(DataRow[] drBind, int setCount, int DiscTypeID)
		{
			InitializeComponent();
			this.setCount = setCount;
			this.DiscTypeID = DiscTypeID;
			ds.Merge(drBind);
			ds.Tables[0].TableName = "BindT";
			 this.rite_Quantity.DecimalType = "1001";
			this.rite_Price.DecimalType = "1002";
			this.colQuantity1.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat("1001");
			da = ClientSys.User.RemotingFactory.CreatePDataAccess();
			InitSearch();
		}

		
		/// <summary>
		/// If the load or the table setup throws, the exception is swallowed. The form then opens
		/// with only whatever binding was set up before the failure.
		/// </summary>
		private void InitSearch()
		{
			try
			{
				string sql = GetSQL();
				ds.Merge(da.DataSetLoad(ClientSys.User.HostName,"View_GoodsCode",sql));
				CreateTable();
			}
			catch
			{
			
			}
		}

		
		private string GetSQL()
		{
			string currSql = "";
			string currTypeID = "";
			// Builds a comma list of target TypeIDs and skips any that do not parse as a long.
			// Example: TypeIDs 5, "x", 7 give "5,7", so with range code B the query ends in "and
			// BrandID in (5,7)". The "1=1" lets each filter be appended with " and".
			for(int i=0; i<ds.Tables["BindT"].Rows.Count; i++)
			{
				long typeID;
				if(!long.TryParse(ds.Tables["BindT"].Rows[i]["TypeID"].ToString(), out typeID))
				{
					continue;
				}
				if(currTypeID == "")
				{
					currTypeID = typeID.ToString();
				}
				else
				{
					currTypeID = currTypeID + "," + typeID.ToString();
				}
			}
			currSql = "select * from View_GoodsCode where 1=1";
			// The range code is read from the first target row only, so all targets passed in are
			// taken to share one range code. A code outside the listed ones (A, all goods) adds no
			// filter.
			string RangeCode = ds.Tables["BindT"].Rows[0]["RangeCode"].ToString();
			if(RangeCode == "B")
			{
				currSql = currSql + " and BrandID in (" + currTypeID + ")";
			}
			else if(RangeCode == "C")
			{
				currSql = currSql + " and BBTypeID in (" + currTypeID + ")";
			}
			else if(RangeCode == "D")
			{
				currSql = currSql + " and BMTypeID in (" + currTypeID + ")";
			}
			else if(RangeCode == "E")
			{
				currSql = currSql + " and BSMTypeID in (" + currTypeID + ")";
			}
			else if(RangeCode == "E1")
			{
				currSql = currSql + " and PostSeasonID in (" + currTypeID + ")";
			}
			else if(RangeCode == "E2")
			{
				currSql = currSql + " and DecadeID in (" + currTypeID + ")";
			}
			else if(RangeCode == "E3")
			{
				currSql = currSql + " and GenderID in (" + currTypeID + ")";
			}
			else if(RangeCode == "F")
			{
				currSql = currSql + " and GoodsID in (" + currTypeID + ")";
			}
			else if(RangeCode == "G")
			{
				currSql = currSql + " and RelID in (" + currTypeID + ")";
			}
			else if(RangeCode == "S")
			{
				currSql = currSql + " and GoodsGroupID in (" + currTypeID + ")";
			}
			return currSql;
		}
		
		/// <summary>
		/// Must run after View_GoodsCode has been loaded, since it adds columns to that table. On
		/// BindT, Quantity is the cap; on View_GoodsCode it is the chosen amount and is the only
		/// editable column in either grid.
		/// </summary>
		private void CreateTable()
		{
			DataColumn newColumn = new DataColumn();
			newColumn.ColumnName = "Quantity";
			newColumn.DefaultValue = 0;
			newColumn.DataType = typeof(Decimal);
			ds.Tables["BindT"].Columns.Add(newColumn);

			DataColumn newColumn1 = new DataColumn();
			newColumn1.ColumnName = "Quantity";
			newColumn1.DefaultValue = 0;
			newColumn1.DataType = typeof(Decimal);
			ds.Tables["View_GoodsCode"].Columns.Add(newColumn1);

			DataColumn newColumn2 = new DataColumn();
			newColumn2.ColumnName = "Amount";
			newColumn2.DefaultValue = 0;
			newColumn2.DataType = typeof(Decimal);
			ds.Tables["View_GoodsCode"].Columns.Add(newColumn2);

			DataColumn newColumn3 = new DataColumn();
			newColumn3.ColumnName = "DiscountAmount";
			newColumn3.DefaultValue = 0;
			newColumn3.DataType = typeof(Decimal);
			ds.Tables["View_GoodsCode"].Columns.Add(newColumn3);

			
			DataColumn newColumn4 = new DataColumn();
			newColumn4.ColumnName = "IsSelected";
			newColumn4.DefaultValue = false;
			newColumn4.DataType = typeof(Boolean);
			ds.Tables["View_GoodsCode"].Columns.Add(newColumn4);

			bsMain.DataSource = ds;
			bsMain.DataMember = "BindT";
			gc_Bind.DataSource = bsMain;

			bsDetail.DataSource = ds;
			bsDetail.DataMember = "View_GoodsCode";
			gc_Code.DataSource = bsDetail;

			for(int i=0; i<ds.Tables["BindT"].Rows.Count; i++)
			{
				// Each target's maximum is its UnitRatio times setCount. Example: UnitRatio 2 and setCount 3
				// give a cap of 6.
				ds.Tables["BindT"].Rows[i]["Quantity"] = Convert.ToDecimal(ds.Tables["BindT"].Rows[i]["UnitRatio"]) * setCount;
			}

			bsMain.PositionChanged +=new EventHandler(bsMain_PositionChanged);
			// Called by hand so that the goods grid is filtered to the first target as soon as the
			// form opens.
			bsMain_PositionChanged(bsMain, EventArgs.Empty);
			// Subscribed last, so the column additions and cap writes above run without the
			// handler.
			ds.Tables["View_GoodsCode"].ColumnChanged +=new DataColumnChangeEventHandler(GridColumnChanged);
		}

		private void GridColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try
			{
				if(!recalculating)
				{
					recalculating = true;
					// Only quantity edits are handled. The Amount and DiscountAmount writes below
					// re-enter the handler, but recalculating makes them pass straight through.
					if(e.Column.ColumnName == "Quantity")
					{
						DataRowView drv = (DataRowView)bsMain.Current;
						string RangeCode = ds.Tables["BindT"].Rows[0]["RangeCode"].ToString();
						string filter = "";
						if(RangeCode == "B")
						{
							filter = "BrandID = " + drv["TypeID"].ToString();
						}
						else if(RangeCode == "C")
						{
							filter = "BBTypeID = " + drv["TypeID"].ToString();
						}
						else if(RangeCode == "D")
						{
							filter = "BMTypeID = " + drv["TypeID"].ToString();
						}
						else if(RangeCode == "E")
						{
							filter = "BSMTypeID = " + drv["TypeID"].ToString();
						}
						else if(RangeCode == "E1")
						{
							filter = "PostSeasonID = " + drv["TypeID"].ToString();
						}
						else if(RangeCode == "E2")
						{
							filter = "DecadeID = " + drv["TypeID"].ToString();
						}
						else if(RangeCode == "E3")
						{
							filter = "GenderID = " + drv["TypeID"].ToString();
						}
						else if(RangeCode == "F")
						{
							filter = "GoodsID = " + drv["TypeID"].ToString();
						}
						else if(RangeCode == "G")
						{
							filter = "RelID = " + drv["TypeID"].ToString();
						}
						else if(RangeCode == "S")
						{
							filter = "GoodsGroupID = " + drv["TypeID"].ToString();
						}
					
						// Sums every goods row of the current target, including the value just
						// entered. With an unknown range code the filter is empty, so the whole
						// table is summed.
						object rows = ds.Tables["View_GoodsCode"].Compute("sum(Quantity)",filter);
						if(Convert.ToDecimal(rows)>Convert.ToDecimal(drv["Quantity"]))
						{
							// Cuts this row by the excess over the cap. Example: cap 6, other rows
							// total 4, user enters 5: the sum is 9 and the excess 3, so the row
							// becomes 2.
							e.Row["Quantity"] = Convert.ToDecimal(e.Row["Quantity"]) - (Convert.ToDecimal(rows) - Convert.ToDecimal(drv["Quantity"]));
						}
						// If the other rows already use up the cap, the cut above can go below
						// zero, so the quantity is floored at 0.
						if(Convert.ToDecimal(e.Row["Quantity"]) < 0)
						{
							e.Row["Quantity"] = 0;
						}

						decimal value = Convert.ToDecimal(drv["Value"]);
						// Example with Price 200 and Quantity 2: Value 80 gives Amount 320 and
						// DiscountAmount 80. Under type 2, Value 30 gives 340 and 60. Under type
						// 3, Value 50 gives 100 and 300.
						if(DiscTypeID == 1)
						{
							e.Row["Amount"] = Convert.ToDecimal(e.Row["Price"]) * Convert.ToDecimal(e.Row["Quantity"]) * value / 100;
							e.Row["DiscountAmount"] = Convert.ToDecimal(e.Row["Price"]) * Convert.ToDecimal(e.Row["Quantity"]) * (100 - value)  / 100;
						}
						else if(DiscTypeID == 2)
						{
							e.Row["Amount"] = (Convert.ToDecimal(e.Row["Price"]) - value) * Convert.ToDecimal(e.Row["Quantity"]);
							e.Row["DiscountAmount"] = value * Convert.ToDecimal(e.Row["Quantity"]);
						}
						else if(DiscTypeID == 3)
						{
							e.Row["Amount"] = value * Convert.ToDecimal(e.Row["Quantity"]);
							e.Row["DiscountAmount"] = (Convert.ToDecimal(e.Row["Price"]) - value) * Convert.ToDecimal(e.Row["Quantity"]);
						}
					}
					recalculating = false;
				}
				e.Row.EndEdit();
			}
			catch
			{
				// Resets the flag so that a failed edit does not block all later recalculation.
				recalculating = false;
			}
		}

		/// <summary>
		/// Shows only the goods belonging to the selected target. An unknown range code leaves the
		/// filter empty and shows all goods.
		/// </summary>
		private void bsMain_PositionChanged(object sender, EventArgs e)
		{
			DataRowView drv = (DataRowView)bsMain.Current;
			string RangeCode = ds.Tables["BindT"].Rows[0]["RangeCode"].ToString();
			string filter = "";
			if(RangeCode == "B")
			{
				filter = "BrandID = " + drv["TypeID"].ToString();
			}
			else if(RangeCode == "C")
			{
				filter = "BBTypeID = " + drv["TypeID"].ToString();
			}
			else if(RangeCode == "D")
			{
				filter = "BMTypeID = " + drv["TypeID"].ToString();
			}
			else if(RangeCode == "E")
			{
				filter = "BSMTypeID = " + drv["TypeID"].ToString();
			}
			else if(RangeCode == "E1")
			{
				filter = "PostSeasonID = " + drv["TypeID"].ToString();
			}
			else if(RangeCode == "E2")
			{
				filter = "DecadeID = " + drv["TypeID"].ToString();
			}
			else if(RangeCode == "E3")
			{
				filter = "GenderID = " + drv["TypeID"].ToString();
			}
			else if(RangeCode == "F")
			{
				filter = "GoodsID = " + drv["TypeID"].ToString();
			}
			else if(RangeCode == "G")
			{
				filter = "RelID = " + drv["TypeID"].ToString();
			}
			else if(RangeCode == "S")
			{
				filter = "GoodsGroupID = " + drv["TypeID"].ToString();
			}
			bsDetail.Filter = filter;
			
		}

		
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			if(CheckOK())
			{
				// CheckOK has already required at least one such row, so this normally ends in OK.
				GS = ds.Tables["View_GoodsCode"].Select("Quantity > 0");
				if(GS.Length > 0)
				{
					this.DialogResult = DialogResult.OK;
				}
				else
				{
					this.DialogResult = DialogResult.Cancel;
				}
			}
		}

		/// <summary>
		/// Shows a message and returns false when no goods row has a positive quantity. Any
		/// exception also returns false, which keeps the dialog open.
		/// </summary>
		private bool CheckOK()
		{	
			try
			{
			DataRow[] rows = ds.Tables["View_GoodsCode"].Select("Quantity > 0");
			if(rows.Length == 0)
			{
				MessageBox.Show("未选择赠品");
				return false;
			}
			return true;
			}
			catch
			{
				return false;
			}
		}

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Paints yellow every cell of a goods row that has a positive quantity.
		/// </summary>
		private void gv_Code_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			DataRow currRow = gv_Code.GetDataRow(e.RowHandle);
			if(Convert.ToDecimal(currRow["Quantity"]) > 0)
			{
				e.Appearance.BackColor = Color.Yellow;
				e.Appearance.ForeColor = Color.Black;
			}
			else
			{
				e.Appearance.BackColor = Color.White;
				e.Appearance.ForeColor = Color.Black;
			}
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Besides layout, this sets all grid columns read-only except the goods Quantity column,
		/// and gives Amount, DiscountAmount and Quantity footer sums in the goods grid.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P050.M010.F020));
			this.gc_Code = new DevExpress.XtraGrid.GridControl();
			this.gv_Code = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colGoodsCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSizeCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colQuantity1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rite_Quantity1 = new P001.M080.RepositoryItemTextEditDecimal();
			this.colPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rite_Price1 = new P001.M080.RepositoryItemTextEditDecimal();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
			this.gc_Bind = new DevExpress.XtraGrid.GridControl();
			this.gv_Bind = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colPromotQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
			this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rite_Price = new P001.M080.RepositoryItemTextEditDecimal();
			this.colRangName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
			this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDiscountAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.gc_Code)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_Code)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Quantity1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Price1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gc_Bind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_Bind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.SuspendLayout();
			this.gc_Code.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gc_Code.EmbeddedNavigator.Name = "";
			this.gc_Code.Location = new System.Drawing.Point(0, 151);
			this.gc_Code.MainView = this.gv_Code;
			this.gc_Code.Name = "gc_Code";
			this.gc_Code.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																											this.rite_Quantity1,
																											this.rite_Price1,
																											this.rite_Amount});
			this.gc_Code.Size = new System.Drawing.Size(671, 193);
			this.gc_Code.TabIndex = 1;
			this.gc_Code.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																								   this.gv_Code});
            this.gv_Code.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Code.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Code.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																						   this.colGoodsCode,
																						   this.colColor,
																						   this.colSizeCode,
																						   this.colQuantity1,
																						   this.colPrice1,
																						   this.colAmount,
																						   this.colDiscountAmount});
			this.gv_Code.GridControl = this.gc_Code;
			this.gv_Code.Images = this.imageList1;
			this.gv_Code.Name = "gv_Code";
			this.gv_Code.OptionsView.ShowFooter = true;
			this.gv_Code.OptionsView.ShowGroupPanel = false;
			this.gv_Code.OptionsView.ShowIndicator = false;
			this.gv_Code.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gv_Code_CustomDrawCell);
			this.colGoodsCode.Caption = "款号";
			this.colGoodsCode.FieldName = "GoodsCode";
			this.colGoodsCode.Name = "colGoodsCode";
			this.colGoodsCode.OptionsColumn.ReadOnly = true;
			this.colGoodsCode.Visible = true;
			this.colGoodsCode.VisibleIndex = 0;
			this.colGoodsCode.Width = 110;
			this.colColor.Caption = "颜色";
			this.colColor.FieldName = "Color";
			this.colColor.Name = "colColor";
			this.colColor.OptionsColumn.ReadOnly = true;
			this.colColor.Visible = true;
			this.colColor.VisibleIndex = 1;
			this.colColor.Width = 110;
			this.colSizeCode.Caption = "尺码";
			this.colSizeCode.FieldName = "GSName";
			this.colSizeCode.Name = "colSizeCode";
			this.colSizeCode.OptionsColumn.ReadOnly = true;
			this.colSizeCode.Visible = true;
			this.colSizeCode.VisibleIndex = 2;
			this.colSizeCode.Width = 110;
			this.colQuantity1.Caption = "促销数量";
			this.colQuantity1.ColumnEdit = this.rite_Quantity1;
			this.colQuantity1.FieldName = "Quantity";
			this.colQuantity1.Name = "colQuantity1";
			this.colQuantity1.SummaryItem.FieldName = "PromotQuantity";
			this.colQuantity1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colQuantity1.Visible = true;
			this.colQuantity1.VisibleIndex = 4;
			this.colQuantity1.Width = 85;
			this.rite_Quantity1.Appearance.Options.UseTextOptions = true;
			this.rite_Quantity1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			
			this.rite_Quantity1.AutoHeight = false;
			this.rite_Quantity1.DecimalType = "";
			this.rite_Quantity1.Dot = -1;
			this.rite_Quantity1.Mask.EditMask = "f2";
			this.rite_Quantity1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.rite_Quantity1.Mask.UseMaskAsDisplayFormat = true;
			this.rite_Quantity1.MaskType = "f";
			this.rite_Quantity1.Name = "rite_Quantity1";
			this.rite_Quantity1.Rounding = "A";
			this.colPrice1.Caption = "单价";
			this.colPrice1.ColumnEdit = this.rite_Price1;
			this.colPrice1.FieldName = "Price";
			this.colPrice1.Name = "colPrice1";
			this.colPrice1.OptionsColumn.ReadOnly = true;
			this.colPrice1.Visible = true;
			this.colPrice1.VisibleIndex = 3;
			this.colPrice1.Width = 85;
			this.rite_Price1.Appearance.Options.UseTextOptions = true;
			this.rite_Price1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			
			this.rite_Price1.AutoHeight = false;
			this.rite_Price1.DecimalType = "";
			this.rite_Price1.Dot = -1;
			this.rite_Price1.Mask.EditMask = "f2";
			this.rite_Price1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.rite_Price1.Mask.UseMaskAsDisplayFormat = true;
			this.rite_Price1.MaskType = "f";
			this.rite_Price1.Name = "rite_Price1";
			this.rite_Price1.Rounding = "A";
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "");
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
			this.gc_Bind.Dock = System.Windows.Forms.DockStyle.Top;
			this.gc_Bind.EmbeddedNavigator.Name = "";
			this.gc_Bind.Location = new System.Drawing.Point(0, 0);
			this.gc_Bind.MainView = this.gv_Bind;
			this.gc_Bind.Name = "gc_Bind";
			this.gc_Bind.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																											this.rite_Quantity,
																											this.rite_Price});
			this.gc_Bind.Size = new System.Drawing.Size(671, 151);
			this.gc_Bind.TabIndex = 1;
			this.gc_Bind.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																								   this.gv_Bind});
            this.gv_Bind.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Bind.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Bind.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																						   this.colPromotQuantity,
																						   this.colTypeName,
																						   this.colQuantity,
																						   this.colPrice,
																						   this.colRangName});
			this.gv_Bind.GridControl = this.gc_Bind;
			this.gv_Bind.Name = "gv_Bind";
			this.gv_Bind.OptionsView.ShowGroupPanel = false;
			this.gv_Bind.OptionsView.ShowIndicator = false;
			this.colPromotQuantity.Caption = "最大赠量";
			this.colPromotQuantity.ColumnEdit = this.rite_Quantity;
			this.colPromotQuantity.FieldName = "Quantity";
			this.colPromotQuantity.Name = "colPromotQuantity";
			this.colPromotQuantity.OptionsColumn.ReadOnly = true;
			this.colPromotQuantity.Visible = true;
			this.colPromotQuantity.VisibleIndex = 3;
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
			this.colTypeName.Caption = "促销对象";
			this.colTypeName.FieldName = "TypeName";
			this.colTypeName.Name = "colTypeName";
			this.colTypeName.OptionsColumn.ReadOnly = true;
			this.colTypeName.Visible = true;
			this.colTypeName.VisibleIndex = 1;
			this.colQuantity.Caption = "单位比例";
			this.colQuantity.ColumnEdit = this.rite_Quantity;
			this.colQuantity.FieldName = "UnitRatio";
			this.colQuantity.Name = "colQuantity";
			this.colQuantity.OptionsColumn.ReadOnly = true;
			this.colQuantity.Visible = true;
			this.colQuantity.VisibleIndex = 2;
			this.colPrice.Caption = "扣率/金额";
			this.colPrice.ColumnEdit = this.rite_Price;
			this.colPrice.FieldName = "Value";
			this.colPrice.Name = "colPrice";
			this.colPrice.OptionsColumn.ReadOnly = true;
			this.colPrice.Visible = true;
			this.colPrice.VisibleIndex = 4;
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
			this.colRangName.Caption = "促销范围";
			this.colRangName.FieldName = "RangeName";
			this.colRangName.Name = "colRangName";
			this.colRangName.OptionsColumn.ReadOnly = true;
			this.colRangName.Visible = true;
			this.colRangName.VisibleIndex = 0;
			this.btn_OK.Location = new System.Drawing.Point(348, 4);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 3;
			this.btn_OK.Text = "确定";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			this.btn_Cancel.Location = new System.Drawing.Point(527, 4);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "取消";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			this.panelControl2.Controls.Add(this.btn_OK);
			this.panelControl2.Controls.Add(this.btn_Cancel);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl2.Location = new System.Drawing.Point(0, 344);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(671, 30);
			this.panelControl2.TabIndex = 4;
			this.panelControl2.Text = "panelControl2";
			this.colAmount.Caption = "金额小计";
			this.colAmount.ColumnEdit = this.rite_Amount;
			this.colAmount.FieldName = "Amount";
			this.colAmount.Name = "colAmount";
			this.colAmount.OptionsColumn.ReadOnly = true;
			this.colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colAmount.Visible = true;
			this.colAmount.VisibleIndex = 5;
			this.colAmount.Width = 85;
			this.colDiscountAmount.Caption = "折扣金额";
			this.colDiscountAmount.ColumnEdit = this.rite_Amount;
			this.colDiscountAmount.FieldName = "DiscountAmount";
			this.colDiscountAmount.Name = "colDiscountAmount";
			this.colDiscountAmount.OptionsColumn.ReadOnly = true;
			this.colDiscountAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colDiscountAmount.Visible = true;
			this.colDiscountAmount.VisibleIndex = 6;
			this.colDiscountAmount.Width = 85;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(671, 374);
			this.Controls.Add(this.gc_Code);
			this.Controls.Add(this.panelControl2);
			this.Controls.Add(this.gc_Bind);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F020";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择捆绑商品";
			((System.ComponentModel.ISupportInitialize)(this.gc_Code)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_Code)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Quantity1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Price1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gc_Bind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_Bind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
