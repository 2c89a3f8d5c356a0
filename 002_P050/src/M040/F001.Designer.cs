namespace P050.M040
{
    partial class F001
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

        #region Windows 窗体设计器生成的代码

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
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.pceb_Pos = new P001.M010.PopupContainerEditBase();
            this.pc_Main = new DevExpress.XtraEditors.PanelControl();
            this.txt_SheetName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Description = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.gv_Detail = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colShowOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRatios = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Discount = new P001.M080.RepositoryItemTextEditDecimal();
            this.colCardTypeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_Card = new P001.M010.RepositoryItemPopupContainerEditBase();
            this.colCardTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPoints = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Quantity = new P001.M080.RepositoryItemTextEditDecimal();
            this.gc_Detail = new DevExpress.XtraGrid.GridControl();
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
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.btn_Func = new DevExpress.XtraEditors.PopupContainerEdit();
            this.btn_Send = new DevExpress.XtraEditors.PopupContainerEdit();
            this.btn_Print = new DevExpress.XtraEditors.SimpleButton();
            this.btn_UndoOK = new DevExpress.XtraEditors.SimpleButton();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.pop_Send = new DevExpress.XtraEditors.PopupContainerControl();
            this.btn_SendFromCase = new DevExpress.XtraEditors.SimpleButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.pceb_Pos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pc_Main)).BeginInit();
            this.pc_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Description.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Discount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_Card)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Func)).BeginInit();
            this.pop_Func.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Send)).BeginInit();
            this.pop_Send.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_SheetCode
            // 
            this.txt_SheetCode.Location = new System.Drawing.Point(77, 5);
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
            this.labelControl1.Location = new System.Drawing.Point(38, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 46;
            this.labelControl1.Text = "编号：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(287, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 14);
            this.labelControl2.TabIndex = 47;
            this.labelControl2.Text = "日期：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(774, 8);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 14);
            this.labelControl6.TabIndex = 48;
            this.labelControl6.Text = "状态：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(762, 31);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 45;
            this.labelControl3.Text = "制单人：";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(762, 54);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 42;
            this.labelControl4.Text = "审核人：";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(38, 54);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(36, 14);
            this.labelControl15.TabIndex = 43;
            this.labelControl15.Text = "备注：";
            // 
            // de_SheetDate
            // 
            this.de_SheetDate.EditValue = null;
            this.de_SheetDate.Location = new System.Drawing.Point(326, 5);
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
            this.icbe_StatusID.Location = new System.Drawing.Point(810, 5);
            this.icbe_StatusID.Name = "icbe_StatusID";
            this.icbe_StatusID.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.icbe_StatusID.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.icbe_StatusID.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.icbe_StatusID.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.icbe_StatusID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)))});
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
            this.txt_MakerName.Location = new System.Drawing.Point(810, 28);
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
            this.txt_AuditorName.Location = new System.Drawing.Point(810, 51);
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
            this.txt_Remark.Location = new System.Drawing.Point(77, 51);
            this.txt_Remark.Name = "txt_Remark";
            this.txt_Remark.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Remark.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Remark.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Remark.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Remark.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Remark.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Remark.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Remark.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Remark.Size = new System.Drawing.Size(679, 23);
            this.txt_Remark.TabIndex = 7;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(513, 8);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(60, 14);
            this.labelControl5.TabIndex = 55;
            this.labelControl5.Text = "开始日期：";
            // 
            // de_BeginDate
            // 
            this.de_BeginDate.EditValue = null;
            this.de_BeginDate.Location = new System.Drawing.Point(576, 5);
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
            this.de_BeginDate.TabIndex = 3;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(513, 31);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 14);
            this.labelControl7.TabIndex = 57;
            this.labelControl7.Text = "结束日期：";
            // 
            // de_EndDate
            // 
            this.de_EndDate.EditValue = null;
            this.de_EndDate.Location = new System.Drawing.Point(576, 28);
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
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(38, 31);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(36, 14);
            this.labelControl11.TabIndex = 59;
            this.labelControl11.Text = "门店：";
            // 
            // pceb_Pos
            // 
            this.pceb_Pos.DataMember = "";
            this.pceb_Pos.DataSource = null;
            this.pceb_Pos.FieldsList = null;
            this.pceb_Pos.FilterString = "";
            this.pceb_Pos.InitDataSet = null;
            this.pceb_Pos.Location = new System.Drawing.Point(77, 28);
            this.pceb_Pos.Name = "pceb_Pos";
            this.pceb_Pos.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.pceb_Pos.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.pceb_Pos.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.pceb_Pos.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.pceb_Pos.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.pceb_Pos.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.pceb_Pos.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.pceb_Pos.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.pceb_Pos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_Pos.Properties.PopupSizeable = false;
            this.pceb_Pos.Properties.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_Pos.Properties.ShowPopupCloseButton = false;
            this.pceb_Pos.Properties.ShowPopupShadow = false;
            this.pceb_Pos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_Pos.Size = new System.Drawing.Size(180, 23);
            this.pceb_Pos.TabIndex = 2;
            this.pceb_Pos.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_Pos.ValueList")));
            this.pceb_Pos.WhereString = "";
            // 
            // pc_Main
            // 
            this.pc_Main.Controls.Add(this.txt_SheetName);
            this.pc_Main.Controls.Add(this.labelControl8);
            this.pc_Main.Controls.Add(this.pceb_Pos);
            this.pc_Main.Controls.Add(this.labelControl11);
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
            this.pc_Main.Size = new System.Drawing.Size(1012, 84);
            this.pc_Main.TabIndex = 4;
            this.pc_Main.Text = "panelControl1";
            // 
            // txt_SheetName
            // 
            this.txt_SheetName.Location = new System.Drawing.Point(326, 28);
            this.txt_SheetName.Name = "txt_SheetName";
            this.txt_SheetName.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_SheetName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_SheetName.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_SheetName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_SheetName.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_SheetName.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_SheetName.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_SheetName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_SheetName.Size = new System.Drawing.Size(180, 23);
            this.txt_SheetName.TabIndex = 5;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(274, 31);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(48, 14);
            this.labelControl8.TabIndex = 61;
            this.labelControl8.Text = "方案名：";
            // 
            // txt_Description
            // 
            this.txt_Description.Location = new System.Drawing.Point(87, 173);
            this.txt_Description.Name = "txt_Description";
            this.txt_Description.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txt_Description.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txt_Description.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txt_Description.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txt_Description.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txt_Description.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.txt_Description.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txt_Description.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.txt_Description.Size = new System.Drawing.Size(679, 23);
            this.txt_Description.TabIndex = 6;
            this.txt_Description.Visible = false;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(48, 176);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(36, 14);
            this.labelControl16.TabIndex = 63;
            this.labelControl16.Text = "描述：";
            this.labelControl16.Visible = false;
            // 
            // gv_Detail
            // 
            this.gv_Detail.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Detail.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Detail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShowOrder,
            this.colRatios,
            this.colCardTypeCode,
            this.colCardTypeName,
            this.colPoints});
            this.gv_Detail.GridControl = this.gc_Detail;
            this.gv_Detail.Name = "gv_Detail";
            this.gv_Detail.OptionsNavigation.EnterMoveNextColumn = true;
            this.gv_Detail.OptionsSelection.InvertSelection = true;
            this.gv_Detail.OptionsView.ShowDetailButtons = false;
            this.gv_Detail.OptionsView.ShowFooter = true;
            this.gv_Detail.OptionsView.ShowGroupPanel = false;
            this.gv_Detail.OptionsView.ShowIndicator = false;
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
            // colRatios
            // 
            this.colRatios.Caption = "比例";
            this.colRatios.ColumnEdit = this.rite_Discount;
            this.colRatios.FieldName = "Ratios";
            this.colRatios.Name = "colRatios";
            this.colRatios.OptionsColumn.AllowSize = false;
            this.colRatios.OptionsColumn.FixedWidth = true;
            this.colRatios.Visible = true;
            this.colRatios.VisibleIndex = 4;
            this.colRatios.Width = 150;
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
            // colCardTypeCode
            // 
            this.colCardTypeCode.Caption = "卡类型";
            this.colCardTypeCode.ColumnEdit = this.pceb_Card;
            this.colCardTypeCode.FieldName = "CardTypeCode";
            this.colCardTypeCode.Name = "colCardTypeCode";
            this.colCardTypeCode.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colCardTypeCode.Visible = true;
            this.colCardTypeCode.VisibleIndex = 1;
            this.colCardTypeCode.Width = 244;
            // 
            // pceb_Card
            // 
            this.pceb_Card.AutoHeight = false;
            this.pceb_Card.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_Card.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
            this.pceb_Card.DataMember = "";
            this.pceb_Card.FieldsList = null;
            this.pceb_Card.FilterString = "";
            this.pceb_Card.InitDataset = null;
            this.pceb_Card.IsQuery = false;
            this.pceb_Card.Name = "pceb_Card";
            this.pceb_Card.PopupSizeable = false;
            this.pceb_Card.Rollback = true;
            this.pceb_Card.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_Card.ShowPopupCloseButton = false;
            this.pceb_Card.ShowPopupShadow = false;
            this.pceb_Card.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_Card.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_Card.ValueList")));
            this.pceb_Card.WhereString = "";
            // 
            // colCardTypeName
            // 
            this.colCardTypeName.Caption = "类型名称";
            this.colCardTypeName.FieldName = "CardTypeName";
            this.colCardTypeName.Name = "colCardTypeName";
            this.colCardTypeName.Visible = true;
            this.colCardTypeName.VisibleIndex = 2;
            this.colCardTypeName.Width = 414;
            // 
            // colPoints
            // 
            this.colPoints.Caption = "扣点";
            this.colPoints.ColumnEdit = this.rite_Quantity;
            this.colPoints.FieldName = "Points";
            this.colPoints.Name = "colPoints";
            this.colPoints.OptionsColumn.AllowSize = false;
            this.colPoints.OptionsColumn.FixedWidth = true;
            this.colPoints.Visible = true;
            this.colPoints.VisibleIndex = 3;
            this.colPoints.Width = 150;
            // 
            // rite_Quantity
            // 
            this.rite_Quantity.AutoHeight = false;
            this.rite_Quantity.Name = "rite_Quantity";
            // 
            // gc_Detail
            // 
            this.gc_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Detail.EmbeddedNavigator.Name = "";
            this.gc_Detail.Location = new System.Drawing.Point(0, 84);
            this.gc_Detail.MainView = this.gv_Detail;
            this.gc_Detail.Name = "gc_Detail";
            this.gc_Detail.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pceb_Card,
            this.rite_Discount,
            this.rite_Quantity});
            this.gc_Detail.Size = new System.Drawing.Size(1012, 427);
            this.gc_Detail.TabIndex = 8;
            this.gc_Detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Detail});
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
            this.pop_Func.Location = new System.Drawing.Point(108, 214);
            this.pop_Func.Name = "pop_Func";
            this.pop_Func.Size = new System.Drawing.Size(200, 259);
            this.pop_Func.TabIndex = 16;
            this.pop_Func.Text = "popupContainerControl1";
            // 
            // btn_ClearStyle
            // 
            this.btn_ClearStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_ClearStyle.Location = new System.Drawing.Point(0, 184);
            this.btn_ClearStyle.Name = "btn_ClearStyle";
            this.btn_ClearStyle.Size = new System.Drawing.Size(200, 23);
            this.btn_ClearStyle.TabIndex = 119;
            this.btn_ClearStyle.Text = "清除表格样式";
            this.btn_ClearStyle.Click += new System.EventHandler(this.btn_ClearStyle_Click);
            // 
            // btnDocPrint
            // 
            this.btnDocPrint.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDocPrint.Location = new System.Drawing.Point(0, 161);
            this.btnDocPrint.Name = "btnDocPrint";
            this.btnDocPrint.Size = new System.Drawing.Size(200, 23);
            this.btnDocPrint.TabIndex = 118;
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
            this.btnPrintView.TabIndex = 117;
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
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.btn_Func);
            this.panelControl4.Controls.Add(this.btn_Send);
            this.panelControl4.Controls.Add(this.btn_Print);
            this.panelControl4.Controls.Add(this.btn_UndoOK);
            this.panelControl4.Controls.Add(this.btn_OK);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl4.Location = new System.Drawing.Point(0, 511);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(1012, 39);
            this.panelControl4.TabIndex = 15;
            this.panelControl4.Text = "panelControl4";
            // 
            // btn_Func
            // 
            this.btn_Func.Location = new System.Drawing.Point(287, 7);
            this.btn_Func.Name = "btn_Func";
            this.btn_Func.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Func.Properties.Appearance.Options.UseFont = true;
            this.btn_Func.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_Func.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "其他功能", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)))});
            this.btn_Func.Properties.PopupControl = this.pop_Func;
            this.btn_Func.Properties.PopupSizeable = false;
            this.btn_Func.Properties.ShowPopupCloseButton = false;
            this.btn_Func.Properties.ShowPopupShadow = false;
            this.btn_Func.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btn_Func.Size = new System.Drawing.Size(76, 24);
            this.btn_Func.TabIndex = 2;
            this.btn_Func.TabStop = false;
            // 
            // btn_Send
            // 
            this.btn_Send.Location = new System.Drawing.Point(552, 9);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.btn_Send.Properties.Appearance.Options.UseFont = true;
            this.btn_Send.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_Send.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "传送数据", -1, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)))});
            this.btn_Send.Properties.PopupSizeable = false;
            this.btn_Send.Properties.ShowPopupCloseButton = false;
            this.btn_Send.Properties.ShowPopupShadow = false;
            this.btn_Send.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btn_Send.Size = new System.Drawing.Size(76, 24);
            this.btn_Send.TabIndex = 2;
            this.btn_Send.TabStop = false;
            this.btn_Send.Visible = false;
            // 
            // btn_Print
            // 
            this.btn_Print.Location = new System.Drawing.Point(198, 8);
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(75, 23);
            this.btn_Print.TabIndex = 1;
            this.btn_Print.TabStop = false;
            this.btn_Print.Text = "打印报表";
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // btn_UndoOK
            // 
            this.btn_UndoOK.Location = new System.Drawing.Point(108, 8);
            this.btn_UndoOK.Name = "btn_UndoOK";
            this.btn_UndoOK.Size = new System.Drawing.Size(75, 23);
            this.btn_UndoOK.TabIndex = 1;
            this.btn_UndoOK.TabStop = false;
            this.btn_UndoOK.Text = "撤消过帐";
            this.btn_UndoOK.Click += new System.EventHandler(this.btn_UndoOK_Click);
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
            // pop_Send
            // 
            this.pop_Send.Controls.Add(this.btn_SendFromCase);
            this.pop_Send.Location = new System.Drawing.Point(406, 209);
            this.pop_Send.Name = "pop_Send";
            this.pop_Send.Size = new System.Drawing.Size(200, 132);
            this.pop_Send.TabIndex = 66;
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
            // F001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1012, 550);
            this.Controls.Add(this.pop_Send);
            this.Controls.Add(this.txt_Description);
            this.Controls.Add(this.labelControl16);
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
            ((System.ComponentModel.ISupportInitialize)(this.pceb_Pos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pc_Main)).EndInit();
            this.pc_Main.ResumeLayout(false);
            this.pc_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SheetName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Description.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Discount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_Card)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Quantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Func)).EndInit();
            this.pop_Func.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Func.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_Send)).EndInit();
            this.pop_Send.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private P001.M010.PopupContainerEditBase pceb_Pos;
        private DevExpress.XtraEditors.PanelControl pc_Main;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Detail;
        private DevExpress.XtraGrid.Columns.GridColumn colShowOrder;
        private DevExpress.XtraGrid.GridControl gc_Detail;
        private DevExpress.XtraGrid.Columns.GridColumn colRatios;
        private DevExpress.XtraEditors.TextEdit txt_SheetName;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txt_Description;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraGrid.Columns.GridColumn colCardTypeCode;
        private P001.M010.RepositoryItemPopupContainerEditBase pceb_Card;
        private DevExpress.XtraEditors.PopupContainerControl pop_Func;
        private DevExpress.XtraEditors.SimpleButton btn_Clear;
        private DevExpress.XtraEditors.SimpleButton btn_ViewError;
        private DevExpress.XtraEditors.SimpleButton btn_ViewEvent;
        private DevExpress.XtraEditors.SimpleButton btn_ResetNO;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PopupContainerEdit btn_Func;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn_Print;
        private DevExpress.XtraEditors.SimpleButton btn_UndoCancel;
        private DevExpress.XtraEditors.SimpleButton btn_UndoOK;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private P001.M080.RepositoryItemTextEditDecimal rite_Discount;
        private DevExpress.XtraEditors.SimpleButton btnDocPrint;
        private DevExpress.XtraEditors.SimpleButton btnPrintView;
        private DevExpress.XtraEditors.SimpleButton btn_ClearStyle;
        private DevExpress.XtraEditors.PopupContainerEdit btn_Send;
        private DevExpress.XtraEditors.PopupContainerControl pop_Send;
        private DevExpress.XtraEditors.SimpleButton btn_SendFromCase;
        private DevExpress.XtraGrid.Columns.GridColumn colCardTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn colPoints;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
    }
}
