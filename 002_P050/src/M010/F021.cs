/*
 * Shows a modal dialog in which the user picks gift goods for a promotion clause and sets how many
 * of each to give. The constructor shows the clause values in read-only header editors and merges
 * the caller's gift rows into ds as the "Gifts" table. On Load, GetData queries the store's goods
 * that match those rows, adds the grid's working columns and copies each gift row's limits onto
 * its matching goods. OK runs CheckOK and then puts the selected goods rows in GS for the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RemotingUtility;
using DevExpress.XtraGrid.Views.Grid;
using P001.M080;

namespace P050.M010
{
	public class F021 : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraGrid.GridControl gc_Gift;
		private DevExpress.XtraGrid.Views.Grid.GridView gv_Gift;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbe_GiftsLimit;
		private DevExpress.XtraEditors.CheckEdit ce_GiftsMultiple;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbeDiscType;
		private P001.M080.TextEditDecimal txt_GiftsFull;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbe_GiftsCondition;
		private P001.M080.TextEditDecimal txt_GiftsGain;
		private DevExpress.XtraGrid.Columns.GridColumn colRangeName;
		private DevExpress.XtraGrid.Columns.GridColumn colTypeName;
		private DevExpress.XtraGrid.Columns.GridColumn colPromotQuantity;
		private DevExpress.XtraGrid.Columns.GridColumn colPrice;
		private DevExpress.XtraEditors.SimpleButton btn_OK;
		private DevExpress.XtraEditors.SimpleButton btn_Cancel;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
		private P001.M080.RepositoryItemTextEditDecimal rite_Price;
		private System.Windows.Forms.ImageList imageList1;
		private DevExpress.XtraGrid.Columns.GridColumn colIsSelected;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraGrid.Columns.GridColumn colNetPrice;
		/// <summary>
		/// Remote data access created in the constructor and used only by GetData to run the goods
		/// query.
		/// </summary>
		private IRDataAccess da = null;
		/// <summary>
		/// Holds the "Gifts" table built from the caller's rows and the "View_NoGoodsCode" goods
		/// table that the grid edits; it is public so the caller can read it.
		/// </summary>
		public DataSet ds = new DataSet(); 
		private BindingSource bsMain = new BindingSource();
		private BindingSource bsDetail = new BindingSource();
		/// <summary>
		/// Inserted as-is into the goods query's WHERE clause, so it must be a numeric store id.
		/// </summary>
		public string StoID = "-1";
		/// <summary>
		/// Stays null until OK passes CheckOK; after that it holds the goods rows whose IsSelected
		/// is true.
		/// </summary>
		public DataRow[] GS = null;
		private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
		private System.ComponentModel.IContainer components = null;

		public F021()
		{
			InitializeComponent();
		}
		public F021(int PromTypeID, decimal GiftsFull, int GiftsCondition, 
			decimal GiftsGain, bool GiftsMultiple, int GiftsLimit, DataRow[] drs)
		{
			InitializeComponent();

			icbeDiscType.EditValue = PromTypeID;
			txt_GiftsFull.Text = GiftsFull.ToString();
			icbe_GiftsCondition.EditValue = GiftsCondition;
			txt_GiftsGain.Text = GiftsGain.ToString();
			ce_GiftsMultiple.EditValue = GiftsMultiple;
			icbe_GiftsLimit.EditValue = GiftsLimit;
			// Renaming index 0 works because ds starts empty, so the merged table is its first
			// table; GetData later reads Rows[0], so drs needs at least one row.
			ds.Merge(drs);
			ds.Tables[0].TableName = "Gifts";
			rite_Quantity.DecimalType = "1001";
			rite_Price.DecimalType = "1002";
			da = ClientSys.User.RemotingFactory.CreatePDataAccess();
			// The goods are loaded when the form shows, after the caller has set StoID.
			Load += delegate { GetData(); };
		}
		
		/// <summary>
		/// Reads the range code from the first gift row only, so all gift rows are taken to share
		/// one range. An unrecognised code adds no id filter, and every goods row of the store is
		/// loaded.
		/// </summary>
		private void GetData()
		{
			//取品牌编码列表
			string strTypeIDS = "";
			// Joins every TypeID with commas; for example, ids 3 and 7 give "3,7", which becomes
			// "BrandID in (3,7)" for range code B.
			for(int i=0;i<ds.Tables["Gifts"].Rows.Count;i++)
			{
				if(strTypeIDS == "")
				{
					strTypeIDS = ds.Tables["Gifts"].Rows[i]["TypeID"].ToString();
				}
				else
				{
					strTypeIDS = strTypeIDS + "," + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString();
				}
			}
			//取品牌商品数据
			string SQLExt = "select * from View_JXCALL where StoID=" + StoID;
			string strRangeCode = ds.Tables["Gifts"].Rows[0]["RangeCode"].ToString();
			if(strRangeCode == "B")
			{
				SQLExt = SQLExt + " and BrandID in (" + strTypeIDS + ")";
			}
			else if(strRangeCode == "C")
			{
				SQLExt = SQLExt + " and BBTypeID in (" + strTypeIDS + ")";
			}
			else if(strRangeCode == "D")
			{
				SQLExt = SQLExt + " and BMTypeID in (" + strTypeIDS + ")";
			}
			else if (strRangeCode == "E")
			{
				SQLExt = SQLExt + " and BSMTypeID in (" + strTypeIDS + ")";
			}
            else if (strRangeCode == "E1")
            {
                SQLExt = SQLExt + " and PostSeasonID in (" + strTypeIDS + ")";
            }
            else if (strRangeCode == "E2")
            {
                SQLExt = SQLExt + " and DecadeID in (" + strTypeIDS + ")";
            }
            else if (strRangeCode == "E3")
            {
                SQLExt = SQLExt + " and GenderID in (" + strTypeIDS + ")";
            }
			else if (strRangeCode == "F")
			{
				SQLExt = SQLExt + " and GoodsID in (" + strTypeIDS + ")";
			}
			else if (strRangeCode == "G")
			{
				SQLExt = SQLExt + " and RelID in (" + strTypeIDS + ")";
			}
			else if (strRangeCode == "S")
			{
				SQLExt = SQLExt + " and GoodsGroupID in (" + strTypeIDS + ")";
			}
			//取商品数据
			ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "View_NoGoodsCode", SQLExt));
			//添加增送量列
			DataColumn CIntPromotQuantity = new DataColumn();
			// The quantity the user types for each good; it starts at 0, which CheckOK rejects for
			// selected rows.
			CIntPromotQuantity.ColumnName = "PromotQuantity";
			CIntPromotQuantity.DefaultValue = 0;
			CIntPromotQuantity.DataType = System.Type.GetType("System.Decimal");
			ds.Tables["View_NoGoodsCode"].Columns.Add(CIntPromotQuantity);
			//添加赠送数量列
			// The view's own Quantity (the stock) gives way to the maximum gift quantity.
			if (ds.Tables["View_NoGoodsCode"].Columns.Contains("Quantity")) ds.Tables["View_NoGoodsCode"].Columns.Remove("Quantity");
			DataColumn CDecQuantity = new DataColumn();
			CDecQuantity.ColumnName = "Quantity";
			CDecQuantity.DefaultValue = 0;
			CDecQuantity.DataType = System.Type.GetType("System.Decimal");
			ds.Tables["View_NoGoodsCode"].Columns.Add(CDecQuantity);
			//添加价格列
			DataColumn cDecPrice = new DataColumn();
			cDecPrice.ColumnName = "SalePrice";
			cDecPrice.DefaultValue = 0;
			cDecPrice.DataType = System.Type.GetType("System.Decimal");
			ds.Tables["View_NoGoodsCode"].Columns.Add(cDecPrice);
			//添加净价格列
			DataColumn cDecNetPrice = new DataColumn();
			cDecNetPrice.ColumnName = "NetPrice";
			cDecNetPrice.DefaultValue = 0;
			cDecNetPrice.DataType = System.Type.GetType("System.Decimal");
			ds.Tables["View_NoGoodsCode"].Columns.Add(cDecNetPrice);
			//添加商品编号列
			DataColumn CStrTypeCode = new DataColumn();
			CStrTypeCode.ColumnName = "TypeCode";
			CStrTypeCode.DataType =  System.Type.GetType("System.String");
			ds.Tables["View_NoGoodsCode"].Columns.Add(CStrTypeCode);
			//添加名称列
			DataColumn CStrTypeName = new DataColumn();
			CStrTypeName.ColumnName = "TypeName";
			CStrTypeName.DataType = System.Type.GetType("System.String");
			ds.Tables["View_NoGoodsCode"].Columns.Add(CStrTypeName);
			//添加是否选中列
			DataColumn CIsSelected = new DataColumn(); 
			CIsSelected.ColumnName = "IsSelected"; 
			CIsSelected.DefaultValue = false; 
			CIsSelected.DataType = System.Type.GetType("System.Boolean"); 
			ds.Tables["View_NoGoodsCode"].Columns.Add(CIsSelected);
			//将取得的品牌加入商品数据中
			for(int i=0;i<ds.Tables["Gifts"].Rows.Count;i++)
			{
				String StrWhere = "";
				if(strRangeCode == "B")
				{
					StrWhere = "BrandID = '" + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString() + "'";
				}
				else if(strRangeCode == "C")
				{
					StrWhere = "BBTypeID = '" + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString() + "'";
				}
				else if(strRangeCode == "D")
				{
					StrWhere = "BMTypeID = '" + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString() + "'";
				}
				else if (strRangeCode == "E")
				{
					StrWhere = "BSMTypeID = '" + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString() + "'";
				}
                else if (strRangeCode == "E1")
                {
                    StrWhere = "PostSeasonID = '" + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString() + "'";
                }
                else if (strRangeCode == "E2")
                {
                    StrWhere = "DecadeID = '" + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString() + "'";
                }
                else if (strRangeCode == "E3")
                {
                    StrWhere = "GenderID = '" + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString() + "'";
                }
				else if (strRangeCode == "F")
				{
					StrWhere = "GoodsID = '" + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString() + "'";
				}
				else if (strRangeCode == "G")
				{
					StrWhere = "RelID = '" + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString() + "'";
				}
				else if (strRangeCode == "S")
				{
					StrWhere = "GoodsGroupID = '" + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString() + "'";
				}
				DataRow[] GArr = ds.Tables["View_NoGoodsCode"].Select(StrWhere);				
				for(int j=0;j<GArr.Length;j++)
				{
					// The grid columns bind to TypeCode and TypeName, so the goods code and name
					// are copied into them.
					GArr[j]["TypeCode"] = GArr[j]["GoodsCode"];
					GArr[j]["TypeName"] = GArr[j]["GoodsName"];
					GArr[j]["PromotQuantity"] = 0;
					GArr[j]["Quantity"] = ds.Tables["Gifts"].Rows[i]["Quantity"];
					GArr[j]["SalePrice"] = ds.Tables["Gifts"].Rows[i]["Price"];
					GArr[j]["NetPrice"] = ds.Tables["Gifts"].Rows[i]["NetPrice"];
				}
			}
			//加载选择赠品数据
			bsMain.DataSource = ds;
			bsMain.DataMember = "View_NoGoodsCode";
			gc_Gift.DataSource = bsMain;		
		}

		/// <summary>
		/// When CheckOK fails, DialogResult is left unset and the dialog stays open for correction.
		/// </summary>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			if(CheckOK())
			{
				GS = ds.Tables["View_NoGoodsCode"].Select("IsSelected = true");
				if(GS.Length > 0)
				{
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
				}
				else
				{
					this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				}
			}
		}
		/// <summary>
		/// Runs its checks in order and stops at the first failure with a message. The checks are:
		/// nothing selected; a selected row with a quantity of 0 or less; any row, selected or not,
		/// whose quantity exceeds its Quantity limit; and a total over the clause's gift amount.
		/// Any exception, such as txt_GiftsGain text that is not a number, returns false with no
		/// message.
		/// </summary>
		private Boolean CheckOK()
		{
			try
			{
				DataRow[] GArr = ds.Tables["View_NoGoodsCode"].Select("IsSelected = true");
				if(GArr.Length == 0)
				{
					MessageBox.Show("未选择赠品");
					return false;
				}
				DataRow[] GArr1 = ds.Tables["View_NoGoodsCode"].Select("IsSelected = true and PromotQuantity <= 0");
				if(GArr1.Length > 0)
				{
					MessageBox.Show("选择的赠品中存在赠送数量为零的条目");
					return false;
				}
				// For example, a row with Quantity 5 and PromotQuantity 6 fails here.
				DataRow[] GArr2 = ds.Tables["View_NoGoodsCode"].Select("PromotQuantity > Quantity");
				if(GArr2.Length > 0)
				{
					MessageBox.Show("选择的赠品中存在赠送数量大于最大增送量的条目");
					return false;
				}

				// At least one row is selected at this point, so SUM yields a number rather than
				// DBNull. For example, a gift amount of 10 passes quantities 4 and 5 (sum 9) but
				// rejects 4 and 7 (sum 11).
				object IntTotQuantity = ds.Tables["View_NoGoodsCode"].Compute("SUM(PromotQuantity)","IsSelected = true");
				if(Convert.ToDecimal(IntTotQuantity) > Convert.ToDecimal(txt_GiftsGain.Text))
				{
					MessageBox.Show("选择的赠品数量和大于最大赠送量");
					return false;
				}

				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Closes the dialog without setting GS.
		/// </summary>
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		/// <summary>
		/// Also disposes the designer container that owns imageList1.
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
		/// Lays out the read-only clause header, the goods grid and the button bar. Grid columns
		/// bind by FieldName to the columns that GetData adds, and only PromotQuantity and
		/// IsSelected can be edited.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F021));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.txt_GiftsFull = new P001.M080.TextEditDecimal();
			this.icbe_GiftsCondition = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.txt_GiftsGain = new P001.M080.TextEditDecimal();
			this.icbeDiscType = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.icbe_GiftsLimit = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.ce_GiftsMultiple = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.gc_Gift = new DevExpress.XtraGrid.GridControl();
			this.gv_Gift = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colRangeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPromotQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
			this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rite_Price = new P001.M080.RepositoryItemTextEditDecimal();
			this.colIsSelected = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNetPrice = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
			this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_GiftsFull.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbe_GiftsCondition.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_GiftsGain.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbe_GiftsLimit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ce_GiftsMultiple.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gc_Gift)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_Gift)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "");
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.txt_GiftsFull);
			this.panelControl1.Controls.Add(this.icbe_GiftsCondition);
			this.panelControl1.Controls.Add(this.txt_GiftsGain);
			this.panelControl1.Controls.Add(this.icbeDiscType);
			this.panelControl1.Controls.Add(this.icbe_GiftsLimit);
			this.panelControl1.Controls.Add(this.ce_GiftsMultiple);
			this.panelControl1.Controls.Add(this.labelControl4);
			this.panelControl1.Controls.Add(this.labelControl3);
			this.panelControl1.Controls.Add(this.labelControl2);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(671, 37);
			this.panelControl1.TabIndex = 2;
			this.panelControl1.Text = "panelControl1";
			// 
			// txt_GiftsFull
			// 
			this.txt_GiftsFull.DecimalType = "";
			this.txt_GiftsFull.Dot = -1;
			this.txt_GiftsFull.Location = new System.Drawing.Point(195, 7);
			this.txt_GiftsFull.MaskType = "f";
			this.txt_GiftsFull.Name = "txt_GiftsFull";
			this.txt_GiftsFull.Properties.Appearance.Options.UseTextOptions = true;
			this.txt_GiftsFull.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txt_GiftsFull.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.txt_GiftsFull.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.txt_GiftsFull.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.txt_GiftsFull.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txt_GiftsFull.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txt_GiftsFull.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
			this.txt_GiftsFull.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txt_GiftsFull.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.txt_GiftsFull.Properties.Mask.EditMask = "f2";
			this.txt_GiftsFull.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txt_GiftsFull.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txt_GiftsFull.Properties.ReadOnly = true;
			this.txt_GiftsFull.Rounding = "A";
			this.txt_GiftsFull.Size = new System.Drawing.Size(100, 21);
			this.txt_GiftsFull.TabIndex = 51;
			// 
			// icbe_GiftsCondition
			// 
			this.icbe_GiftsCondition.EditValue = (-1);
			this.icbe_GiftsCondition.Location = new System.Drawing.Point(327, 7);
			this.icbe_GiftsCondition.Name = "icbe_GiftsCondition";
			this.icbe_GiftsCondition.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.icbe_GiftsCondition.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.icbe_GiftsCondition.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.icbe_GiftsCondition.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.icbe_GiftsCondition.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.icbe_GiftsCondition.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
			this.icbe_GiftsCondition.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.icbe_GiftsCondition.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.icbe_GiftsCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
			this.icbe_GiftsCondition.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
																														   new DevExpress.XtraEditors.Controls.ImageComboBoxItem("数量", 1, -1),
																														   new DevExpress.XtraEditors.Controls.ImageComboBoxItem("金额", 2, -1)});
			this.icbe_GiftsCondition.Properties.ReadOnly = true;
			this.icbe_GiftsCondition.Size = new System.Drawing.Size(73, 21);
			this.icbe_GiftsCondition.TabIndex = 52;
			// 
			// txt_GiftsGain
			// 
			this.txt_GiftsGain.DecimalType = "";
			this.txt_GiftsGain.Dot = -1;
			this.txt_GiftsGain.Location = new System.Drawing.Point(399, 7);
			this.txt_GiftsGain.MaskType = "f";
			this.txt_GiftsGain.Name = "txt_GiftsGain";
			this.txt_GiftsGain.Properties.Appearance.Options.UseTextOptions = true;
			this.txt_GiftsGain.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txt_GiftsGain.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.txt_GiftsGain.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.txt_GiftsGain.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.txt_GiftsGain.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txt_GiftsGain.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txt_GiftsGain.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
			this.txt_GiftsGain.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txt_GiftsGain.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.txt_GiftsGain.Properties.Mask.EditMask = "f2";
			this.txt_GiftsGain.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txt_GiftsGain.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txt_GiftsGain.Properties.ReadOnly = true;
			this.txt_GiftsGain.Rounding = "A";
			this.txt_GiftsGain.Size = new System.Drawing.Size(100, 21);
			this.txt_GiftsGain.TabIndex = 53;
			// 
			// icbeDiscType
			// 
			this.icbeDiscType.EditValue = 0;
			this.icbeDiscType.Location = new System.Drawing.Point(51, 7);
			this.icbeDiscType.Name = "icbeDiscType";
			this.icbeDiscType.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.icbeDiscType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.icbeDiscType.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.icbeDiscType.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.icbeDiscType.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.icbeDiscType.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
			this.icbeDiscType.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.icbeDiscType.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.icbeDiscType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
			this.icbeDiscType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
																													 new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售数量", 1, -1),
																													 new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售金额", 2, -1)});
			this.icbeDiscType.Properties.ReadOnly = true;
			this.icbeDiscType.Size = new System.Drawing.Size(124, 21);
			this.icbeDiscType.TabIndex = 50;
			// 
			// icbe_GiftsLimit
			// 
			this.icbe_GiftsLimit.EditValue = 1;
			this.icbe_GiftsLimit.Location = new System.Drawing.Point(556, 7);
			this.icbe_GiftsLimit.Name = "icbe_GiftsLimit";
			this.icbe_GiftsLimit.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.icbe_GiftsLimit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.icbe_GiftsLimit.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.icbe_GiftsLimit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.icbe_GiftsLimit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.icbe_GiftsLimit.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
			this.icbe_GiftsLimit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.icbe_GiftsLimit.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.icbe_GiftsLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
			this.icbe_GiftsLimit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
																														new DevExpress.XtraEditors.Controls.ImageComboBoxItem("任意选择", 1, -1),
																														new DevExpress.XtraEditors.Controls.ImageComboBoxItem("全部选择", 2, -1)});
			this.icbe_GiftsLimit.Properties.ReadOnly = true;
			this.icbe_GiftsLimit.Size = new System.Drawing.Size(80, 21);
			this.icbe_GiftsLimit.TabIndex = 48;
			// 
			// ce_GiftsMultiple
			// 
			this.ce_GiftsMultiple.Location = new System.Drawing.Point(499, 8);
			this.ce_GiftsMultiple.Name = "ce_GiftsMultiple";
			this.ce_GiftsMultiple.Properties.Caption = "倍数";
			this.ce_GiftsMultiple.Properties.ReadOnly = true;
			this.ce_GiftsMultiple.Size = new System.Drawing.Size(57, 19);
			this.ce_GiftsMultiple.TabIndex = 49;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(299, 10);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(24, 14);
			this.labelControl4.TabIndex = 0;
			this.labelControl4.Text = "赠送";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(179, 10);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(12, 14);
			this.labelControl3.TabIndex = 0;
			this.labelControl3.Text = "满";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(12, 10);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(36, 14);
			this.labelControl2.TabIndex = 0;
			this.labelControl2.Text = "条款：";
			// 
			// gc_Gift
			// 
			this.gc_Gift.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gc_Gift.EmbeddedNavigator
			// 
			this.gc_Gift.EmbeddedNavigator.Name = "";
			this.gc_Gift.Location = new System.Drawing.Point(0, 37);
			this.gc_Gift.MainView = this.gv_Gift;
			this.gc_Gift.Name = "gc_Gift";
			this.gc_Gift.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																											 this.rite_Quantity,
																											 this.rite_Price});
			this.gc_Gift.Size = new System.Drawing.Size(671, 210);
			this.gc_Gift.TabIndex = 1;
			this.gc_Gift.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																								   this.gv_Gift});
			// 
			// gv_Gift
			// 
			this.gv_Gift.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gv_Gift.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gv_Gift.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																						   this.colRangeName,
																						   this.colTypeName,
																						   this.colPromotQuantity,
																						   this.colPrice,
																						   this.colIsSelected,
																						   this.colNetPrice,
																						   this.colQuantity});
			this.gv_Gift.GridControl = this.gc_Gift;
			this.gv_Gift.Images = this.imageList1;
			this.gv_Gift.Name = "gv_Gift";
			this.gv_Gift.OptionsView.ShowGroupPanel = false;
			this.gv_Gift.OptionsView.ShowIndicator = false;
			// 
			// colRangeName
			// 
			this.colRangeName.Caption = "描述";
			this.colRangeName.FieldName = "TypeName";
			this.colRangeName.Name = "colRangeName";
			this.colRangeName.OptionsColumn.ReadOnly = true;
			this.colRangeName.Visible = true;
			this.colRangeName.VisibleIndex = 1;
			this.colRangeName.Width = 200;
			// 
			// colTypeName
			// 
			this.colTypeName.Caption = "代金券";
			this.colTypeName.FieldName = "TypeCode";
			this.colTypeName.Name = "colTypeName";
			this.colTypeName.OptionsColumn.ReadOnly = true;
			this.colTypeName.Visible = true;
			this.colTypeName.VisibleIndex = 0;
			this.colTypeName.Width = 150;
			// 
			// colPromotQuantity
			// 
			this.colPromotQuantity.Caption = "赠送数量";
			this.colPromotQuantity.ColumnEdit = this.rite_Quantity;
			this.colPromotQuantity.FieldName = "PromotQuantity";
			this.colPromotQuantity.Name = "colPromotQuantity";
			this.colPromotQuantity.Visible = true;
			this.colPromotQuantity.VisibleIndex = 3;
			this.colPromotQuantity.Width = 80;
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
			this.colPrice.Caption = "零售价";
			this.colPrice.ColumnEdit = this.rite_Price;
			this.colPrice.FieldName = "SalePrice";
			this.colPrice.Name = "colPrice";
			this.colPrice.OptionsColumn.ReadOnly = true;
			this.colPrice.Visible = true;
			this.colPrice.VisibleIndex = 4;
			this.colPrice.Width = 80;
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
			// colIsSelected
			// 
			this.colIsSelected.FieldName = "IsSelected";
			this.colIsSelected.ImageIndex = 0;
			this.colIsSelected.Name = "colIsSelected";
			this.colIsSelected.OptionsColumn.AllowSize = false;
			this.colIsSelected.OptionsColumn.FixedWidth = true;
			this.colIsSelected.Visible = true;
			this.colIsSelected.VisibleIndex = 6;
			this.colIsSelected.Width = 30;
			// 
			// colNetPrice
			// 
			this.colNetPrice.Caption = "净价格";
			this.colNetPrice.ColumnEdit = this.rite_Price;
			this.colNetPrice.FieldName = "NetPrice";
			this.colNetPrice.Name = "colNetPrice";
			this.colNetPrice.OptionsColumn.ReadOnly = true;
			this.colNetPrice.Visible = true;
			this.colNetPrice.VisibleIndex = 5;
			this.colNetPrice.Width = 80;
			// 
			// colQuantity
			// 
			this.colQuantity.Caption = "最大数量";
			this.colQuantity.ColumnEdit = this.rite_Quantity;
			this.colQuantity.FieldName = "Quantity";
			this.colQuantity.Name = "colQuantity";
			this.colQuantity.OptionsColumn.ReadOnly = true;
			this.colQuantity.Visible = true;
			this.colQuantity.VisibleIndex = 2;
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(348, 4);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 3;
			this.btn_OK.Text = "确定";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point(527, 4);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_Cancel.TabIndex = 3;
			this.btn_Cancel.Text = "取消";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// panelControl2
			// 
			this.panelControl2.Controls.Add(this.btn_OK);
			this.panelControl2.Controls.Add(this.btn_Cancel);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl2.Location = new System.Drawing.Point(0, 247);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(671, 30);
			this.panelControl2.TabIndex = 4;
			this.panelControl2.Text = "panelControl2";
			// 
			// F021
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(671, 277);
			this.Controls.Add(this.gc_Gift);
			this.Controls.Add(this.panelControl2);
			this.Controls.Add(this.panelControl1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F021";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择赠品";
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_GiftsFull.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbe_GiftsCondition.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_GiftsGain.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbe_GiftsLimit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ce_GiftsMultiple.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gc_Gift)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_Gift)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
