namespace P050.M010
{
    partial class F002
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F002));
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.se_GoodsGroup = new HX.PublicModule.SelectEdit();
            this.btn_Search = new DevExpress.XtraEditors.SimpleButton();
            this.selPosGuide = new HX.PublicModule.SelectEdit();
            this.selTeamName = new HX.PublicModule.SelectEdit();
            this.de_Start = new DevExpress.XtraEditors.DateEdit();
            this.selPosName = new HX.PublicModule.SelectEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lue_MarkName = new DevExpress.XtraEditors.LookUpEdit();
            this.cboIsAcc = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.icbe_Status = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.icbe_SalesModel = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.btn_Close = new DevExpress.XtraEditors.SimpleButton();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.txt_BillCode = new DevExpress.XtraEditors.TextEdit();
            this.txt_SheetID = new DevExpress.XtraEditors.TextEdit();
            this.de_End = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.bRTPosSheetDetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSF001 = new P050.M010.DSF001();
            this.gcHeader = new DevExpress.XtraGrid.GridControl();
            this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导出CsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gvHeader = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSheetCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSheetDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.colCardID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVIPID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVIPName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAcc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Acc = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colBillCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTeamName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGoods = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.gvGoods = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBusiness = new DevExpress.XtraGrid.Columns.GridColumn();
            this.icbe_Business = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colGuideUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSizeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Price = new P001.M080.RepositoryItemTextEditDecimal();
            this.colDiscountAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount1 = new P001.M080.RepositoryItemTextEditDecimal();
            this.colAmount1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPay = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.gvPay = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPaymentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPayAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount2 = new P001.M080.RepositoryItemTextEditDecimal();
            this.colChangeAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrencyAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemark1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNoChangeAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNonperformance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNonperformance1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.se_GoodsGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selPosGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selTeamName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_Start.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selPosName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_MarkName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboIsAcc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_SalesModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BillCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_End.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bRTPosSheetDetailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSF001)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcHeader)).BeginInit();
            this.cms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Acc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGoods)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Business)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPay)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.se_GoodsGroup);
            this.panelControl2.Controls.Add(this.selPosGuide);
            this.panelControl2.Controls.Add(this.selTeamName);
            this.panelControl2.Controls.Add(this.selPosName);
            this.panelControl2.Controls.Add(this.labelControl9);
            this.panelControl2.Controls.Add(this.lue_MarkName);
            this.panelControl2.Controls.Add(this.cboIsAcc);
            this.panelControl2.Controls.Add(this.labelControl8);
            this.panelControl2.Controls.Add(this.labelControl7);
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Controls.Add(this.labelControl5);
            this.panelControl2.Controls.Add(this.icbe_Status);
            this.panelControl2.Controls.Add(this.icbe_SalesModel);
            this.panelControl2.Controls.Add(this.btn_Search);
            this.panelControl2.Controls.Add(this.btn_Close);
            this.panelControl2.Controls.Add(this.btn_OK);
            this.panelControl2.Controls.Add(this.txt_BillCode);
            this.panelControl2.Controls.Add(this.txt_SheetID);
            this.panelControl2.Controls.Add(this.de_End);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.de_Start);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.labelControl10);
            this.panelControl2.Controls.Add(this.labelControl12);
            this.panelControl2.Controls.Add(this.labelControl11);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1090, 76);
            this.panelControl2.TabIndex = 9;
            this.panelControl2.Text = "panelControl2";
            // 
            // se_GoodsGroup
            // 
            this.se_GoodsGroup.AllowNull = false;
            this.se_GoodsGroup.InputMember = "HelpCode";
            this.se_GoodsGroup.Location = new System.Drawing.Point(718, 51);
            this.se_GoodsGroup.Name = "se_GoodsGroup";
            this.se_GoodsGroup.NextControl = this.btn_Search;
            this.se_GoodsGroup.ReqDataSource = null;
            this.se_GoodsGroup.SDI = null;
            this.se_GoodsGroup.ShowMember = "GoodsGroupName";
            this.se_GoodsGroup.Size = new System.Drawing.Size(120, 21);
            this.se_GoodsGroup.TabIndex = 72;
            this.se_GoodsGroup.ValueList = ((System.Collections.Hashtable)(resources.GetObject("se_GoodsGroup.ValueList")));
            this.se_GoodsGroup.ValueMemeber = "GoodsGroupID";
            // 
            // btn_Search
            // 
            this.btn_Search.Appearance.Font = new System.Drawing.Font("Tahoma", 15F);
            this.btn_Search.Appearance.Options.UseFont = true;
            this.btn_Search.Location = new System.Drawing.Point(857, 18);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(75, 37);
            this.btn_Search.TabIndex = 15;
            this.btn_Search.Text = "查找";
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // selPosGuide
            // 
            this.selPosGuide.AllowNull = false;
            this.selPosGuide.InputMember = "GuideUserCode";
            this.selPosGuide.Location = new System.Drawing.Point(277, 28);
            this.selPosGuide.Name = "selPosGuide";
            this.selPosGuide.NextControl = this.selTeamName;
            this.selPosGuide.ReqDataSource = null;
            this.selPosGuide.SDI = null;
            this.selPosGuide.ShowMember = "GuideUserName";
            this.selPosGuide.Size = new System.Drawing.Size(140, 21);
            this.selPosGuide.TabIndex = 71;
            this.selPosGuide.ValueList = ((System.Collections.Hashtable)(resources.GetObject("selPosGuide.ValueList")));
            this.selPosGuide.ValueMemeber = "GuideUserID";
            // 
            // selTeamName
            // 
            this.selTeamName.AllowNull = false;
            this.selTeamName.InputMember = "TeamCode";
            this.selTeamName.Location = new System.Drawing.Point(499, 28);
            this.selTeamName.Name = "selTeamName";
            this.selTeamName.NextControl = this.de_Start;
            this.selTeamName.ReqDataSource = null;
            this.selTeamName.SDI = null;
            this.selTeamName.ShowMember = "TeamName";
            this.selTeamName.Size = new System.Drawing.Size(140, 21);
            this.selTeamName.TabIndex = 70;
            this.selTeamName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("selTeamName.ValueList")));
            this.selTeamName.ValueMemeber = "TeamID";
            // 
            // de_Start
            // 
            this.de_Start.EditValue = null;
            this.de_Start.Location = new System.Drawing.Point(277, 51);
            this.de_Start.Name = "de_Start";
            this.de_Start.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_Start.Size = new System.Drawing.Size(140, 21);
            this.de_Start.TabIndex = 7;
            // 
            // selPosName
            // 
            this.selPosName.AllowNull = false;
            this.selPosName.InputMember = "PosCode";
            this.selPosName.Location = new System.Drawing.Point(67, 28);
            this.selPosName.Name = "selPosName";
            this.selPosName.NextControl = this.selPosGuide;
            this.selPosName.ReqDataSource = null;
            this.selPosName.SDI = null;
            this.selPosName.ShowMember = "PosName";
            this.selPosName.Size = new System.Drawing.Size(140, 21);
            this.selPosName.TabIndex = 69;
            this.selPosName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("selPosName.ValueList")));
            this.selPosName.ValueMemeber = "PosID";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(31, 32);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(36, 14);
            this.labelControl9.TabIndex = 68;
            this.labelControl9.Text = "门店：";
            // 
            // lue_MarkName
            // 
            this.lue_MarkName.Location = new System.Drawing.Point(718, 3);
            this.lue_MarkName.Name = "lue_MarkName";
            this.lue_MarkName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_MarkName.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserCode", "代码", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("UserName", "姓名", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lue_MarkName.Properties.NullText = "";
            this.lue_MarkName.Size = new System.Drawing.Size(120, 21);
            this.lue_MarkName.TabIndex = 67;
            // 
            // cboIsAcc
            // 
            this.cboIsAcc.EditValue = -1;
            this.cboIsAcc.Location = new System.Drawing.Point(718, 28);
            this.cboIsAcc.Name = "cboIsAcc";
            this.cboIsAcc.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.cboIsAcc.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.cboIsAcc.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.cboIsAcc.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.cboIsAcc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboIsAcc.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("全部", -1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("P", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("A", 0, -1)});
            this.cboIsAcc.Size = new System.Drawing.Size(120, 21);
            this.cboIsAcc.TabIndex = 30;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(462, 32);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 14);
            this.labelControl8.TabIndex = 36;
            this.labelControl8.Text = "班次：";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(672, 6);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 33;
            this.labelControl7.Text = "制单人：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(229, 32);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 32;
            this.labelControl6.Text = "导购员：";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(648, 32);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(72, 14);
            this.labelControl5.TabIndex = 31;
            this.labelControl5.Text = "非正常单据：";
            // 
            // icbe_Status
            // 
            this.icbe_Status.EditValue = -1;
            this.icbe_Status.Location = new System.Drawing.Point(499, 4);
            this.icbe_Status.Name = "icbe_Status";
            this.icbe_Status.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_Status.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_Status.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_Status.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.icbe_Status.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.icbe_Status.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.icbe_Status.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.icbe_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbe_Status.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("全部", -1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过账", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过账发出", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤销过账发出", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过账失败", 6, -1)});
            this.icbe_Status.Size = new System.Drawing.Size(140, 21);
            this.icbe_Status.TabIndex = 29;
            // 
            // icbe_SalesModel
            // 
            this.icbe_SalesModel.Location = new System.Drawing.Point(277, 5);
            this.icbe_SalesModel.Name = "icbe_SalesModel";
            this.icbe_SalesModel.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.icbe_SalesModel.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.icbe_SalesModel.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.icbe_SalesModel.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.icbe_SalesModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbe_SalesModel.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("零售", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("团购", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("特殊团购", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("特卖", 4, -1)});
            this.icbe_SalesModel.Size = new System.Drawing.Size(140, 21);
            this.icbe_SalesModel.TabIndex = 28;
            // 
            // btn_Close
            // 
            this.btn_Close.Appearance.Font = new System.Drawing.Font("Tahoma", 15F);
            this.btn_Close.Appearance.Options.UseFont = true;
            this.btn_Close.Location = new System.Drawing.Point(1011, 18);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 37);
            this.btn_Close.TabIndex = 15;
            this.btn_Close.Text = "退出";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Appearance.Font = new System.Drawing.Font("Tahoma", 15F);
            this.btn_OK.Appearance.Options.UseFont = true;
            this.btn_OK.Location = new System.Drawing.Point(934, 18);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 37);
            this.btn_OK.TabIndex = 15;
            this.btn_OK.Text = "打开";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // txt_BillCode
            // 
            this.txt_BillCode.Location = new System.Drawing.Point(67, 51);
            this.txt_BillCode.Name = "txt_BillCode";
            this.txt_BillCode.Size = new System.Drawing.Size(140, 21);
            this.txt_BillCode.TabIndex = 14;
            // 
            // txt_SheetID
            // 
            this.txt_SheetID.Location = new System.Drawing.Point(67, 5);
            this.txt_SheetID.Name = "txt_SheetID";
            this.txt_SheetID.Size = new System.Drawing.Size(140, 21);
            this.txt_SheetID.TabIndex = 14;
            // 
            // de_End
            // 
            this.de_End.EditValue = null;
            this.de_End.Location = new System.Drawing.Point(499, 51);
            this.de_End.Name = "de_End";
            this.de_End.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.de_End.Size = new System.Drawing.Size(140, 21);
            this.de_End.TabIndex = 8;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(217, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(60, 14);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "销售方式：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(438, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "单据状态：";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(684, 56);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(36, 14);
            this.labelControl10.TabIndex = 6;
            this.labelControl10.Text = "款号：";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(438, 55);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(60, 14);
            this.labelControl12.TabIndex = 6;
            this.labelControl12.Text = "截止日期：";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(217, 55);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(60, 14);
            this.labelControl11.TabIndex = 6;
            this.labelControl11.Text = "起始日期：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(7, 55);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 14);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "小票编号：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(7, 8);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "单据编号：";
            // 
            // bRTPosSheetDetailBindingSource
            // 
            this.bRTPosSheetDetailBindingSource.DataMember = "BRT_PosSheetDetail";
            this.bRTPosSheetDetailBindingSource.DataSource = this.dSF001;
            // 
            // dSF001
            // 
            this.dSF001.DataSetName = "DSF001";
            this.dSF001.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gcHeader
            // 
            this.gcHeader.ContextMenuStrip = this.cms;
            this.gcHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.gcHeader.EmbeddedNavigator.Name = "";
            this.gcHeader.Location = new System.Drawing.Point(0, 76);
            this.gcHeader.MainView = this.gvHeader;
            this.gcHeader.Name = "gcHeader";
            this.gcHeader.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.rite_Acc,
            this.rite_Amount});
            this.gcHeader.Size = new System.Drawing.Size(1090, 330);
            this.gcHeader.TabIndex = 10;
            this.gcHeader.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvHeader});
            // 
            // cms
            // 
            this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出CsvToolStripMenuItem});
            this.cms.Name = "cms";
            this.cms.Size = new System.Drawing.Size(121, 26);
            // 
            // 导出CsvToolStripMenuItem
            // 
            this.导出CsvToolStripMenuItem.Name = "导出CsvToolStripMenuItem";
            this.导出CsvToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.导出CsvToolStripMenuItem.Text = "导出Csv";
            // 
            // gvHeader
            // 
            this.gvHeader.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvHeader.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvHeader.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSheetCode,
            this.colSheetDate,
            this.colStatus,
            this.colUserName,
            this.colAmount,
            this.colNonperformance,
            this.colCardID,
            this.colVIPID,
            this.colVIPName,
            this.colAccDate,
            this.colIsAcc,
            this.colBillCode,
            this.colPosCode,
            this.colPosName,
            this.colRemark,
            this.colTeamName});
            this.gvHeader.GridControl = this.gcHeader;
            this.gvHeader.Name = "gvHeader";
            this.gvHeader.OptionsView.ShowDetailButtons = false;
            this.gvHeader.OptionsView.ShowFooter = true;
            this.gvHeader.OptionsView.ShowGroupPanel = false;
            // 
            // colSheetCode
            // 
            this.colSheetCode.Caption = "编号";
            this.colSheetCode.FieldName = "SheetCode";
            this.colSheetCode.Name = "colSheetCode";
            this.colSheetCode.OptionsColumn.ReadOnly = true;
            this.colSheetCode.SummaryItem.DisplayFormat = "合计";
            this.colSheetCode.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.colSheetCode.Visible = true;
            this.colSheetCode.VisibleIndex = 0;
            this.colSheetCode.Width = 121;
            // 
            // colSheetDate
            // 
            this.colSheetDate.Caption = "制单日期";
            this.colSheetDate.FieldName = "SheetDate";
            this.colSheetDate.Name = "colSheetDate";
            this.colSheetDate.OptionsColumn.ReadOnly = true;
            this.colSheetDate.Visible = true;
            this.colSheetDate.VisibleIndex = 2;
            this.colSheetDate.Width = 84;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "状态";
            this.colStatus.ColumnEdit = this.repositoryItemImageComboBox1;
            this.colStatus.FieldName = "StatusID";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.ReadOnly = true;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 12;
            this.colStatus.Width = 84;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("活动", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已过帐", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("已取消", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("非活动", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过账发出", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("撤销过账发出", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("过账失败", 6, -1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // colUserName
            // 
            this.colUserName.Caption = "收银员";
            this.colUserName.FieldName = "MakerName";
            this.colUserName.Name = "colUserName";
            this.colUserName.OptionsColumn.ReadOnly = true;
            this.colUserName.Visible = true;
            this.colUserName.VisibleIndex = 7;
            this.colUserName.Width = 84;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "金额合计";
            this.colAmount.ColumnEdit = this.rite_Amount;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.ReadOnly = true;
            this.colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 9;
            this.colAmount.Width = 84;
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
            // colCardID
            // 
            this.colCardID.Caption = "会员卡";
            this.colCardID.FieldName = "CardCode";
            this.colCardID.Name = "colCardID";
            this.colCardID.OptionsColumn.ReadOnly = true;
            this.colCardID.Visible = true;
            this.colCardID.VisibleIndex = 3;
            this.colCardID.Width = 84;
            // 
            // colVIPID
            // 
            this.colVIPID.Caption = "客户编号";
            this.colVIPID.FieldName = "VIPCode";
            this.colVIPID.Name = "colVIPID";
            this.colVIPID.OptionsColumn.ReadOnly = true;
            this.colVIPID.Visible = true;
            this.colVIPID.VisibleIndex = 4;
            this.colVIPID.Width = 84;
            // 
            // colVIPName
            // 
            this.colVIPName.Caption = "客户名称";
            this.colVIPName.FieldName = "VIPName";
            this.colVIPName.Name = "colVIPName";
            this.colVIPName.OptionsColumn.ReadOnly = true;
            this.colVIPName.Visible = true;
            this.colVIPName.VisibleIndex = 5;
            this.colVIPName.Width = 84;
            // 
            // colAccDate
            // 
            this.colAccDate.Caption = "过帐日期";
            this.colAccDate.FieldName = "AccDate";
            this.colAccDate.Name = "colAccDate";
            this.colAccDate.OptionsColumn.ReadOnly = true;
            this.colAccDate.Visible = true;
            this.colAccDate.VisibleIndex = 11;
            this.colAccDate.Width = 84;
            // 
            // colIsAcc
            // 
            this.colIsAcc.Caption = "库存/财务过帐";
            this.colIsAcc.ColumnEdit = this.rite_Acc;
            this.colIsAcc.FieldName = "IsAcc";
            this.colIsAcc.Name = "colIsAcc";
            this.colIsAcc.OptionsColumn.ReadOnly = true;
            this.colIsAcc.Visible = true;
            this.colIsAcc.VisibleIndex = 13;
            this.colIsAcc.Width = 118;
            // 
            // rite_Acc
            // 
            this.rite_Acc.AutoHeight = false;
            this.rite_Acc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rite_Acc.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("A", false, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("P", true, -1)});
            this.rite_Acc.Name = "rite_Acc";
            // 
            // colBillCode
            // 
            this.colBillCode.Caption = "小票号";
            this.colBillCode.FieldName = "BillCode";
            this.colBillCode.Name = "colBillCode";
            this.colBillCode.OptionsColumn.ReadOnly = true;
            this.colBillCode.Visible = true;
            this.colBillCode.VisibleIndex = 1;
            this.colBillCode.Width = 84;
            // 
            // colPosCode
            // 
            this.colPosCode.Caption = "门店编码";
            this.colPosCode.FieldName = "PosCode";
            this.colPosCode.Name = "colPosCode";
            this.colPosCode.OptionsColumn.ReadOnly = true;
            // 
            // colPosName
            // 
            this.colPosName.Caption = "门店名称";
            this.colPosName.FieldName = "PosName";
            this.colPosName.Name = "colPosName";
            this.colPosName.OptionsColumn.ReadOnly = true;
            this.colPosName.Visible = true;
            this.colPosName.VisibleIndex = 6;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "备注";
            this.colRemark.FieldName = "Remark";
            this.colRemark.Name = "colRemark";
            this.colRemark.OptionsColumn.ReadOnly = true;
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 14;
            // 
            // colTeamName
            // 
            this.colTeamName.Caption = "班次";
            this.colTeamName.FieldName = "TeamName";
            this.colTeamName.Name = "colTeamName";
            this.colTeamName.Visible = true;
            this.colTeamName.VisibleIndex = 8;
            // 
            // gcGoods
            // 
            this.gcGoods.ContextMenuStrip = this.contextMenuStrip1;
            this.gcGoods.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // 
            // 
            this.gcGoods.EmbeddedNavigator.Name = "";
            this.gcGoods.Location = new System.Drawing.Point(0, 406);
            this.gcGoods.MainView = this.gvGoods;
            this.gcGoods.Name = "gcGoods";
            this.gcGoods.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.icbe_Business,
            this.rite_Quantity,
            this.rite_Price,
            this.rite_Amount1});
            this.gcGoods.Size = new System.Drawing.Size(1090, 142);
            this.gcGoods.TabIndex = 11;
            this.gcGoods.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGoods});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "cms";
            this.contextMenuStrip1.Size = new System.Drawing.Size(121, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem1.Text = "导出Csv";
            // 
            // gvGoods
            // 
            this.gvGoods.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvGoods.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvGoods.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colBusiness,
            this.colGuideUserName,
            this.colColor,
            this.colSizeID,
            this.colGoodsName,
            this.colQuantity,
            this.colPrice,
            this.colDiscountAmount,
            this.colAmount1,
            this.colBarCode,
            this.colNonperformance1});
            this.gvGoods.GridControl = this.gcGoods;
            this.gvGoods.Name = "gvGoods";
            this.gvGoods.OptionsBehavior.Editable = false;
            this.gvGoods.OptionsView.ShowFooter = true;
            this.gvGoods.OptionsView.ShowGroupPanel = false;
            this.gvGoods.OptionsView.ShowIndicator = false;
            // 
            // colBusiness
            // 
            this.colBusiness.Caption = "业务";
            this.colBusiness.ColumnEdit = this.icbe_Business;
            this.colBusiness.FieldName = "BusiTypeId";
            this.colBusiness.Name = "colBusiness";
            this.colBusiness.OptionsColumn.ReadOnly = true;
            this.colBusiness.SummaryItem.DisplayFormat = "合计";
            this.colBusiness.SummaryItem.FieldName = "Business";
            this.colBusiness.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.colBusiness.Visible = true;
            this.colBusiness.VisibleIndex = 0;
            this.colBusiness.Width = 52;
            // 
            // icbe_Business
            // 
            this.icbe_Business.AutoHeight = false;
            this.icbe_Business.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbe_Business.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("退货", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("赠送", 3, -1)});
            this.icbe_Business.Name = "icbe_Business";
            // 
            // colGuideUserName
            // 
            this.colGuideUserName.Caption = "导购员";
            this.colGuideUserName.FieldName = "GuideUserName";
            this.colGuideUserName.Name = "colGuideUserName";
            this.colGuideUserName.OptionsColumn.ReadOnly = true;
            this.colGuideUserName.Visible = true;
            this.colGuideUserName.VisibleIndex = 1;
            this.colGuideUserName.Width = 111;
            // 
            // colColor
            // 
            this.colColor.Caption = "颜色";
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.ReadOnly = true;
            this.colColor.Visible = true;
            this.colColor.VisibleIndex = 3;
            this.colColor.Width = 111;
            // 
            // colSizeID
            // 
            this.colSizeID.Caption = "尺码";
            this.colSizeID.FieldName = "GSName";
            this.colSizeID.Name = "colSizeID";
            this.colSizeID.OptionsColumn.ReadOnly = true;
            this.colSizeID.Visible = true;
            this.colSizeID.VisibleIndex = 4;
            this.colSizeID.Width = 111;
            // 
            // colGoodsName
            // 
            this.colGoodsName.Caption = "商品名称";
            this.colGoodsName.FieldName = "GoodsName";
            this.colGoodsName.Name = "colGoodsName";
            this.colGoodsName.OptionsColumn.ReadOnly = true;
            this.colGoodsName.Visible = true;
            this.colGoodsName.VisibleIndex = 5;
            this.colGoodsName.Width = 141;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "数量";
            this.colQuantity.ColumnEdit = this.rite_Quantity;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowSize = false;
            this.colQuantity.OptionsColumn.FixedWidth = true;
            this.colQuantity.OptionsColumn.ReadOnly = true;
            this.colQuantity.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 6;
            this.colQuantity.Width = 100;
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
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowSize = false;
            this.colPrice.OptionsColumn.FixedWidth = true;
            this.colPrice.OptionsColumn.ReadOnly = true;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 7;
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
            // colDiscountAmount
            // 
            this.colDiscountAmount.Caption = "折扣金额";
            this.colDiscountAmount.ColumnEdit = this.rite_Amount1;
            this.colDiscountAmount.FieldName = "DiscountAmount";
            this.colDiscountAmount.Name = "colDiscountAmount";
            this.colDiscountAmount.OptionsColumn.AllowSize = false;
            this.colDiscountAmount.OptionsColumn.FixedWidth = true;
            this.colDiscountAmount.OptionsColumn.ReadOnly = true;
            this.colDiscountAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDiscountAmount.Visible = true;
            this.colDiscountAmount.VisibleIndex = 8;
            this.colDiscountAmount.Width = 100;
            // 
            // rite_Amount1
            // 
            this.rite_Amount1.Appearance.Options.UseTextOptions = true;
            this.rite_Amount1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Amount1.AutoHeight = false;
            this.rite_Amount1.DecimalType = "";
            this.rite_Amount1.Dot = -1;
            this.rite_Amount1.Mask.EditMask = "f2";
            this.rite_Amount1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Amount1.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Amount1.MaskType = "f";
            this.rite_Amount1.Name = "rite_Amount1";
            this.rite_Amount1.Rounding = "A";
            // 
            // colAmount1
            // 
            this.colAmount1.Caption = "金额小计";
            this.colAmount1.ColumnEdit = this.rite_Amount1;
            this.colAmount1.FieldName = "Amount";
            this.colAmount1.Name = "colAmount1";
            this.colAmount1.OptionsColumn.AllowSize = false;
            this.colAmount1.OptionsColumn.FixedWidth = true;
            this.colAmount1.OptionsColumn.ReadOnly = true;
            this.colAmount1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAmount1.Visible = true;
            this.colAmount1.VisibleIndex = 9;
            this.colAmount1.Width = 100;
            // 
            // colBarCode
            // 
            this.colBarCode.Caption = "款号";
            this.colBarCode.FieldName = "GoodsCode";
            this.colBarCode.Name = "colBarCode";
            this.colBarCode.OptionsColumn.ReadOnly = true;
            this.colBarCode.Visible = true;
            this.colBarCode.VisibleIndex = 2;
            this.colBarCode.Width = 111;
            // 
            // gcPay
            // 
            this.gcPay.ContextMenuStrip = this.contextMenuStrip2;
            this.gcPay.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // 
            // 
            this.gcPay.EmbeddedNavigator.Name = "";
            this.gcPay.Location = new System.Drawing.Point(0, 548);
            this.gcPay.MainView = this.gvPay;
            this.gcPay.Name = "gcPay";
            this.gcPay.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Amount2});
            this.gcPay.Size = new System.Drawing.Size(1090, 120);
            this.gcPay.TabIndex = 12;
            this.gcPay.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPay});
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.contextMenuStrip2.Name = "cms";
            this.contextMenuStrip2.Size = new System.Drawing.Size(121, 26);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(120, 22);
            this.toolStripMenuItem2.Text = "导出Csv";
            // 
            // gvPay
            // 
            this.gvPay.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvPay.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvPay.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPaymentName,
            this.colPayAmount,
            this.colChangeAmount,
            this.colCurrencyAmount,
            this.colRemark1,
            this.colNoChangeAmount});
            this.gvPay.GridControl = this.gcPay;
            this.gvPay.Name = "gvPay";
            this.gvPay.OptionsBehavior.Editable = false;
            this.gvPay.OptionsView.ShowFooter = true;
            this.gvPay.OptionsView.ShowGroupPanel = false;
            this.gvPay.OptionsView.ShowIndicator = false;
            // 
            // colPaymentName
            // 
            this.colPaymentName.Caption = "支付方式";
            this.colPaymentName.FieldName = "PaymentName";
            this.colPaymentName.Name = "colPaymentName";
            this.colPaymentName.OptionsColumn.AllowEdit = false;
            this.colPaymentName.OptionsColumn.ReadOnly = true;
            this.colPaymentName.SummaryItem.DisplayFormat = "合计";
            this.colPaymentName.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.colPaymentName.Visible = true;
            this.colPaymentName.VisibleIndex = 0;
            this.colPaymentName.Width = 100;
            // 
            // colPayAmount
            // 
            this.colPayAmount.Caption = "付款金额";
            this.colPayAmount.ColumnEdit = this.rite_Amount2;
            this.colPayAmount.FieldName = "PayAmount";
            this.colPayAmount.Name = "colPayAmount";
            this.colPayAmount.OptionsColumn.AllowEdit = false;
            this.colPayAmount.OptionsColumn.ReadOnly = true;
            this.colPayAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colPayAmount.Visible = true;
            this.colPayAmount.VisibleIndex = 1;
            this.colPayAmount.Width = 100;
            // 
            // rite_Amount2
            // 
            this.rite_Amount2.Appearance.Options.UseTextOptions = true;
            this.rite_Amount2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Amount2.AutoHeight = false;
            this.rite_Amount2.DecimalType = "";
            this.rite_Amount2.Dot = -1;
            this.rite_Amount2.Mask.EditMask = "f2";
            this.rite_Amount2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Amount2.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Amount2.MaskType = "f";
            this.rite_Amount2.Name = "rite_Amount2";
            this.rite_Amount2.Rounding = "A";
            // 
            // colChangeAmount
            // 
            this.colChangeAmount.Caption = "找零";
            this.colChangeAmount.ColumnEdit = this.rite_Amount2;
            this.colChangeAmount.FieldName = "ChangeAmount";
            this.colChangeAmount.Name = "colChangeAmount";
            this.colChangeAmount.OptionsColumn.AllowEdit = false;
            this.colChangeAmount.OptionsColumn.ReadOnly = true;
            this.colChangeAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colChangeAmount.Visible = true;
            this.colChangeAmount.VisibleIndex = 2;
            this.colChangeAmount.Width = 100;
            // 
            // colCurrencyAmount
            // 
            this.colCurrencyAmount.Caption = "实付金额";
            this.colCurrencyAmount.ColumnEdit = this.rite_Amount2;
            this.colCurrencyAmount.FieldName = "CurrencyAmount";
            this.colCurrencyAmount.Name = "colCurrencyAmount";
            this.colCurrencyAmount.OptionsColumn.AllowEdit = false;
            this.colCurrencyAmount.OptionsColumn.ReadOnly = true;
            this.colCurrencyAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colCurrencyAmount.Visible = true;
            this.colCurrencyAmount.VisibleIndex = 4;
            this.colCurrencyAmount.Width = 100;
            // 
            // colRemark1
            // 
            this.colRemark1.Caption = "参考";
            this.colRemark1.FieldName = "Remark";
            this.colRemark1.Name = "colRemark1";
            this.colRemark1.OptionsColumn.ReadOnly = true;
            this.colRemark1.Visible = true;
            this.colRemark1.VisibleIndex = 5;
            this.colRemark1.Width = 100;
            // 
            // colNoChangeAmount
            // 
            this.colNoChangeAmount.Caption = "不找零";
            this.colNoChangeAmount.ColumnEdit = this.rite_Amount2;
            this.colNoChangeAmount.FieldName = "NoChangeAmount";
            this.colNoChangeAmount.Name = "colNoChangeAmount";
            this.colNoChangeAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colNoChangeAmount.Visible = true;
            this.colNoChangeAmount.VisibleIndex = 3;
            // 
            // colNonperformance
            // 
            this.colNonperformance.Caption = "非业绩";
            this.colNonperformance.ColumnEdit = this.rite_Amount2;
            this.colNonperformance.FieldName = "Nonperformance";
            this.colNonperformance.Name = "colNonperformance";
            this.colNonperformance.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colNonperformance.Visible = true;
            this.colNonperformance.VisibleIndex = 10;
            // 
            // colNonperformance1
            // 
            this.colNonperformance1.Caption = "非业绩";
            this.colNonperformance1.ColumnEdit = this.rite_Amount2;
            this.colNonperformance1.FieldName = "Nonperformance";
            this.colNonperformance1.Name = "colNonperformance1";
            this.colNonperformance1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colNonperformance1.Visible = true;
            this.colNonperformance1.VisibleIndex = 10;
            // 
            // F002
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 668);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.gcHeader);
            this.Controls.Add(this.gcGoods);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.gcPay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "F002";
            this.Text = "50011、零售单浏览";
            ((System.ComponentModel.ISupportInitialize)(this.dsEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.se_GoodsGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selPosGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selTeamName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_Start.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selPosName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_MarkName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboIsAcc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_SalesModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BillCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.de_End.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bRTPosSheetDetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSF001)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcHeader)).EndInit();
            this.cms.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Acc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcGoods)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbe_Business)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPay)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvPay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
