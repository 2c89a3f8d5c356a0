/*
 * Shows promotion sheets for the current user's location in a read-only grid and filters them with
 * the controls in the top panel. Search and the static F002 refresh event both run Query, which
 * builds one SQL string from the filters, clears the dataset and merges in the result loaded
 * through da. The grid is bound to ds through bsMain. The view and add buttons open sheet "50021"
 * with an argument array. Dispose removes the event handler that InitData attaches.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using ClientSys;
using ClientUtility;
using HX.PublicModule;

namespace P050.M020
{
	/// <summary>
	/// 促销方案维护
	/// </summary>
	public class F001 : HX.PublicModule.FormBase
	{
		/// <summary>
		/// Binds the grid to the main table of ds. View passes it on so the opened sheet can share
		/// the current row.
		/// </summary>
		BindingSource bsMain = new BindingSource();
		BindingSource bsDetail = new BindingSource();
		#region 用winform 设计工具创建的代码
		private DevExpress.XtraGrid.GridControl gcPromotionSheet;
		private DevExpress.XtraGrid.Views.Grid.GridView gvPromotionSheet;
		private DevExpress.XtraGrid.Columns.GridColumn colSerialNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colMode;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
		private DevExpress.XtraGrid.Columns.GridColumn colStatus;
		private DevExpress.XtraGrid.Columns.GridColumn colProgramNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
		private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
		private DevExpress.XtraGrid.Columns.GridColumn colUserName;
		private DevExpress.XtraGrid.Columns.GridColumn colRemark;
		private DevExpress.XtraGrid.Columns.GridColumn colSheetDate;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbeMode;
		private DevExpress.XtraEditors.ImageComboBoxEdit icbeStatus;
		private DevExpress.XtraEditors.SimpleButton btn_Add;
		private DevExpress.XtraEditors.TextEdit txtPN;
		private DevExpress.XtraEditors.TextEdit txtSheetID;
		private DevExpress.XtraEditors.DateEdit deEndDate;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.DateEdit deStartDate;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl12;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.SimpleButton btn_Ok2;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricb_Status;
		private System.Windows.Forms.ContextMenuStrip cms;
		private System.Windows.Forms.ToolStripMenuItem 导出CsvToolStripMenuItem;
		#endregion
		/// <summary>
		/// 必须的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public F001()
		{
			InitializeComponent();
			InitData();
		}
		/// <summary>
		/// Builds a fresh form from a dataset and binding source that the caller already has.
		/// </summary>
		public F001(DSF001 ds, BindingSource bs)
		{
			InitializeComponent();
			InitData();
			this.ds.Merge(ds);
			// This must come after the merge. Before it the bound list is empty, so there is no
			// row for the position to land on.
			this.bsMain.Position = bs.Position;
		}
		#region 数据初始化InitData(), 自动生成代码
		
		public override void InitData()
		{
				SheetName = "50020、促销方案维护";
			this.Name = "F001";
			// Query uses this data-access object for every load.
			da = ClientSys.User.RemotingFactory.CreatePDataAccess();
			MainTableName = "BRT_PromotionSheet"; 
			
			 
			// InitializeComponent leaves both date editors empty. Setting them here means the
			// first query covers only the user's current date, until the user clears or changes
			// them.
			deStartDate.EditValue = ClientSys.User.DDate;
			deEndDate.EditValue = ClientSys.User.DDate;
			
			ds = new DSF001();
			bsMain.DataSource = ds;
			bsMain.DataMember = MainTableName;
			gcPromotionSheet.DataSource = bsMain;
			// The event is reached through the type, so it is static. Every time F002 raises it,
			// this form runs Query again.
			F002.RefreshFormEvent += new F002.RefreshForm(RefreshDataSet);
            gvPromotionSheet.IndicatorWidth = 30;
            gvPromotionSheet.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(gridView1_CustomDrawRowIndicator);

		}
        /// <summary>
        /// 显示自定义行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Row handle 0 shows as "1", 1 as "2", and so on. Negative handles keep their default
            // text.
            int iRowid = e.RowHandle;
            if (iRowid >= 0)
            {
                iRowid = iRowid + 1;
                e.Info.DisplayText = iRowid.ToString();
            }
            // Setting -1 removes the indicator glyph, so only the number is drawn.
            e.Info.ImageIndex = -1;
        }

		private void RefreshDataSet()
		{
			Query();
		}
		#endregion
		public override void Search()	//在工具栏上查询程序根据状态调用此方法
		{	
			Query();
		}
		
		private void Query()
		{
			try
			{
                // "where 1=1" lets every filter below add its condition with a leading " and ".
                string sqlFilter = "Select BRT_PromotionSheet.*, Maker.UserName AS MakerName,Auditor.UserName AS AuditorName from BRT_PromotionSheet  left join FOT_User AS Maker on BRT_PromotionSheet.MakerID = Maker.UserID  left join FOT_User AS Auditor on BRT_PromotionSheet.AuditorID = Auditor.UserID  where 1=1 ";
				
				//判断编号条件
                if (txtSheetID.Text.Trim()!="")
                {
                    // Doubling each single quote keeps the typed text inside the SQL literal. The
                    // trailing % turns the filter into a prefix match.
                    sqlFilter += " and BRT_PromotionSheet.SheetCode like '" + txtSheetID.Text.Trim().Replace("'", "''") + "%'";
                }

                //判断促销模式条件
                if (icbeMode.EditValue.ToString() != "0")
                {
                    // Mode value 0 is the "全部" item, and in that case no mode condition is added.
                    sqlFilter += " and BRT_PromotionSheet.ModeID='" + Convert.ToInt32(icbeMode.EditValue).ToString(CultureInfo.InvariantCulture) + "'";
                }

                //判断促销方案编号条件
                if (txtPN.Text.Trim() != "")
                {
                    sqlFilter += " and BRT_PromotionSheet.PromPlan like '" + txtPN.Text.Trim().Replace("'", "''") + "%'";
                }

                //判断单据状态条件
                if (Convert.ToInt32(icbeStatus.EditValue) >= 0)
                {
                    // The "全部" status item has the value -1, so only real status values from 0
                    // upward add this condition.
                    sqlFilter += " and BRT_PromotionSheet.StatusID = " + Convert.ToInt32(icbeStatus.EditValue).ToString(CultureInfo.InvariantCulture);
                }

                //判断起始日期条件
                if (deStartDate.EditValue != null)
                {
                    // Both date bounds are sent as quoted yyyyMMdd text. Fixed-width digit strings
                    // sort in the same order as the dates they stand for.
                    sqlFilter += " and BRT_PromotionSheet.SheetDate > ='" + Convert.ToDateTime(deStartDate.EditValue).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "'";
                }

                //判断截止日期条件
                if (this.deEndDate.EditValue != null)
                {
                    sqlFilter += " and BRT_PromotionSheet.SheetDate < ='" + Convert.ToDateTime(deEndDate.EditValue).ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "'";
                }
                // The location condition is added for every query, whatever filters are set.
                sqlFilter += " and BRT_PromotionSheet.SheetLocID='" + ClientSys.User.LocationID + "' order by BRT_PromotionSheet.sheetid desc";
				// Clearing first stops Merge from combining the new result with rows left from the
				// previous query.
				ds.Clear();

                ds.Merge(da.DataSetLoad(ClientSys.User.HostName, MainTableName, sqlFilter));
			}
			catch (Exception ex)
			{
				// If a Convert call above throws, execution comes here before the clear, so the
				// grid keeps its earlier rows.
				MessageBox.Show(ex.Message);
			}
		}
		
		private void btn_Ok2_Click(object sender, System.EventArgs e)
		{
			Look();
		}
		
		private void Look()
		{
			if(bsMain.Current != null)
			{
				DataRowView drv = (DataRowView)bsMain.Current;
                // The sheet receives the shared dataset, the binding source and the current row's
                // ModeID and SheetID as strings. The add button passes only a mode.
                object[] objs = new object[4] { ds, bsMain, drv["ModeID"].ToString(), drv["SheetID"].ToString() };
				SheetManage.Open("50021", objs, this.MdiParent);
			}		
		}

		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			F003 frm = new F003();
			frm.ShowDialog();
			// A Mode of 0 means the dialog produced no mode, so nothing is opened.
			if(frm.Mode!=0)
			{
				object[] objs = new object[1]{frm.Mode};
				SheetManage.Open("50021",objs,this.MdiParent);
			}
		}

		private void 导出CsvToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ExportToSvc(gvPromotionSheet, "50020");
		}

		#region 自动生成代码组件设计器产生的代码
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// A new delegate over the same method removes the one added in InitData. Without
				// this, the static event would keep the disposed form alive and keep calling Query
				// on it.
				F002.RefreshFormEvent -= new F002.RefreshForm(RefreshDataSet);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.gcPromotionSheet = new DevExpress.XtraGrid.GridControl();
            this.gvPromotionSheet = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSerialNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricb_Status = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colProgramNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSheetDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btn_Ok2 = new DevExpress.XtraEditors.SimpleButton();
            this.icbeMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbeStatus = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.btn_Add = new DevExpress.XtraEditors.SimpleButton();
            this.txtPN = new DevExpress.XtraEditors.TextEdit();
            this.txtSheetID = new DevExpress.XtraEditors.TextEdit();
            this.deEndDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.deStartDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.cms = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.导出CsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            (( System.ComponentModel.ISupportInitialize )( this.dsEvent )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.dsImport )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.gcPromotionSheet )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.gvPromotionSheet )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.repositoryItemImageComboBox1 )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.ricb_Status )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.panelControl2 )).BeginInit();
            this.panelControl2.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )( this.icbeMode.Properties )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.icbeStatus.Properties )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.txtPN.Properties )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.txtSheetID.Properties )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.deEndDate.Properties )).BeginInit();
            (( System.ComponentModel.ISupportInitialize )( this.deStartDate.Properties )).BeginInit();
            this.cms.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcPromotionSheet
            // 
            this.gcPromotionSheet.ContextMenuStrip = this.cms;
            this.gcPromotionSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gcPromotionSheet.EmbeddedNavigator
            // 
            this.gcPromotionSheet.EmbeddedNavigator.Name = "";
            this.gcPromotionSheet.Location = new System.Drawing.Point( 0, 58 );
            this.gcPromotionSheet.MainView = this.gvPromotionSheet;
            this.gcPromotionSheet.Name = "gcPromotionSheet";
            this.gcPromotionSheet.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.ricb_Status} );
            this.gcPromotionSheet.Size = new System.Drawing.Size( 1012, 492 );
            this.gcPromotionSheet.TabIndex = 11;
            this.gcPromotionSheet.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPromotionSheet} );
            // 
            // gvPromotionSheet
            // 
            this.gvPromotionSheet.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvPromotionSheet.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvPromotionSheet.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSerialNumber,
            this.colMode,
            this.colStatus,
            this.colProgramNumber,
            this.colBeginDate,
            this.colEndDate,
            this.colUserName,
            this.colRemark,
            this.colSheetDate} );
            this.gvPromotionSheet.GridControl = this.gcPromotionSheet;
            this.gvPromotionSheet.Name = "gvPromotionSheet";
            this.gvPromotionSheet.OptionsView.ShowDetailButtons = false;
            this.gvPromotionSheet.OptionsView.ShowGroupPanel = false;
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.Caption = "编号";
            this.colSerialNumber.FieldName = "SheetCode";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.OptionsColumn.ReadOnly = true;
            this.colSerialNumber.Visible = true;
            this.colSerialNumber.VisibleIndex = 0;
            // 
            // colMode
            // 
            this.colMode.Caption = "促销模式";
            this.colMode.ColumnEdit = this.repositoryItemImageComboBox1;
            this.colMode.FieldName = "ModeID";
            this.colMode.Name = "colMode";
            this.colMode.OptionsColumn.ReadOnly = true;
            this.colMode.Visible = true;
            this.colMode.VisibleIndex = 2;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
            this.repositoryItemImageComboBox1.Items.AddRange( new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "单款打折", 1, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "买2款优惠", 2, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "返现", 3, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "电子优惠券", 4, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "买赠", 5, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "捆绑", 6, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "买几件打几折", 7, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "满减", 8, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "消费返充值", 9, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "线下优惠券", 10, -1 )} );
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // colStatus
            // 
            this.colStatus.Caption = "状态";
            this.colStatus.ColumnEdit = this.ricb_Status;
            this.colStatus.FieldName = "StatusID";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.ReadOnly = true;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 4;
            // 
            // ricb_Status
            // 
            this.ricb_Status.AutoHeight = false;
            this.ricb_Status.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
            this.ricb_Status.Items.AddRange( new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "活动", 0, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "已过账", 1, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "已取消", 2, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "非活动", 3, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "过帐发出", 4, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "撤消过帐发出", 5, -1 ),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem( "过帐失败", 6, -1 )} );
            this.ricb_Status.Name = "ricb_Status";
            // 
            // colProgramNumber
            // 
            this.colProgramNumber.Caption = "促销方案编号";
            this.colProgramNumber.FieldName = "PromPlan";
            this.colProgramNumber.Name = "colProgramNumber";
            this.colProgramNumber.OptionsColumn.ReadOnly = true;
            this.colProgramNumber.Visible = true;
            this.colProgramNumber.VisibleIndex = 1;
            // 
            // colBeginDate
            // 
            this.colBeginDate.Caption = "开始日期";
            this.colBeginDate.FieldName = "BeginDate";
            this.colBeginDate.Name = "colBeginDate";
            this.colBeginDate.OptionsColumn.ReadOnly = true;
            this.colBeginDate.Visible = true;
            this.colBeginDate.VisibleIndex = 5;
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "截止日期";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.OptionsColumn.ReadOnly = true;
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 6;
            // 
            // colUserName
            // 
            this.colUserName.Caption = "制单人";
            this.colUserName.FieldName = "MakerName";
            this.colUserName.Name = "colUserName";
            this.colUserName.OptionsColumn.ReadOnly = true;
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 7;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "方案描述";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.OptionsColumn.ReadOnly = true;
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 8;
            // 
            // colSheetDate
            // 
            this.colSheetDate.Caption = "日期";
            this.colSheetDate.FieldName = "SheetDate";
            this.colSheetDate.Name = "colSheetDate";
            this.colSheetDate.OptionsColumn.ReadOnly = true;
            this.colSheetDate.Visible = true;
            this.colSheetDate.VisibleIndex = 3;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add( this.btn_Ok2 );
            this.panelControl2.Controls.Add( this.icbeMode );
            this.panelControl2.Controls.Add( this.icbeStatus );
            this.panelControl2.Controls.Add( this.btn_Add );
            this.panelControl2.Controls.Add( this.txtPN );
            this.panelControl2.Controls.Add( this.txtSheetID );
            this.panelControl2.Controls.Add( this.deEndDate );
            this.panelControl2.Controls.Add( this.labelControl2 );
            this.panelControl2.Controls.Add( this.labelControl3 );
            this.panelControl2.Controls.Add( this.deStartDate );
            this.panelControl2.Controls.Add( this.labelControl1 );
            this.panelControl2.Controls.Add( this.labelControl12 );
            this.panelControl2.Controls.Add( this.labelControl11 );
            this.panelControl2.Controls.Add( this.labelControl4 );
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point( 0, 0 );
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size( 1012, 58 );
            this.panelControl2.TabIndex = 10;
            this.panelControl2.Text = "panelControl2";
            // 
            // btn_Ok2
            // 
            this.btn_Ok2.Appearance.Font = new System.Drawing.Font( "Tahoma", 12F );
            this.btn_Ok2.Appearance.Options.UseFont = true;
            this.btn_Ok2.Location = new System.Drawing.Point( 900, 9 );
            this.btn_Ok2.Name = "btn_Ok2";
            this.btn_Ok2.Size = new System.Drawing.Size( 81, 41 );
            this.btn_Ok2.TabIndex = 28;
            this.btn_Ok2.Text = "查看";
            this.btn_Ok2.Click += new System.EventHandler( this.btn_Ok2_Click );
            // 
            // icbeMode
            // 
            this.icbeMode.EditValue = 0;
            this.icbeMode.Location = new System.Drawing.Point( 329, 6 );
            this.icbeMode.Name = "icbeMode";
            this.icbeMode.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
            this.icbeMode.Properties.Items.AddRange( new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("全部", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("单款打折", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("买2款优惠", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("返现", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("电子优惠券", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("买赠", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("捆绑", 6, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("买几件打几折", 7, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("满减", 8, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("消费返充值", 9, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("线下优惠券", 10, -1)} );
            this.icbeMode.Size = new System.Drawing.Size( 173, 21 );
            this.icbeMode.TabIndex = 27;
            // 
            // icbeStatus
            // 
            this.icbeStatus.EditValue = -1;
            this.icbeStatus.Location = new System.Drawing.Point( 596, 29 );
            this.icbeStatus.Name = "icbeStatus";
            this.icbeStatus.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
            this.icbeStatus.Properties.Items.AddRange( new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("全部", -1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过帐", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1)} );
            this.icbeStatus.Size = new System.Drawing.Size( 173, 21 );
            this.icbeStatus.TabIndex = 27;
            // 
            // btn_Add
            // 
            this.btn_Add.Appearance.Font = new System.Drawing.Font( "Tahoma", 12F );
            this.btn_Add.Appearance.Options.UseFont = true;
            this.btn_Add.Location = new System.Drawing.Point( 809, 9 );
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size( 81, 41 );
            this.btn_Add.TabIndex = 15;
            this.btn_Add.Text = "新增";
            this.btn_Add.Click += new System.EventHandler( this.btn_Add_Click );
            // 
            // txtPN
            // 
            this.txtPN.Location = new System.Drawing.Point( 596, 6 );
            this.txtPN.Name = "txtPN";
            this.txtPN.Size = new System.Drawing.Size( 173, 21 );
            this.txtPN.TabIndex = 14;
            // 
            // txtSheetID
            // 
            this.txtSheetID.Location = new System.Drawing.Point( 67, 6 );
            this.txtSheetID.Name = "txtSheetID";
            this.txtSheetID.Size = new System.Drawing.Size( 173, 21 );
            this.txtSheetID.TabIndex = 14;
            // 
            // deEndDate
            // 
            this.deEndDate.EditValue = null;
            this.deEndDate.Location = new System.Drawing.Point( 329, 30 );
            this.deEndDate.Name = "deEndDate";
            this.deEndDate.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
            this.deEndDate.Size = new System.Drawing.Size( 173, 21 );
            this.deEndDate.TabIndex = 7;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point( 536, 9 );
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size( 60, 14 );
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "方案编号：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point( 269, 9 );
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size( 60, 14 );
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "促销模式：";
            // 
            // deStartDate
            // 
            this.deStartDate.EditValue = null;
            this.deStartDate.Location = new System.Drawing.Point( 67, 30 );
            this.deStartDate.Name = "deStartDate";
            this.deStartDate.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
            this.deStartDate.Size = new System.Drawing.Size( 173, 21 );
            this.deStartDate.TabIndex = 7;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point( 536, 32 );
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size( 60, 14 );
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "单据状态：";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point( 269, 33 );
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size( 60, 14 );
            this.labelControl12.TabIndex = 6;
            this.labelControl12.Text = "截止日期：";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point( 7, 33 );
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size( 60, 14 );
            this.labelControl11.TabIndex = 6;
            this.labelControl11.Text = "起始日期：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point( 31, 9 );
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size( 36, 14 );
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "编号：";
            // 
            // cms
            // 
            this.cms.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.导出CsvToolStripMenuItem} );
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size( 113, 26 );
            // 
            // 导出CsvToolStripMenuItem
            // 
            this.导出CsvToolStripMenuItem.Name = "导出CsvToolStripMenuItem";
            this.导出CsvToolStripMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.导出CsvToolStripMenuItem.Text = "导出Csv";
            this.导出CsvToolStripMenuItem.Click += new System.EventHandler( this.导出CsvToolStripMenuItem_Click );
            // 
            // F001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.ClientSize = new System.Drawing.Size( 1012, 550 );
            this.Controls.Add( this.gcPromotionSheet );
            this.Controls.Add( this.panelControl2 );
            this.Location = new System.Drawing.Point( 0, 0 );
            this.Name = "F001";
            (( System.ComponentModel.ISupportInitialize )( this.dsEvent )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.dsImport )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.gcPromotionSheet )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.gvPromotionSheet )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.repositoryItemImageComboBox1 )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.ricb_Status )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.panelControl2 )).EndInit();
            this.panelControl2.ResumeLayout( false );
            this.panelControl2.PerformLayout();
            (( System.ComponentModel.ISupportInitialize )( this.icbeMode.Properties )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.icbeStatus.Properties )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.txtPN.Properties )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.txtSheetID.Properties )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.deEndDate.Properties )).EndInit();
            (( System.ComponentModel.ISupportInitialize )( this.deStartDate.Properties )).EndInit();
            this.cms.ResumeLayout( false );
            this.ResumeLayout( false );
        }
		#endregion
		#endregion
	}
}
