/*
 * Shows one loyalty card's customer profile, card details, points and posted sales sheets in a
 * read-only dialog. The constructor builds the controls, stores the card id and data-access
 * object, then calls InitData. InitData fetches four tables in a single DataSetLoad call into the
 * shared DataSet ds. Four BindingSources each expose one of those tables to the editors and the
 * grid. The OK and Cancel handlers only set DialogResult, so the caller decides what to do with
 * the result.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using RemotingUtility;
using ClientSys;
using ClientUtility;

namespace P050.M010
{
	/// <summary>
	/// 客户查询窗口。
	/// </summary>
	public class F016 : DevExpress.XtraEditors.XtraForm
	{

		#region 定义变量
		private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.DateEdit de_Birthday;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txt_Email;
        private DevExpress.XtraEditors.TextEdit txt_CardCode;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txt_Address;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_Sex;
        private DevExpress.XtraEditors.TextEdit txt_Country;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txt_Fax;
        private DevExpress.XtraEditors.TextEdit txt_Tel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit txt_Mobile;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txt_VIPName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txt_VIPCode;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txt_Province;
        private DevExpress.XtraEditors.CheckEdit ce_IsUsePassword;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txt_City;
        private DevExpress.XtraEditors.TextEdit txt_Password;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txt_ZipCode;
        private DevExpress.XtraEditors.TextEdit txt_IC;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private P001.M080.TextEditDecimal txt_Points;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Holds the four result tables under the names given in InitData. Bindings and the grid
        /// find their data by those table names.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// Starts at -1 and is replaced in the constructor. Every query in InitData filters on this
        /// id.
        /// </summary>
        private int cardid = -1;
        /// <summary>
        /// Supplied by the caller and used only for the single DataSetLoad call in InitData.
        /// </summary>
        private IRDataAccess da = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gc_PosSheet;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_PosSheet;
        private DevExpress.XtraGrid.Columns.GridColumn colPosName;
        private DevExpress.XtraGrid.Columns.GridColumn colSheetCode;
        private DevExpress.XtraGrid.Columns.GridColumn colStatusID;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricb_StatusID;
        private DevExpress.XtraGrid.Columns.GridColumn colSheetDate;
        private DevExpress.XtraGrid.Columns.GridColumn colMakerName;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        /// <summary>
        /// Each BindingSource below exposes one table of ds. Bound editors show that table's
        /// current row, which is the first row after loading.
        /// </summary>
        private System.Windows.Forms.BindingSource bsVIP = new BindingSource();
        private System.Windows.Forms.BindingSource bsCard = new BindingSource();
        private System.Windows.Forms.BindingSource bsPosSheet = new BindingSource();
        private System.Windows.Forms.BindingSource bsJF = new BindingSource();
        private TextEdit txt_Region;
        private TextEdit txt_Area;
        private TextEdit txt_CardTypeName;
        private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// Takes the card to show and the data-access object used to load it.
		/// </summary>
		public F016(int cardid,IRDataAccess da)
		{
			// Must run before InitData, because InitData adds bindings to these editors and sets
			// properties on the grid's repository items created here.
			InitializeComponent();
            this.cardid = cardid;
            this.da = da;
            this.InitData();
		}

		#region 初始化数据 
		/// <summary>
		/// Builds one query per table, loads them all in one call, then wires the results to the
		/// editors and the grid.
		/// </summary>
		private void InitData()
		{
            #region 命令
            // Finds the customer through FCT_Card, so the profile shown belongs to whoever owns
            // the card. The left joins leave AreaName and RegionName null when the customer has no
            // matching area or region.
            string SqlVIP = "Select FCT_VIP.*,FOD_Area.Name AS AreaName,FOD_Region.Name AS RegionName " +
                " From FCT_VIP Left Join FOD_Area On FOD_Area.ID = FCT_VIP.AreaID Left Join FOD_Region On FCT_VIP.RegionID = FOD_Region.ID " +
                 " Left Join FCT_Card On FCT_Card.VIPID = FCT_VIP.VIPID " +
                 " where FCT_Card.CardID = '" + this.cardid + "'";

            // The left join keeps the card row even when its type id has no match; CardTypeName is
            // then null.
            string SqlCard = "Select FCT_Card.*,FCD_CardType.Name as CardTypeName From FCT_Card left join FCD_CardType on FCT_Card.CardTypeID = FCD_CardType.ID " +
                " where CardID = '" + this.cardid + "'";

            // Keeps only sheets with StatusID 1, newest first. In the grid, ricb_StatusID renders
            // 1 as 已过账.
            string SqlPosSheet = "Select " +
                 "BRT_PosSheet.CardID," +
                 "BRT_PosSheet.SheetCode," +
                 "BRT_PosSheet.SheetDate," +
                 "BRT_PosSheet.Quantity," +
                 "BRT_PosSheet.Amount," +
                 "BRT_PosSheet.StatusID," +
                 "FOT_Pos.PosName," +
                 "Maker.UserName AS MakerName" +
                 " from BRT_PosSheet " +
                 " left join FOT_User AS Maker on BRT_PosSheet.MakerID = Maker.UserID " +
                 " left join FOT_Pos on FOT_Pos.PosID=BRT_PosSheet.PosID" +
                 " where BRT_PosSheet.CardID = '" + this.cardid + "' and StatusID = 1 order by SheetDate desc";

            // If the view has no row for this card, the JF table is empty and the points box has
            // no row to show.
            string SqlJF = "select Point from View_JF where CardID = '" + this.cardid + "'";

            // The two arrays pair up by position: the i-th name labels the result of the i-th
            // query. Reordering one array without the other puts data under the wrong table name,
            // and the bindings below then read the wrong columns.
            ds.Merge(da.DataSetLoad(User.HostName,new string[] { "FCT_VIP", "FCT_Card", "PosSheet", "JF" },new string[] { SqlVIP, SqlCard, SqlPosSheet, SqlJF }));

            // DataMember must match a table name passed to DataSetLoad exactly, or the binding
            // finds no list.
            bsVIP.DataSource = ds;
            bsVIP.DataMember = "FCT_VIP";

            bsCard.DataSource = ds;
            bsCard.DataMember = "FCT_Card";

            bsJF.DataSource = ds;
            bsJF.DataMember = "JF";

            bsPosSheet.DataSource = ds;
            bsPosSheet.DataMember = "PosSheet";

            // Bindings use formatting (the final true) so null or typed values convert for
            // display. The editors are set read-only in InitializeComponent, so this form only
            // displays the data.
            this.txt_VIPCode.DataBindings.Add("Text", this.bsVIP, "VIPCode", true);
            this.txt_VIPName.DataBindings.Add("Text", this.bsVIP, "VIPName", true);
            // Bound to EditValue rather than Text so the boolean Sex value selects the matching
            // combo item: false shows 女 and true shows 男.
            this.icbe_Sex.DataBindings.Add("EditValue", this.bsVIP, "Sex", true);
            this.txt_Tel.DataBindings.Add("Text", this.bsVIP, "Tel", true);
            this.txt_Mobile.DataBindings.Add("Text", this.bsVIP, "Mobile", true);
            this.de_Birthday.DataBindings.Add("EditValue", this.bsVIP, "Birthday", true);
            this.txt_Address.DataBindings.Add("Text", this.bsVIP, "Address", true);
            this.txt_City.DataBindings.Add("Text", this.bsVIP, "City", true);
            this.txt_Country.DataBindings.Add("Text", this.bsVIP, "Country", true);
            this.txt_Email.DataBindings.Add("Text", this.bsVIP, "Email", true);
            this.txt_Fax.DataBindings.Add("Text", this.bsVIP, "Fax", true);
            this.txt_IC.DataBindings.Add("Text", this.bsVIP, "IC", true);
            this.txt_Password.DataBindings.Add("Text", this.bsVIP, "Password", true);
            this.txt_Province.DataBindings.Add("Text", this.bsVIP, "Province", true);
            this.txt_ZipCode.DataBindings.Add("Text", this.bsVIP, "ZipCode", true);
            // Bound to EditValue so the check box follows the column's boolean value.
            this.ce_IsUsePassword.DataBindings.Add("EditValue", this.bsVIP, "IsUsePassword", true);
            this.txt_Area.DataBindings.Add("Text", this.bsVIP, "AreaName", true);
            this.txt_Region.DataBindings.Add("Text", this.bsVIP, "RegionName", true);
            this.txt_CardCode.DataBindings.Add("Text", this.bsCard, "CardCode", true);
            this.txt_CardTypeName.DataBindings.Add("Text", this.bsCard, "CardTypeName", true);
            this.txt_Points.DataBindings.Add("Text", this.bsJF, "Point", true);

            // The grid columns pick their values by FieldName from the PosSheet query's column
            // names and aliases, such as MakerName.
            gc_PosSheet.DataSource = bsPosSheet;
            #endregion
            // These codes replace the empty DecimalType set in InitializeComponent. The same codes
            // go to GetSumFormat below, so the footer totals are formatted the same way as the
            // cells they add up.
            rite_Quantity.DecimalType = "1001";
            rite_Amount.DecimalType = "1003";
            txt_Points.DecimalType = "1005";
            this.colQuantity.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1001");
            this.colAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
		}
		#endregion
		#region 工具条按钮事件
		#region btn_OK Click	确认e
		/// <summary>
		/// Setting DialogResult closes a form shown with ShowDialog and returns OK to the caller.
		/// No data is saved.
		/// </summary>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region btn_Cancel Click 取消
		/// <summary>
		/// Closes the dialog with Cancel. Nothing was changed, so nothing needs undoing.
		/// </summary>
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
            this.DialogResult = DialogResult.Cancel;
		}
		#endregion
		#endregion

        #region 资源释放
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				// InitializeComponent never assigns components, so this null check is what
				// prevents a null dereference here.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always called, so the base form releases its own controls and handle whichever
			// branch ran.
			base.Dispose( disposing );
		}
        #endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.de_Birthday = new DevExpress.XtraEditors.DateEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Email = new DevExpress.XtraEditors.TextEdit();
            this.txt_CardCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Address = new DevExpress.XtraEditors.TextEdit();
            this.icbe_Sex = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txt_Country = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Fax = new DevExpress.XtraEditors.TextEdit();
            this.txt_Tel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Mobile = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txt_VIPName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_VIPCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Province = new DevExpress.XtraEditors.TextEdit();
            this.ce_IsUsePassword = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txt_City = new DevExpress.XtraEditors.TextEdit();
            this.txt_Password = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txt_ZipCode = new DevExpress.XtraEditors.TextEdit();
            this.txt_IC = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Points = new P001.M080.TextEditDecimal();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txt_CardTypeName = new DevExpress.XtraEditors.TextEdit();
            this.txt_Region = new DevExpress.XtraEditors.TextEdit();
            this.txt_Area = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gc_PosSheet = new DevExpress.XtraGrid.GridControl();
            this.gv_PosSheet = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPosName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSheetCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatusID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricb_StatusID = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colSheetDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMakerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            ((System.ComponentModel.ISupportInitialize)(this.de_Birthday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Email.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CardCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Address.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Sex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Country.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Fax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Tel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Mobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VIPName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VIPCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Province.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsUsePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_City.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ZipCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_IC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Points.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CardTypeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Region.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_PosSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_PosSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricb_StatusID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(18, 5);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(36, 14);
            this.labelControl12.TabIndex = 42;
            this.labelControl12.Text = "代码：";
            // 
            // de_Birthday
            // 
            this.de_Birthday.EditValue = null;
            this.de_Birthday.Location = new System.Drawing.Point(577, 26);
            this.de_Birthday.Name = "de_Birthday";
            this.de_Birthday.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.de_Birthday.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.de_Birthday.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.de_Birthday.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.de_Birthday.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.de_Birthday.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.de_Birthday.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.de_Birthday.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.de_Birthday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.de_Birthday.Properties.ReadOnly = true;
            this.de_Birthday.Size = new System.Drawing.Size(200, 21);
            this.de_Birthday.TabIndex = 65;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(266, 149);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(48, 14);
            this.labelControl19.TabIndex = 40;
            this.labelControl19.Text = "卡类型：";
            // 
            // txt_Email
            // 
            this.txt_Email.Location = new System.Drawing.Point(577, 98);
            this.txt_Email.Name = "txt_Email";
            this.txt_Email.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Email.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Email.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Email.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Email.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Email.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Email.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Email.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Email.Properties.ReadOnly = true;
            this.txt_Email.Size = new System.Drawing.Size(200, 21);
            this.txt_Email.TabIndex = 56;
            // 
            // txt_CardCode
            // 
            this.txt_CardCode.Location = new System.Drawing.Point(54, 146);
            this.txt_CardCode.Name = "txt_CardCode";
            this.txt_CardCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_CardCode.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_CardCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_CardCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_CardCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_CardCode.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_CardCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_CardCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_CardCode.Properties.ReadOnly = true;
            this.txt_CardCode.Size = new System.Drawing.Size(200, 21);
            this.txt_CardCode.TabIndex = 58;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(18, 101);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(36, 14);
            this.labelControl10.TabIndex = 44;
            this.labelControl10.Text = "传真：";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(6, 149);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(48, 14);
            this.labelControl18.TabIndex = 43;
            this.labelControl18.Text = "卡代码：";
            // 
            // txt_Address
            // 
            this.txt_Address.Location = new System.Drawing.Point(54, 122);
            this.txt_Address.Name = "txt_Address";
            this.txt_Address.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Address.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Address.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Address.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Address.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Address.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Address.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Address.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Address.Properties.ReadOnly = true;
            this.txt_Address.Size = new System.Drawing.Size(460, 21);
            this.txt_Address.TabIndex = 55;
            // 
            // icbe_Sex
            // 
            this.icbe_Sex.EditValue = false;
            this.icbe_Sex.Location = new System.Drawing.Point(577, 2);
            this.icbe_Sex.Name = "icbe_Sex";
            this.icbe_Sex.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_Sex.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_Sex.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_Sex.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_Sex.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.icbe_Sex.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.icbe_Sex.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.icbe_Sex.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.icbe_Sex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.icbe_Sex.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("女", false, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("男", true, -1)});
            this.icbe_Sex.Properties.ReadOnly = true;
            this.icbe_Sex.Size = new System.Drawing.Size(200, 21);
            this.icbe_Sex.TabIndex = 64;
            // 
            // txt_Country
            // 
            this.txt_Country.Location = new System.Drawing.Point(54, 74);
            this.txt_Country.Name = "txt_Country";
            this.txt_Country.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Country.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Country.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Country.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Country.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Country.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Country.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Country.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Country.Properties.ReadOnly = true;
            this.txt_Country.Size = new System.Drawing.Size(200, 21);
            this.txt_Country.TabIndex = 53;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(278, 77);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 14);
            this.labelControl4.TabIndex = 32;
            this.labelControl4.Text = "省份：";
            // 
            // txt_Fax
            // 
            this.txt_Fax.Location = new System.Drawing.Point(54, 98);
            this.txt_Fax.Name = "txt_Fax";
            this.txt_Fax.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Fax.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Fax.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Fax.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Fax.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Fax.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Fax.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Fax.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Fax.Properties.ReadOnly = true;
            this.txt_Fax.Size = new System.Drawing.Size(200, 21);
            this.txt_Fax.TabIndex = 54;
            // 
            // txt_Tel
            // 
            this.txt_Tel.Location = new System.Drawing.Point(54, 26);
            this.txt_Tel.Name = "txt_Tel";
            this.txt_Tel.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Tel.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Tel.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Tel.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Tel.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Tel.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Tel.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Tel.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Tel.Properties.ReadOnly = true;
            this.txt_Tel.Size = new System.Drawing.Size(200, 21);
            this.txt_Tel.TabIndex = 52;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(18, 125);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 29;
            this.labelControl1.Text = "地址：";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(541, 29);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(36, 14);
            this.labelControl17.TabIndex = 36;
            this.labelControl17.Text = "生日：";
            // 
            // txt_Mobile
            // 
            this.txt_Mobile.Location = new System.Drawing.Point(314, 26);
            this.txt_Mobile.Name = "txt_Mobile";
            this.txt_Mobile.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Mobile.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Mobile.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Mobile.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Mobile.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Mobile.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Mobile.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Mobile.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Mobile.Properties.ReadOnly = true;
            this.txt_Mobile.Size = new System.Drawing.Size(200, 21);
            this.txt_Mobile.TabIndex = 57;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(541, 77);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 14);
            this.labelControl5.TabIndex = 35;
            this.labelControl5.Text = "城市：";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(541, 5);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(36, 14);
            this.labelControl14.TabIndex = 33;
            this.labelControl14.Text = "性别：";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(278, 53);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(36, 14);
            this.labelControl9.TabIndex = 60;
            this.labelControl9.Text = "地区：";
            // 
            // txt_VIPName
            // 
            this.txt_VIPName.Location = new System.Drawing.Point(314, 2);
            this.txt_VIPName.Name = "txt_VIPName";
            this.txt_VIPName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_VIPName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_VIPName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_VIPName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_VIPName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_VIPName.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_VIPName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_VIPName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_VIPName.Properties.ReadOnly = true;
            this.txt_VIPName.Size = new System.Drawing.Size(200, 21);
            this.txt_VIPName.TabIndex = 51;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(538, 101);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(39, 14);
            this.labelControl2.TabIndex = 34;
            this.labelControl2.Text = "Email：";
            // 
            // txt_VIPCode
            // 
            this.txt_VIPCode.Location = new System.Drawing.Point(54, 2);
            this.txt_VIPCode.Name = "txt_VIPCode";
            this.txt_VIPCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_VIPCode.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_VIPCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_VIPCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_VIPCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_VIPCode.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_VIPCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_VIPCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_VIPCode.Properties.ReadOnly = true;
            this.txt_VIPCode.Size = new System.Drawing.Size(200, 21);
            this.txt_VIPCode.TabIndex = 50;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(18, 53);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(36, 14);
            this.labelControl11.TabIndex = 61;
            this.labelControl11.Text = "区域：";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(278, 29);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(36, 14);
            this.labelControl16.TabIndex = 37;
            this.labelControl16.Text = "手机：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(278, 101);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 14);
            this.labelControl6.TabIndex = 28;
            this.labelControl6.Text = "邮编：";
            // 
            // txt_Province
            // 
            this.txt_Province.Location = new System.Drawing.Point(314, 74);
            this.txt_Province.Name = "txt_Province";
            this.txt_Province.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Province.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Province.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Province.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Province.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Province.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Province.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Province.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Province.Properties.ReadOnly = true;
            this.txt_Province.Size = new System.Drawing.Size(200, 21);
            this.txt_Province.TabIndex = 48;
            // 
            // ce_IsUsePassword
            // 
            this.ce_IsUsePassword.Location = new System.Drawing.Point(702, 123);
            this.ce_IsUsePassword.Name = "ce_IsUsePassword";
            this.ce_IsUsePassword.Properties.Caption = "使用密码";
            this.ce_IsUsePassword.Properties.ReadOnly = true;
            this.ce_IsUsePassword.Size = new System.Drawing.Size(75, 19);
            this.ce_IsUsePassword.TabIndex = 59;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(278, 5);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(36, 14);
            this.labelControl13.TabIndex = 30;
            this.labelControl13.Text = "名称：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(18, 77);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 31;
            this.labelControl3.Text = "国籍：";
            // 
            // txt_City
            // 
            this.txt_City.Location = new System.Drawing.Point(577, 74);
            this.txt_City.Name = "txt_City";
            this.txt_City.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_City.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_City.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_City.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_City.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_City.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_City.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_City.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_City.Properties.ReadOnly = true;
            this.txt_City.Size = new System.Drawing.Size(200, 21);
            this.txt_City.TabIndex = 47;
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(577, 122);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Password.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Password.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Password.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Password.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Password.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Password.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Password.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Password.Properties.ReadOnly = true;
            this.txt_Password.Size = new System.Drawing.Size(119, 21);
            this.txt_Password.TabIndex = 46;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(18, 29);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(36, 14);
            this.labelControl15.TabIndex = 39;
            this.labelControl15.Text = "电话：";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(529, 53);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 38;
            this.labelControl7.Text = "身份证：";
            // 
            // txt_ZipCode
            // 
            this.txt_ZipCode.Location = new System.Drawing.Point(314, 98);
            this.txt_ZipCode.Name = "txt_ZipCode";
            this.txt_ZipCode.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_ZipCode.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_ZipCode.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_ZipCode.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_ZipCode.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_ZipCode.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_ZipCode.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_ZipCode.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_ZipCode.Properties.ReadOnly = true;
            this.txt_ZipCode.Size = new System.Drawing.Size(200, 21);
            this.txt_ZipCode.TabIndex = 49;
            // 
            // txt_IC
            // 
            this.txt_IC.Location = new System.Drawing.Point(577, 50);
            this.txt_IC.Name = "txt_IC";
            this.txt_IC.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_IC.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_IC.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_IC.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_IC.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_IC.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_IC.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_IC.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_IC.Properties.ReadOnly = true;
            this.txt_IC.Size = new System.Drawing.Size(200, 21);
            this.txt_IC.TabIndex = 45;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(541, 125);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 14);
            this.labelControl8.TabIndex = 41;
            this.labelControl8.Text = "密码：";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(529, 149);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(48, 14);
            this.labelControl20.TabIndex = 34;
            this.labelControl20.Text = "卡积分：";
            // 
            // txt_Points
            // 
            this.txt_Points.Location = new System.Drawing.Point(577, 146);
            this.txt_Points.Name = "txt_Points";
            this.txt_Points.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Points.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Points.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Points.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Points.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Points.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Points.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Points.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Points.Properties.ReadOnly = true;
            this.txt_Points.Size = new System.Drawing.Size(200, 21);
            this.txt_Points.TabIndex = 56;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl12);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.txt_IC);
            this.panelControl1.Controls.Add(this.txt_CardTypeName);
            this.panelControl1.Controls.Add(this.txt_ZipCode);
            this.panelControl1.Controls.Add(this.de_Birthday);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl19);
            this.panelControl1.Controls.Add(this.labelControl15);
            this.panelControl1.Controls.Add(this.txt_Points);
            this.panelControl1.Controls.Add(this.txt_Password);
            this.panelControl1.Controls.Add(this.txt_Email);
            this.panelControl1.Controls.Add(this.txt_City);
            this.panelControl1.Controls.Add(this.txt_CardCode);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl10);
            this.panelControl1.Controls.Add(this.labelControl13);
            this.panelControl1.Controls.Add(this.labelControl18);
            this.panelControl1.Controls.Add(this.ce_IsUsePassword);
            this.panelControl1.Controls.Add(this.txt_Address);
            this.panelControl1.Controls.Add(this.txt_Province);
            this.panelControl1.Controls.Add(this.icbe_Sex);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.txt_Country);
            this.panelControl1.Controls.Add(this.labelControl16);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl11);
            this.panelControl1.Controls.Add(this.txt_Fax);
            this.panelControl1.Controls.Add(this.txt_VIPCode);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.txt_Region);
            this.panelControl1.Controls.Add(this.txt_Tel);
            this.panelControl1.Controls.Add(this.txt_VIPName);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControl20);
            this.panelControl1.Controls.Add(this.labelControl17);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Controls.Add(this.txt_Area);
            this.panelControl1.Controls.Add(this.txt_Mobile);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(786, 171);
            this.panelControl1.TabIndex = 67;
            this.panelControl1.Text = "panelControl1";
            // 
            // txt_CardTypeName
            // 
            this.txt_CardTypeName.Location = new System.Drawing.Point(314, 146);
            this.txt_CardTypeName.Name = "txt_CardTypeName";
            this.txt_CardTypeName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_CardTypeName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_CardTypeName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_CardTypeName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_CardTypeName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_CardTypeName.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_CardTypeName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_CardTypeName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_CardTypeName.Properties.ReadOnly = true;
            this.txt_CardTypeName.Size = new System.Drawing.Size(200, 21);
            this.txt_CardTypeName.TabIndex = 49;
            // 
            // txt_Region
            // 
            this.txt_Region.Location = new System.Drawing.Point(54, 50);
            this.txt_Region.Name = "txt_Region";
            this.txt_Region.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Region.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Region.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Region.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Region.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Region.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Region.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Region.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Region.Properties.ReadOnly = true;
            this.txt_Region.Size = new System.Drawing.Size(200, 21);
            this.txt_Region.TabIndex = 52;
            // 
            // txt_Area
            // 
            this.txt_Area.Location = new System.Drawing.Point(314, 50);
            this.txt_Area.Name = "txt_Area";
            this.txt_Area.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Area.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Area.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Area.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Area.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Area.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Area.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Area.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Area.Properties.ReadOnly = true;
            this.txt_Area.Size = new System.Drawing.Size(200, 21);
            this.txt_Area.TabIndex = 57;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 171);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(786, 256);
            this.xtraTabControl1.TabIndex = 68;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            this.xtraTabControl1.Text = "xtraTabControl1";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gc_PosSheet);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(777, 224);
            this.xtraTabPage1.Text = "消费记录";
            // 
            // gc_PosSheet
            // 
            this.gc_PosSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_PosSheet.EmbeddedNavigator.Name = "";
            this.gc_PosSheet.Location = new System.Drawing.Point(0, 0);
            this.gc_PosSheet.MainView = this.gv_PosSheet;
            this.gc_PosSheet.Name = "gc_PosSheet";
            this.gc_PosSheet.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricb_StatusID,
            this.rite_Quantity,
            this.rite_Amount});
            this.gc_PosSheet.Size = new System.Drawing.Size(777, 224);
            this.gc_PosSheet.TabIndex = 33;
            this.gc_PosSheet.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_PosSheet});
            // 
            // gv_PosSheet
            // 
            this.gv_PosSheet.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_PosSheet.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_PosSheet.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPosName,
            this.colSheetCode,
            this.colStatusID,
            this.colSheetDate,
            this.colMakerName,
            this.colQuantity,
            this.colAmount});
            this.gv_PosSheet.GridControl = this.gc_PosSheet;
            this.gv_PosSheet.Name = "gv_PosSheet";
            this.gv_PosSheet.OptionsView.ShowDetailButtons = false;
            this.gv_PosSheet.OptionsView.ShowFooter = true;
            this.gv_PosSheet.OptionsView.ShowGroupPanel = false;
            this.gv_PosSheet.OptionsView.ShowIndicator = false;
            // 
            // colPosName
            // 
            this.colPosName.Caption = "门店";
            this.colPosName.FieldName = "PosName";
            this.colPosName.Name = "colPosName";
            this.colPosName.OptionsColumn.ReadOnly = true;
            this.colPosName.SummaryItem.DisplayFormat = "合计";
            this.colPosName.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.colPosName.Visible = true;
            this.colPosName.VisibleIndex = 0;
            // 
            // colSheetCode
            // 
            this.colSheetCode.Caption = "单据编号";
            this.colSheetCode.FieldName = "SheetCode";
            this.colSheetCode.Name = "colSheetCode";
            this.colSheetCode.OptionsColumn.ReadOnly = true;
            this.colSheetCode.Visible = true;
            this.colSheetCode.VisibleIndex = 1;
            // 
            // colStatusID
            // 
            this.colStatusID.Caption = "状态";
            this.colStatusID.ColumnEdit = this.ricb_StatusID;
            this.colStatusID.FieldName = "StatusID";
            this.colStatusID.Name = "colStatusID";
            this.colStatusID.OptionsColumn.ReadOnly = true;
            this.colStatusID.Visible = true;
            this.colStatusID.VisibleIndex = 6;
            // 
            // ricb_StatusID
            // 
            this.ricb_StatusID.AutoHeight = false;
            this.ricb_StatusID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, null)});
            this.ricb_StatusID.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐发出", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤消过帐发出", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过帐失败", 6, -1)});
            this.ricb_StatusID.Name = "ricb_StatusID";
            // 
            // colSheetDate
            // 
            this.colSheetDate.Caption = "制单日期";
            this.colSheetDate.FieldName = "SheetDate";
            this.colSheetDate.Name = "colSheetDate";
            this.colSheetDate.OptionsColumn.ReadOnly = true;
            this.colSheetDate.Visible = true;
            this.colSheetDate.VisibleIndex = 2;
            // 
            // colMakerName
            // 
            this.colMakerName.Caption = "制单人";
            this.colMakerName.FieldName = "MakerName";
            this.colMakerName.Name = "colMakerName";
            this.colMakerName.OptionsColumn.ReadOnly = true;
            this.colMakerName.Visible = true;
            this.colMakerName.VisibleIndex = 3;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "数量";
            this.colQuantity.ColumnEdit = this.rite_Quantity;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.ReadOnly = true;
            this.colQuantity.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 4;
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
            // colAmount
            // 
            this.colAmount.Caption = "小计";
            this.colAmount.ColumnEdit = this.rite_Amount;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.ReadOnly = true;
            this.colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 5;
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
            // F016
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 427);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F016";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户查询";
            ((System.ComponentModel.ISupportInitialize)(this.de_Birthday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Email.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CardCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Address.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Sex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Country.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Fax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Tel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Mobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VIPName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_VIPCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Province.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsUsePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_City.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ZipCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_IC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Points.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CardTypeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Region.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_PosSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_PosSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricb_StatusID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
