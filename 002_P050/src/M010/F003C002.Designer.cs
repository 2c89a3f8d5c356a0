namespace P050.M010
{
    partial class F003C002
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F003C002));
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.ceALL = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.txtStoCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gcSto = new DevExpress.XtraGrid.GridControl();
            this.gvSto = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStorageID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStorageName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStoID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceALL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSto)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.ceALL);
            this.panelControl2.Controls.Add(this.simpleButton1);
            this.panelControl2.Controls.Add(this.txtStoCode);
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1106, 33);
            this.panelControl2.TabIndex = 10;
            this.panelControl2.Text = "panelControl2";
            // 
            // ceALL
            // 
            this.ceALL.Location = new System.Drawing.Point(4, 6);
            this.ceALL.Name = "ceALL";
            this.ceALL.Properties.Caption = "全选";
            this.ceALL.Size = new System.Drawing.Size(60, 19);
            this.ceALL.TabIndex = 10;
            this.ceALL.EditValueChanged += new System.EventHandler(this.ceALL_EditValueChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(487, 4);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 9;
            this.simpleButton1.Text = "查找";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // txtStoCode
            // 
            this.txtStoCode.Location = new System.Drawing.Point(150, 5);
            this.txtStoCode.Name = "txtStoCode";
            this.txtStoCode.Size = new System.Drawing.Size(313, 21);
            this.txtStoCode.TabIndex = 8;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(90, 8);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "仓库编号：";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // gcSto
            // 
            this.gcSto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcSto.EmbeddedNavigator.Name = "";
            this.gcSto.Location = new System.Drawing.Point(0, 33);
            this.gcSto.MainView = this.gvSto;
            this.gcSto.Name = "gcSto";
            this.gcSto.Size = new System.Drawing.Size(1106, 576);
            this.gcSto.TabIndex = 11;
            this.gcSto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSto});
            // 
            // gvSto
            // 
            this.gvSto.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvSto.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvSto.Appearance.Row.Options.UseTextOptions = true;
            this.gvSto.Appearance.Row.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gvSto.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStorageID,
            this.colStorageName,
            this.colIsSelected,
            this.colStoID});
            this.gvSto.GridControl = this.gcSto;
            this.gvSto.Images = this.imageList1;
            this.gvSto.Name = "gvSto";
            this.gvSto.OptionsView.ShowGroupPanel = false;
            this.gvSto.OptionsView.ShowIndicator = false;
            // 
            // colStorageID
            // 
            this.colStorageID.Caption = "仓库编号";
            this.colStorageID.FieldName = "StoCode";
            this.colStorageID.Name = "colStorageID";
            this.colStorageID.OptionsColumn.AllowEdit = false;
            this.colStorageID.Visible = true;
            this.colStorageID.VisibleIndex = 1;
            this.colStorageID.Width = 239;
            // 
            // colStorageName
            // 
            this.colStorageName.Caption = "仓库名称";
            this.colStorageName.FieldName = "StoName";
            this.colStorageName.Name = "colStorageName";
            this.colStorageName.OptionsColumn.AllowEdit = false;
            this.colStorageName.Visible = true;
            this.colStorageName.VisibleIndex = 2;
            this.colStorageName.Width = 717;
            // 
            // colIsSelected
            // 
            this.colIsSelected.Caption = "IsSelect";
            this.colIsSelected.FieldName = "IsSelect";
            this.colIsSelected.ImageIndex = 0;
            this.colIsSelected.Name = "colIsSelected";
            this.colIsSelected.OptionsColumn.AllowSize = false;
            this.colIsSelected.OptionsColumn.FixedWidth = true;
            this.colIsSelected.Visible = true;
            this.colIsSelected.VisibleIndex = 0;
            this.colIsSelected.Width = 30;
            // 
            // colStoID
            // 
            this.colStoID.Caption = "StoID";
            this.colStoID.FieldName = "StoID";
            this.colStoID.Name = "colStoID";
            // 
            // F003C002
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcSto);
            this.Controls.Add(this.panelControl2);
            this.Name = "F003C002";
            this.Size = new System.Drawing.Size(1106, 609);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceALL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStoCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSto)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckEdit ceALL;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.TextEdit txtStoCode;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraGrid.GridControl gcSto;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSto;
        private DevExpress.XtraGrid.Columns.GridColumn colStorageID;
        private DevExpress.XtraGrid.Columns.GridColumn colStorageName;
        private DevExpress.XtraGrid.Columns.GridColumn colIsSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colStoID;
    }
}
