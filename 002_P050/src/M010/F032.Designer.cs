namespace P050.M010
{
    partial class F032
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
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gc_Welfare = new DevExpress.XtraGrid.GridControl();
            this.gv_Welfare = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWelfareCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.WelfareName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHorizonDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWelfareLocName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Welfare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Welfare)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(242, 6);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.TabStop = false;
            this.btn_Cancel.Text = "取消(ESC)";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(131, 6);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.TabStop = false;
            this.btn_OK.Text = "确定(Enter)";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btn_Cancel);
            this.panelControl1.Controls.Add(this.btn_OK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 333);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(705, 34);
            this.panelControl1.TabIndex = 3;
            this.panelControl1.Text = "panelControl1";
            // 
            // gc_Welfare
            // 
            this.gc_Welfare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Welfare.EmbeddedNavigator.Name = "";
            this.gc_Welfare.Location = new System.Drawing.Point(0, 0);
            this.gc_Welfare.MainView = this.gv_Welfare;
            this.gc_Welfare.Name = "gc_Welfare";
            this.gc_Welfare.Size = new System.Drawing.Size(705, 333);
            this.gc_Welfare.TabIndex = 14;
            this.gc_Welfare.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Welfare});
            // 
            // gv_Welfare
            // 
            this.gv_Welfare.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Welfare.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Welfare.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWelfareCode,
            this.WelfareName,
            this.colHorizonDate,
            this.colWelfareLocName});
            this.gv_Welfare.GridControl = this.gc_Welfare;
            this.gv_Welfare.Name = "gv_Welfare";
            this.gv_Welfare.OptionsView.ShowAutoFilterRow = true;
            this.gv_Welfare.OptionsView.ShowDetailButtons = false;
            this.gv_Welfare.OptionsView.ShowGroupPanel = false;
            this.gv_Welfare.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gv_KeyPress);
            this.gv_Welfare.DoubleClick += new System.EventHandler(this.gv_DoubleClick);
            // 
            // colWelfareCode
            // 
            this.colWelfareCode.Caption = "福利包编号";
            this.colWelfareCode.FieldName = "WelfareCode";
            this.colWelfareCode.Name = "colWelfareCode";
            this.colWelfareCode.OptionsColumn.ReadOnly = true;
            this.colWelfareCode.Visible = true;
            this.colWelfareCode.VisibleIndex = 0;
            this.colWelfareCode.Width = 118;
            // 
            // WelfareName
            // 
            this.WelfareName.Caption = "福利包名称";
            this.WelfareName.FieldName = "WelfareName";
            this.WelfareName.Name = "WelfareName";
            this.WelfareName.OptionsColumn.ReadOnly = true;
            this.WelfareName.Visible = true;
            this.WelfareName.VisibleIndex = 1;
            this.WelfareName.Width = 242;
            // 
            // colHorizonDate
            // 
            this.colHorizonDate.Caption = "领取日期范围";
            this.colHorizonDate.FieldName = "HorizonDate";
            this.colHorizonDate.Name = "colHorizonDate";
            this.colHorizonDate.OptionsColumn.ReadOnly = true;
            this.colHorizonDate.Visible = true;
            this.colHorizonDate.VisibleIndex = 2;
            this.colHorizonDate.Width = 163;
            // 
            // colWelfareLocName
            // 
            this.colWelfareLocName.Caption = "创建地点";
            this.colWelfareLocName.FieldName = "LocName";
            this.colWelfareLocName.Name = "colWelfareLocName";
            this.colWelfareLocName.OptionsColumn.ReadOnly = true;
            this.colWelfareLocName.Visible = true;
            this.colWelfareLocName.VisibleIndex = 3;
            this.colWelfareLocName.Width = 161;
            // 
            // F032
            // 
            this.ClientSize = new System.Drawing.Size(705, 367);
            this.Controls.Add(this.gc_Welfare);
            this.Controls.Add(this.panelControl1);
            this.Name = "F032";
            this.Text = "选择福利包";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gc_Welfare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Welfare)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
