/*
 * Edits one store discount-adjustment sheet: a header row in BRT_DiscountAdjSheet, its price rows
 * in BRT_DiscountAdjDetail and the storages it applies to in BRR_DisAdjStorage, all held in one
 * typed dataset ds and shown through bsMain and its child source bsDetail. The constructors set up
 * bindings through InitData, then load either one sheet by ID or a copy of another form's dataset;
 * after that, every move of bsMain re-reads details that are not yet loaded. SetControl recomputes
 * read-only flags and button states from the current StatusID and from permission checks whenever
 * the status changes. Posting, cancelling and their undo steps move StatusID between 0, 1 and 2,
 * log an event and save through the base Save(false), rejecting the header change when it returns
 * 2. A popup grid picks the applicable storages, and an import window hands back a DataTable whose
 * rows are matched to goods codes before being saved.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace P050.M060
{
	/// <summary> 
	/// F001 的摘要说明。
	/// </summary>
	public class F001 : HX.PublicModule.FormBase
	{
		private DevExpress.XtraEditors.ButtonEdit txt_SheetCode;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.DateEdit de_SheetDate;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbe_StatusID;
		private DevExpress.XtraEditors.TextEdit txt_MakerName;
		private DevExpress.XtraEditors.TextEdit txt_AuditorName;
		private DevExpress.XtraEditors.TextEdit txt_Remark;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.DateEdit de_BeginDate;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.DateEdit de_EndDate;
		private DevExpress.XtraEditors.PanelControl pc_Main;
		private DevExpress.XtraEditors.TextEdit txt_Description;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl;
		private DevExpress.XtraGrid.GridControl gc_Sto;
		private DevExpress.XtraGrid.Views.Grid.GridView gv_Sto;
		private DevExpress.XtraGrid.Columns.GridColumn colIsSelected;
		private DevExpress.XtraGrid.Columns.GridColumn colStoCode;
		private DevExpress.XtraGrid.Columns.GridColumn colStoName;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Drop-down editor hosting popupContainerControl; its QueryPopUp and QueryResultValue
		/// events drive the storage selection round trip.
		/// </summary>
		private DevExpress.XtraEditors.PopupContainerEdit pceb_Sto;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.PopupContainerControl pop_Func;
		private DevExpress.XtraEditors.SimpleButton btn_Clear;
		private DevExpress.XtraEditors.SimpleButton btn_ViewError;
		private DevExpress.XtraEditors.SimpleButton btn_ViewEvent;
		private DevExpress.XtraEditors.SimpleButton btn_ResetNO;
		private DevExpress.XtraEditors.PanelControl panelControl4;
		private DevExpress.XtraEditors.PopupContainerEdit btn_Func;
		private DevExpress.XtraEditors.PopupContainerEdit btn_Send;
		private DevExpress.XtraEditors.SimpleButton btn_Cancel;
		private DevExpress.XtraEditors.SimpleButton btn_Print;
		private DevExpress.XtraEditors.SimpleButton btn_UndoCancel;
		private DevExpress.XtraEditors.SimpleButton btn_UndoOK;
		private DevExpress.XtraEditors.SimpleButton btn_OK;
		private DevExpress.XtraGrid.GridControl gc_Detail;
		private DevExpress.XtraGrid.Views.Grid.GridView gv_Detail;
		private DevExpress.XtraGrid.Columns.GridColumn colGCodeCode;
		/// <summary>
		/// Goods-code picker used as the editor of the GCodeCode column; InitData binds it to
		/// bsDetail and lists the fields it copies into the row.
		/// </summary>
		private P001.M030.RepositoryItemButtonEditBase popbtn_GCodeCode;
		private DevExpress.XtraGrid.Columns.GridColumn colGoodsName;
		private DevExpress.XtraGrid.Columns.GridColumn colUnit;
		private DevExpress.XtraGrid.Columns.GridColumn colPrice;
		private P001.M080.RepositoryItemTextEditDecimal rite_Price;
		private DevExpress.XtraGrid.Columns.GridColumn colShowOrder;
		private DevExpress.XtraGrid.Columns.GridColumn colGoodsCode;
		private DevExpress.XtraGrid.Columns.GridColumn colSizeName;
		private DevExpress.XtraGrid.Columns.GridColumn colRefPrice;
		private DevExpress.XtraEditors.CheckEdit cbPos_All;
		private DevExpress.XtraGrid.Columns.GridColumn colAreaName;
		private DevExpress.XtraEditors.PanelControl panelControl5;
		private DevExpress.XtraEditors.SimpleButton btn_Search2;
		private DevExpress.XtraEditors.TextEdit txt_Area;
		private DevExpress.XtraEditors.TextEdit txt_PosCode;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.SimpleButton btn_UpdateEndDate;
		private DevExpress.XtraEditors.PopupContainerControl pop_Send;
		private DevExpress.XtraEditors.SimpleButton btn_SendFromCase;
		private DevExpress.XtraEditors.SimpleButton btnDocPrint;
		private DevExpress.XtraEditors.SimpleButton btnPrintView;
		private DevExpress.XtraEditors.SimpleButton btn_ClearStyle;
		/// <summary>
		/// Header source over the MainTableName table of ds; its Current row is the sheet every
		/// method works on.
		/// </summary>
		private System.Windows.Forms.BindingSource bsMain = new System.Windows.Forms.BindingSource();
		/// <summary>
		/// Detail source chained to bsMain through a relation, so it only exposes detail rows of
		/// the current header.
		/// </summary>
		private System.Windows.Forms.BindingSource bsDetail = new System.Windows.Forms.BindingSource();
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#region 参数
		/// <summary>
		/// Kept as a field because PrintEvent is called back later and must read this dialog's
		/// result and close it.
		/// </summary>
		private DevReport.MessageBoxForm msgForm = null;
		#endregion

		#region 构造函数
		/// <summary>
		/// Blank form; InitData alone may already create a new unsaved sheet when the user holds
		/// permission 50060999.
		/// </summary>
		public F001()
		{
			InitializeComponent();
			InitData();
		}

		/// <summary>
		/// Opens on a copy of another form's data: ds is cleared and refilled by Merge, and the
		/// position is copied by index, which assumes both header tables hold rows in the same
		/// order.
		/// </summary>
		public F001(DSF001 ds, BindingSource bs)
		{
			InitializeComponent();
			InitData();
			this.ds.Clear();
			this.ds.Merge(ds);
			bsMain.Position = bs.Position;
			// Fetches details for the copied row only if none came with the merged dataset.
			ReadDetail();
			// Called directly so the read-only flags and buttons match the copied row's status.
			icbe_Status_EditValueChanged(null, null);
		}

		/// <summary>
		/// Opens one existing sheet; the header and both child tables are read from the server by
		/// SheetID.
		/// </summary>
		public F001(string SheetID)
		{
			InitializeComponent();
			InitData();
			ReadHeader(SheetID);
		}
		#endregion

		#region 读信息

		private void ReadHeader(string SheetID)
		{
			// Apostrophes are doubled so the ID stays inside the quoted literal; a null ID becomes
			// an empty string and matches no sheet. Maker and auditor names come from two joins on
			// the user table.
			string CommString =
				"Select BRT_DiscountAdjSheet.*, Maker.UserName AS MakerName,Auditor.UserName AS AuditorName " + 
				"from BRT_DiscountAdjSheet  left join FOT_User AS Maker on BRT_DiscountAdjSheet.MakerID = Maker.UserID " + 
				" left join FOT_User AS Auditor on BRT_DiscountAdjSheet.AuditorID = Auditor.UserID "+
				" where SheetID = '" + (SheetID ?? "").Replace("'", "''") + "'";
			ds.Merge(da.DataSetLoad(ClientSys.User.HostName, MainTableName, CommString));
			ReadDetail(SheetID);
		}

		/// <summary>
		/// Reads details lazily for the current header: nothing is fetched for a newly added row,
		/// which has nothing on the server, or when detail or storage rows for it are already in
		/// ds.
		/// </summary>
		private void ReadDetail()
		{
			if (bsMain.Current != null)
			{
				DataRowView drvCurrent = (DataRowView) bsMain.Current;
				if (drvCurrent.Row.RowState == DataRowState.Added)
					return;

				DataRow[] drs = ds.Tables[DetailTableName].Select("SheetID='" + drvCurrent["SheetID"].ToString() + "'");
				DataRow[] Child = ds.Tables["BRR_DisAdjStorage"].Select("SheetID='" + drvCurrent["SheetID"].ToString() + "'");
				if(drs.Length==0&&Child.Length ==0)
				{
					ReadDetail(drvCurrent["SheetID"].ToString());
				}
			}
		}

		/// <summary>
		/// Loads the detail rows, joined with goods, code and size names, together with the storage
		/// rows of one sheet in a single call.
		/// </summary>
		private void ReadDetail(string SheetID)
		{
			try
			{
				string SafeSheetID = (SheetID ?? "").Replace("'", "''");
				string CommString = "SELECT BRT_DiscountAdjDetail.*,FGT_GoodsCode.GCodeCode,FGT_Goods.GoodsName,FGT_Goods.Unit,\r\n                    FGT_Goods.GoodsCode,FGR_GoodsGroupSize.SizeCode SizeName FROM BRT_DiscountAdjDetail\r\n                    left join FGT_GoodsCode on BRT_DiscountAdjDetail.GCodeID = FGT_GoodsCode.GCodeID \r\n                    left join FGR_GoodsGroupSize on FGT_GoodsCode.GSizeID=FGR_GoodsGroupSize.SizeID  \r\n                    left join FGT_Goods on FGT_Goods.GoodsID = FGT_GoodsCode.GoodsID where BRT_DiscountAdjDetail.SheetID ='" + SafeSheetID + "'";
				string strCommandChild = "SELECT BRR_DisAdjStorage.* FROM BRR_DisAdjStorage   where BRR_DisAdjStorage.SheetID ='" + SafeSheetID + "'";
	
				ds.Merge(da.DataSetLoad(ClientSys.User.HostName, new string[] { "BRT_DiscountAdjDetail", "BRR_DisAdjStorage" },	new string[] { CommString, strCommandChild }));

				// Accepts changes on the whole dataset, so the merged rows and any other pending
				// edits in ds read as unchanged afterwards.
				ds.AcceptChanges();
			}
			catch
			{
			}
		}
		#endregion

		#region 初始加载及初始设置

		#region 设置常用参数
		/// <summary>
		/// Builds the form's data plumbing; it runs in every constructor before any sheet is
		/// loaded.
		/// </summary>
		public override void InitData()
		{
			SheetName = "50060、店铺营销折扣";
			this.Name = "F001";

			FormCheckOut = true;					//是否检查单据锁定

			// Table list and the main and detail names are handed to the base form, which uses
			// them when saving.
			Tables = new string[] {"BRT_DiscountAdjSheet","BRT_DiscountAdjDetail","BRR_DisAdjStorage","BP_SheetEvent"};
			MainTableName = "BRT_DiscountAdjSheet";
			DetailTableName = "BRT_DiscountAdjDetail";

			BindingSourceObjs = new object[] {this.bsMain, this.bsDetail};
			GridViewObjs = new object[] { this.gv_Detail};

			da = ClientSys.User.RemotingFactory.CreatePDataAccess();
			ds = new DSF001();

			// ds is only created two lines above, so the bindings must be set after it is
			// assigned.
			this.bsMain.DataSource = this.ds;
			this.bsMain.DataMember = MainTableName;

			this.bsDetail.DataSource = this.bsMain;
			// Relation name in DSF001 between header and detail; with it the detail grid follows
			// the current header.
			this.bsDetail.DataMember = "FK_BRT_DAS_REFERENCE_BRT_DAD";
			this.gc_Detail.DataSource = this.bsDetail;

			#region 主单据绑定
			// Header editors bind with formatting enabled, so edits flow straight into the current
			// header row.
			this.txt_Description.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsMain, "Description", true));
			this.de_EndDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMain, "EndDate", true));
			this.de_BeginDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMain, "BeginDate", true));
			this.de_SheetDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMain, "SheetDate", true));
			this.icbe_StatusID.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsMain, "StatusID", true));
			this.txt_AuditorName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsMain, "AuditorName", true));
			this.txt_MakerName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsMain, "MakerName", true));
			this.txt_Remark.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsMain, "Remark", true));
			this.txt_SheetCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsMain, "SheetCode", true));
			#endregion

			// The same code "1002" is given to the price editor and to the footer sum format, so
			// both use one system setting.
			this.rite_Price.DecimalType = "1002";
			this.colPrice.SummaryItem.DisplayFormat = ClientUtility.SysOptionManage.GetSumFormat("1002");

			// The picker writes into the current bsDetail row; it is read-only whenever
			// SetGridDetailColumn is called with false.
			this.popbtn_GCodeCode.DataSource = this.bsDetail;
			this.popbtn_GCodeCode.DataMember = "GCodeCode";
			this.popbtn_GCodeCode.PopupTypeStyle = P001.M030.PopupFormType.P001_M030_F001;

			// Each pair links a detail field with a field of the goods popup; only SizeName and
			// GSName differ in name.
			this.popbtn_GCodeCode.FieldsList = new P001.M030.Fields[] {
					new P001.M030.Fields("GCodeID","GCodeID"),
					new P001.M030.Fields("GCodeCode","GCodeCode"),
					new P001.M030.Fields("GoodsName","GoodsName"),
					new P001.M030.Fields("GoodsCode","GoodsCode"),
					new P001.M030.Fields("SizeName","GSName"),
					new P001.M030.Fields("Price","Price"),
					new P001.M030.Fields("Unit","Unit")};

			// With permission 50060999 a blank sheet is created at once; NewSheet does nothing
			// when header rows are already loaded.
			if (ClientUtility.PermissionManage.Permission("50060999", false))
			{
				this.NewSheet();
			}
		}



		#endregion
		#region 加载界面

		/// <summary>
		/// Wires events once the dataset exists, then applies the initial state.
		/// </summary>
		public override void LoadForm()
		{
			this.icbe_StatusID.EditValueChanged += new EventHandler(icbe_Status_EditValueChanged);


			
			this.txt_SheetCode.ButtonClick+=new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler
				(SheetCode_ButtonClick);

			//是否监视Grid的列值变化
			this.ds.Tables[MainTableName].ColumnChanged+=new DataColumnChangeEventHandler(GridColumnChanged);
			// Edits in the header, detail and storage tables all go to the base GridColumnChanged
			// handler.
			this.ds.Tables[DetailTableName].ColumnChanged+=new DataColumnChangeEventHandler(GridColumnChanged);
			ds.Tables["BRR_DisAdjStorage"].ColumnChanged+= new DataColumnChangeEventHandler(GridColumnChanged);
			//初始设置
			InitControl();
			this.txt_SheetCode.Focus();

			//事件
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(F001_KeyPress);
			// Enter inside the detail grid is handled by FormKeyDown, which moves between the
			// entry columns.
			gv_Detail.KeyDown += new KeyEventHandler(this.FormKeyDown);

			// Each header move re-reads details through ReadDetail, which returns at once when
			// they are already loaded.
			bsMain.PositionChanged +=new EventHandler(bsMain_PositionChanged);
			// Applies read-only flags and buttons for whichever row is current after loading.
			SetControl();
		}

		private void bsMain_PositionChanged(object sender, EventArgs e) 
		{
			ReadDetail();		
		}

		/// <summary>
		/// Only for an empty form: pre-fills date and maker, and NewSheet later copies de_SheetDate
		/// into the new header.
		/// </summary>
		public void InitControl()
		{
			if (this.bsMain.Current == null)//新录入单据 必需在导入之前设置
			{
				this.de_SheetDate.EditValue = ClientSys.User.DDate;//默认当天
				this.txt_MakerName.Text = ClientSys.User.UserName;
			}
		}
		#endregion

		#region 键盘事件
		/// <summary>
		/// Char 13 is Enter; it is turned into Tab so Enter moves to the next editor.
		/// </summary>
		private void F001_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)13) 
			{
				System.Windows.Forms.SendKeys.Send("{TAB}");//将Enter键更换为TAB键功能
			} 		
		}

		/// <summary>
		/// Enter cycles GCodeCode, then RefPrice, then GCodeCode of the next row. On the last row a
		/// new detail row is appended and focused; if AddNewDetail fails, focus goes back to row 0.
		/// Any exception is ignored.
		/// </summary>
		private void FormKeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (gv_Detail.IsFocusedView && gv_Detail.FocusedColumn != null)
					{
						int i = gv_Detail.FocusedRowHandle;
						if (this.gv_Detail.FocusedColumn.FieldName == "GCodeCode")
						{
							// From the code column Enter jumps straight to RefPrice, past the
							// read-only goods columns.
							this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["RefPrice"];
						}
						else if(this.gv_Detail.FocusedColumn.FieldName == "RefPrice")
						{
							if(!this.gv_Detail.IsLastRow)
							{
								this.gv_Detail.FocusedRowHandle = i + 1;
							}
							else 
							{
								// AddNewDetail also returns true without adding a row when the
								// sheet is not in Hold status; MoveLast then stays on the current
								// last row.
								if(this.AddNewDetail())
								{
									this.gv_Detail.MoveLast();
								}
								else 
								{
									this.gv_Detail.FocusedRowHandle = 0;									
								}
							}
							this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["GCodeCode"];
						}
					}
					else 
					{
						// Enter outside a focused grid column lands on the code column of the
						// grid.
						this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["GCodeCode"];
					}
				}

			}
			catch
			{
			}
		}



		#endregion

		#region 折扣来源单据选择
		/// <summary>
		/// The button on the sheet-code box opens module "50061" and hands it this form's dataset
		/// and binding source; it runs unless DataSetChange returns 2.
		/// </summary>
		private void SheetCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (this.DataSetChange() != 2)//有数据保存 数据未变化
			{
				//打开业务窗体显示单据
				object[] Pars = new object[] {ds,bsMain};
				ClientUtility.SheetManage.Open("50061",Pars,this.MdiParent);
			}
		}
		#endregion

		#endregion

		#region 状态改变后修改相关设置
		/// <summary>
		/// Also called directly by the copy constructor with null arguments, so it must not use
		/// sender or e.
		/// </summary>
		private void icbe_Status_EditValueChanged(object sender, System.EventArgs e)
		{
			SetControl();
		}

		/// <summary>
		/// State stays -1 with no current row, so every state-based button ends up disabled.
		/// </summary>
		private void SetControl()
		{
			//确定状态
			int State = -1;
			if (bsMain.Current != null)
			{
				DataRowView drSheet = (DataRowView) bsMain.Current;
				State = Convert.ToInt32(drSheet["StatusID"]);
			}

			//控制编辑修改的事件
			bool canEdit = this.GetEdit(State,"50060999");
			this.de_SheetDate.Properties.ReadOnly = !canEdit;
			this.de_BeginDate.Properties.ReadOnly=!canEdit;
			this.de_EndDate.Properties.ReadOnly=!canEdit;
			this.txt_Remark.Properties.ReadOnly=!canEdit;
			this.btn_SendFromCase.Enabled = canEdit;
			this.btn_ResetNO.Enabled = canEdit;
			this.btn_Clear.Enabled = canEdit;

			// By the status list of icbe_StatusID: post and cancel need 0, undo post and end-date
			// update need 1, undo cancel needs 2.
			this.btn_OK.Enabled = (State == 0);
			this.btn_Cancel.Enabled = (State == 0);
			this.btn_UndoOK.Enabled = (State == 1);
			this.btn_UndoCancel.Enabled = (State == 2);
			this.btn_UpdateEndDate.Enabled = (State == 1);

			SetGridDetailColumn(canEdit);
			SetToolButton(canEdit);
			// Runs last because it can only switch buttons off; called earlier, the state rules
			// above would switch them back on.
			SetPermission();
		}
		//重新显示GridView Detail中的选项
		private void SetGridDetailColumn(bool flag)
		{
			popbtn_GCodeCode.ReadOnly = !flag;
			colGCodeCode.OptionsColumn.ReadOnly = !flag;
			colRefPrice.OptionsColumn.ReadOnly = !flag;
		}
		//重新显示该Form上ToolBar上的按钮
		private void SetToolButton(bool flag)
		{
			string ButtonVisible = "Help,Table,Exit,First,Previous,Next,Last";
			if (flag)
			{
				ButtonVisible += ",Save,Add,Delete";
			}
			if (ClientUtility.PermissionManage.Permission("50060005", false))
			{
				ButtonVisible += ",Print";
			}
			if (ClientUtility.PermissionManage.Permission("50060999", false))
			{
				ButtonVisible += ",Refresh";
			}

			this.SetButton(ButtonVisible);
		}

		/// <summary>
		/// Each permission code from 50060001 to 50060011 can only disable its button, never enable
		/// it.
		/// </summary>
		private void SetPermission()
		{
			if (!ClientUtility.PermissionManage.Permission("50060001", false))
			{
				this.btn_OK.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("50060002", false))
			{
				this.btn_UndoOK.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("50060003", false))
			{
				this.btn_Cancel.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("50060004", false))
			{
				this.btn_UndoCancel.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("50060005", false))
			{
				this.btn_Print.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("50060006", false))
			{
				btnPrintView.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("50060007", false))
			{
				btnDocPrint.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("50060008", false))
			{
				this.btn_SendFromCase.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("50060009", false))
			{
				this.btn_ResetNO.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("50060010", false))
			{
				this.btn_UpdateEndDate.Enabled = false;
			}
			if (!ClientUtility.PermissionManage.Permission("50060011", false))
			{
				this.btn_Clear.Enabled = false;
			}

		}
		#endregion

		#region 工具栏各项功能的定制
		/// <summary>
		/// Same status derivation as SetControl, but refreshes only the toolbar.
		/// </summary>
		public override void SetBarTool()
		{
			int State = -1;
			if (bsMain.Current != null)
			{
				DataRowView drSheet = (DataRowView) bsMain.Current;
				State = Convert.ToInt32(drSheet["StatusID"]);
			}

			bool canEdit = this.GetEdit(State,"50060999");
			SetToolButton(canEdit);
		}



		/// <summary>
		/// Moves only unless DataSetChange returns 2; the explicit ReadDetail repeats the
		/// PositionChanged call and finds the rows already loaded.
		/// </summary>
		public override void First()
		{
			if (this.DataSetChange() != 2)//有数据保存 数据未变化
			{
				this.bsMain.MoveFirst();
				ReadDetail();
			}
		}

		public override void Previous()
		{
			if (this.DataSetChange() != 2)//有数据保存 数据未变化
			{
				this.bsMain.MovePrevious();
				ReadDetail();
			}
		}

		public override void Next()
		{
			if (this.DataSetChange() != 2)//有数据保存 数据未变化
			{
				this.bsMain.MoveNext();
				ReadDetail();
			}
		}

		public override void Last()
		{
			if (this.DataSetChange() != 2)//有数据保存 数据未变化
			{
				this.bsMain.MoveLast();
				ReadDetail();
			}
		}

		/// <summary>
		/// Toolbar Add creates a detail row, never a new header.
		/// </summary>
		public override void Add()
		{
			AddNewDetail();
		}

		/// <summary>
		/// Adds one detail row for the current header while it is in Hold status. SheetID is copied
		/// as is, so rows of an unsaved sheet carry -1 until CreateNewSheet rewrites them; GCodeID
		/// -1 marks a row with no goods chosen yet.
		/// </summary>
		private bool AddNewDetail()
		{
			try
			{
				if (bsMain.Current != null)
				{
					DataRowView drSheet = (DataRowView) bsMain.Current;
					//审核后不允许修改
					if (Convert.ToInt32(drSheet["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
					{
						DataRow dr = ds.Tables[DetailTableName].NewRow();
						dr["SheetID"] = drSheet["SheetID"];
						dr["DetailID"] = GetMaxID("DetailID");
						dr["GCodeID"] = -1;
						dr["ShowOrder"] = GetMaxID("ShowOrder");
						ds.Tables[DetailTableName].Rows.Add(dr);
						gv_Detail.Focus();
						this.gv_Detail.MoveLast();
						this.gv_Detail.FocusedColumn = this.gv_Detail.Columns["GCodeCode"];
					}
				}
				// True also when nothing was added; false only when an exception was thrown.
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the largest value of a detail column for the current sheet plus one; with no
		/// rows Compute yields DBNull, whose text is empty, so the result is 1. Rows with 1, 2 and
		/// 5 give 6.
		/// </summary>
		private int GetMaxID(string filedname)
		{
			int intMaxID =0;
			DataRowView drSheet = (DataRowView) bsMain.Current;
			object Obj=ds.Tables[DetailTableName].Compute("max(" + filedname +")","SheetID = '"+drSheet["SheetID"]+"'");
			if(Obj.ToString()!="")
			{
				intMaxID = Convert.ToInt32(Obj);
			}
			return intMaxID+1;
		}

		/// <summary>
		/// Removes the current detail row only while the sheet is in Hold status; the header row is
		/// never deleted here.
		/// </summary>
		public override void Delete()
		{
			//原则：有明细一定要有主信息,删除明细

			if (bsMain.Current != null)
			{
				DataRowView drSheet = (DataRowView) bsMain.Current;
				if (bsDetail.Current != null)
				{
					if (Convert.ToInt32(drSheet["StatusID"]) == (int)PublicDefineEnum.Status.Hold)
					{						   
						bsDetail.RemoveCurrent();
					}
				}
			}
		}

		private void btn_Print_Click(object sender, EventArgs e)//打印报表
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
		/// Opens the print dialog only when DataSetChange returns neither 1 nor 2; the dialog calls
		/// back PrintEvent.
		/// </summary>
		public override void Print()
		{
			if (bsMain.Current != null)
			{
				int Change=this.DataSetChange();
				if (Change != 2 && Change != 1)//有数据保存 
				{
					msgForm = new DevReport.MessageBoxForm();
					msgForm.PrintEvents+=new DevReport.MessageBoxForm.PrintEvent(this.PrintEvent);
					msgForm.ShowDialog();
				}								
			}			
		}

		/// <summary>
		/// Any result other than Cancel is passed on by its hash code as the op number, then the
		/// dialog is closed.
		/// </summary>
		private void PrintEvent()
		{
			if(msgForm._DialogResult !=DevReport.MyDialogResult.Cancel)
			{
				this.PrintAndSetting(msgForm._DialogResult.GetHashCode());
				msgForm.Close();
			}
		}

		/// <summary>
		/// For op 0 the print count goes up by one (DBNull counts as 0, so the first print stores
		/// 1) and is saved before printing. Every op then runs report "R050.M060.R50060" with ds
		/// and the SheetID.
		/// </summary>
		private void PrintAndSetting(int op)
		{
			DataRowView drCurrent = this.bsMain.Current as DataRowView;
			if(op ==0)
			{
				//修改单据打印次数
				int i=0;
				if((drCurrent["PrintCount"] is System.DBNull)==false)
				{
					i = Convert.ToInt32(drCurrent["PrintCount"]);
				}
				drCurrent["PrintCount"] = i+1;
				this.Save(false);
			}

			string SheetID =drCurrent["SheetID"].ToString();
			object[] Pars=new object[] {ds,SheetID};
			DevReport.DevPrint.PrintDevReport(op,"R050.M060.R50060",Pars);						
		}
		#endregion

		#region 工具栏各项功能的实现
		/// <summary>
		/// 生成新单据
		/// </summary>
		/// <returns></returns>
		public override bool NewSheet()
		{
			// Builds a header row only when the header table is empty. SheetID -1 marks it unsaved
			// until CreateNewSheet; dates take the editor values when filled, else the user's
			// working date; status starts at 0 with no auditor. Returns false only on an
			// exception.
			try
			{
				if (ds.Tables[MainTableName].Rows.Count == 0)  
				{
					DataRow drValue = ds.Tables[MainTableName].NewRow();
					drValue["SheetID"] = -1;
					drValue["SheetCode"] = "";
					if (this.de_SheetDate.EditValue != null && this.de_SheetDate.Text.Trim() != "")
					{
						drValue["SheetDate"] = this.de_SheetDate.EditValue;
					}
					else
					{
						drValue["SheetDate"] = ClientSys.User.DDate;
					}

					drValue["AccDate"] = DBNull.Value;
					drValue["MakerID"] = ClientSys.User.UserID;
					drValue["MakerName"] = ClientSys.User.UserName;
					drValue["AuditorID"] = -1;
					drValue["AuditorName"] = "";
					drValue["SheetLocID"] = ClientSys.User.LocationID;	
					drValue["StatusID"] = 0;


					if (this.de_BeginDate.EditValue != null && this.de_BeginDate.Text.Trim() != "")
					{
						drValue["BeginDate"] = this.de_BeginDate.EditValue;
					}
					else
					{
						drValue["BeginDate"] = ClientSys.User.DDate;
					}

					if (this.de_EndDate.EditValue != null && this.de_EndDate.Text.Trim() != "")
					{
						drValue["EndDate"] = this.de_EndDate.EditValue;
					}
					else
					{
						drValue["EndDate"] = ClientSys.User.DDate;
					}
					drValue["Description"] = this.txt_Description.Text;
					drValue["Remark"] = this.txt_Remark.Text;
					ds.Tables[MainTableName].Rows.Add(drValue);

					// The row just added is now current in bsMain, so the first detail row is
					// attached to it.
					this.AddNewDetail();
				}
			}
			catch
			{ 
				return false;
			}

			return(true);
		}
		
		/// <summary>
		/// 获取业务单据,将单据临时ID转换为真实SheetID
		/// </summary>
		/// <returns></returns>
		public override bool CreateNewSheet()
		{
			// For a header still at SheetID -1, fetches a real ID and code, moves every detail and
			// storage row with SheetID -1 to the new ID, and logs event 0 before the base
			// continues. Any exception returns false and skips the base call.
			try
			{
				if (bsMain.Current != null)
				{
					DataRowView drSheet = (DataRowView) bsMain.Current;
					if (Convert.ToInt32(drSheet["SheetID"]) == -1)
					{
						string [] Sheet = CreateSheetCode();
						drSheet["SheetID"] = Sheet[0];
						drSheet["SheetCode"] = Sheet[1];

						DataRow [] drsInsert =ds.Tables[DetailTableName].Select("SheetID = -1");
						for(int i = 0; i < drsInsert.Length; i ++)
						{
							drsInsert[i]["SheetID"] = drSheet["SheetID"];
						}

						DataRow []childs = ds.Tables["BRR_DisAdjStorage"].Select("SheetID = -1");
						for(int i = 0; i < childs.Length; i++)
						{
							childs[i]["SheetID"] = drSheet["SheetID"];
						}

						this.AddEvent("50060","零售折扣调整单",drSheet["SheetID"].ToString(),drSheet["SheetCode"].ToString(),0,"");
					}
				}
			}
			catch
			{ 
				return false;
			}
			return base.CreateNewSheet();
		}
		//获取新来源单据号
		private string [] CreateSheetCode()
		{
			// The serial-number result is text split on commas: part 0 becomes SheetID and part 1
			// SheetCode; fewer than two parts throws, which CreateNewSheet turns into false.
			string SheetCode=da.GetSerialNumber(ClientSys.User.HostName,Convert.ToInt32(ClientSys.User.LocationID),MainTableName).ToString();
			string [] Sheet = SheetCode.Split(',');
			return (Sheet);
		}
		
		/// <summary>
		/// Empties the whole dataset, except for a current Hold sheet when DataSetChange returns 2.
		/// </summary>
		public override void Clear()//清除的时候将未过账的清除
		{
			if (bsMain.Current != null)
			{
				DataRowView drSheet = (DataRowView) bsMain.Current;
				if (Convert.ToInt32(drSheet["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)//新增或未过账
				{

					if(this.DataSetChange() == 2)//无数据
					{
						return;
					}
				}
			}
			ds.Clear();
		}

		/// <summary>
		/// Saves, empties the dataset and starts a new blank sheet, which NewSheet allows because
		/// the header table is now empty.
		/// </summary>
		public override void Refresh()
		{
			if (ds != null)
			{

				this.Save(true);//直接保存
				ds.Clear();
				NewSheet() ;
			}
		}
		/// <summary>
		/// 保存单据
		/// </summary>
		/// <returns></returns>
		public override bool Save()
		{
			// Only a Hold sheet is saved, after logging event 1; any other status returns true
			// without saving.
			try
			{
				if (bsMain.Current != null)
				{
					DataRowView drSheet = (DataRowView) bsMain.Current;
					if (Convert.ToInt32(drSheet["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
					{
						this.AddEvent("50060","零售折扣调整单",drSheet["SheetID"].ToString(),drSheet["SheetCode"].ToString(),1,"");
						this.Save(false);
					}
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// 过账
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// Posting: after confirmation, a Hold sheet that passes CheckOK is saved, logged as
			// event 2, set to status 1 with the current user as auditor and saved again; a result
			// of 2 rejects the header change.
			if (bsMain.Current != null)
			{
				DialogResult dr = MessageBox.Show("您确认单据过帐吗?","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Information);
				if (dr == DialogResult.OK)
				{
					DataRowView drSheet=(DataRowView) bsMain.Current;
					if (Convert.ToInt32(drSheet["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
					{
						if (this.CheckOK())//检查合格后更新主表
						{
							// The first save stores the details before the status changes, so a
							// failure of the second save only rolls back the header.
							this.Save(false);//保存单据
							this.AddEvent("50060","零售折扣调整单",drSheet["SheetID"].ToString(),drSheet["SheetCode"].ToString(),2,"");
							drSheet["StatusID"]=1;
							drSheet["AuditorID"] = ClientSys.User.UserID;
							drSheet["AuditorName"] = ClientSys.User.UserName;
							int Result = this.Save(false);//保存单据
							if (Result == 2)
							{
								this.ds.Tables[MainTableName].RejectChanges();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Posting needs at least one detail row in bsDetail, BeginDate not after EndDate (equal
		/// dates pass) and at least one storage row; the first failure shows a message and returns
		/// false.
		/// </summary>
		private bool CheckOK()
		{
			DataRowView drMain = (DataRowView) this.bsMain.Current;
			if(bsDetail.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("单据明细条目不能为空");
				return false;
			}
			if(Convert.ToDateTime(drMain["BeginDate"]) > Convert.ToDateTime(drMain["EndDate"]))
			{
				System.Windows.Forms.MessageBox.Show("起始日期不能大于结束日期");
				return false;
			}

			// SheetID is not quoted here, so the filter compares it as a number.
			DataRow [] childs = ds.Tables["BRR_DisAdjStorage"].Select("SheetID=" + drMain["SheetID"]);
			if(childs.Length == 0)
			{
				System.Windows.Forms.MessageBox.Show("未选择适用仓库");
				return false;
			}
			return true;
		}

		/// <summary>
		/// 撤消过帐
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_UndoOK_Click(object sender, System.EventArgs e)
		{

			// Undo post: status 1 goes back to 0 and event 3 is logged; the auditor fields are
			// overwritten with the current user.
			if (bsMain.Current != null)
			{
				DialogResult dr = MessageBox.Show("您确认撤消过帐吗?","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Information);
				if (dr == DialogResult.OK)
				{
					DataRowView drSheet=(DataRowView) bsMain.Current;
					if (Convert.ToInt32(drSheet["StatusID"].ToString()) == 1)
					{
						this.AddEvent("50060","零售折扣调整单",drSheet["SheetID"].ToString(),drSheet["SheetCode"].ToString(),3,"");
						drSheet["StatusID"]=0;
						drSheet["AuditorID"] = ClientSys.User.UserID;
						drSheet["AuditorName"] = ClientSys.User.UserName;
						int Result = this.Save(false);//保存单据
						if (Result == 2)
						{
							this.ds.Tables[MainTableName].RejectChanges();
						}
					}
				}
			}
		}

		/// <summary>
		/// 取消
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			// Cancel sheet: a Hold sheet goes to status 2 and event 4 is logged; a save result of
			// 2 rejects the change.
			if (bsMain.Current != null)
			{
				DialogResult dr = MessageBox.Show("您确认取消单据吗?","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Information);
				if (dr == DialogResult.OK)
				{
					DataRowView drSheet=(DataRowView) bsMain.Current;
					if (Convert.ToInt32(drSheet["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
					{
						this.AddEvent("50060","零售折扣调整单",drSheet["SheetID"].ToString(),drSheet["SheetCode"].ToString(),4,"");
						drSheet["StatusID"]=2;
						drSheet["AuditorID"] = ClientSys.User.UserID;
						drSheet["AuditorName"] = ClientSys.User.UserName;
						int Result = this.Save(false);//保存单据
						if (Result == 2)
						{
							this.ds.Tables[MainTableName].RejectChanges();
						}
					}
				}
			}
		}

		/// <summary>
		/// Undo cancel: status 2 returns to 0 and event 5 is logged.
		/// </summary>
		private void btn_UndoCancel_Click(object sender, System.EventArgs e)
		{
			if (bsMain.Current != null)
			{
				DialogResult dr = MessageBox.Show("您确认撤消取消单据吗?","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Information);
				if (dr == DialogResult.OK)
				{
					DataRowView drSheet=(DataRowView) bsMain.Current;
					if (Convert.ToInt32(drSheet["StatusID"].ToString()) == 2)
					{
						this.AddEvent("50060","零售折扣调整单",drSheet["SheetID"].ToString(),drSheet["SheetCode"].ToString(),5,"");
						drSheet["StatusID"]=0;
						drSheet["AuditorID"] = ClientSys.User.UserID;
						drSheet["AuditorName"] = ClientSys.User.UserName;
						int Result = this.Save(false);//保存单据
						if (Result == 2)
						{
							this.ds.Tables[MainTableName].RejectChanges();
						}
					}
				}
			}
		}

		/// <summary>
		/// Only closes the popups.
		/// </summary>
		private void btn_ResetNO_Click(object sender, EventArgs e)
		{
			this.ClosePopup();
		}
		
		/// <summary>
		/// Opens the event viewer for this sheet with its type code, name, numeric ID and code; it
		/// must be a child of the user's parent window.
		/// </summary>
		private void btn_ViewEvent_Click(object sender, EventArgs e)
		{
			if (bsMain.Current != null)
			{
				DataRowView drSheet=(DataRowView) bsMain.Current;
				object [] Pars={"50060","零售折扣调整",Convert.ToInt32(drSheet["SheetID"].ToString()),drSheet["SheetCode"].ToString()};
				P001.M050.F001 frmP040F070 = (P001.M050.F001)ClientUtility.SheetManage.CreateInstance("P001.DLL","P001.M050.F001",Pars);
				if (frmP040F070 != null)
				{
					frmP040F070.MdiParent = ClientSys.User.ParentForm;
					frmP040F070.Show();
				}
			}
			this.ClosePopup();
		}

		private void btn_ViewError_Click(object sender, EventArgs e)
		{
			this.ClosePopup();
		}

		/// <summary>
		/// After confirmation, a sheet with StatusID "0" loses every detail and storage row;
		/// Save(false) then runs for any status.
		/// </summary>
		private void btn_Clear_Click(object sender, EventArgs e)
		{
			DialogResult dr = MessageBox.Show("您确认清除数据吗?","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Information);
			if (dr == DialogResult.OK)
			{
				DataRowView drValue = this.bsMain.Current as DataRowView;
				if (drValue != null)
				{
					if (drValue["StatusID"].ToString() == "0") 
					{
						DataRow[] drs = ds.Tables["BRT_DiscountAdjDetail"].Select("SheetID=" + drValue["SheetID"]);
						for(int i = 0 ;i < drs.Length; i++)
						{
							drs[i].Delete();
						}
						DataRow[] childs = ds.Tables["BRR_DisAdjStorage"].Select("SheetID=" + drValue["SheetID"]);
						for(int i = 0; i < childs.Length;i ++)
						{
							childs[i].Delete();
						}
					}
					this.Save(false);
				}
			}
			this.ClosePopup();
		}		

		/// <summary>
		/// The function popup is closed through its owner editor only when it has one; the storage
		/// popup is closed in every case.
		/// </summary>
		private void ClosePopup()
		{
			if (pop_Func.OwnerEdit != null) 
			{
				pop_Func.OwnerEdit.ClosePopup();
			}
			pceb_Sto.ClosePopup();
		}
		#endregion

		#region 适用仓库的选择和确定方法

		/// <summary>
		/// Source over the Storage table used by the popup grid and by the search filter.
		/// </summary>
		private BindingSource bsSto = new BindingSource();
		/// <summary>
		/// Filled by OK: IDList holds the chosen StoIDs and NameList their codes, both
		/// comma-separated in table order.
		/// </summary>
		string IDList = "",NameList = "";
		/// <summary>
		/// Set by OK and consumed by QueryResultValue, so closing the popup through Cancel applies
		/// nothing.
		/// </summary>
		bool ResultOK=false;

		/// <summary>
		/// Cancels the popup with no current sheet. The Storage table is loaded only once: other
		/// users see only storages linked to them, and every user sees only open, undeleted
		/// storages of the current location. Each row's IsSelected flag is then set from the
		/// sheet's storage rows.
		/// </summary>
		private void pceb_Sto_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (bsMain.Current != null)
			{
				if (ds.Tables["Storage"].Rows.Count == 0)
				{
					//按登入用户的权限显示仓库
					if (!ClientSys.User.IsSys)
						ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "Storage",@"
                    Select FOT_Storage.StoID,StoCode,StoName,(isnull(FOD_Area.Code,'') + isnull(FOD_Area.Name,'')) as AreaName from FOT_Storage 
                    left join FOR_UserStorage on FOR_UserStorage.stoid=FOT_Storage.StoID
                    left join FOD_StorageType on FOD_StorageType.ID=FOT_Storage.StoTypeID 
                    left join FOD_Area on FOT_Storage.AreaID = FOD_Area.ID 
                    where FOR_UserStorage.UserID=" + ClientSys.User.UserID + " " +
                    " and FOT_Storage.StoID in(select StoID from FOR_LocationStorage where LocID=" + ClientSys.User.LocationID + " "+
                    " and FOT_Storage.IsDeleted = 0 and FOT_Storage.IsClosed=0)"));
					else
						ds.Merge(da.DataSetLoad(ClientSys.User.HostName, "Storage",@"
                    Select FOT_Storage.StoID,StoCode,StoName,(isnull(FOD_Area.Code,'') + isnull(FOD_Area.Name,'')) as AreaName from FOT_Storage 
                    left join FOD_StorageType on FOD_StorageType.ID=FOT_Storage.StoTypeID 
                    left join FOD_Area on FOT_Storage.AreaID = FOD_Area.ID 
                    where FOT_Storage.StoID in(select StoID from FOR_LocationStorage where LocID=" + ClientSys.User.LocationID + " " +
                    " and FOT_Storage.IsDeleted = 0 and FOT_Storage.IsClosed=0)"));
				}				
				// IsSelected and IsVisible are not in the query, so these columns come from the
				// Storage table's schema in DSF001.
				bsSto.DataSource = ds.Tables["Storage"];
				gc_Sto.DataSource = bsSto;
				//用来显示相应仓库旁边check状态
				DataRowView drMain = (DataRowView) bsMain.Current;
				DataRow [] childs = ds.Tables["BRR_DisAdjStorage"].Select("SheetID = '" + drMain["SheetID"] + "'");
				for(int i = 0; i < ds.Tables["Storage"].Rows.Count;i++)
				{
					bool linked = false;
					for(int j = 0; j < childs.Length; j++)
					{
						// IDs are compared as text, so a storage is ticked only if its StoID text
						// matches a storage row exactly.
						if(ds.Tables["Storage"].Rows[i]["StoID"].ToString() == childs[j]["StoID"].ToString())
						{
							linked = true;
							break;
						}
					}
					ds.Tables["Storage"].Rows[i]["IsSelected"] = linked;
				}
				// Accepting keeps the tick flags from counting as edits of the dataset.
				ds.Tables["Storage"].AcceptChanges();	
			}	
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Applies the pick when OK set ResultOK: every storage row of the sheet is deleted and one
		/// row is added per ID in IDList. IDList "3,7" gives rows with StoID 3 and 7; an empty list
		/// only deletes.
		/// </summary>
		private void pceb_Sto_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
		{
			if (ResultOK)
			{
				ResultOK = false;
				DataRowView drMain = (DataRowView) bsMain.Current;
				string SheetID = drMain["SheetID"].ToString();
				//先删除，后插入
				DataRow[] childs = ds.Tables["BRR_DisAdjStorage"].Select("SheetID = '" + drMain["SheetID"]+"'");
				for(int i = 0; i < childs.Length;i++)
				{
					childs[i].Delete();
				}
				//根据选择的仓库尽心插入
				if(IDList != "")
				{
					string [] arrID = IDList.Split(',');
					for(int i = 0; i < arrID.Length; i ++)
					{
						DataRow dr = ds.Tables["BRR_DisAdjStorage"].NewRow();
						dr["SheetID"] = drMain["SheetID"];
						dr["StoID"] = arrID[i];
						ds.Tables["BRR_DisAdjStorage"].Rows.Add(dr);
					}
					ResultOK = false;
				}
			}
		}
		/// <summary>
		/// 确定方法
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			OK();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ClosePopup();
		}

		/// <summary>
		/// Collects the ticked storages in table order, including rows hidden by the search filter;
		/// ticks on 3 and 7 but not 5 give IDList "3,7". Closing the popup then raises
		/// QueryResultValue.
		/// </summary>
		public virtual void OK()
		{
			IDList = "";
			NameList = "";

			for (int i = 0; i < ds.Tables["Storage"].Rows.Count; i++) 
			{
				if (Convert.ToBoolean(ds.Tables["Storage"].Rows[i]["IsSelected"]) == true) 
				{
					if (IDList == "")
					{
						IDList = ds.Tables["Storage"].Rows[i]["StoID"].ToString();
					}
					else
					{
						IDList = IDList + "," + ds.Tables["Storage"].Rows[i]["StoID"].ToString();
					}
					if (NameList == "")
					{
						NameList = ds.Tables["Storage"].Rows[i]["StoCode"].ToString();
					}
					else
					{
						NameList = NameList + "," + ds.Tables["Storage"].Rows[i]["StoCode"].ToString();
					}
				}
			}
			ResultOK = true;
			ClosePopup();
		}

		#endregion

		#region 查询仓库
		/// <summary>
		/// 查找
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Search2_Click(object sender, System.EventArgs e)
		{
			if (bsMain.Current != null)
			{
				DataRowView drSheet=(DataRowView) bsMain.Current;
				if (Convert.ToInt32(drSheet["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
				{
					this.bsSto.Filter = ("IsVisible = true");
					for (int i = 0; i < ds.Tables["Storage"].Rows.Count; i++)
					{
						ds.Tables["Storage"].Rows[i]["IsVisible"]=false; 
					}
					DataRow [] drsSto = ds.Tables["Storage"].Select("IsSelected = true or (StoCode like '%" + this.txt_PosCode.Text.Trim()+ "%' and AreaName like '%" + this.txt_Area.Text.Trim()  + "%' )");
					for (int i=0;i<drsSto.Length; i++)
					{
						drsSto[i]["IsVisible"]=true; 
					}
				}
			}
		}
		/// <summary>
		/// 全选
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbPos_All_EditValueChanged(object sender, EventArgs e)
		{
			if (bsMain.Current != null)
			{
				DataRowView drSheet=(DataRowView) bsMain.Current;
				if (Convert.ToInt32(drSheet["StatusID"].ToString()) == (int)PublicDefineEnum.Status.Hold)
				{
					bool isAll =Convert.ToBoolean(this.cbPos_All.EditValue);
					bsSto.MoveFirst();
					for (int i=0;i<bsSto.Count;i++)
					{
						DataRowView drvSto = (DataRowView) bsSto.Current;
						drvSto["IsSelected"] = isAll;
						bsSto.MoveNext();
					}
				}
			}
		}
		#endregion

		#region 更新过期日期
		/// <summary>
		/// Writes the end date chosen in F003 into the header only; nothing is saved here.
		/// </summary>
		private void btn_UpdateEndDate_Click(object sender, EventArgs e)
		{
			if(bsMain.Current != null)
			{
				DataRowView drMain = (DataRowView) bsMain.Current;
				F003 frm = new F003();
				DialogResult dr = frm.ShowDialog();
				if(dr == DialogResult.OK)
				{
					drMain["EndDate"] = frm.EndDate;
				}
			}
		}
		#endregion


		#region 导入
		/// <summary>
		/// Result table of the latest GetGoods call; each call replaces it.
		/// </summary>
		DataTable dtGoods=new DataTable();
		/// <summary>
		/// Looks up one goods code, skipping deleted goods; the code is escaped by doubling
		/// apostrophes.
		/// </summary>
		private void GetGoods(string gCodeCode)
		{
			string CommandText = @"select Goods.GoodsCode,FGT_GoodsCode.BarCode,FGT_GoodsCode.Price,FGR_GoodsGroupSize.SizeCode SizeName,
            Goods.Color,Goods.Unit,
            FGT_GoodsCode.GCodeID,GCodeCode,FGT_GoodsCode.Discount,Goods.GoodsName
            from FGT_GoodsCode
            left join FGT_Goods Goods on FGT_GoodsCode.GoodsID=Goods.GoodsID 
            left join FGR_GoodsGroupSize on FGR_GoodsGroupSize.SizeID=FGT_GoodsCode.GSizeID
            where Goods.isdeleted=0 and FGT_GoodsCode.gcodecode='" + gCodeCode.Replace("'", "''") + "'";
			DataSet ds = da.DataSetLoad(ClientSys.User.HostName, "Goods", CommandText);
			dtGoods=ds.Tables["Goods"];
		}
		/// <summary>
		/// Import window kept so importEvent can close it after a successful import.
		/// </summary>
		private P001.M070.F001 frm=null;
		/// <summary>
		/// Opens the import window with a map of English to Chinese column names from
		/// report-template table 1 rows with ID '50060', and subscribes importEvent to receive the
		/// imported rows.
		/// </summary>
		private void btn_SendFromCase_Click(object sender, EventArgs e)
		{
			if(bsMain.Current!=null)
			{//打开导入窗口 
				ClientUtility.MyHashTable htColumns=new ClientUtility.MyHashTable();//将当前的表格列和中文名称 导入到该表中 根据值进行数据过滤
				DataRow drCurrent;
				DataRow[] drFilters=ClientSys.User.DSReportTemplate.Tables[1].Select("ID='50060'");
				for(int i=0;i<drFilters.Length;i++)
				{
					drCurrent=drFilters[i];
					htColumns.Add(drCurrent["ENName"].ToString(),drCurrent["CHName"]);
				}

				frm =(P001.M070.F001) ClientUtility.SheetManage.CreateInstance("P001.DLL","P001.M070.F001",new object[] {htColumns});
				if (frm != null)
				{
					frm.importEvent +=new P001.M070.F001.ImportEvent(importEvent);
					frm.MdiParent = ClientSys.User.ParentForm;
					frm.Show();
				}
			}
			ClosePopup();
		}

		/// <summary>
		/// Imports rows into the current sheet: placeholder rows are deleted and saved, then one
		/// detail row per imported row is filled from its goods lookup. If any row still has
		/// GCodeID -1, all detail changes are rejected and the import fails; otherwise the window
		/// closes and the sheet is saved.
		/// </summary>
		private void importEvent(DataTable dt)
		{
			int RowIndex = 0;
			try
			{
				if(dt.Rows.Count>0 && dt.Columns.Count >0)
				{//删除临时未保存的导入表头		
					DataRowView drMain=(DataRowView)bsMain.Current;
					// Removes blank rows with GCodeID -1, such as the first row NewSheet adds, so
					// they do not block the final check.
					foreach(DataRow item in ds.Tables[DetailTableName].Select("GCodeID=-1 and SheetID="+drMain["SheetID"]))
					{
						item.Delete();
					}
					
					Save(false);
					//往明细表中添加数据
					foreach (DataRow dr in dt.Rows)
					{
						DataRow dr1=ds.Tables[DetailTableName].NewRow();
						if(drMain!=null)
						{
							dr1["SheetID"]=drMain["SheetID"];
						}
						dr1["DetailID"]=GetMaxID("DetailID");

						// The goods code is GoodsCode and SizeName joined by "-", so "A1" with
						// size "M" is looked up as "A1-M".
						GetGoods(dr["GoodsCode"].ToString()+"-"+dr["SizeName"].ToString());
						//根据文本参数 判断如果有对应参数 直接添加 否则写入默认值
						DataRow[] drFilter=dtGoods.Select("GCodeCode='"+dr["GoodsCode"].ToString()+"-"+dr["SizeName"].ToString()+"'");
						if (dtGoods.Rows.Count > 0)
						{
							if(drFilter!=null)
							{
								if(drFilter.Length>0)
								{
									dr1["GCodeID"]=drFilter[0]["GCodeID"]==null?"-1":drFilter[0]["GCodeID"];
									dr1["GCodeCode"]=drFilter[0]["GCodeCode"]==null?"":drFilter[0]["GCodeCode"];
									dr1["SizeName"]=drFilter[0]["SizeName"]==null?"":drFilter[0]["SizeName"];
 
									dr1["GoodsName"] =drFilter[0]["GoodsName"]==null?"":drFilter[0]["GoodsName"];
									dr1["GoodsCode"] =drFilter[0]["GoodsCode"]==null?"":drFilter[0]["GoodsCode"];
									dr1["Unit"] =drFilter[0]["Unit"]==null?"":drFilter[0]["Unit"];
									dr1["Price"] = drFilter[0]["Price"] == null ? "0" : drFilter[0]["Price"];
								}
								else
								{
									// An unmatched code keeps GCodeID -1, which the check after
									// the loop treats as a failed import.
									dr1["GCodeID"]=-1;
									dr1["GCodeCode"]="";									
									dr1["Price"] = 0;
								}
							}
							else
							{
								dr1["GCodeID"]=-1;
								dr1["GCodeCode"]="";								
								dr1["Price"] = 0;
							}
						}
						else
						{
							dr1["GCodeID"]=-1;
							dr1["GCodeCode"]="";							
							dr1["Price"] = 0;
						}

						if (dt.Columns.Contains("RefPrice"))
						{
							// A missing RefPrice column or an empty cell gives 0.
							dr1["RefPrice"]=dr["RefPrice"].ToString()==""?"0":dr["RefPrice"].ToString();
						}
						else
						{
							dr1["RefPrice"]=0;
						}

						// DetailID and ShowOrder rise by one per added row, because GetMaxID sees
						// the rows already added.
						dr1["ShowOrder"]=GetMaxID("ShowOrder");
						ds.Tables[DetailTableName].Rows.Add(dr1);
						RowIndex++;
					}
                    // One unmatched code rejects the changes of the whole detail table, and the
                    // import window stays open.
                    if (ds.Tables[DetailTableName].Select("GCodeID=-1 and SheetID=" + drMain["SheetID"]).Length > 0)//存在未找到 配货 不保存，否则保存
					{
                        ds.Tables[DetailTableName].RejectChanges();
                        MessageBox.Show("商品没有找到相应的记录,导入失败！");
                        return;
					}	
					frm.Close();
					// The success message appears only when Save(false) returns 0.
					if(Save(false)==0)
					{
						MessageBox.Show("导入成功！");
					}
				}
			}
			catch
			{
				// RowIndex counts rows added before the error, with 0 shown as 1; an error while
				// handling the third row reports 2.
				RollBack(RowIndex == 0 ? RowIndex + 1 : RowIndex);
			}
		}
		/// <summary>
		/// Rejects every pending change in the detail table, then names the row in the failure
		/// message.
		/// </summary>
		private void RollBack(int rows)
		{
            ds.Tables[DetailTableName].RejectChanges();
			MessageBox.Show("系统导入第" + rows + "行的时候,导入失败！");
		}

		#endregion

		/// <summary>
		/// Resets the grid layout through the base ClearStyle.
		/// </summary>
		private void btn_ClearStyle_Click(object sender, EventArgs e)
		{
			this.ClearStyle();
		}

		/// <summary>
		/// Both tracking handlers only close the popups.
		/// </summary>
		private void btn_Tracking_Click(object sender, EventArgs e)
		{
			ClosePopup();
		}

		private void btn_Tracking_Click_1(object sender, EventArgs e)
		{
			ClosePopup();
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit dispose; the base then releases
			// the rest.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F001));
			this.txt_SheetCode = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.de_SheetDate = new DevExpress.XtraEditors.DateEdit();
			this.icbe_StatusID = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.txt_MakerName = new DevExpress.XtraEditors.TextEdit();
			this.txt_AuditorName = new DevExpress.XtraEditors.TextEdit();
			this.txt_Remark = new DevExpress.XtraEditors.TextEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.de_BeginDate = new DevExpress.XtraEditors.DateEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.de_EndDate = new DevExpress.XtraEditors.DateEdit();
			this.pc_Main = new DevExpress.XtraEditors.PanelControl();
			this.txt_Description = new DevExpress.XtraEditors.TextEdit();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.pceb_Sto = new DevExpress.XtraEditors.PopupContainerEdit();
			this.popupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
			this.gc_Sto = new DevExpress.XtraGrid.GridControl();
			this.gv_Sto = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colIsSelected = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStoCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStoName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colAreaName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
			this.btn_Search2 = new DevExpress.XtraEditors.SimpleButton();
			this.txt_Area = new DevExpress.XtraEditors.TextEdit();
			this.txt_PosCode = new DevExpress.XtraEditors.TextEdit();
			this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.cbPos_All = new DevExpress.XtraEditors.CheckEdit();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.pop_Func = new DevExpress.XtraEditors.PopupContainerControl();
			this.btn_ClearStyle = new DevExpress.XtraEditors.SimpleButton();
			this.btnDocPrint = new DevExpress.XtraEditors.SimpleButton();
			this.btnPrintView = new DevExpress.XtraEditors.SimpleButton();
			this.btn_Clear = new DevExpress.XtraEditors.SimpleButton();
			this.btn_ViewError = new DevExpress.XtraEditors.SimpleButton();
			this.btn_ViewEvent = new DevExpress.XtraEditors.SimpleButton();
			this.btn_ResetNO = new DevExpress.XtraEditors.SimpleButton();
			this.btn_UndoCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.btn_UndoOK = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
			this.btn_UpdateEndDate = new DevExpress.XtraEditors.SimpleButton();
			this.btn_Func = new DevExpress.XtraEditors.PopupContainerEdit();
			this.btn_Send = new DevExpress.XtraEditors.PopupContainerEdit();
			this.pop_Send = new DevExpress.XtraEditors.PopupContainerControl();
			this.btn_SendFromCase = new DevExpress.XtraEditors.SimpleButton();
			this.btn_Print = new DevExpress.XtraEditors.SimpleButton();
			this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
			this.gc_Detail = new DevExpress.XtraGrid.GridControl();
			this.gv_Detail = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colGCodeCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.popbtn_GCodeCode = new P001.M030.RepositoryItemButtonEditBase();
			this.colGoodsName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rite_Price = new P001.M080.RepositoryItemTextEditDecimal();
			this.colShowOrder = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGoodsCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSizeName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRefPrice = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsImport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.de_SheetDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.icbe_StatusID.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_MakerName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_AuditorName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Remark.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.de_BeginDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.de_EndDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pc_Main)).BeginInit();
			this.pc_Main.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_Description.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pceb_Sto.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControl)).BeginInit();
			this.popupContainerControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gc_Sto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_Sto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
			this.panelControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_Area.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_PosCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbPos_All.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pop_Func)).BeginInit();
			this.pop_Func.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			this.panelControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btn_Func.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btn_Send.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pop_Send)).BeginInit();
			this.pop_Send.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popbtn_GCodeCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
			this.SuspendLayout();
			// 
			// txt_SheetCode
			// 
			this.txt_SheetCode.Location = new System.Drawing.Point(101, 9);
			this.txt_SheetCode.Name = "txt_SheetCode";
			this.txt_SheetCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.txt_SheetCode.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.txt_SheetCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.txt_SheetCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txt_SheetCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txt_SheetCode.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
			this.txt_SheetCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txt_SheetCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.txt_SheetCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.txt_SheetCode.Properties.ReadOnly = true;
			this.txt_SheetCode.Size = new System.Drawing.Size(180, 23);
			this.txt_SheetCode.TabIndex = 0;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(62, 12);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(36, 14);
			this.labelControl1.TabIndex = 46;
			this.labelControl1.Text = "编号：";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(311, 12);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(36, 14);
			this.labelControl2.TabIndex = 47;
			this.labelControl2.Text = "日期：";
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(579, 11);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(36, 14);
			this.labelControl6.TabIndex = 48;
			this.labelControl6.Text = "状态：";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(567, 35);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(48, 14);
			this.labelControl3.TabIndex = 45;
			this.labelControl3.Text = "制单人：";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(567, 59);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(48, 14);
			this.labelControl4.TabIndex = 42;
			this.labelControl4.Text = "审核人：";
			// 
			// labelControl15
			// 
			this.labelControl15.Location = new System.Drawing.Point(62, 59);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(36, 14);
			this.labelControl15.TabIndex = 43;
			this.labelControl15.Text = "备注：";
			// 
			// de_SheetDate
			// 
			this.de_SheetDate.EditValue = null;
			this.de_SheetDate.Location = new System.Drawing.Point(350, 9);
			this.de_SheetDate.Name = "de_SheetDate";
			this.de_SheetDate.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.de_SheetDate.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.de_SheetDate.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.de_SheetDate.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.de_SheetDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.de_SheetDate.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
			this.de_SheetDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.de_SheetDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.de_SheetDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.de_SheetDate.Size = new System.Drawing.Size(180, 23);
			this.de_SheetDate.TabIndex = 1;
			// 
			// icbe_StatusID
			// 
			this.icbe_StatusID.Enabled = false;
			this.icbe_StatusID.Location = new System.Drawing.Point(615, 8);
			this.icbe_StatusID.Name = "icbe_StatusID";
			this.icbe_StatusID.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.icbe_StatusID.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.icbe_StatusID.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.icbe_StatusID.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.icbe_StatusID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
			this.icbe_StatusID.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐发出", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤消过帐发出", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐失败", 6, -1)});
			this.icbe_StatusID.Size = new System.Drawing.Size(180, 23);
			this.icbe_StatusID.TabIndex = 50;
			// 
			// txt_MakerName
			// 
			this.txt_MakerName.Enabled = false;
			this.txt_MakerName.Location = new System.Drawing.Point(615, 32);
			this.txt_MakerName.Name = "txt_MakerName";
			this.txt_MakerName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.txt_MakerName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.txt_MakerName.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.txt_MakerName.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txt_MakerName.Size = new System.Drawing.Size(180, 23);
			this.txt_MakerName.TabIndex = 52;
			// 
			// txt_AuditorName
			// 
			this.txt_AuditorName.Enabled = false;
			this.txt_AuditorName.Location = new System.Drawing.Point(615, 56);
			this.txt_AuditorName.Name = "txt_AuditorName";
			this.txt_AuditorName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.txt_AuditorName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.txt_AuditorName.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.txt_AuditorName.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txt_AuditorName.Size = new System.Drawing.Size(180, 23);
			this.txt_AuditorName.TabIndex = 51;
			// 
			// txt_Remark
			// 
			this.txt_Remark.Location = new System.Drawing.Point(101, 56);
			this.txt_Remark.Name = "txt_Remark";
			this.txt_Remark.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.txt_Remark.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.txt_Remark.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.txt_Remark.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txt_Remark.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txt_Remark.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
			this.txt_Remark.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txt_Remark.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.txt_Remark.Size = new System.Drawing.Size(429, 23);
			this.txt_Remark.TabIndex = 5;
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(38, 35);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(60, 14);
			this.labelControl5.TabIndex = 55;
			this.labelControl5.Text = "开始日期：";
			// 
			// de_BeginDate
			// 
			this.de_BeginDate.EditValue = null;
			this.de_BeginDate.Location = new System.Drawing.Point(101, 32);
			this.de_BeginDate.Name = "de_BeginDate";
			this.de_BeginDate.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.de_BeginDate.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.de_BeginDate.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.de_BeginDate.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.de_BeginDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.de_BeginDate.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
			this.de_BeginDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.de_BeginDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.de_BeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.de_BeginDate.Size = new System.Drawing.Size(180, 23);
			this.de_BeginDate.TabIndex = 2;
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(287, 35);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(60, 14);
			this.labelControl7.TabIndex = 57;
			this.labelControl7.Text = "结束日期：";
			// 
			// de_EndDate
			// 
			this.de_EndDate.EditValue = null;
			this.de_EndDate.Location = new System.Drawing.Point(350, 32);
			this.de_EndDate.Name = "de_EndDate";
			this.de_EndDate.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.de_EndDate.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.de_EndDate.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.de_EndDate.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.de_EndDate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.de_EndDate.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
			this.de_EndDate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.de_EndDate.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.de_EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.de_EndDate.Size = new System.Drawing.Size(180, 23);
			this.de_EndDate.TabIndex = 4;
			// 
			// pc_Main
			// 
			this.pc_Main.Controls.Add(this.de_EndDate);
			this.pc_Main.Controls.Add(this.labelControl7);
			this.pc_Main.Controls.Add(this.de_BeginDate);
			this.pc_Main.Controls.Add(this.labelControl5);
			this.pc_Main.Controls.Add(this.txt_Remark);
			this.pc_Main.Controls.Add(this.txt_AuditorName);
			this.pc_Main.Controls.Add(this.txt_MakerName);
			this.pc_Main.Controls.Add(this.icbe_StatusID);
			this.pc_Main.Controls.Add(this.de_SheetDate);
			this.pc_Main.Controls.Add(this.labelControl15);
			this.pc_Main.Controls.Add(this.labelControl4);
			this.pc_Main.Controls.Add(this.labelControl3);
			this.pc_Main.Controls.Add(this.labelControl6);
			this.pc_Main.Controls.Add(this.labelControl2);
			this.pc_Main.Controls.Add(this.labelControl1);
			this.pc_Main.Controls.Add(this.txt_SheetCode);
			this.pc_Main.Dock = System.Windows.Forms.DockStyle.Top;
			this.pc_Main.Location = new System.Drawing.Point(0, 0);
			this.pc_Main.Name = "pc_Main";
			this.pc_Main.Size = new System.Drawing.Size(1012, 83);
			this.pc_Main.TabIndex = 4;
			this.pc_Main.Text = "panelControl1";
			// 
			// txt_Description
			// 
			this.txt_Description.Location = new System.Drawing.Point(77, 155);
			this.txt_Description.Name = "txt_Description";
			this.txt_Description.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
			this.txt_Description.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.txt_Description.Properties.AppearanceDisabled.Options.UseBackColor = true;
			this.txt_Description.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.txt_Description.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.txt_Description.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
			this.txt_Description.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.txt_Description.Properties.AppearanceReadOnly.Options.UseForeColor = true;
			this.txt_Description.Size = new System.Drawing.Size(429, 23);
			this.txt_Description.TabIndex = 3;
			this.txt_Description.Visible = false;
			// 
			// labelControl16
			// 
			this.labelControl16.Location = new System.Drawing.Point(38, 158);
			this.labelControl16.Name = "labelControl16";
			this.labelControl16.Size = new System.Drawing.Size(36, 14);
			this.labelControl16.TabIndex = 63;
			this.labelControl16.Text = "描述：";
			this.labelControl16.Visible = false;
			// 
			// pceb_Sto
			// 
			this.pceb_Sto.EditValue = "适用仓库";
			this.pceb_Sto.Location = new System.Drawing.Point(446, 7);
			this.pceb_Sto.Name = "pceb_Sto";
			this.pceb_Sto.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.pceb_Sto.Properties.Appearance.Options.UseFont = true;
			this.pceb_Sto.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pceb_Sto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "适用仓库", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
			this.pceb_Sto.Properties.PopupControl = this.popupContainerControl;
			this.pceb_Sto.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.pceb_Sto.Size = new System.Drawing.Size(75, 24);
			this.pceb_Sto.TabIndex = 65;
			this.pceb_Sto.TabStop = false;
			this.pceb_Sto.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.pceb_Sto_QueryResultValue);
			this.pceb_Sto.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.pceb_Sto_QueryPopUp);
			// 
			// popupContainerControl
			// 
			this.popupContainerControl.Controls.Add(this.gc_Sto);
			this.popupContainerControl.Controls.Add(this.panelControl5);
			this.popupContainerControl.Controls.Add(this.panelControl1);
			this.popupContainerControl.Location = new System.Drawing.Point(263, 182);
			this.popupContainerControl.Name = "popupContainerControl";
			this.popupContainerControl.Size = new System.Drawing.Size(485, 292);
			this.popupContainerControl.TabIndex = 7;
			this.popupContainerControl.Text = "popupContainerControl1";
			// 
			// gc_Sto
			// 
			this.gc_Sto.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gc_Sto.EmbeddedNavigator
			// 
			this.gc_Sto.EmbeddedNavigator.Name = "";
			this.gc_Sto.Location = new System.Drawing.Point(0, 31);
			this.gc_Sto.MainView = this.gv_Sto;
			this.gc_Sto.Name = "gc_Sto";
			this.gc_Sto.Size = new System.Drawing.Size(485, 227);
			this.gc_Sto.TabIndex = 2;
			this.gc_Sto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Sto});
			// 
			// gv_Sto
			// 
			this.gv_Sto.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gv_Sto.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gv_Sto.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIsSelected,
            this.colStoCode,
            this.colStoName,
            this.colAreaName});
			this.gv_Sto.GridControl = this.gc_Sto;
			this.gv_Sto.Images = this.imageList1;
			this.gv_Sto.Name = "gv_Sto";
			this.gv_Sto.OptionsView.ShowGroupPanel = false;
			this.gv_Sto.OptionsView.ShowIndicator = false;
			// 
			// colIsSelected
			// 
			this.colIsSelected.FieldName = "IsSelected";
			this.colIsSelected.ImageIndex = 0;
			this.colIsSelected.Name = "colIsSelected";
			this.colIsSelected.OptionsColumn.AllowSize = false;
			this.colIsSelected.OptionsColumn.FixedWidth = true;
			this.colIsSelected.Visible = true;
			this.colIsSelected.VisibleIndex = 0;
			this.colIsSelected.Width = 30;
			// 
			// colStoCode
			// 
			this.colStoCode.Caption = "编号";
			this.colStoCode.FieldName = "StoCode";
			this.colStoCode.Name = "colStoCode";
			this.colStoCode.OptionsColumn.ReadOnly = true;
			this.colStoCode.Visible = true;
			this.colStoCode.VisibleIndex = 1;
			this.colStoCode.Width = 107;
			// 
			// colStoName
			// 
			this.colStoName.Caption = "名称";
			this.colStoName.FieldName = "StoName";
			this.colStoName.Name = "colStoName";
			this.colStoName.OptionsColumn.ReadOnly = true;
			this.colStoName.Visible = true;
			this.colStoName.VisibleIndex = 2;
			this.colStoName.Width = 139;
			// 
			// colAreaName
			// 
			this.colAreaName.Caption = "地区";
			this.colAreaName.FieldName = "AreaName";
			this.colAreaName.Name = "colAreaName";
			this.colAreaName.OptionsColumn.ReadOnly = true;
			this.colAreaName.Visible = true;
			this.colAreaName.VisibleIndex = 3;
			this.colAreaName.Width = 205;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "");
			// 
			// panelControl5
			// 
			this.panelControl5.Controls.Add(this.btn_Search2);
			this.panelControl5.Controls.Add(this.txt_Area);
			this.panelControl5.Controls.Add(this.txt_PosCode);
			this.panelControl5.Controls.Add(this.labelControl12);
			this.panelControl5.Controls.Add(this.labelControl8);
			this.panelControl5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl5.Location = new System.Drawing.Point(0, 0);
			this.panelControl5.Name = "panelControl5";
			this.panelControl5.Size = new System.Drawing.Size(485, 31);
			this.panelControl5.TabIndex = 15;
			this.panelControl5.Text = "panelControl5";
			// 
			// btn_Search2
			// 
			this.btn_Search2.Location = new System.Drawing.Point(399, 4);
			this.btn_Search2.Name = "btn_Search2";
			this.btn_Search2.Size = new System.Drawing.Size(75, 23);
			this.btn_Search2.TabIndex = 0;
			this.btn_Search2.Text = "查找";
			this.btn_Search2.Click += new System.EventHandler(this.btn_Search2_Click);
			// 
			// txt_Area
			// 
			this.txt_Area.Location = new System.Drawing.Point(243, 5);
			this.txt_Area.Name = "txt_Area";
			this.txt_Area.Size = new System.Drawing.Size(150, 23);
			this.txt_Area.TabIndex = 1;
			// 
			// txt_PosCode
			// 
			this.txt_PosCode.Location = new System.Drawing.Point(51, 5);
			this.txt_PosCode.Name = "txt_PosCode";
			this.txt_PosCode.Size = new System.Drawing.Size(150, 23);
			this.txt_PosCode.TabIndex = 1;
			// 
			// labelControl12
			// 
			this.labelControl12.Location = new System.Drawing.Point(207, 8);
			this.labelControl12.Name = "labelControl12";
			this.labelControl12.Size = new System.Drawing.Size(36, 14);
			this.labelControl12.TabIndex = 0;
			this.labelControl12.Text = "地区：";
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(15, 8);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(36, 14);
			this.labelControl8.TabIndex = 0;
			this.labelControl8.Text = "编号：";
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.cbPos_All);
			this.panelControl1.Controls.Add(this.btnCancel);
			this.panelControl1.Controls.Add(this.btnOK);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl1.Location = new System.Drawing.Point(0, 258);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(485, 34);
			this.panelControl1.TabIndex = 3;
			this.panelControl1.Text = "panelControl1";
			// 
			// cbPos_All
			// 
			this.cbPos_All.Location = new System.Drawing.Point(5, 7);
			this.cbPos_All.Name = "cbPos_All";
			this.cbPos_All.Properties.Caption = "全选";
			this.cbPos_All.Size = new System.Drawing.Size(75, 19);
			this.cbPos_All.TabIndex = 2;
			this.cbPos_All.EditValueChanged += new System.EventHandler(this.cbPos_All_EditValueChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(355, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(213, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// pop_Func
			// 
			this.pop_Func.Controls.Add(this.btn_ClearStyle);
			this.pop_Func.Controls.Add(this.btnDocPrint);
			this.pop_Func.Controls.Add(this.btnPrintView);
			this.pop_Func.Controls.Add(this.btn_Clear);
			this.pop_Func.Controls.Add(this.btn_ViewError);
			this.pop_Func.Controls.Add(this.btn_ViewEvent);
			this.pop_Func.Controls.Add(this.btn_ResetNO);
			this.pop_Func.Controls.Add(this.btn_UndoCancel);
			this.pop_Func.Controls.Add(this.btn_Cancel);
			this.pop_Func.Location = new System.Drawing.Point(38, 218);
			this.pop_Func.Name = "pop_Func";
			this.pop_Func.Size = new System.Drawing.Size(200, 263);
			this.pop_Func.TabIndex = 18;
			this.pop_Func.Text = "popupContainerControl1";
			// 
			// btn_ClearStyle
			// 
			this.btn_ClearStyle.Dock = System.Windows.Forms.DockStyle.Top;
			this.btn_ClearStyle.Location = new System.Drawing.Point(0, 184);
			this.btn_ClearStyle.Name = "btn_ClearStyle";
			this.btn_ClearStyle.Size = new System.Drawing.Size(200, 23);
			this.btn_ClearStyle.TabIndex = 117;
			this.btn_ClearStyle.Text = "清除表格样式";
			this.btn_ClearStyle.Click += new System.EventHandler(this.btn_ClearStyle_Click);
			// 
			// btnDocPrint
			// 
			this.btnDocPrint.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnDocPrint.Location = new System.Drawing.Point(0, 161);
			this.btnDocPrint.Name = "btnDocPrint";
			this.btnDocPrint.Size = new System.Drawing.Size(200, 23);
			this.btnDocPrint.TabIndex = 116;
			this.btnDocPrint.Text = "导出报表(Word)";
			this.btnDocPrint.Visible = false;
			this.btnDocPrint.Click += new System.EventHandler(this.btnDocExport_Click);
			// 
			// btnPrintView
			// 
			this.btnPrintView.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnPrintView.Location = new System.Drawing.Point(0, 138);
			this.btnPrintView.Name = "btnPrintView";
			this.btnPrintView.Size = new System.Drawing.Size(200, 23);
			this.btnPrintView.TabIndex = 115;
			this.btnPrintView.Text = "打印预览";
			this.btnPrintView.Visible = false;
			this.btnPrintView.Click += new System.EventHandler(this.btnPrintView_Click);
			// 
			// btn_Clear
			// 
			this.btn_Clear.Dock = System.Windows.Forms.DockStyle.Top;
			this.btn_Clear.Location = new System.Drawing.Point(0, 115);
			this.btn_Clear.Name = "btn_Clear";
			this.btn_Clear.Size = new System.Drawing.Size(200, 23);
			this.btn_Clear.TabIndex = 1;
			this.btn_Clear.Text = "清除数据";
			this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
			// 
			// btn_ViewError
			// 
			this.btn_ViewError.Dock = System.Windows.Forms.DockStyle.Top;
			this.btn_ViewError.Location = new System.Drawing.Point(0, 92);
			this.btn_ViewError.Name = "btn_ViewError";
			this.btn_ViewError.Size = new System.Drawing.Size(200, 23);
			this.btn_ViewError.TabIndex = 1;
			this.btn_ViewError.Text = "查看单据错误";
			this.btn_ViewError.Click += new System.EventHandler(this.btn_ViewError_Click);
			// 
			// btn_ViewEvent
			// 
			this.btn_ViewEvent.Dock = System.Windows.Forms.DockStyle.Top;
			this.btn_ViewEvent.Location = new System.Drawing.Point(0, 69);
			this.btn_ViewEvent.Name = "btn_ViewEvent";
			this.btn_ViewEvent.Size = new System.Drawing.Size(200, 23);
			this.btn_ViewEvent.TabIndex = 1;
			this.btn_ViewEvent.Text = "事件查看器";
			this.btn_ViewEvent.Click += new System.EventHandler(this.btn_ViewEvent_Click);
			// 
			// btn_ResetNO
			// 
			this.btn_ResetNO.Dock = System.Windows.Forms.DockStyle.Top;
			this.btn_ResetNO.Location = new System.Drawing.Point(0, 46);
			this.btn_ResetNO.Name = "btn_ResetNO";
			this.btn_ResetNO.Size = new System.Drawing.Size(200, 23);
			this.btn_ResetNO.TabIndex = 1;
			this.btn_ResetNO.Text = "重置条目序号";
			this.btn_ResetNO.Click += new System.EventHandler(this.btn_ResetNO_Click);
			// 
			// btn_UndoCancel
			// 
			this.btn_UndoCancel.Dock = System.Windows.Forms.DockStyle.Top;
			this.btn_UndoCancel.Location = new System.Drawing.Point(0, 23);
			this.btn_UndoCancel.Name = "btn_UndoCancel";
			this.btn_UndoCancel.Size = new System.Drawing.Size(200, 23);
			this.btn_UndoCancel.TabIndex = 1;
			this.btn_UndoCancel.TabStop = false;
			this.btn_UndoCancel.Text = "撤消取消";
			this.btn_UndoCancel.Click += new System.EventHandler(this.btn_UndoCancel_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Dock = System.Windows.Forms.DockStyle.Top;
			this.btn_Cancel.Location = new System.Drawing.Point(0, 0);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(200, 23);
			this.btn_Cancel.TabIndex = 1;
			this.btn_Cancel.TabStop = false;
			this.btn_Cancel.Text = "取消单据";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_UndoOK
			// 
			this.btn_UndoOK.Location = new System.Drawing.Point(102, 8);
			this.btn_UndoOK.Name = "btn_UndoOK";
			this.btn_UndoOK.Size = new System.Drawing.Size(75, 23);
			this.btn_UndoOK.TabIndex = 1;
			this.btn_UndoOK.TabStop = false;
			this.btn_UndoOK.Text = "撤消过帐";
			this.btn_UndoOK.Click += new System.EventHandler(this.btn_UndoOK_Click);
			// 
			// panelControl4
			// 
			this.panelControl4.Controls.Add(this.btn_UpdateEndDate);
			this.panelControl4.Controls.Add(this.pceb_Sto);
			this.panelControl4.Controls.Add(this.btn_Func);
			this.panelControl4.Controls.Add(this.btn_Send);
			this.panelControl4.Controls.Add(this.btn_Print);
			this.panelControl4.Controls.Add(this.btn_OK);
			this.panelControl4.Controls.Add(this.btn_UndoOK);
			this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl4.Location = new System.Drawing.Point(0, 511);
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Size = new System.Drawing.Size(1012, 39);
			this.panelControl4.TabIndex = 17;
			this.panelControl4.Text = "panelControl4";
			// 
			// btn_UpdateEndDate
			// 
			this.btn_UpdateEndDate.Location = new System.Drawing.Point(532, 8);
			this.btn_UpdateEndDate.Name = "btn_UpdateEndDate";
			this.btn_UpdateEndDate.Size = new System.Drawing.Size(97, 23);
			this.btn_UpdateEndDate.TabIndex = 70;
			this.btn_UpdateEndDate.Text = "更新结束日期";
			this.btn_UpdateEndDate.Click += new System.EventHandler(this.btn_UpdateEndDate_Click);
			// 
			// btn_Func
			// 
			this.btn_Func.Location = new System.Drawing.Point(360, 7);
			this.btn_Func.Name = "btn_Func";
			this.btn_Func.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.btn_Func.Properties.Appearance.Options.UseFont = true;
			this.btn_Func.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btn_Func.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "其他功能", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
			this.btn_Func.Properties.PopupControl = this.pop_Func;
			this.btn_Func.Properties.PopupSizeable = false;
			this.btn_Func.Properties.ShowPopupCloseButton = false;
			this.btn_Func.Properties.ShowPopupShadow = false;
			this.btn_Func.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.btn_Func.Size = new System.Drawing.Size(75, 24);
			this.btn_Func.TabIndex = 2;
			this.btn_Func.TabStop = false;
			// 
			// btn_Send
			// 
			this.btn_Send.Location = new System.Drawing.Point(274, 7);
			this.btn_Send.Name = "btn_Send";
			this.btn_Send.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.btn_Send.Properties.Appearance.Options.UseFont = true;
			this.btn_Send.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btn_Send.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "传送数据", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, null)});
			this.btn_Send.Properties.PopupControl = this.pop_Send;
			this.btn_Send.Properties.PopupSizeable = false;
			this.btn_Send.Properties.ShowPopupCloseButton = false;
			this.btn_Send.Properties.ShowPopupShadow = false;
			this.btn_Send.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.btn_Send.Size = new System.Drawing.Size(75, 24);
			this.btn_Send.TabIndex = 2;
			this.btn_Send.TabStop = false;
			// 
			// pop_Send
			// 
			this.pop_Send.Controls.Add(this.btn_SendFromCase);
			this.pop_Send.Location = new System.Drawing.Point(785, 186);
			this.pop_Send.Name = "pop_Send";
			this.pop_Send.Size = new System.Drawing.Size(200, 132);
			this.pop_Send.TabIndex = 64;
			this.pop_Send.Text = "popupContainerControl1";
			// 
			// btn_SendFromCase
			// 
			this.btn_SendFromCase.Dock = System.Windows.Forms.DockStyle.Top;
			this.btn_SendFromCase.Location = new System.Drawing.Point(0, 0);
			this.btn_SendFromCase.Name = "btn_SendFromCase";
			this.btn_SendFromCase.Size = new System.Drawing.Size(200, 23);
			this.btn_SendFromCase.TabIndex = 1;
			this.btn_SendFromCase.Text = "单据明细传送";
			this.btn_SendFromCase.Click += new System.EventHandler(this.btn_SendFromCase_Click);
			// 
			// btn_Print
			// 
			this.btn_Print.Location = new System.Drawing.Point(188, 8);
			this.btn_Print.Name = "btn_Print";
			this.btn_Print.Size = new System.Drawing.Size(75, 23);
			this.btn_Print.TabIndex = 1;
			this.btn_Print.TabStop = false;
			this.btn_Print.Text = "打印报表";
			this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(16, 8);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(75, 23);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.TabStop = false;
			this.btn_OK.Text = "确认过帐";
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// gc_Detail
			// 
			this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// gc_Detail.EmbeddedNavigator
			// 
			this.gc_Detail.EmbeddedNavigator.Name = "";
			this.gc_Detail.Location = new System.Drawing.Point(0, 83);
			this.gc_Detail.MainView = this.gv_Detail;
			this.gc_Detail.Name = "gc_Detail";
			this.gc_Detail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.popbtn_GCodeCode,
            this.rite_Price});
			this.gc_Detail.Size = new System.Drawing.Size(1012, 428);
			this.gc_Detail.TabIndex = 19;
			this.gc_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Detail});
			// 
			// gv_Detail
			// 
			this.gv_Detail.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.gv_Detail.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gv_Detail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGCodeCode,
            this.colGoodsName,
            this.colUnit,
            this.colPrice,
            this.colShowOrder,
            this.colGoodsCode,
            this.colSizeName,
            this.colRefPrice});
			this.gv_Detail.GridControl = this.gc_Detail;
			this.gv_Detail.Name = "gv_Detail";
			this.gv_Detail.OptionsNavigation.EnterMoveNextColumn = true;
			this.gv_Detail.OptionsNavigation.UseTabKey = false;
			this.gv_Detail.OptionsView.ShowDetailButtons = false;
			this.gv_Detail.OptionsView.ShowFooter = true;
			this.gv_Detail.OptionsView.ShowGroupPanel = false;
			this.gv_Detail.OptionsView.ShowIndicator = false;
			// 
			// colGCodeCode
			// 
			this.colGCodeCode.Caption = "编码";
			this.colGCodeCode.ColumnEdit = this.popbtn_GCodeCode;
			this.colGCodeCode.FieldName = "GCodeCode";
			this.colGCodeCode.Name = "colGCodeCode";
			this.colGCodeCode.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.colGCodeCode.Visible = true;
			this.colGCodeCode.VisibleIndex = 1;
			this.colGCodeCode.Width = 93;
			// 
			// popbtn_GCodeCode
			// 
			this.popbtn_GCodeCode.AutoHeight = false;
			this.popbtn_GCodeCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.popbtn_GCodeCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.popbtn_GCodeCode.DataMember = "";
			this.popbtn_GCodeCode.FieldsList = null;
			this.popbtn_GCodeCode.Name = "popbtn_GCodeCode";
			this.popbtn_GCodeCode.PopupTypeStyle = P001.M030.PopupFormType.P001_M030_F001;
			// 
			// colGoodsName
			// 
			this.colGoodsName.Caption = "描述";
			this.colGoodsName.FieldName = "GoodsName";
			this.colGoodsName.Name = "colGoodsName";
			this.colGoodsName.OptionsColumn.ReadOnly = true;
			this.colGoodsName.Visible = true;
			this.colGoodsName.VisibleIndex = 4;
			this.colGoodsName.Width = 370;
			// 
			// colUnit
			// 
			this.colUnit.Caption = "单位";
			this.colUnit.FieldName = "Unit";
			this.colUnit.Name = "colUnit";
			this.colUnit.OptionsColumn.AllowSize = false;
			this.colUnit.OptionsColumn.FixedWidth = true;
			this.colUnit.OptionsColumn.ReadOnly = true;
			this.colUnit.Visible = true;
			this.colUnit.VisibleIndex = 5;
			// 
			// colPrice
			// 
			this.colPrice.Caption = "零售价";
			this.colPrice.ColumnEdit = this.rite_Price;
			this.colPrice.FieldName = "Price";
			this.colPrice.Name = "colPrice";
			this.colPrice.OptionsColumn.AllowSize = false;
			this.colPrice.OptionsColumn.FixedWidth = true;
			this.colPrice.OptionsColumn.ReadOnly = true;
			this.colPrice.Visible = true;
			this.colPrice.VisibleIndex = 6;
			this.colPrice.Width = 100;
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
			// colShowOrder
			// 
			this.colShowOrder.Caption = "序号";
			this.colShowOrder.FieldName = "ShowOrder";
			this.colShowOrder.Name = "colShowOrder";
			this.colShowOrder.OptionsColumn.AllowSize = false;
			this.colShowOrder.OptionsColumn.FixedWidth = true;
			this.colShowOrder.OptionsColumn.ReadOnly = true;
			this.colShowOrder.SummaryItem.DisplayFormat = "Count:";
			this.colShowOrder.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
			this.colShowOrder.Visible = true;
			this.colShowOrder.VisibleIndex = 0;
			this.colShowOrder.Width = 50;
			// 
			// colGoodsCode
			// 
			this.colGoodsCode.Caption = "款号";
			this.colGoodsCode.FieldName = "GoodsCode";
			this.colGoodsCode.Name = "colGoodsCode";
			this.colGoodsCode.OptionsColumn.ReadOnly = true;
			this.colGoodsCode.Visible = true;
			this.colGoodsCode.VisibleIndex = 2;
			this.colGoodsCode.Width = 119;
			// 
			// colSizeName
			// 
			this.colSizeName.Caption = "尺码";
			this.colSizeName.FieldName = "SizeName";
			this.colSizeName.Name = "colSizeName";
			this.colSizeName.OptionsColumn.ReadOnly = true;
			this.colSizeName.Visible = true;
			this.colSizeName.VisibleIndex = 3;
			this.colSizeName.Width = 119;
			// 
			// colRefPrice
			// 
			this.colRefPrice.Caption = "参考价";
			this.colRefPrice.ColumnEdit = this.rite_Price;
			this.colRefPrice.FieldName = "RefPrice";
			this.colRefPrice.Name = "colRefPrice";
			this.colRefPrice.OptionsColumn.AllowSize = false;
			this.colRefPrice.OptionsColumn.FixedWidth = true;
			this.colRefPrice.Visible = true;
			this.colRefPrice.VisibleIndex = 7;
			this.colRefPrice.Width = 100;
			// 
			// F001
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.ClientSize = new System.Drawing.Size(1012, 550);
			this.Controls.Add(this.pop_Send);
			this.Controls.Add(this.txt_Description);
			this.Controls.Add(this.labelControl16);
			this.Controls.Add(this.popupContainerControl);
			this.Controls.Add(this.pop_Func);
			this.Controls.Add(this.gc_Detail);
			this.Controls.Add(this.pc_Main);
			this.Controls.Add(this.panelControl4);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "F001";
			((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsImport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_SheetCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.de_SheetDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.icbe_StatusID.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_MakerName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_AuditorName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Remark.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.de_BeginDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.de_EndDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pc_Main)).EndInit();
			this.pc_Main.ResumeLayout(false);
			this.pc_Main.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_Description.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pceb_Sto.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControl)).EndInit();
			this.popupContainerControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gc_Sto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_Sto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
			this.panelControl5.ResumeLayout(false);
			this.panelControl5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_Area.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_PosCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbPos_All.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pop_Func)).EndInit();
			this.pop_Func.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			this.panelControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btn_Func.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btn_Send.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pop_Send)).EndInit();
			this.pop_Send.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popbtn_GCodeCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
