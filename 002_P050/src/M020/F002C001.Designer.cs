namespace P050.M020
{
    partial class F002C001 : P050.M020.F002C000
    {
        private RemotingUtility.IRDataAccess da = ClientSys.User.RemotingFactory.CreatePDataAccess();
        System.Windows.Forms.BindingSource bsHeader = null;
        System.Windows.Forms.BindingSource bsRange1 = null;
        System.Data.DataSet ds = null;
        private P001.M070.F001 frm = null;

        System.Collections.Hashtable htRang = new System.Collections.Hashtable(); 

        DevReport.MessageBoxForm msgForm = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F002C001));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.icbeOperateType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ce_IsEffect = new DevExpress.XtraEditors.CheckEdit();
            this.icbeDiscType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.gc_Range1 = new DevExpress.XtraGrid.GridControl();
            this.gv_Range1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colShowOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRangeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_RangeName = new P001.M010.RepositoryItemPopupContainerEditBase();
            this.colTypeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_TypeCode = new P001.M010.RepositoryItemPopupContainerEditTypeBase();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Discount = new P001.M080.RepositoryItemTextEditDecimal();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.txt_LimitUpper = new P001.M080.TextEditDecimal();
            this.txt_LimitLower = new P001.M080.TextEditDecimal();
            this.icbeLimitCondition = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Range1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Range1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RangeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TypeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Discount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LimitUpper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LimitLower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeLimitCondition.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.icbeOperateType);
            this.panelControl1.Controls.Add(this.labelControl1);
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
            this.icbeOperateType.Location = new System.Drawing.Point(337, 5);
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
            this.icbeOperateType.TabIndex = 28;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(277, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(60, 14);
            this.labelControl1.TabIndex = 29;
            this.labelControl1.Text = "经营类型：";
            // 
            // ce_IsEffect
            // 
            this.ce_IsEffect.Location = new System.Drawing.Point(503, 5);
            this.ce_IsEffect.Name = "ce_IsEffect";
            this.ce_IsEffect.Properties.Caption = "仅对正价商品有效";
            this.ce_IsEffect.Size = new System.Drawing.Size(151, 19);
            this.ce_IsEffect.TabIndex = 13;
            // 
            // icbeDiscType
            // 
            this.icbeDiscType.EditValue = 1;
            this.icbeDiscType.Location = new System.Drawing.Point(72, 4);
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
            this.labelControl6.Location = new System.Drawing.Point(12, 7);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 27;
            this.labelControl6.Text = "打折类型：";
            // 
            // gc_Range1
            // 
            this.gc_Range1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Range1.EmbeddedNavigator.Name = "";
            this.gc_Range1.Location = new System.Drawing.Point(0, 32);
            this.gc_Range1.MainView = this.gv_Range1;
            this.gc_Range1.Name = "gc_Range1";
            this.gc_Range1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pceb_RangeName,
            this.pceb_TypeCode,
            this.rite_Discount});
            this.gc_Range1.Size = new System.Drawing.Size(1465, 514);
            this.gc_Range1.TabIndex = 8;
            this.gc_Range1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Range1});
            // 
            // gv_Range1
            // 
            this.gv_Range1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Range1.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Range1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShowOrder,
            this.colRangeName,
            this.colTypeCode,
            this.colName,
            this.colRate});
            this.gv_Range1.GridControl = this.gc_Range1;
            this.gv_Range1.Name = "gv_Range1";
            this.gv_Range1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gv_Range1.OptionsSelection.InvertSelection = true;
            this.gv_Range1.OptionsView.ShowDetailButtons = false;
            this.gv_Range1.OptionsView.ShowGroupPanel = false;
            this.gv_Range1.OptionsView.ShowIndicator = false;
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
            this.colShowOrder.Width = 50;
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
            this.colRangeName.VisibleIndex = 1;
            this.colRangeName.Width = 220;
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
            this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.Cust;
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
            this.colTypeCode.VisibleIndex = 2;
            this.colTypeCode.Width = 220;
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
            this.colName.VisibleIndex = 3;
            this.colName.Width = 325;
            // 
            // colRate
            // 
            this.colRate.Caption = "扣率/金额";
            this.colRate.ColumnEdit = this.rite_Discount;
            this.colRate.FieldName = "Value";
            this.colRate.Name = "colRate";
            this.colRate.OptionsColumn.AllowSize = false;
            this.colRate.OptionsColumn.FixedWidth = true;
            this.colRate.Visible = true;
            this.colRate.VisibleIndex = 4;
            this.colRate.Width = 200;
            // 
            // rite_Discount
            // 
            this.rite_Discount.Appearance.Options.UseTextOptions = true;
            this.rite_Discount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.rite_Discount.AutoHeight = false;
            this.rite_Discount.DecimalType = "";
            this.rite_Discount.Dot = -1;
            this.rite_Discount.Mask.EditMask = "f2";
            this.rite_Discount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.rite_Discount.Mask.UseMaskAsDisplayFormat = true;
            this.rite_Discount.MaskType = "f";
            this.rite_Discount.Name = "rite_Discount";
            this.rite_Discount.Rounding = "A";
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
            this.panelControl2.Location = new System.Drawing.Point(0, 546);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1465, 35);
            this.panelControl2.TabIndex = 12;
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
            // F002C001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gc_Range1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Name = "F002C001";
            this.Size = new System.Drawing.Size(1465, 581);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icbeOperateType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ce_IsEffect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeDiscType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Range1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Range1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RangeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TypeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Discount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LimitUpper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LimitLower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icbeLimitCondition.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeDiscType;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraGrid.GridControl gc_Range1;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Range1;
        private DevExpress.XtraGrid.Columns.GridColumn colShowOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colRangeName;
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_RangeName;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeCode;
        private P001.M010.RepositoryItemPopupContainerEditTypeBase pceb_TypeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colRate;
        private P001.M080.RepositoryItemTextEditDecimal rite_Discount;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private P001.M080.TextEditDecimal txt_LimitUpper;
        private P001.M080.TextEditDecimal txt_LimitLower;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeLimitCondition;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.CheckEdit ce_IsEffect;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbeOperateType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
