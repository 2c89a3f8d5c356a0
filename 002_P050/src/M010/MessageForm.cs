/*
 * Shows a read-only grid of cards with their card type and VIP holder, bound to the first table
 * passed in. The button only closes the form. The parameterless constructor leaves both tables
 * empty, so the grid has no data source.
 */
namespace P050.M010
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class MessageForm : XtraForm
    {
        private IContainer components = null;
        private DataTable dt1 = new DataTable();
        private DataTable dt2 = new DataTable();
        private GridControl gc;
        private GridView gv;
        private GridView gridView2;
        private GridColumn colCardCode;
        private GridColumn colCardTypeName;
        private GridColumn colVIPCode;
        private GridColumn colVIPName;
        private SimpleButton btn_OK;

        public MessageForm()
        {
            this.InitializeComponent();
        }

        public MessageForm(DataTable dt1, DataTable dt2)
        {
            this.InitializeComponent();
            this.dt1 = dt1;
            this.dt2 = dt2;
            // The grid is bound to the dt1 parameter, so rows added to that table by the caller
            // show in the grid.
            this.gc.DataSource = dt1;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Closes without setting a DialogResult. When the form is shown modally, the caller
            // gets the default result of a plain close.
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gc = new GridControl();
            this.gv = new GridView();
            this.colCardCode = new GridColumn();
            this.colCardTypeName = new GridColumn();
            this.colVIPCode = new GridColumn();
            this.colVIPName = new GridColumn();
            this.gridView2 = new GridView();
            this.btn_OK = new SimpleButton();
            this.gc.BeginInit();
            this.gv.BeginInit();
            this.gridView2.BeginInit();
            base.SuspendLayout();
            this.gc.Dock = DockStyle.Top;
            this.gc.EmbeddedNavigator.Name = "";
            this.gc.Location = new System.Drawing.Point(0, 0);
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.Size = new System.Drawing.Size(0x148, 0x94);
            this.gc.TabIndex = 0;
            this.gc.ViewCollection.AddRange(new BaseView[] { this.gv, this.gridView2 });
            this.gv.Columns.AddRange(new GridColumn[] { this.colCardCode, this.colCardTypeName, this.colVIPCode, this.colVIPName });
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            this.gv.OptionsView.ShowGroupPanel = false;
            this.colCardCode.Caption = "卡号";
            this.colCardCode.FieldName = "CardCode";
            this.colCardCode.Name = "colCardCode";
            this.colCardCode.OptionsColumn.ReadOnly = true;
            this.colCardCode.Visible = true;
            this.colCardCode.VisibleIndex = 0;
            this.colCardTypeName.Caption = "卡类型";
            this.colCardTypeName.FieldName = "CardTypeName";
            this.colCardTypeName.Name = "colCardTypeName";
            this.colCardTypeName.OptionsColumn.ReadOnly = true;
            this.colCardTypeName.Visible = true;
            this.colCardTypeName.VisibleIndex = 1;
            this.colVIPCode.Caption = "VIP代码";
            this.colVIPCode.FieldName = "VIPCode";
            this.colVIPCode.Name = "colVIPCode";
            this.colVIPCode.OptionsColumn.ReadOnly = true;
            this.colVIPCode.Visible = true;
            this.colVIPCode.VisibleIndex = 2;
            this.colVIPName.Caption = "VIP名称";
            this.colVIPName.FieldName = "VIPName";
            this.colVIPName.Name = "colVIPName";
            this.colVIPName.OptionsColumn.ReadOnly = true;
            this.colVIPName.Visible = true;
            this.colVIPName.VisibleIndex = 3;
            this.gridView2.GridControl = this.gc;
            this.gridView2.Name = "gridView2";
            this.btn_OK.Location = new System.Drawing.Point(0xf6, 0x9c);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "短信通知";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x148, 0xb9);
            base.Controls.Add(this.gc);
            base.Controls.Add(this.btn_OK);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "MessageForm";
            base.ShowIcon = false;
            this.Text = "会员卡过期提醒";
            this.gc.EndInit();
            this.gv.EndInit();
            this.gridView2.EndInit();
            base.ResumeLayout(false);
        }
    }
}
