/*
 * Shows a caller-supplied DataTable of welfare packages in a read-only grid and lets the user pick
 * a row by double-click, Enter or OK. Each of these routes goes through SetValue, which stores the
 * focused row's WelfareID and closes with DialogResult.Yes. Escape closes with No, and Cancel only
 * calls Close, so callers should treat only Yes as a choice.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace P050.M010
{
    public partial class F032 : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gc_Welfare;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Welfare;
        private DevExpress.XtraGrid.Columns.GridColumn colWelfareCode;
        private DevExpress.XtraGrid.Columns.GridColumn WelfareName;
        private DevExpress.XtraGrid.Columns.GridColumn colHorizonDate;
        private DevExpress.XtraGrid.Columns.GridColumn colWelfareLocName;
        public string PosID = "-1";//pos编号
        DataTable dt = null;
        /// <summary>
        /// Set only by SetValue; stays empty if the dialog is dismissed.
        /// </summary>
        public string WelfareID = "";
        public string Code = "";
        BindingSource bsMain = new BindingSource();
        /// <param name="dt">查询福利包返回DataTable</param>
        public F032(DataTable dt)
        {
            this.dt = dt;
            // Must run before InitDate, which binds the grid created here.
            InitializeComponent();
            InitDate();
        }
        //页面数据绑定
        void InitDate()
        {
            // The grid reads the table through the BindingSource, so its column names must match
            // the FieldName values, such as WelfareCode and LocName.
            bsMain.DataSource = dt;
            this.gc_Welfare.DataSource = bsMain;
            gv_Welfare.DoubleClick += new EventHandler(gv_DoubleClick);
            //快捷键处理
            gv_Welfare.KeyDown += new KeyEventHandler(GridKeyDown);
        }
        void GridKeyDown(object sender, KeyEventArgs e)
        {
            // Any exception raised by SetValue on Enter is swallowed, and the dialog stays open.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SetValue();
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    this.DialogResult = DialogResult.No;
                }
            }
            catch { }
        }
        //双击界面选中
        void gv_DoubleClick(object sender, EventArgs e)
        {
            SetValue();
        }
        private void btn_OK_Click(object sender, EventArgs e)
        {
            SetValue();
        }
        //准备参数：福利包编号
        void SetValue()
        {
            if (this.gv_Welfare.SelectedRowsCount > 0)
            {
                // Reads the focused row; WelfareID must be a table column even though no grid
                // column shows it.
                DataRow row = gv_Welfare.GetDataRow(gv_Welfare.FocusedRowHandle);
                WelfareID = row["WelfareID"].ToString();

                // Setting DialogResult on a modal form closes it. With no selected row the dialog
                // stays open.
                this.DialogResult = DialogResult.Yes;
            }
        }
        //取消
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //回车选择数据
        private void gv_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SetValue();
            }
        }
       
    }
}
