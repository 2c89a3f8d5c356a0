/*
 * Lets the user pick one stored-value card from the rows of the first table in the DataSet passed
 * in. Confirming happens by the OK button, by Enter (AcceptButton) or by double-clicking the grid.
 * Each of these takes the focused row, stores it in SelectRow and Tag, and closes with OK.
 */
namespace P050.M010
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    public class F033 : XtraForm
    {
        private IContainer components = null;
        private DataSet ds;
        private GridControl gc_VCCardValue;
        private GridView gv_VCCardValue;
        private SimpleButton btnOK;
        private SimpleButton simpleButton2;
        /// <summary>
        /// Stays null until a row is confirmed, so a cancelled dialog leaves it null.
        /// </summary>
        public DataRow SelectRow = null;
        private GridColumn colVCCode;
        private GridColumn colVCTypeName;
        private GridColumn colClientName;
        private GridColumn colClientMobile;
        private GridColumn colBalance;

        public F033(DataSet ds)
        {
            this.InitializeComponent();
            this.ds = ds;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the table is empty.
            if (this.gv_VCCardValue.FocusedRowHandle < 0)
            {
                MessageBox.Show("请选择要使用的储值卡！", "选择", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.SelectRow = this.gv_VCCardValue.GetDataRow(this.gv_VCCardValue.FocusedRowHandle);
                // The row is exposed through both SelectRow and Tag, so callers can read either
                // one.
                base.Tag = this.SelectRow;
                base.DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void F033_Load(object sender, EventArgs e)
        {
            // Only Tables[0] is bound, so the DataSet must hold at least one table.
            this.gc_VCCardValue.DataSource = this.ds.Tables[0];
        }

        private void gv_VCCardValue_DoubleClick(object sender, EventArgs e)
        {
            this.btnOK_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.gc_VCCardValue = new GridControl();
            this.gv_VCCardValue = new GridView();
            this.colVCCode = new GridColumn();
            this.colVCTypeName = new GridColumn();
            this.colClientName = new GridColumn();
            this.colClientMobile = new GridColumn();
            this.colBalance = new GridColumn();
            this.btnOK = new SimpleButton();
            this.simpleButton2 = new SimpleButton();
            this.gc_VCCardValue.BeginInit();
            this.gv_VCCardValue.BeginInit();
            base.SuspendLayout();
            this.gc_VCCardValue.Dock = DockStyle.Top;
            this.gc_VCCardValue.EmbeddedNavigator.Name = "";
            this.gc_VCCardValue.Location = new System.Drawing.Point(0, 0);
            this.gc_VCCardValue.MainView = this.gv_VCCardValue;
            this.gc_VCCardValue.Name = "gc_VCCardValue";
            this.gc_VCCardValue.Size = new Size(0x1f0, 0x119);
            this.gc_VCCardValue.TabIndex = 0;
            this.gc_VCCardValue.ViewCollection.AddRange(new BaseView[] { this.gv_VCCardValue });
            this.gv_VCCardValue.Columns.AddRange(new GridColumn[] { this.colVCCode, this.colVCTypeName, this.colClientName, this.colClientMobile, this.colBalance });
            this.gv_VCCardValue.GridControl = this.gc_VCCardValue;
            this.gv_VCCardValue.Name = "gv_VCCardValue";
            this.gv_VCCardValue.OptionsBehavior.Editable = false;
            this.gv_VCCardValue.DoubleClick += new EventHandler(this.gv_VCCardValue_DoubleClick);
            this.colVCCode.Caption = "卡号";
            this.colVCCode.FieldName = "VCCode";
            this.colVCCode.Name = "colVCCode";
            this.colVCCode.Visible = true;
            this.colVCCode.VisibleIndex = 0;
            this.colVCTypeName.Caption = "卡类型";
            this.colVCTypeName.FieldName = "TypeName";
            this.colVCTypeName.Name = "colVCTypeName";
            this.colVCTypeName.Visible = true;
            this.colVCTypeName.VisibleIndex = 1;
            this.colClientName.Caption = "客户名称";
            this.colClientName.FieldName = "ClientName";
            this.colClientName.Name = "colClientName";
            this.colClientName.Visible = true;
            this.colClientName.VisibleIndex = 2;
            this.colClientMobile.Caption = "手机号";
            this.colClientMobile.FieldName = "ClientMobile";
            this.colClientMobile.Name = "colClientMobile";
            this.colClientMobile.Visible = true;
            this.colClientMobile.VisibleIndex = 3;
            this.colBalance.Caption = "余额";
            this.colBalance.DisplayFormat.FormatString = "{0:N0}";
            this.colBalance.DisplayFormat.FormatType = FormatType.Numeric;
            this.colBalance.FieldName = "Balance";
            this.colBalance.Name = "colBalance";
            this.colBalance.Visible = true;
            this.colBalance.VisibleIndex = 4;
            this.btnOK.Location = new Point(0x9e, 290);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.simpleButton2.DialogResult = DialogResult.Cancel;
            this.simpleButton2.Location = new Point(0x110, 290);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(0x4b, 0x17);
            this.simpleButton2.TabIndex = 1;
            this.simpleButton2.Text = "取消";
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.simpleButton2;
            base.ClientSize = new System.Drawing.Size(0x1f0, 0x149);
            base.Controls.Add(this.simpleButton2);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.gc_VCCardValue);
            base.Name = "F033";
            this.Text = "请选择要使用的储值卡";
            base.Load += new EventHandler(this.F033_Load);
            this.gc_VCCardValue.EndInit();
            this.gv_VCCardValue.EndInit();
            base.ResumeLayout(false);
        }
    }
}
