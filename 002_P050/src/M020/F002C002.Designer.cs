namespace P050.M020
{
    partial class F002C002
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F002C002));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ce_IsEffect = new DevExpress.XtraEditors.CheckEdit();
            this.txt_TotalBenefits = new P001.M080.TextEditDecimal();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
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
            this.gvRange1 = new DevExpress.XtraGrid.Views.Grid. GridView();
            this.colRangeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_RangeName = new P001.M010.RepositoryItemPopupContainerEditBase();
            this.colTypeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_TypeCode = new P001.M010.RepositoryItemPopupContainerEditTypeBase();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.g2 = new DevExpress.XtraEditors.GroupControl();
            this.gcRange2 = new DevExpress.XtraGrid.GridControl();
            this.gvRange2 = new DevExpress.XtraGrid.Views.Grid. GridView();
            this.colRangeName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_RangeName2 = new P001.M010.RepositoryItemPopupContainerEditBase();
            this.colTypeCode2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_TypeCode2 = new P001.M010.RepositoryItemPopupContainerEditTypeBase();
            this.colTypeName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.icbeOperateType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TotalBenefits.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RangeName2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TypeCode2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.icbeOperateType);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.ce_IsEffect);
            this.panelControl1.Controls.Add(this.txt_TotalBenefits);
            this.panelControl1.Controls.Add(this.labelControl7);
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
            this.ce_IsEffect.Location = new System.Drawing.Point(529, 5);
            this.ce_IsEffect.Name = "ce_IsEffect";
            this.ce_IsEffect.Properties.Caption = "仅对正价商品有效";
            this.ce_IsEffect.Size = new System.Drawing.Size(151, 19);
            this.ce_IsEffect.TabIndex = 8;
            // 
            // txt_TotalBenefits
            // 
            this.txt_TotalBenefits.DecimalType = "";
            this.txt_TotalBenefits.Dot = -1;
            this.txt_TotalBenefits.Location = new System.Drawing.Point(755, 4);
            this.txt_TotalBenefits.MaskType = "f";
            this.txt_TotalBenefits.Name = "txt_TotalBenefits";
            this.txt_TotalBenefits.Properties.Appearance.Options.UseTextOptions = true;
            this.txt_TotalBenefits.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txt_TotalBenefits.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_TotalBenefits.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_TotalBenefits.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_TotalBenefits.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_TotalBenefits.Properties.Mask.EditMask = "f2";
            this.txt_TotalBenefits.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_TotalBenefits.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txt_TotalBenefits.Rounding = "A";
            this.txt_TotalBenefits.Size = new System.Drawing.Size(180, 21);
            this.txt_TotalBenefits.TabIndex = 9;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(693, 7);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 14);
            this.labelControl7.TabIndex = 36;
            this.labelControl7.Text = "总计优惠：";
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
            this.txt_LimitUpper.TabIndex = 29;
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
            this.txt_LimitLower.TabIndex = 27;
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
            this.icbeLimitCondition.TabIndex = 28;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(319, 9);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(18, 14);
            this.labelControl15.TabIndex = 30;
            this.labelControl15.Text = "<=";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(201, 9);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(18, 14);
            this.labelControl14.TabIndex = 31;
            this.labelControl14.Text = "<=";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(17, 9);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(84, 14);
            this.labelControl12.TabIndex = 32;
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
            this.g1.Size = new System.Drawing.Size(616, 805);
            this.g1.TabIndex = 12;
            this.g1.Text = "促销范围1";
            // 
            // gcRange1
            // 
            this.gcRange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRange1.EmbeddedNavigator.Name = "";
            this.gcRange1.Location = new System.Drawing.Point(2, 21);
            this.gcRange1.MainView = this.gvRange1;
            this.gcRange1.Name = "gcRange1";
            this.gcRange1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pceb_RangeName,
            this.pceb_TypeCode});
            this.gcRange1.Size = new System.Drawing.Size(612, 782);
            this.gcRange1.TabIndex = 11;
            this.gcRange1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.gvRange1});
            // 
            // gvRange1
            // 
            this.gvRange1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvRange1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvRange1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRangeName,
            this.colTypeCode,
            this.colName});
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
            this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.rang;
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
            // colName
            // 
            this.colName.Caption = "对象名称";
            this.colName.FieldName = "TypeName";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 2;
            this.colName.Width = 163;
            // 
            // g2
            // 
            this.g2.AppearanceCaption.Options.UseTextOptions = true;
            this.g2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.g2.Controls.Add(this.gcRange2);
            this.g2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.g2.Location = new System.Drawing.Point(616, 32);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(1240, 805);
            this.g2.TabIndex = 12;
            this.g2.Text = "促销范围2";
            // 
            // gcRange2
            // 
            this.gcRange2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRange2.EmbeddedNavigator.Name = "";
            this.gcRange2.Location = new System.Drawing.Point(2, 21);
            this.gcRange2.MainView = this.gvRange2;
            this.gcRange2.Name = "gcRange2";
            this.gcRange2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pceb_RangeName2,
            this.pceb_TypeCode2});
            this.gcRange2.Size = new System.Drawing.Size(1236, 782);
            this.gcRange2.TabIndex = 12;
            this.gcRange2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.gvRange2});
            // 
            // gvRange2
            // 
            this.gvRange2.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvRange2.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvRange2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colRangeName2,
            this.colTypeCode2,
            this.colTypeName2});
            this.gvRange2.GridControl = this.gcRange2;
            this.gvRange2.Name = "gvRange2";
            this.gvRange2.OptionsNavigation.EnterMoveNextColumn = true;
            this.gvRange2.OptionsSelection.InvertSelection = true;
            this.gvRange2.OptionsView.ShowDetailButtons = false;
            this.gvRange2.OptionsView.ShowGroupPanel = false;
            this.gvRange2.OptionsView.ShowIndicator = false;
            // 
            // colRangeName2
            // 
            this.colRangeName2.Caption = "促销范围";
            this.colRangeName2.ColumnEdit = this.pceb_RangeName2;
            this.colRangeName2.FieldName = "RangeName";
            this.colRangeName2.Name = "colRangeName2";
            this.colRangeName2.OptionsColumn.AllowSize = false;
            this.colRangeName2.OptionsColumn.FixedWidth = true;
            this.colRangeName2.Visible = true;
            this.colRangeName2.VisibleIndex = 0;
            this.colRangeName2.Width = 163;
            // 
            // pceb_RangeName2
            // 
            this.pceb_RangeName2.AutoHeight = false;
            this.pceb_RangeName2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_RangeName2.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
            this.pceb_RangeName2.DataMember = "";
            this.pceb_RangeName2.FieldsList = null;
            this.pceb_RangeName2.FilterString = "";
            this.pceb_RangeName2.InitDataset = null;
            this.pceb_RangeName2.IsQuery = false;
            this.pceb_RangeName2.Name = "pceb_RangeName2";
            this.pceb_RangeName2.PopupSizeable = false;
            this.pceb_RangeName2.PopupTypeStyle = P001.M010.PopupType.rang;
            this.pceb_RangeName2.Rollback = true;
            this.pceb_RangeName2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_RangeName2.ShowPopupCloseButton = false;
            this.pceb_RangeName2.ShowPopupShadow = false;
            this.pceb_RangeName2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_RangeName2.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_RangeName2.ValueList")));
            this.pceb_RangeName2.WhereString = "";
            // 
            // colTypeCode2
            // 
            this.colTypeCode2.Caption = "促销对象";
            this.colTypeCode2.ColumnEdit = this.pceb_TypeCode2;
            this.colTypeCode2.FieldName = "TypeCode";
            this.colTypeCode2.Name = "colTypeCode2";
            this.colTypeCode2.OptionsColumn.AllowSize = false;
            this.colTypeCode2.OptionsColumn.FixedWidth = true;
            this.colTypeCode2.Visible = true;
            this.colTypeCode2.VisibleIndex = 1;
            this.colTypeCode2.Width = 163;
            // 
            // pceb_TypeCode2
            // 
            this.pceb_TypeCode2.AutoHeight = false;
            this.pceb_TypeCode2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_TypeCode2.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
            this.pceb_TypeCode2.DataMember = "";
            this.pceb_TypeCode2.FieldsList = null;
            this.pceb_TypeCode2.FilterString = "";
            this.pceb_TypeCode2.Name = "pceb_TypeCode2";
            this.pceb_TypeCode2.PopupSizeable = false;
            this.pceb_TypeCode2.Rollback = true;
            this.pceb_TypeCode2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_TypeCode2.ShowPopupCloseButton = false;
            this.pceb_TypeCode2.ShowPopupShadow = false;
            this.pceb_TypeCode2.SqlFiledName = "";
            this.pceb_TypeCode2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // colTypeName2
            // 
            this.colTypeName2.Caption = "对象名称";
            this.colTypeName2.FieldName = "TypeName";
            this.colTypeName2.Name = "colTypeName2";
            this.colTypeName2.OptionsColumn.ReadOnly = true;
            this.colTypeName2.Visible = true;
            this.colTypeName2.VisibleIndex = 2;
            this.colTypeName2.Width = 139;
            // 
            // icbeOperateType
            // 
            this.icbeOperateType.EditValue = -1;
            this.icbeOperateType.Location = new System.Drawing.Point(354, 5);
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
            this.icbeOperateType.TabIndex = 30;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(294, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 31;
            this.labelControl1.Text = "经营类型：";
            // 
            // F002C002
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.g2);
            this.Controls.Add(this.g1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "F002C002";
            this.Size = new System.Drawing.Size(1856, 872);
            this.SizeChanged += new System.EventHandler(this.F002C002_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_TotalBenefits.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RangeName2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TypeCode2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit ce_IsEffect;
        private P001.M080.TextEditDecimal txt_TotalBenefits;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeDiscType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private P001.M080.TextEditDecimal txt_LimitUpper;
        private P001.M080.TextEditDecimal txt_LimitLower;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeLimitCondition;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GroupControl g1;
        private DevExpress.XtraGrid.GridControl gcRange1;
        private DevExpress.XtraGrid.Views.Grid. GridView gvRange1;
        private DevExpress.XtraGrid.Columns.GridColumn colRangeName;
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_RangeName;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeCode;
        private P001.M010.RepositoryItemPopupContainerEditTypeBase pceb_TypeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraEditors.GroupControl g2;
        private DevExpress.XtraGrid.GridControl gcRange2;
        private DevExpress.XtraGrid.Views.Grid. GridView gvRange2;
        private DevExpress.XtraGrid.Columns.GridColumn colRangeName2;
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_RangeName2;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeCode2;
        private P001.M010.RepositoryItemPopupContainerEditTypeBase pceb_TypeCode2;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeName2;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeOperateType;
        private DevExpress.XtraEditors.LabelControl labelControl1;


    }
}
