namespace P050.M020
{
    partial class F002C010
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F002C010));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.icbeOperateType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_GiftsFull = new P001.M080.TextEditDecimal();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.ce_IsEffect = new DevExpress.XtraEditors.CheckEdit();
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
            this.gc_Range = new DevExpress.XtraGrid.GridControl();
            this.gv_Range = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCouponsCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_CouponsCode = new P001.M010.RepositoryItemPopupContainerEditBase();
            this.colCouponName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCouponType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReducePrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValidity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCouponNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShowOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ce_GiftsMultiple = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GiftsFull.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).BeginInit();
            this.g1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRange1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRange1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RangeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TypeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).BeginInit();
            this.g2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Range)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Range)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_CouponsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_GiftsMultiple.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.ce_GiftsMultiple);
            this.panelControl1.Controls.Add(this.icbeOperateType);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.txt_GiftsFull);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.ce_IsEffect);
            this.panelControl1.Controls.Add(this.icbeDiscType);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1465, 32);
            this.panelControl1.TabIndex = 1;
            this.panelControl1.Text = "panelControl1";
            // 
            // icbeOperateType
            // 
            this.icbeOperateType.EditValue = -1;
            this.icbeOperateType.Location = new System.Drawing.Point(475, 6);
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
            this.labelControl1.Location = new System.Drawing.Point(415, 9);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 52;
            this.labelControl1.Text = "经营类型：";
            // 
            // txt_GiftsFull
            // 
            this.txt_GiftsFull.DecimalType = "";
            this.txt_GiftsFull.Dot = -1;
            this.txt_GiftsFull.Location = new System.Drawing.Point(279, 5);
            this.txt_GiftsFull.MaskType = "f";
            this.txt_GiftsFull.Name = "txt_GiftsFull";
            this.txt_GiftsFull.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_GiftsFull.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_GiftsFull.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_GiftsFull.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_GiftsFull.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_GiftsFull.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_GiftsFull.Properties.Mask.EditMask = "f2";
            this.txt_GiftsFull.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_GiftsFull.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_GiftsFull.Rounding = "A";
            this.txt_GiftsFull.Size = new System.Drawing.Size(100, 21);
            this.txt_GiftsFull.TabIndex = 9;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(255, 8);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(24, 14);
            this.labelControl7.TabIndex = 43;
            this.labelControl7.Text = "满：";
            // 
            // ce_IsEffect
            // 
            this.ce_IsEffect.Location = new System.Drawing.Point(632, 6);
            this.ce_IsEffect.Name = "ce_IsEffect";
            this.ce_IsEffect.Properties.Caption = "仅对正价商品有效";
            this.ce_IsEffect.Size = new System.Drawing.Size(151, 19);
            this.ce_IsEffect.TabIndex = 8;
            // 
            // icbeDiscType
            // 
            this.icbeDiscType.EditValue = 1;
            this.icbeDiscType.Location = new System.Drawing.Point(66, 5);
            this.icbeDiscType.Name = "icbeDiscType";
            this.icbeDiscType.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbeDiscType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbeDiscType.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbeDiscType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbeDiscType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.icbeDiscType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售数量", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("销售金额", 2, -1)});
            this.icbeDiscType.Size = new System.Drawing.Size(173, 21);
            this.icbeDiscType.TabIndex = 7;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(6, 8);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 27;
            this.labelControl6.Text = "促销类型：";
            // 
            // g1
            // 
            this.g1.AppearanceCaption.Options.UseTextOptions = true;
            this.g1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.g1.Controls.Add(this.gcRange1);
            this.g1.Dock = System.Windows.Forms.DockStyle.Left;
            this.g1.Location = new System.Drawing.Point(0, 32);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(540, 840);
            this.g1.TabIndex = 16;
            this.g1.Text = "促销范围";
            // 
            // gcRange1
            // 
            this.gcRange1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.gcRange1.EmbeddedNavigator.Name = "";
            this.gcRange1.Location = new System.Drawing.Point(2, 21);
            this.gcRange1.MainView = this.gvRange1;
            this.gcRange1.Name = "gcRange1";
            this.gcRange1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pceb_RangeName,
            this.pceb_TypeCode});
            this.gcRange1.Size = new System.Drawing.Size(536, 817);
            this.gcRange1.TabIndex = 14;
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
            this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.促销范围;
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
            // 
            // g2
            // 
            this.g2.AppearanceCaption.Options.UseTextOptions = true;
            this.g2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.g2.Controls.Add(this.gc_Range);
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.Location = new System.Drawing.Point(540, 32);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(925, 840);
            this.g2.TabIndex = 16;
            this.g2.Text = "电子优惠券";
            // 
            // gc_Range
            // 
            this.gc_Range.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // 
            // 
            this.gc_Range.EmbeddedNavigator.Name = "";
            this.gc_Range.Location = new System.Drawing.Point(2, 21);
            this.gc_Range.MainView = this.gv_Range;
            this.gc_Range.Name = "gc_Range";
            this.gc_Range.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pceb_CouponsCode});
            this.gc_Range.Size = new System.Drawing.Size(921, 817);
            this.gc_Range.TabIndex = 9;
            this.gc_Range.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Range});
            // 
            // gv_Range
            // 
            this.gv_Range.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Range.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Range.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCouponsCode,
            this.colCouponName,
            this.colCouponType,
            this.colReducePrice,
            this.colValidity,
            this.colCouponNum,
            this.colShowOrder});
            this.gv_Range.GridControl = this.gc_Range;
            this.gv_Range.Name = "gv_Range";
            this.gv_Range.OptionsNavigation.EnterMoveNextColumn = true;
            this.gv_Range.OptionsSelection.InvertSelection = true;
            this.gv_Range.OptionsView.ShowDetailButtons = false;
            this.gv_Range.OptionsView.ShowGroupPanel = false;
            this.gv_Range.OptionsView.ShowIndicator = false;
            // 
            // colCouponsCode
            // 
            this.colCouponsCode.Caption = "优惠券单号";
            this.colCouponsCode.ColumnEdit = this.pceb_CouponsCode;
            this.colCouponsCode.FieldName = "CouponsCode";
            this.colCouponsCode.Name = "colCouponsCode";
            this.colCouponsCode.OptionsColumn.AllowSize = false;
            this.colCouponsCode.OptionsColumn.FixedWidth = true;
            this.colCouponsCode.OptionsColumn.ReadOnly = true;
            this.colCouponsCode.Visible = true;
            this.colCouponsCode.VisibleIndex = 1;
            this.colCouponsCode.Width = 70;
            // 
            // pceb_CouponsCode
            // 
            this.pceb_CouponsCode.AutoHeight = false;
            this.pceb_CouponsCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_CouponsCode.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
            this.pceb_CouponsCode.DataMember = "";
            this.pceb_CouponsCode.FieldsList = null;
            this.pceb_CouponsCode.FilterString = "";
            this.pceb_CouponsCode.InitDataset = null;
            this.pceb_CouponsCode.IsQuery = false;
            this.pceb_CouponsCode.Name = "pceb_CouponsCode";
            this.pceb_CouponsCode.PopupSizeable = false;
            this.pceb_CouponsCode.PopupTypeStyle = P001.M010.PopupType.优惠券;
            this.pceb_CouponsCode.Rollback = true;
            this.pceb_CouponsCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_CouponsCode.ShowPopupCloseButton = false;
            this.pceb_CouponsCode.ShowPopupShadow = false;
            this.pceb_CouponsCode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_CouponsCode.ValueList = null;
            this.pceb_CouponsCode.WhereString = "";
            // 
            // colCouponName
            // 
            this.colCouponName.Caption = "优惠券名称";
            this.colCouponName.FieldName = "CouponsName";
            this.colCouponName.Name = "colCouponName";
            this.colCouponName.OptionsColumn.AllowFocus = false;
            this.colCouponName.OptionsColumn.AllowSize = false;
            this.colCouponName.OptionsColumn.FixedWidth = true;
            this.colCouponName.Visible = true;
            this.colCouponName.VisibleIndex = 2;
            this.colCouponName.Width = 100;
            // 
            // colCouponType
            // 
            this.colCouponType.Caption = "优惠券类型";
            this.colCouponType.FieldName = "CouponsType";
            this.colCouponType.Name = "colCouponType";
            this.colCouponType.OptionsColumn.AllowFocus = false;
            this.colCouponType.OptionsColumn.AllowSize = false;
            this.colCouponType.OptionsColumn.FixedWidth = true;
            this.colCouponType.Visible = true;
            this.colCouponType.VisibleIndex = 3;
            this.colCouponType.Width = 80;
            // 
            // colReducePrice
            // 
            this.colReducePrice.Caption = "优惠方式";
            this.colReducePrice.FieldName = "ReducePrice";
            this.colReducePrice.Name = "colReducePrice";
            this.colReducePrice.OptionsColumn.AllowFocus = false;
            this.colReducePrice.OptionsColumn.AllowSize = false;
            this.colReducePrice.OptionsColumn.FixedWidth = true;
            this.colReducePrice.Visible = true;
            this.colReducePrice.VisibleIndex = 4;
            this.colReducePrice.Width = 80;
            // 
            // colValidity
            // 
            this.colValidity.Caption = "有效期";
            this.colValidity.FieldName = "Validity";
            this.colValidity.Name = "colValidity";
            this.colValidity.OptionsColumn.AllowFocus = false;
            this.colValidity.OptionsColumn.AllowSize = false;
            this.colValidity.OptionsColumn.FixedWidth = true;
            this.colValidity.Visible = true;
            this.colValidity.VisibleIndex = 5;
            this.colValidity.Width = 120;
            // 
            // colCouponNum
            // 
            this.colCouponNum.Caption = "数量";
            this.colCouponNum.FieldName = "Value";
            this.colCouponNum.Name = "colCouponNum";
            this.colCouponNum.OptionsColumn.AllowSize = false;
            this.colCouponNum.OptionsColumn.FixedWidth = true;
            this.colCouponNum.Visible = true;
            this.colCouponNum.VisibleIndex = 6;
            this.colCouponNum.Width = 100;
            // 
            // colShowOrder
            // 
            this.colShowOrder.Caption = "序号";
            this.colShowOrder.FieldName = "ShowOrder";
            this.colShowOrder.Name = "colShowOrder";
            this.colShowOrder.OptionsColumn.AllowEdit = false;
            this.colShowOrder.OptionsColumn.AllowSize = false;
            this.colShowOrder.OptionsColumn.FixedWidth = true;
            this.colShowOrder.SummaryItem.DisplayFormat = "合计：";
            this.colShowOrder.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.colShowOrder.Visible = true;
            this.colShowOrder.VisibleIndex = 0;
            this.colShowOrder.Width = 20;
            // 
            // ce_GiftsMultiple
            // 
            this.ce_GiftsMultiple.Location = new System.Drawing.Point(763, 6);
            this.ce_GiftsMultiple.Name = "ce_GiftsMultiple";
            this.ce_GiftsMultiple.Properties.Caption = "倍数";
            this.ce_GiftsMultiple.Size = new System.Drawing.Size(57, 19);
            this.ce_GiftsMultiple.TabIndex = 17;
            // 
            // F002C010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.g2);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.panelControl1);
            this.Name = "F002C010";
            this.Size = new System.Drawing.Size(1465, 872);
            this.Resize += new System.EventHandler(this.F002C010_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_GiftsFull.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1)).EndInit();
            this.g1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRange1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRange1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RangeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TypeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g2)).EndInit();
            this.g2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_Range)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Range)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_CouponsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_GiftsMultiple.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
