/*
 * Shows a read-only grid of sales sheet lines for one terminal, filtered by a date range, a goods
 * code and a sheet code. Both constructors call InitializeComponent and then InitData. InitData
 * creates ds, sets both dates to User.DDate, sets number formats and footer sums, and wires the
 * search button, so it must run before Search. Search builds a filter fragment, passes it with
 * user and location values to DataManage.DataExport, and binds the returned TerminalReport table.
 * The context menu exports the grid as Excel or CSV.
 */
using System;
using System.Data;
using System.Windows.Forms;
using HX.PublicModule;
using ClientSys;
using ClientUtility;
using DevExpress.XtraEditors;
using DevReport;
using RemotingUtility;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using P001.M080;


namespace P050.M010
{
    public partial class F013C002 : ModuleControl
    {
        public F013C002()
        {
            InitializeComponent();
            InitData();
        }
        /// <summary>
        /// Left at "-1" by the parameterless constructor. Search concatenates it unquoted, giving
        /// PosID=-1.
        /// </summary>
        private string posid = "-1";
        private string stoID = "-1";
        private IRDataAccess da = null;
        public F013C002(IRDataAccess da, string posid, string stoID)
        {
            InitializeComponent();
            this.posid = posid;
            this.stoID = stoID;
            this.da = da;
            InitData();
        }

        public void InitData()
        {
            //数据初始化
            ds = new DataSet();
            de_StartDate.EditValue = User.DDate;
            de_EndDate.EditValue = User.DDate;
            // These codes match the ones passed to GetSumFormat below: "1001" for quantity and
            // "1003" for amounts, so cells and footers share a format source.
            rite_Quantity.DecimalType = "1001";
            rite_Price.DecimalType = "1002";
            rite_Amount.DecimalType = "1003";
            rite_DateTime2.DecimalType = "dt";

            gv.OptionsView.ShowFooter = true;
            colQuantity.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colDiscPrice.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colSaleAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;

            // The ?? "" keeps DisplayFormat non-null when no sum format is returned.
            colQuantity.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1001") ?? "";
            colAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003") ?? "";
            colDiscPrice.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003") ?? "";
            colSaleAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003") ?? "";
            gv.IndicatorWidth = 30;
            gv.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            btn_Search.Click += new EventHandler(btn_Search_Click);

        }

        void btn_Search_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            int index = e.RowHandle;
            // Negative handles belong to non-data rows, so those rows get no number. Data row
            // handle 0 shows "1".
            if (index >= 0)
            {
                index++;
                e.Info.DisplayText = index.ToString();
            }
            e.Info.ImageIndex = -1;
        }
        /// <summary>
        /// 查询
        /// </summary>
       public override void Search()
       {
           try
           {

               // Each fragment starts with " and" so the fragments can be chained. Quoted text
               // values have single quotes doubled.
               string query = " and BRT_PosSheet.SheetLocID='" + User.LocationID + "' and BRT_PosSheet.PosID=" + posid ;

               // Empty date text skips that bound, and the date text is compared as entered.
               if (de_StartDate.Text != "")
               {
                   query = query + " and BRT_PosSheet.SheetDate>='" + de_StartDate.Text.Replace("'", "''") + "'";
               }
               if (de_EndDate.Text != "")
               {
                   query = query + " and BRT_PosSheet.SheetDate<='" + de_EndDate.Text.Replace("'", "''") + "'";
               }
               if (txtGoodsCode.Text.Trim() != "")
               {
                   // Substring match on the upper-cased code: "ab1" becomes like '%AB1%'.
                   query = query + " and FGT_Goods.GoodsCode like '%" + txtGoodsCode.Text.Trim().ToUpper().Replace("'", "''") + "%'";
               }
               if (txtSheetCode.Text.Trim() != "")
               {
                   query = query + " and BRT_PosSheet.SheetCode='" + txtSheetCode.Text.Trim().Replace("'", "''") + "'";
               }
               // alKey and alValue are parallel lists. Each name must sit at the same index as its
               // value.
               System.Collections.ArrayList alKey = new System.Collections.ArrayList();
               System.Collections.ArrayList alValue = new System.Collections.ArrayList();
               alKey.Add("@query");
               alValue.Add(query);
               alKey.Add("@UserID");
               alValue.Add(User.UserID);
               alKey.Add("@LocID");
               alValue.Add(User.LocationID);
               alKey.Add("@StoID");
               alValue.Add(stoID);
               alKey.Add("@IsSys");
               alValue.Add(User.IsSys);
               // Clearing first stops rows from the previous search from mixing into the merged
               // result.
               ds.Clear();
               ds.Merge(DataManage.DataExport("Report_TerminalReport", alKey, alValue, null));
               gc.DataSource = ds.Tables["TerminalReport"];
             
           }
           catch (Exception ex)
           {
               // If the export call fails after Clear, the grid is left showing the emptied data.
               MessageBox.Show(ex.Message);
           }
       }
       private void 导出ExcelToolStripMenuItem_Click(object sender, EventArgs e)
       {
           ExportDetailToExcel(this.gv, "5010C002");
       }

       private void 导出CsvToolStripMenuItem_Click(object sender, EventArgs e)
       {
           ExportToSvc(this.gv, "5010C002");
       }
    }
}
