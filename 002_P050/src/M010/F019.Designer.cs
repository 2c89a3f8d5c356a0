namespace P050.M010
{
    partial class F019
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btn_Reset = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.pce_Promotion = new DevExpress.XtraEditors.PopupContainerEdit();
            this.pcc_Promotion = new DevExpress.XtraEditors.PopupContainerControl();
            this.gc = new DevExpress.XtraGrid.GridControl();
            this.gv = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPromPlan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPromTypeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Mode = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colPromPlanName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.btnPromCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnPromOK = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.btn_Search2 = new DevExpress.XtraEditors.SimpleButton();
            this.txtPromPlanName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txt_PromPlan = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.gc1 = new DevExpress.XtraEditors.GroupControl();
            this.gcGoods = new DevExpress.XtraGrid.GridControl();
            this.gvGoods = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colBusiness = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricb_Business = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colGuideUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSizeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGoodsName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Price = new P001.M080.RepositoryItemTextEditDecimal();
            this.colDiscountAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Amount = new P001.M080.RepositoryItemTextEditDecimal();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBarCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShowOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPSheetPromPlan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPromQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc2 = new DevExpress.XtraEditors.GroupControl();
            this.gcNew = new DevExpress.XtraGrid.GridControl();
            this.gvNew = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditDecimal1 = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditDecimal2 = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditDecimal3 = new P001.M080.RepositoryItemTextEditDecimal();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pce_Promotion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcc_Promotion)).BeginInit();
            this.pcc_Promotion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Mode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromPlanName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PromPlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc1)).BeginInit();
            this.gc1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricb_Business)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc2)).BeginInit();
            this.gc2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDecimal1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDecimal2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDecimal3)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btn_Reset);
            this.panelControl1.Controls.Add(this.btn_Cancel);
            this.panelControl1.Controls.Add(this.btn_OK);
            this.panelControl1.Controls.Add(this.pce_Promotion);
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(892, 32);
            this.panelControl1.TabIndex = 3;
            this.panelControl1.Text = "panelControl1";
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(541, 4);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(75, 23);
            this.btn_Reset.TabIndex = 32;
            this.btn_Reset.Text = "重置";
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(739, 4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 32;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(640, 4);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 32;
            this.btn_OK.Text = "确定";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // pce_Promotion
            // 
            this.pce_Promotion.Location = new System.Drawing.Point(73, 5);
            this.pce_Promotion.Name = "pce_Promotion";
            this.pce_Promotion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pce_Promotion.Properties.PopupControl = this.pcc_Promotion;
            this.pce_Promotion.Size = new System.Drawing.Size(180, 21);
            this.pce_Promotion.TabIndex = 31;
            this.pce_Promotion.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.pce_Promotion_QueryResultValue);
            this.pce_Promotion.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.pce_Promotion_QueryPopUp);
            // 
            // pcc_Promotion
            // 
            this.pcc_Promotion.Controls.Add(this.gc);
            this.pcc_Promotion.Controls.Add(this.panelControl9);
            this.pcc_Promotion.Controls.Add(this.panelControl8);
            this.pcc_Promotion.Location = new System.Drawing.Point(23, 37);
            this.pcc_Promotion.Name = "pcc_Promotion";
            this.pcc_Promotion.Size = new System.Drawing.Size(524, 262);
            this.pcc_Promotion.TabIndex = 14;
            this.pcc_Promotion.Text = "popupContainerControl1";
            // 
            // gc
            // 
            this.gc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc.EmbeddedNavigator.Name = "";
            this.gc.Location = new System.Drawing.Point(0, 31);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rite_Mode});
            this.gc.Size = new System.Drawing.Size(524, 196);
            this.gc.TabIndex = 18;
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv});
            // 
            // gv
            // 
            this.gv.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPromPlan,
            this.colBeginDate,
            this.colEndDate,
            this.colPromTypeID,
            this.colPromPlanName});
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            this.gv.OptionsView.ShowGroupPanel = false;
            this.gv.OptionsView.ShowPreview = true;
            this.gv.PreviewFieldName = "Remark";
            // 
            // colPromPlan
            // 
            this.colPromPlan.Caption = "方案编号";
            this.colPromPlan.FieldName = "PromPlan";
            this.colPromPlan.Name = "colPromPlan";
            this.colPromPlan.OptionsColumn.ReadOnly = true;
            this.colPromPlan.Visible = true;
            this.colPromPlan.VisibleIndex = 1;
            // 
            // colBeginDate
            // 
            this.colBeginDate.Caption = "起始日期";
            this.colBeginDate.FieldName = "BeginDate";
            this.colBeginDate.Name = "colBeginDate";
            this.colBeginDate.OptionsColumn.ReadOnly = true;
            this.colBeginDate.Visible = true;
            this.colBeginDate.VisibleIndex = 3;
            // 
            // colEndDate
            // 
            this.colEndDate.Caption = "截止日期";
            this.colEndDate.FieldName = "EndDate";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.OptionsColumn.ReadOnly = true;
            this.colEndDate.Visible = true;
            this.colEndDate.VisibleIndex = 4;
            // 
            // colPromTypeID
            // 
            this.colPromTypeID.Caption = "促销模式";
            this.colPromTypeID.ColumnEdit = this.rite_Mode;
            this.colPromTypeID.FieldName = "ModeID";
            this.colPromTypeID.Name = "colPromTypeID";
            this.colPromTypeID.OptionsColumn.ReadOnly = true;
            this.colPromTypeID.Visible = true;
            this.colPromTypeID.VisibleIndex = 0;
            // 
            // rite_Mode
            // 
            this.rite_Mode.AutoHeight = false;
            this.rite_Mode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rite_Mode.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("单款打折", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("买2款优惠", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("返现", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("电子优惠券", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("买赠", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("捆绑", 6, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("买几件打几折", 7, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("满减", 8, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("消费返充值", 9, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("线下优惠券", 10, -1)});
            this.rite_Mode.Name = "rite_Mode";
            // 
            // colPromPlanName
            // 
            this.colPromPlanName.Caption = "方案名称";
            this.colPromPlanName.FieldName = "PromPlanName";
            this.colPromPlanName.Name = "colPromPlanName";
            this.colPromPlanName.Visible = true;
            this.colPromPlanName.VisibleIndex = 2;
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.btnPromCancel);
            this.panelControl9.Controls.Add(this.btnPromOK);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl9.Location = new System.Drawing.Point(0, 227);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(524, 35);
            this.panelControl9.TabIndex = 19;
            this.panelControl9.Text = "panelControl9";
            // 
            // btnPromCancel
            // 
            this.btnPromCancel.Location = new System.Drawing.Point(419, 6);
            this.btnPromCancel.Name = "btnPromCancel";
            this.btnPromCancel.Size = new System.Drawing.Size(75, 23);
            this.btnPromCancel.TabIndex = 0;
            this.btnPromCancel.Text = "取消";
            this.btnPromCancel.Click += new System.EventHandler(this.btnPromCancel_Click);
            // 
            // btnPromOK
            // 
            this.btnPromOK.Location = new System.Drawing.Point(261, 6);
            this.btnPromOK.Name = "btnPromOK";
            this.btnPromOK.Size = new System.Drawing.Size(75, 23);
            this.btnPromOK.TabIndex = 0;
            this.btnPromOK.Text = "选择";
            this.btnPromOK.Click += new System.EventHandler(this.btnPromOK_Click);
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.btn_Search2);
            this.panelControl8.Controls.Add(this.txtPromPlanName);
            this.panelControl8.Controls.Add(this.labelControl15);
            this.panelControl8.Controls.Add(this.txt_PromPlan);
            this.panelControl8.Controls.Add(this.labelControl16);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl8.Location = new System.Drawing.Point(0, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(524, 31);
            this.panelControl8.TabIndex = 17;
            this.panelControl8.Text = "panelControl8";
            // 
            // btn_Search2
            // 
            this.btn_Search2.Location = new System.Drawing.Point(444, 3);
            this.btn_Search2.Name = "btn_Search2";
            this.btn_Search2.Size = new System.Drawing.Size(75, 23);
            this.btn_Search2.TabIndex = 0;
            this.btn_Search2.Text = "查找";
            // 
            // txtPromPlanName
            // 
            this.txtPromPlanName.Location = new System.Drawing.Point(283, 5);
            this.txtPromPlanName.Name = "txtPromPlanName";
            this.txtPromPlanName.Size = new System.Drawing.Size(150, 21);
            this.txtPromPlanName.TabIndex = 1;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(223, 8);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(60, 14);
            this.labelControl15.TabIndex = 0;
            this.labelControl15.Text = "方案名称：";
            // 
            // txt_PromPlan
            // 
            this.txt_PromPlan.Location = new System.Drawing.Point(68, 5);
            this.txt_PromPlan.Name = "txt_PromPlan";
            this.txt_PromPlan.Size = new System.Drawing.Size(150, 21);
            this.txt_PromPlan.TabIndex = 1;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(8, 8);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(60, 14);
            this.labelControl16.TabIndex = 0;
            this.labelControl16.Text = "方案编号：";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(13, 8);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(60, 14);
            this.labelControl14.TabIndex = 30;
            this.labelControl14.Text = "促销方案：";
            // 
            // gc1
            // 
            this.gc1.Controls.Add(this.pcc_Promotion);
            this.gc1.Controls.Add(this.gcGoods);
            this.gc1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gc1.Location = new System.Drawing.Point(0, 32);
            this.gc1.Name = "gc1";
            this.gc1.Size = new System.Drawing.Size(892, 328);
            this.gc1.TabIndex = 15;
            this.gc1.Text = "促销前";
            // 
            // gcGoods
            // 
            this.gcGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGoods.EmbeddedNavigator.Name = "";
            this.gcGoods.Location = new System.Drawing.Point(2, 21);
            this.gcGoods.MainView = this.gvGoods;
            this.gcGoods.Name = "gcGoods";
            this.gcGoods.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricb_Business,
            this.rite_Quantity,
            this.rite_Price,
            this.rite_Amount});
            this.gcGoods.Size = new System.Drawing.Size(888, 305);
            this.gcGoods.TabIndex = 2;
            this.gcGoods.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGoods});
            // 
            // gvGoods
            // 
            this.gvGoods.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gvGoods.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gvGoods.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvGoods.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gvGoods.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gvGoods.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gvGoods.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvGoods.Appearance.FocusedRow.Options.UseForeColor = true;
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
            this.colAmount,
            this.colBarCode,
            this.colShowOrder,
            this.colRefPrice,
            this.colPSheetPromPlan,
            this.colPromQuantity});
            this.gvGoods.GridControl = this.gcGoods;
            this.gvGoods.Name = "gvGoods";
            this.gvGoods.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvGoods.OptionsSelection.InvertSelection = true;
            this.gvGoods.OptionsView.ColumnAutoWidth = false;
            this.gvGoods.OptionsView.ShowFooter = true;
            this.gvGoods.OptionsView.ShowGroupPanel = false;
            this.gvGoods.OptionsView.ShowIndicator = false;
            this.gvGoods.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvGoods_CustomDrawCell);
            // 
            // colBusiness
            // 
            this.colBusiness.Caption = "业务";
            this.colBusiness.ColumnEdit = this.ricb_Business;
            this.colBusiness.FieldName = "BusiTypeId";
            this.colBusiness.Name = "colBusiness";
            this.colBusiness.OptionsColumn.AllowSize = false;
            this.colBusiness.OptionsColumn.FixedWidth = true;
            this.colBusiness.OptionsColumn.ReadOnly = true;
            this.colBusiness.Visible = true;
            this.colBusiness.VisibleIndex = 1;
            this.colBusiness.Width = 50;
            // 
            // ricb_Business
            // 
            this.ricb_Business.AutoHeight = false;
            this.ricb_Business.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)))});
            this.ricb_Business.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("退货", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("赠送", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("赠退", 4, -1)});
            this.ricb_Business.Name = "ricb_Business";
            // 
            // colGuideUserName
            // 
            this.colGuideUserName.Caption = "导购员";
            this.colGuideUserName.FieldName = "GuideUserName";
            this.colGuideUserName.Name = "colGuideUserName";
            this.colGuideUserName.OptionsColumn.AllowSize = false;
            this.colGuideUserName.OptionsColumn.FixedWidth = true;
            this.colGuideUserName.OptionsColumn.ReadOnly = true;
            // 
            // colColor
            // 
            this.colColor.Caption = "颜色";
            this.colColor.FieldName = "Color";
            this.colColor.Name = "colColor";
            this.colColor.OptionsColumn.AllowSize = false;
            this.colColor.OptionsColumn.FixedWidth = true;
            this.colColor.OptionsColumn.ReadOnly = true;
            // 
            // colSizeID
            // 
            this.colSizeID.Caption = "尺码";
            this.colSizeID.FieldName = "GSName";
            this.colSizeID.Name = "colSizeID";
            this.colSizeID.OptionsColumn.AllowSize = false;
            this.colSizeID.OptionsColumn.FixedWidth = true;
            this.colSizeID.OptionsColumn.ReadOnly = true;
            this.colSizeID.Visible = true;
            this.colSizeID.VisibleIndex = 3;
            // 
            // colGoodsName
            // 
            this.colGoodsName.Caption = "商品名称";
            this.colGoodsName.FieldName = "GoodsName";
            this.colGoodsName.Name = "colGoodsName";
            this.colGoodsName.OptionsColumn.ReadOnly = true;
            this.colGoodsName.Width = 150;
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
            this.colDiscountAmount.ColumnEdit = this.rite_Amount;
            this.colDiscountAmount.FieldName = "DiscountAmount";
            this.colDiscountAmount.Name = "colDiscountAmount";
            this.colDiscountAmount.OptionsColumn.AllowSize = false;
            this.colDiscountAmount.OptionsColumn.FixedWidth = true;
            this.colDiscountAmount.OptionsColumn.ReadOnly = true;
            this.colDiscountAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colDiscountAmount.Visible = true;
            this.colDiscountAmount.VisibleIndex = 7;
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
            // colAmount
            // 
            this.colAmount.Caption = "金额小计";
            this.colAmount.ColumnEdit = this.rite_Amount;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.OptionsColumn.AllowSize = false;
            this.colAmount.OptionsColumn.FixedWidth = true;
            this.colAmount.OptionsColumn.ReadOnly = true;
            this.colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 8;
            // 
            // colBarCode
            // 
            this.colBarCode.Caption = "款号";
            this.colBarCode.FieldName = "GoodsCode";
            this.colBarCode.Name = "colBarCode";
            this.colBarCode.OptionsColumn.ReadOnly = true;
            this.colBarCode.Visible = true;
            this.colBarCode.VisibleIndex = 2;
            this.colBarCode.Width = 120;
            // 
            // colShowOrder
            // 
            this.colShowOrder.Caption = "序号";
            this.colShowOrder.FieldName = "ShowOrder";
            this.colShowOrder.Name = "colShowOrder";
            this.colShowOrder.OptionsColumn.AllowSize = false;
            this.colShowOrder.OptionsColumn.FixedWidth = true;
            this.colShowOrder.OptionsColumn.ReadOnly = true;
            this.colShowOrder.Visible = true;
            this.colShowOrder.VisibleIndex = 0;
            this.colShowOrder.Width = 50;
            // 
            // colRefPrice
            // 
            this.colRefPrice.Caption = "参考价";
            this.colRefPrice.ColumnEdit = this.rite_Price;
            this.colRefPrice.FieldName = "RefPrice";
            this.colRefPrice.Name = "colRefPrice";
            this.colRefPrice.OptionsColumn.ReadOnly = true;
            // 
            // colPSheetPromPlan
            // 
            this.colPSheetPromPlan.Caption = "促销";
            this.colPSheetPromPlan.FieldName = "PSheetPromPlan";
            this.colPSheetPromPlan.Name = "colPSheetPromPlan";
            this.colPSheetPromPlan.OptionsColumn.ReadOnly = true;
            this.colPSheetPromPlan.Visible = true;
            this.colPSheetPromPlan.VisibleIndex = 9;
            this.colPSheetPromPlan.Width = 180;
            // 
            // colPromQuantity
            // 
            this.colPromQuantity.Caption = "促销数量";
            this.colPromQuantity.ColumnEdit = this.rite_Quantity;
            this.colPromQuantity.FieldName = "PromQuantity";
            this.colPromQuantity.Name = "colPromQuantity";
            this.colPromQuantity.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colPromQuantity.Visible = true;
            this.colPromQuantity.VisibleIndex = 5;
            // 
            // gc2
            // 
            this.gc2.Controls.Add(this.gcNew);
            this.gc2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc2.Location = new System.Drawing.Point(0, 360);
            this.gc2.Name = "gc2";
            this.gc2.Size = new System.Drawing.Size(892, 206);
            this.gc2.TabIndex = 15;
            this.gc2.Text = "促销后";
            // 
            // gcNew
            // 
            this.gcNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcNew.EmbeddedNavigator.Name = "";
            this.gcNew.Location = new System.Drawing.Point(2, 21);
            this.gcNew.MainView = this.gvNew;
            this.gcNew.Name = "gcNew";
            this.gcNew.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemTextEditDecimal1,
            this.repositoryItemTextEditDecimal2,
            this.repositoryItemTextEditDecimal3});
            this.gcNew.Size = new System.Drawing.Size(888, 183);
            this.gcNew.TabIndex = 2;
            this.gcNew.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvNew});
            // 
            // gvNew
            // 
            this.gvNew.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gvNew.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gvNew.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvNew.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gvNew.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gvNew.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gvNew.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvNew.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvNew.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvNew.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvNew.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13});
            this.gvNew.GridControl = this.gcNew;
            this.gvNew.Name = "gvNew";
            this.gvNew.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvNew.OptionsSelection.InvertSelection = true;
            this.gvNew.OptionsView.ColumnAutoWidth = false;
            this.gvNew.OptionsView.ShowFooter = true;
            this.gvNew.OptionsView.ShowGroupPanel = false;
            this.gvNew.OptionsView.ShowIndicator = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "业务";
            this.gridColumn1.ColumnEdit = this.repositoryItemImageComboBox1;
            this.gridColumn1.FieldName = "BusiTypeId";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowSize = false;
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsColumn.ReadOnly = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 50;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)))});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("退货", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("赠送", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("赠退", 4, -1)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "导购员";
            this.gridColumn2.FieldName = "GuideUserName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowSize = false;
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "颜色";
            this.gridColumn3.FieldName = "Color";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowSize = false;
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "尺码";
            this.gridColumn4.FieldName = "GSName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowSize = false;
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "商品名称";
            this.gridColumn5.FieldName = "GoodsName";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Width = 150;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "数量";
            this.gridColumn6.ColumnEdit = this.repositoryItemTextEditDecimal1;
            this.gridColumn6.FieldName = "Quantity";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowSize = false;
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.OptionsColumn.ReadOnly = true;
            this.gridColumn6.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 4;
            // 
            // repositoryItemTextEditDecimal1
            // 
            this.repositoryItemTextEditDecimal1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEditDecimal1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEditDecimal1.AutoHeight = false;
            this.repositoryItemTextEditDecimal1.DecimalType = "";
            this.repositoryItemTextEditDecimal1.Dot = -1;
            this.repositoryItemTextEditDecimal1.Mask.EditMask = "f2";
            this.repositoryItemTextEditDecimal1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEditDecimal1.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEditDecimal1.MaskType = "f";
            this.repositoryItemTextEditDecimal1.Name = "repositoryItemTextEditDecimal1";
            this.repositoryItemTextEditDecimal1.Rounding = "A";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "零售价";
            this.gridColumn7.ColumnEdit = this.repositoryItemTextEditDecimal2;
            this.gridColumn7.FieldName = "Price";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowSize = false;
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.OptionsColumn.ReadOnly = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 5;
            // 
            // repositoryItemTextEditDecimal2
            // 
            this.repositoryItemTextEditDecimal2.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEditDecimal2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEditDecimal2.AutoHeight = false;
            this.repositoryItemTextEditDecimal2.DecimalType = "";
            this.repositoryItemTextEditDecimal2.Dot = -1;
            this.repositoryItemTextEditDecimal2.Mask.EditMask = "f2";
            this.repositoryItemTextEditDecimal2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEditDecimal2.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEditDecimal2.MaskType = "f";
            this.repositoryItemTextEditDecimal2.Name = "repositoryItemTextEditDecimal2";
            this.repositoryItemTextEditDecimal2.Rounding = "A";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "折扣金额";
            this.gridColumn8.ColumnEdit = this.repositoryItemTextEditDecimal3;
            this.gridColumn8.FieldName = "DiscountAmount";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowSize = false;
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.OptionsColumn.ReadOnly = true;
            this.gridColumn8.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 6;
            // 
            // repositoryItemTextEditDecimal3
            // 
            this.repositoryItemTextEditDecimal3.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEditDecimal3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEditDecimal3.AutoHeight = false;
            this.repositoryItemTextEditDecimal3.DecimalType = "";
            this.repositoryItemTextEditDecimal3.Dot = -1;
            this.repositoryItemTextEditDecimal3.Mask.EditMask = "f2";
            this.repositoryItemTextEditDecimal3.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.repositoryItemTextEditDecimal3.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemTextEditDecimal3.MaskType = "f";
            this.repositoryItemTextEditDecimal3.Name = "repositoryItemTextEditDecimal3";
            this.repositoryItemTextEditDecimal3.Rounding = "A";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "金额小计";
            this.gridColumn9.ColumnEdit = this.repositoryItemTextEditDecimal3;
            this.gridColumn9.FieldName = "Amount";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowSize = false;
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.OptionsColumn.ReadOnly = true;
            this.gridColumn9.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 7;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "款号";
            this.gridColumn10.FieldName = "GoodsCode";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.ReadOnly = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            this.gridColumn10.Width = 120;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "序号";
            this.gridColumn11.FieldName = "ShowOrder";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowSize = false;
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.OptionsColumn.ReadOnly = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 0;
            this.gridColumn11.Width = 50;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "参考价";
            this.gridColumn12.ColumnEdit = this.repositoryItemTextEditDecimal2;
            this.gridColumn12.FieldName = "RefPrice";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.ReadOnly = true;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "促销";
            this.gridColumn13.FieldName = "PSheetPromPlan";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.ReadOnly = true;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 8;
            this.gridColumn13.Width = 180;
            // 
            // F019
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 566);
            this.ControlBox = false;
            this.Controls.Add(this.gc2);
            this.Controls.Add(this.gc1);
            this.Controls.Add(this.panelControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F019";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择促销方案";
            this.Load += new System.EventHandler(this.F019_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pce_Promotion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcc_Promotion)).EndInit();
            this.pcc_Promotion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Mode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPromPlanName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PromPlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc1)).EndInit();
            this.gc1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricb_Business)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Price)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Amount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc2)).EndInit();
            this.gc2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDecimal1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDecimal2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditDecimal3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PopupContainerEdit pce_Promotion;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.PopupContainerControl pcc_Promotion;
        private DevExpress.XtraGrid.GridControl gc;
        private DevExpress.XtraGrid.Views.Grid.GridView gv;
        private DevExpress.XtraGrid.Columns.GridColumn colPromPlan;
        private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPromTypeID;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rite_Mode;
        private DevExpress.XtraGrid.Columns.GridColumn colPromPlanName;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private DevExpress.XtraEditors.SimpleButton btnPromCancel;
        private DevExpress.XtraEditors.SimpleButton btnPromOK;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.SimpleButton btn_Search2;
        private DevExpress.XtraEditors.TextEdit txtPromPlanName;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txt_PromPlan;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SimpleButton btn_Reset;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.GroupControl gc1;
        private DevExpress.XtraEditors.GroupControl gc2;
        private DevExpress.XtraGrid.GridControl gcGoods;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGoods;
        private DevExpress.XtraGrid.Columns.GridColumn colBusiness;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricb_Business;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colSizeID;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsName;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountAmount;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colBarCode;
        private DevExpress.XtraGrid.Columns.GridColumn colShowOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colRefPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colPSheetPromPlan;
        private DevExpress.XtraGrid.GridControl gcNew;
        private DevExpress.XtraGrid.Views.Grid.GridView gvNew;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private P001.M080.RepositoryItemTextEditDecimal repositoryItemTextEditDecimal1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private P001.M080.RepositoryItemTextEditDecimal repositoryItemTextEditDecimal2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private P001.M080.RepositoryItemTextEditDecimal repositoryItemTextEditDecimal3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn colPromQuantity;
    }
}
