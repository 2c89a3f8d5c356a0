/*
 * Lets a user search retail sheets by bill code, sheet number, status, sales mode, cashier, guide,
 * shift, date range, posting flag, counter group and store. Search sends all filters to three
 * server-side queries whose results are merged into one typed dataset. That dataset fills three
 * linked grids: sheet headers, plus goods lines and payments for the selected header. InitData
 * sets up this binding chain and the filter pickers, and it must run before any search. The OK
 * button either copies the results back into a dataset handed in by the caller, or opens sheet
 * "50010" with them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using HX.PublicModule;
using ClientSys;
using RemotingUtility;
using DevExpress.XtraGrid.Views.Base;
using ClientUtility;
using DevExpress.XtraGrid.Views.Grid;

namespace P050.M010
{
    /// <summary>
    /// 零售浏览
    /// </summary>
    public partial class F002 : FormBase
    {
        #region 变量定义
        /// <summary>
        /// The header binding source sits on the first table; the goods and payment sources take it
        /// as their DataSource, so they show only the current header's child rows.
        /// </summary>
        private BindingSource bsHeader = new BindingSource();
        private BindingSource bsGoods = new BindingSource();
        private BindingSource bsPay = new BindingSource();
        /// <summary>
        /// Index 0 is the header table: InitData binds to it, and btn_OK counts its rows to decide
        /// whether there is anything to open.
        /// </summary>
        string[] tables = new string[] { "BRT_PosSheet", "BRT_PosSheetDetail", "BRT_PosSheetPay" };
        /// <summary>
        /// dsTemp is set only by the three-argument constructor, and btn_OK takes its path from it.
        /// An empty posid means the current location; a non-empty one limits the cashier list and
        /// the search to that POS.
        /// </summary>
        DataSet dsTemp = null; string posid = "";
        private DevExpress.XtraEditors.TextEdit txt_SheetID;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem 导出CsvToolStripMenuItem;
        private DevExpress.XtraEditors.DateEdit de_End;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit de_Start;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraGrid.GridControl gcHeader;
        private DevExpress.XtraGrid.Views.Grid.GridView gvHeader;
        private DevExpress.XtraGrid.Columns.GridColumn colSheetCode;
        private DevExpress.XtraGrid.Columns.GridColumn colSheetDate;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCardID;
        private DevExpress.XtraGrid.Columns.GridColumn colVIPID;
        private DevExpress.XtraGrid.Columns.GridColumn colVIPName;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_Status;
        private DevExpress.XtraEditors.ImageComboBoxEdit icbe_SalesModel;
        private System.Windows.Forms.BindingSource bRTPosSheetDetailBindingSource;
        private DSF001 dSF001;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        /// <summary>
        /// Caller's binding source; btn_OK copies the header position into it before closing.
        /// </summary>
        private System.Windows.Forms.BindingSource bsTemp;
        private DevExpress.XtraGrid.Columns.GridColumn colAccDate;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAcc;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraGrid.GridControl gcGoods;
        private DevExpress.XtraGrid.Views.Grid.GridView gvGoods;
        private DevExpress.XtraGrid.Columns.GridColumn colBusiness;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox icbe_Business;
        private DevExpress.XtraGrid.Columns.GridColumn colGuideUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colColor;
        private DevExpress.XtraGrid.Columns.GridColumn colSizeID;
        private DevExpress.XtraGrid.Columns.GridColumn colGoodsName;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDiscountAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount1;
        private DevExpress.XtraGrid.Columns.GridColumn colBarCode;
        private DevExpress.XtraEditors.SimpleButton btn_Search;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraGrid.Columns.GridColumn colBillCode;
        private DevExpress.XtraEditors.TextEdit txt_BillCode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraGrid.Columns.GridColumn colPosCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPosName;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rite_Acc;
        private DevExpress.XtraEditors.LookUpEdit lue_MarkName;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton btn_Close;
        private DevExpress.XtraEditors.ImageComboBoxEdit cboIsAcc;
        private HX.PublicModule.SelectEdit selPosName;
        private HX.PublicModule.SelectEdit selPosGuide;
        private SelectEdit selTeamName;
        private DevExpress.XtraGrid.Columns.GridColumn colTeamName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private DevExpress.XtraGrid.GridControl gcPay;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPay;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentName;
        private DevExpress.XtraGrid.Columns.GridColumn colPayAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colChangeAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colCurrencyAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colRemark;
        private DevExpress.XtraGrid.Columns.GridColumn colNoChangeAmount;
        private P001.M080.RepositoryItemTextEditDecimal rite_Quantity;
        private P001.M080.RepositoryItemTextEditDecimal rite_Price;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount1;
        private P001.M080.RepositoryItemTextEditDecimal rite_Amount2;
        private SelectEdit se_GoodsGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colNonperformance;
        private DevExpress.XtraGrid.Columns.GridColumn colNonperformance1;
        #endregion

        /// <summary>
        /// Standalone use: posid stays empty and dsTemp stays null, so OK opens sheet 50010 instead
        /// of returning results.
        /// </summary>
        public F002()
        {
            InitializeComponent();
            InitData();
        }

        /// <summary>
        /// posid must be set before InitData, because InitData builds the cashier query from it.
        /// </summary>
        public F002(DataSet ds, BindingSource bs, string posid)
        {
            InitializeComponent(); this.posid = posid;
            InitData();
            // The merge comes after InitData because InitData replaces ds with a fresh DSF001;
            // anything merged earlier would be dropped.
            this.ds.Merge(ds);
            // Kept so btn_OK can write the search results back into the caller's dataset and move
            // its current row.
            dsTemp = ds; bsTemp = bs;
        }

        /// <summary>
        /// 窗体参数初始化
        /// </summary>
        public override void InitData()
        {
            this.SheetName = "50011、零售单浏览"; this.Name = "F002";
            // This data-access object serves both the cashier lookup below and the three search
            // queries.
            da = User.RemotingFactory.CreatePDataAccess();
            //数据绑定
            ds = new DSF001();
            // The two relation names must match the DSF001 schema, or the child grids stay empty.
            this.bsHeader.DataSource = ds; this.bsHeader.DataMember = tables[0];
            bsGoods.DataSource = bsHeader; bsGoods.DataMember = "FK_BRT_PS_REFERENCE_BRT_PSD";
            bsPay.DataSource = bsHeader; bsPay.DataMember = "FK_BRT_PS_REFERENCE_BRT_PSP";
            this.gcHeader.DataSource = bsHeader;
            gcGoods.DataSource = bsGoods;
            gcPay.DataSource = bsPay;
            //合计符号设置
            this.rite_Quantity.DecimalType = "1001";
            this.rite_Price.DecimalType = "1002";
            this.rite_Amount.DecimalType = "1003";
            this.rite_Amount1.DecimalType = "1003";
            this.rite_Amount2.DecimalType = "1003";
            this.colQuantity.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1001");
            this.colAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
            this.colAmount1.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
            this.colNonperformance.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
            this.colNonperformance1.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
            this.colDiscountAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
            this.colPayAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
            this.colChangeAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
            this.colNoChangeAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
            this.colCurrencyAmount.SummaryItem.DisplayFormat = SysOptionManage.GetSumFormat("1003");
            //初始化
            de_Start.EditValue = User.DDate; de_End.EditValue = User.DDate;
            selPosName.SDI = new SelectDataInfo(SelectPopupType.门店5);
            selPosGuide.SDI = new SelectDataInfo(SelectPopupType.导购员);
            // The guide and shift pickers get the store picker's ValueList as their ReqDataSource.
            selPosGuide.ReqDataSource = selPosName.ValueList;
            selTeamName.SDI = new SelectDataInfo(SelectPopupType.班次);
            selTeamName.ReqDataSource = selPosName.ValueList;
            se_GoodsGroup.SDI = new SelectDataInfo(SelectPopupType.柜组);
            string sql = "";
            // With no posid, the cashier list holds users marked Cashier=1 at the current
            // location; otherwise only those of the given POS. Single quotes are doubled so a
            // quote inside the id cannot end the SQL literal.
            if (posid == "")
            {
                sql = @"select UserID,UserCode,UserName from FOT_User  
              where UserID in (select UserID from FOR_PosUser where Cashier=1 and LocID='" + User.LocationID.Replace("'", "''") + "')";
            }
            else
            {
                sql = @"select UserID, UserCode,UserName from FOT_User  
              where UserID in (select UserID from FOR_PosUser where Cashier=1 and PosID='" + posid.Replace("'", "''") + "')";
            }
            // The lookup shows UserName but stores UserID, and Search sends that value as
            // @MakerID.
            DataSet dsT = da.DataSetLoad(User.HostName, "FOT_User", sql);
            lue_MarkName.Properties.DataSource = dsT.Tables["FOT_User"];
            lue_MarkName.Properties.ValueMember = "UserID";
            lue_MarkName.Properties.DisplayMember = "UserName";
            // Widens the row indicator so the row numbers drawn by
            // gridView1_CustomDrawRowIndicator fit.
            this.gvHeader.IndicatorWidth = 30;
            this.gvHeader.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            gvHeader.CustomDrawCell += new RowCellCustomDrawEventHandler(gvHeader_CustomDrawCell);
            this.导出CsvToolStripMenuItem.Click += new EventHandler(导出CsvToolStripMenuItem_Click);
            toolStripMenuItem1.Click += new EventHandler(toolStripMenuItem1_Click);
            toolStripMenuItem2.Click += new EventHandler(toolStripMenuItem2_Click);
            // Columns are found by FieldName. In the goods view, "Amount" is the subtotal column
            // colAmount1.
            DevExpress.XtraGrid.Columns.GridColumn col = gvHeader.Columns["Amount"];
            DevExpress.XtraGrid.Columns.GridColumn col1 = gvGoods.Columns["Price"];
            DevExpress.XtraGrid.Columns.GridColumn col2 = gvGoods.Columns["DiscountAmount"];
            DevExpress.XtraGrid.Columns.GridColumn col3 = gvGoods.Columns["Amount"];
            // The chained assignment gives every target one result of permission 50011001, which
            // defaults to false. Without that permission, the header amount, goods price, discount
            // and subtotal columns are hidden, and so is the whole payment grid.
            col3.Visible = col2.Visible = col1.Visible = col.Visible =gcPay.Visible = PermissionManage.Permission("50011001", false);
        }

        /// <summary>
        /// Each grid's context-menu item exports only its own view, under the same code "50011".
        /// </summary>
        void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ExportToSvc(gvPay, "50011");
        }

        void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportToSvc(gvGoods, "50011");
        }

        void 导出CsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToSvc(gvHeader, "50011");
        }

        /// <summary>
        /// Marks the posting-flag cell red when a header has StatusID 1 but IsAcc is false. For
        /// example, StatusID 1 with IsAcc false turns red, while StatusID 1 with IsAcc true is left
        /// alone. Any exception is caught and ignored, so cell painting goes on.
        /// </summary>
        private void gvHeader_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                // This matches the column's Name, not its FieldName, so renaming colIsAcc would
                // stop the highlighting.
                if (e.Column.Name == "colIsAcc")
                {
                    Object sobj = e.CellValue;

                    if (sobj != null)
                    {

                        DataRow dr = gvHeader.GetDataRow(e.RowHandle);
                        // Both checks are string compares: a boolean false prints as "False", and
                        // StatusID must print as exactly "1".
                        if (sobj.ToString() == "False" && dr["StatusID"].ToString() == "1")
                        {
                            e.Appearance.BackColor = Color.Red;
                            e.Appearance.ForeColor = Color.Black;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void gridView1_CustomDrawRowIndicator
          (object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Row handles start at 0, so handle 0 shows "1". Negative handles, which are not data
            // rows, keep their default text.
            int nRow = e.RowHandle;
            if (nRow >= 0)
            {
                nRow = nRow + 1;
                e.Info.DisplayText = nRow.ToString();
            }
            // Clears the indicator image on every row, including negative handles.
            e.Info.ImageIndex = -1;
        }

        /// <summary>
        /// Builds two parallel lists, parameter names in al and values in arl. Both branches of
        /// every filter add the same name, with an empty string meaning "no filter", so each query
        /// always gets the same set of names.
        /// </summary>
        public override void Search()
        {
            try
            {
                gvHeader.Focus();
                ArrayList al = new ArrayList();
                ArrayList arl = new ArrayList();
                // A bill code clears both date editors, so @StartDate and @EndDate below go out
                // empty and the code is searched across all dates. The sheet number check does the
                // same.
                if (txt_BillCode.Text.Trim() != "")
                {
                    de_Start.Text = "";
                    de_End.Text = "";
                    al.Add("@BillCode");
                    arl.Add(txt_BillCode.Text.Trim());
                }
                else
                {
                    al.Add("@BillCode");
                    arl.Add("");
                }
                if (txt_SheetID.Text.Trim() != "")
                {
                    de_Start.Text = "";
                    de_End.Text = "";
                    al.Add("@SheetID");
                    arl.Add(txt_SheetID.Text.Trim());
                }
                else
                {
                    al.Add("@SheetID");
                    arl.Add("");
                }
                // -1 is the "全部" item and sends an empty status; 0 to 6 are sent as text.
                if (Convert.ToInt32(icbe_Status.EditValue) >= 0)
                {
                    al.Add("@Status"); arl.Add(icbe_Status.EditValue.ToString());
                }
                else { al.Add("@Status"); arl.Add(""); }
                // The sales-mode editor has no initial value, so it stays null until a user picks
                // one. Unlike most filters, its value is sent as an int, not a string.
                if (icbe_SalesModel.EditValue != null)
                {
                    al.Add("@SalesModel"); arl.Add(Convert.ToInt32(icbe_SalesModel.EditValue));
                }
                else { al.Add("@SalesModel"); arl.Add(""); }
                if (lue_MarkName.EditValue != null)
                {
                    al.Add("@MakerID");
                    arl.Add(lue_MarkName.EditValue.ToString());
                }
                else { al.Add("@MakerID"); arl.Add(""); }
                // A non-empty ValueList counts as a selection here, and its Value is then sent.
                // The shift picker below uses the same rule.
                if (selPosGuide.ValueList.Count > 0)
                {
                    al.Add("@GuideUserID");
                    arl.Add(selPosGuide.Value.ToString());
                }
                else { al.Add("@GuideUserID"); arl.Add(""); }
                if (selTeamName.ValueList.Count > 0)
                {
                    al.Add("@TeamID");
                    arl.Add(selTeamName.Value.ToString());
                }
                else { al.Add("@TeamID"); arl.Add(""); }
                // Dates are sent as the editor's display text, so the server receives whatever
                // format the editor shows.
                if (de_Start.Text != "")
                {
                    al.Add("@StartDate"); arl.Add(de_Start.Text);
                }
                else { al.Add("@StartDate"); arl.Add(""); }
                if (de_End.Text != "")
                {
                    al.Add("@EndDate"); arl.Add(de_End.Text);
                }
                else { al.Add("@EndDate"); arl.Add(""); }
                // -1 ("全部") sends an empty value; the other items send "1" or "0".
                if (cboIsAcc.EditValue.ToString() != "-1")
                {
                    al.Add("@IsAcc");
                    arl.Add(cboIsAcc.EditValue.ToString());
                }
                else { al.Add("@IsAcc"); arl.Add(""); }
                if (se_GoodsGroup.Value != null)
                {
                    al.Add("@GoodsGroupID");
                    arl.Add(se_GoodsGroup.Value.ToString());
                }
                else { al.Add("@GoodsGroupID"); arl.Add(""); }


                // Without a posid, the search covers the current location, the store chosen in the
                // picker, the current user and a "1"/"0" IsSys flag. With a posid, the store is
                // fixed, and UserID and IsSys are sent empty.
                if (posid == "")
                {
                    al.Add("@LocationID"); arl.Add(User.LocationID);
                    if (selPosName.ValueList.Count > 0)
                    {
                        al.Add("@PosID");
                        arl.Add(selPosName.Value.ToString());
                    }
                    else { al.Add("@PosID"); arl.Add(""); }
                    al.Add("@UserID"); arl.Add(User.UserID);
                    al.Add("@IsSys"); arl.Add(User.IsSys ? "1" : "0");
                }
                else
                {
                    al.Add("@LocationID"); arl.Add(User.LocationID);
                    al.Add("@PosID"); arl.Add(posid);
                    al.Add("@IsSys");
                    arl.Add("");
                    al.Add("@UserID"); arl.Add("");
                }
                // Clearing first keeps rows from an earlier search out of the results. All three
                // queries get the same two lists and fill the header, goods and payment tables
                // through Merge.
                this.ds.Clear();
                ds.Merge(da.LoadDS(User.HostName, "Search_50011_1", al, arl));
                ds.Merge(da.LoadDS(User.HostName, "Search_50011_2", al, arl));
                ds.Merge(da.LoadDS(User.HostName, "Search_50011_3", al, arl));
            }
            catch (Exception ex)
            {
                // Because ds was cleared first, a failure in a later query leaves only the tables
                // already loaded, for example headers without payments.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Does nothing while the header table is empty. When a caller supplied a dataset, its
        /// content is replaced with these results, its binding position is set to the same index as
        /// the header grid, and the form closes. Otherwise sheet 50010 opens under this form's MDI
        /// parent, with ds and bsHeader as arguments.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (ds.Tables[tables[0]].Rows.Count > 0)
            {
                if (dsTemp != null)
                {
                    dsTemp.Clear();
                    dsTemp.Merge(ds);
                    bsTemp.Position = bsHeader.Position;
                    this.Close();
                }
                else
                {
                    object[] args = new object[] { ds, bsHeader };
                    SheetManage.Open("50010", args, MdiParent);
                }
            }
        }

        /// <summary>
        /// Runs the Search override with the current filter values; errors show in a message box,
        /// not as exceptions.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Closing here leaves a caller's dataset and position untouched; only btn_OK writes back.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
