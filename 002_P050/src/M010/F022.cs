/*
 * Shows a dialog where the user picks gift goods for one promotion clause. The constructor fills
 * the read-only clause fields, stores the passed gift rows in ds as the "Gifts" table, then
 * InitSearch queries the store's stock rows matching those gifts. CreateTable adds the grid's
 * working columns and InitData copies each gift row's limits and prices onto its matching goods
 * rows. Paging through mydn merges further pages into the same DataSet and reruns InitData. OK
 * validates the entered quantities and exposes the selected rows in GS.
 */
using RemotingUtility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using P001.M080;
namespace P050.M010
{
    public partial class F022 : DevExpress.XtraEditors.XtraForm
    {
        //声明数据访问对象

        #region ==========字段==========

        private IRDataAccess da = null;
        /// <summary>
        /// Holds the "Gifts" table from the caller and the loaded "View_GoodsCode" table; every
        /// query, validation and binding here works on this one DataSet.
        /// </summary>
        private DataSet ds = new DataSet();
        private BindingSource bsMain = new BindingSource();
        private BindingSource bsDetail = new BindingSource();
        /// <summary>
        /// Set by GetSQL from the first gift row and read by InitData, so GetSQL must run before
        /// InitData.
        /// </summary>
        private string rangecode = "";
        /// <summary>
        /// Replaced by the constructor's stoID; it is quoted into the WHERE clause of every query.
        /// </summary>
        private string StoID = "-1";
        #endregion

        #region ==========构造==========
        /// <summary>
        /// Leaves da null and no "Gifts" table, so the search and OK paths only work through the
        /// other constructor.
        /// </summary>
        public F022()
        {
            InitializeComponent();
        }
        public F022(int PromTypeID, decimal GiftsFull, int GiftsCondition, decimal GiftsGain, bool GiftsMultiple, int GiftsLimit, DataRow[] drs, string stoID)
        {
            InitializeComponent();
            this.icbeDiscType.EditValue = PromTypeID;
            this.txt_GiftsFull.Text = GiftsFull.ToString();
            this.icbe_GiftsCondition.EditValue = GiftsCondition;
            this.txt_GiftsGain.Text = GiftsGain.ToString();
            this.ce_GiftsMultiple.EditValue = GiftsMultiple;
            this.icbe_GiftsLimit.EditValue = GiftsLimit;
            // Merging the DataRow array creates a table holding copies of the gift rows; it is
            // renamed so GetSQL and InitData can find it as "Gifts".
            this.ds.Merge(drs);
            this.ds.Tables[0].TableName = "Gifts";

            this.rite_Quantity.DecimalType = "1001";
            this.rite_Price.DecimalType="1002";

            // The data access object is created before InitSearch, which uses it for both the page
            // load and the row count.
            this.da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            mydn.TotalRows = 0;
            // Later pages use the user's PageSize, while InitSearch loads the first page with
            // InitPageSize.
            mydn.MaxRow = ClientSys.User.PageSize;//设置默认每页显示条数
            mydn.MaxRows = ClientSys.User.PageSize;//设置默认每页显示条数
            mydn.DispalyText(0);
            // The navigator is attached to the grid and its paging event is hooked before the
            // first load, so page requests call GetPage.
            mydn.GridView = this.gv_Gift;
            mydn.PaginationEvent += new P001.M080.MyDataNavigator.PagerEvent(PaginationEvent);


            // The same handler keeps the navigator's counter following the focused row.
            this.gv_Gift.FocusedRowChanged += new FocusedRowChangedEventHandler(gv_Gift_FocusedRowChanged);//编辑行切换
            this.StoID = stoID;
            this.InitSearch();
        }

        #endregion

        #region ==========界面事件==========

        /// <summary>
        /// 编辑行切换
        /// </summary>
        private void gv_Gift_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Row handles start at 0, so handle 0 is shown as row 1.
            mydn.DispalyText(e.FocusedRowHandle + 1);
        }

        /// <summary>
        /// mydn重写翻页方法
        /// </summary>
        /// <returns></returns>
        private DataTable PaginationEvent()
        {
            return this.GetPage();
        }

        /// <summary>
        /// 首次加载数据
        /// </summary>
        private void InitSearch()
        {
            // Any failure while loading or counting is swallowed, which leaves the grid empty.
            try
            {
                string loadSql = this.GetSQL();
                // The rows are merged under the name "View_GoodsCode", the table that CreateTable
                // expects.
                this.ds.Merge(this.da.DataSetLoadByPage(ClientSys.User.HostName, "View_GoodsCode", loadSql, 0, ClientSys.User.InitPageSize));
                // The count query shares GetSQL's filter, so the total matches the paged rows.
                this.mydn.TotalRows = Convert.ToInt32(this.da.GetFieldValue(ClientSys.User.HostName, this.GetTotal()));
                this.mydn.DispalyText(1);

                // The extra columns are added only here, on the first load; later pages merge into
                // the table that already has them.
                this.CreateTable();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取SQL语句
        /// </summary>

        private string GetTotal()
        {
            string sql = this.GetSQL();
            // Keeps everything from the first "from". For example, "select *,... UseQuantity from
            // View_JXCALL where StoID='5' and 1=1" becomes "select count(*) from View_JXCALL where
            // StoID='5' and 1=1".
            return @"select count(*) " + sql.Substring(sql.IndexOf(@"from"));
        }

        /// <summary>
        /// 获取查询的table
        /// </summary>
        /// <returns></returns>
        private DataTable GetPage()
        {
            try
            {
                string loadSql = this.GetSQL();
                // The next page is merged into the existing table, and InitData then refills the
                // added columns on the new rows.
                this.ds.Merge(this.da.DataSetLoadByPage(ClientSys.User.HostName, "View_GoodsCode", loadSql, this.mydn.StartRow, this.mydn.MaxRows));
                this.InitData();
            }
            catch
            {
            }
            // The navigator always gets null; the grid shows the merged rows through bsMain, which
            // InitData rebinds.
            return null;
        }

        #endregion


        #region ==========业务方法==========



        private string GetSQL()
        {
            string sql = "";
            string typeIDs = "";
            // Builds a quoted, comma-separated ID list with embedded quotes doubled. For example,
            // IDs A1 and B'2 give 'A1','B''2'.
            for (int i = 0; i < this.ds.Tables["Gifts"].Rows.Count; i++)
            {
                if (typeIDs == "")
                {
                    typeIDs = "'" + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString().Replace("'", "''") + "'";
                }
                else
                {
                    typeIDs = typeIDs + "," + "'" + ds.Tables["Gifts"].Rows[i]["TypeID"].ToString().Replace("'", "''") + "'";
                }
            }

            // UseQuantity is computed per row as balquantity minus ylquantity. A null StoID is
            // treated as an empty string.
            sql = @"select *,balquantity-ylquantity UseQuantity from View_JXCALL where StoID='" + (StoID ?? "").Replace("'", "''") + "' and 1=1 ";

            // Only the first gift row's RangeCode picks the filter column, so all gift rows are
            // treated as one range type. With no gift rows, Rows[0] throws, and the callers' catch
            // blocks absorb it.
            rangecode = this.ds.Tables["Gifts"].Rows[0]["RangeCode"].ToString();

            // An unlisted range code adds no ID filter, so every row of the store is returned.
            if (rangecode == "B")
                sql = sql + " and BrandID in (" + typeIDs + ")";
            else if (rangecode == "C")
                sql = sql + " and BBTypeID in (" + typeIDs + ")";
            else if (rangecode == "D")
                sql = sql + " and BMTypeID in (" + typeIDs + ")";
            else if (rangecode == "E")
                sql = sql + " and BSMTypeID in (" + typeIDs + ")";
            else if (rangecode == "E1")//季别
                sql = sql + " and PostSeasonID in (" + typeIDs + ")";
            else if (rangecode == "E2")//年份
                sql = sql + " and DecadeID in (" + typeIDs + ")";
            else if (rangecode == "E3")//性别
                sql = sql + " and GenderID in (" + typeIDs + ")";
            else if (rangecode == "F")
                sql = sql + " and GoodsID in (" + typeIDs + ")";
            else if (rangecode == "G")
                sql = sql + " and RelID in (" + typeIDs + ")";
            else if (rangecode == "S")
                sql = sql + " and GoodsGroupID in (" + typeIDs + ")";

            return sql;
        }
        /// <summary>
        /// 创建表字段
        /// </summary>
        private void CreateTable()
        {
            DataColumn colPromQty = new DataColumn();
            colPromQty.ColumnName = "PromotQuantity";
            colPromQty.DefaultValue = 0;
            colPromQty.DataType = typeof(decimal);
            // PromotQuantity is the user-entered gift quantity bound to the editable column, and
            // it starts at 0.
            this.ds.Tables["View_GoodsCode"].Columns.Add(colPromQty);

             // A Quantity column from the query result is dropped and re-added as a decimal
             // defaulting to 0, and InitData then fills it from the gift row's maximum.
             if (this.ds.Tables["View_GoodsCode"].Columns.Contains("Quantity"))
            {
                this.ds.Tables["View_GoodsCode"].Columns.Remove("Quantity");
            }
            DataColumn colbmq = new DataColumn();
            colbmq.ColumnName = "Quantity";
            colbmq.DefaultValue = 0;
            colbmq.DataType = typeof(decimal);
            this.ds.Tables["View_GoodsCode"].Columns.Add(colbmq);
            
            DataColumn colBmqty = new DataColumn();
            colBmqty.ColumnName = "SalePrice";
            colBmqty.DefaultValue = 0;
            colBmqty.DataType = typeof(decimal);
            this.ds.Tables["View_GoodsCode"].Columns.Add(colBmqty);

            DataColumn colBmqty2 = new DataColumn();
            colBmqty2.ColumnName = "NetPrice";
            colBmqty2.DefaultValue = 0;
            colBmqty2.DataType = typeof(decimal);
            this.ds.Tables["View_GoodsCode"].Columns.Add(colBmqty2);
            
            DataColumn colTypeCode = new DataColumn();
            colTypeCode.ColumnName = "TypeCode";
            colTypeCode.DataType = typeof(string);
            this.ds.Tables["View_GoodsCode"].Columns.Add(colTypeCode);

            DataColumn colTypeName = new DataColumn();
            colTypeName.ColumnName = "TypeName";
            colTypeName.DataType = typeof(string);
            this.ds.Tables["View_GoodsCode"].Columns.Add(colTypeName);

            // IsSelected is the flag that CheckOK and btn_OK_Click filter on, and it starts
            // unchecked.
            DataColumn colIsSelected = new DataColumn();
            colIsSelected.ColumnName = "IsSelected";
            colIsSelected.DefaultValue = false;
            colIsSelected.DataType = typeof(bool);
            this.ds.Tables["View_GoodsCode"].Columns.Add(colIsSelected);


            this.InitData();
        }

        private void InitData()
        {
            // Runs one DataTable filter per gift row, using the same code-to-column mapping as
            // GetSQL. A goods row matching several gift rows keeps the values of the last one.
            for (int iLoop = 0; iLoop < ds.Tables["Gifts"].Rows.Count; iLoop++)
            {
                string where = "";
                if (rangecode == "B")
                    where = "BrandID = '" + ds.Tables["Gifts"].Rows[iLoop]["TypeID"].ToString() + "'";
                else if (rangecode == "C")
                    where = "BBTypeID = '" + ds.Tables["Gifts"].Rows[iLoop]["TypeID"].ToString() + "'";
                else if (rangecode == "D")
                    where = "BMTypeID = '" + ds.Tables["Gifts"].Rows[iLoop]["TypeID"].ToString() + "'";
                else if (rangecode == "E")
                    where = "BSMTypeID = '" + ds.Tables["Gifts"].Rows[iLoop]["TypeID"].ToString() + "'";
                else if (rangecode == "E1")//季别
                    where = "PostSeasonID = '" + ds.Tables["Gifts"].Rows[iLoop]["TypeID"].ToString() + "'";
                else if (rangecode == "E2")//年份
                    where = "DecadeID = '" + ds.Tables["Gifts"].Rows[iLoop]["TypeID"].ToString() + "'";
                else if (rangecode == "E3")//性别
                    where = "GenderID = '" + ds.Tables["Gifts"].Rows[iLoop]["TypeID"].ToString() + "'";
                else if (rangecode == "F")
                    where = "GoodsID = '" + ds.Tables["Gifts"].Rows[iLoop]["TypeID"].ToString() + "'";
                else if (rangecode == "G")
                    where = "RelID = '" + ds.Tables["Gifts"].Rows[iLoop]["TypeID"].ToString() + "'";
                else if (rangecode == "S")
                    where = "GoodsGroupID = '" + ds.Tables["Gifts"].Rows[iLoop]["TypeID"].ToString() + "'";

                // If rangecode matched no case, where stays empty and Select returns every row.
                DataRow[] drSelect = this.ds.Tables["View_GoodsCode"].Select(where);
                for (int i = 0; i < drSelect.Length; i++)
                {
                    // The grid's gift and description columns are bound to TypeCode and TypeName,
                    // so they show the goods code and name.
                    drSelect[i]["TypeCode"] = drSelect[i]["GoodsCode"];
                    drSelect[i]["TypeName"] = drSelect[i]["GoodsName"];
                    // PromotQuantity is only set to 0 where it is empty, so quantities entered
                    // before paging are kept for those rows.
                    if (drSelect[i]["PromotQuantity"] == DBNull.Value)
                        drSelect[i]["PromotQuantity"] = 0;
                    // The maximum quantity, retail price and net price come from the gift row and
                    // overwrite any earlier values on each call.
                    drSelect[i]["Quantity"] = ds.Tables["Gifts"].Rows[iLoop]["Quantity"];
                    drSelect[i]["SalePrice"] = ds.Tables["Gifts"].Rows[iLoop]["Price"];
                    drSelect[i]["NetPrice"] = ds.Tables["Gifts"].Rows[iLoop]["NetPrice"];
                }
           
            }
            
            // Rebinding on every call shows the rows merged by paging.
            this.bsMain.DataSource = this.ds;
            this.bsMain.DataMember = "View_GoodsCode";
            this.gc_Gift.DataSource = this.bsMain;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (this.CheckOK())
            {
                // CheckOK already requires a selected row, so the Cancel branch only runs if none
                // is found here. The caller reads GS after the dialog returns.
                GS = this.ds.Tables["View_GoodsCode"].Select("IsSelected = true");
                if (GS.Length > 0)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Left null unless OK passes validation.
        /// </summary>
        public DataRow[] GS=null;

        private bool CheckOK()
        {
            try
            {
                DataRow[] pRows = this.ds.Tables["View_GoodsCode"].Select("IsSelected = true");
                if (pRows.Length == 0)
                {
                     MessageBox.Show("未选择赠品");
                    return false;
                }

                // Selected rows with a zero or negative gift quantity are rejected.
                DataRow[] r1 = this.ds.Tables["View_GoodsCode"].Select("IsSelected = true and PromotQuantity <= 0");
                if (r1.Length > 0)
                {
                    MessageBox.Show("选择的赠品中存在赠送数量为零的条目");
                    return false;
                }

                // This check covers every row, whether or not it is selected.
                DataRow[] r3 = this.ds.Tables["View_GoodsCode"].Select("PromotQuantity > Quantity");
                if (r3.Length > 0)
                {
                    MessageBox.Show("选择的赠品中存在赠送数量大于最大增送量的条目");
                    return false;
                }

                // The total of the selected quantities must not exceed the clause's gift amount.
                // For example, selected quantities 2 and 3 with a gift amount of 4 give 5 > 4, so
                // OK is refused.
                object val = this.ds.Tables["View_GoodsCode"].Compute("SUM(PromotQuantity)", "IsSelected = true");
                if (Convert.ToDecimal(val) > Convert.ToDecimal(this.txt_GiftsGain.Text))
                {
                    MessageBox.Show("选择的赠品数量和大于最大赠送量");
                    return false;
                }
                return true;
            }
            catch
            {
                // A parse or filter error silently blocks OK without a message.
                return false;
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog and leaves GS unchanged.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion




    }
}
