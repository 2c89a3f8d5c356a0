/*
 * Shows the stock of chosen storages and previews it as a report. The constructor places an
 * F003C002 in the top panel, and that control shares the form's ds with this page. Search reads
 * the ticks from ds's FOT_Storage table and builds a parameterised query from those ids and the
 * two text boxes. It loads the rows into a fresh dsStock and binds them to the grid. Print works
 * from that same dsStock, so it has data only after a successful search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using HX.PublicModule;
using RemotingUtility;

namespace P050.M010
{
    /// <summary>
    /// 仓库查询: the storage range of the POS (F003C002, FOT_Storage of the form's ds, IsSelect) on
    /// top, and below it the stock of the chosen storages by goods code or goods-code code. With no
    /// storage ticked the POS's default storage is queried.
    /// </summary>
    public class F003C001 : ModuleControl
    {
        /// <summary>
        /// Set only by the data constructor; Search sends its query through it.
        /// </summary>
        private IRDataAccess da = null;
        /// <summary>
        /// "-1" means no default: StorageIDs falls back to this only when it parses to a
        /// non-negative integer.
        /// </summary>
        private string defaultStoID = "-1";
        private string posID = "-1";
        /// <summary>
        /// Replaced at the start of every search; Print reads whatever the last search left here.
        /// </summary>
        private DataSet dsStock = new DataSet();

        private F003C002 cSto;
        private SplitContainer split;
        private PanelControl panelControl1;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit txtGoodsCode;
        private TextEdit txtGCodeCode;
        private SimpleButton btn_Search;
        private GridControl gc;
        private GridView gv;

        public F003C001()
        {
            InitializeComponent();
        }

        public F003C001(IRDataAccess da, DataSet ds, string defaultStoID, string posID)
            : base(ds)
        {
            this.da = da;
            this.defaultStoID = defaultStoID;
            this.posID = posID;
            // From the menu (F003()) no POS is given: the logged-in POS and its storage.
            if (posID == "-1" && ClientSys.User.PosLoginUser != null)
            {
                this.posID = posID = ClientSys.User.PosLoginUser.PosID;
                this.defaultStoID = ClientSys.User.PosLoginUser.StoID;
            }
            InitializeComponent();
            cSto = new F003C002(da, ds, posID);
            split.Panel1.Controls.Add(cSto);
        }

        public override void LoadControl()
        {
            // Both the control and its host form point at the stock grid, so form-level actions
            // act on this page's results.
            this.GridViewObjs = new object[] { gv };
            // The form's Table button exports the form's first grid: this page's stock grid.
            FormBase form = this.FindForm() as FormBase;
            if (form != null) form.GridViewObjs = new object[] { gv };
        }

        /// <summary>The ticked storages' ids, or the POS's default storage when none is ticked.</summary>
        private List<int> StorageIDs()
        {
            List<int> ids = new List<int>();
            foreach (DataRow row in ds.Tables["FOT_Storage"].Rows)
            {
                // Deleted rows are skipped, because reading their fields throws. A null IsSelect
                // counts as unticked.
                if (row.RowState != DataRowState.Deleted && row["IsSelect"] != DBNull.Value && Convert.ToBoolean(row["IsSelect"]))
                    ids.Add(Convert.ToInt32(row["StoID"]));
            }
            int id;
            // For example, with nothing ticked and defaultStoID "12" the list becomes [12]. With
            // "-1" it stays empty, and Search warns instead of querying.
            if (ids.Count == 0 && int.TryParse(defaultStoID, out id) && id >= 0) ids.Add(id);
            return ids;
        }

        public override void Search()
        {
            List<int> ids = StorageIDs();
            if (ids.Count == 0)
            {
                MessageBox.Show("请选择要查询的仓库！", "系统提示");
                return;
            }
            string sql = "select FOT_Storage.StoCode, FOT_Storage.StoName, View_JXCALL.GoodsCode, View_JXCALL.GCodeCode, View_JXCALL.BarCode, "
                + "View_JXCALL.GoodsName, View_JXCALL.Color, View_JXCALL.GSName, View_JXCALL.Unit, View_JXCALL.Price, View_JXCALL.BalQuantity, "
                + "View_JXCALL.YLQuantity, View_JXCALL.Quantity, View_JXCALL.BalQuantity * View_JXCALL.Price as Amount "
                + "from View_JXCALL inner join FOT_Storage on FOT_Storage.StoID = View_JXCALL.StoID "
                + "where View_JXCALL.StoID in (";
            Hashtable parameters = new Hashtable();
            // For ids [3, 7] this appends "@StoID0, @StoID1" with values 3 and 7, so storage ids
            // never enter the SQL text.
            for (int i = 0; i < ids.Count; i++)
            {
                sql += (i == 0 ? "@StoID" : ", @StoID") + i;
                parameters["@StoID" + i] = ids[i];
            }
            sql += ")";
            if (txtGoodsCode.Text.Trim() != "")
            {
                sql += " and View_JXCALL.GoodsCode like @GoodsCode";
                // The % wrapping makes this a substring match: "A12" also finds "XA123".
                parameters["@GoodsCode"] = "%" + txtGoodsCode.Text.Trim() + "%";
            }
            if (txtGCodeCode.Text.Trim() != "")
            {
                // One parameter is tested against both columns with exact equality, so the box
                // accepts either a goods-code code or a barcode.
                sql += " and (View_JXCALL.GCodeCode = @GCodeCode or View_JXCALL.BarCode = @GCodeCode)";
                parameters["@GCodeCode"] = txtGCodeCode.Text.Trim();
            }
            sql += " order by FOT_Storage.StoCode, View_JXCALL.GoodsCode, View_JXCALL.GCodeCode";
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // A new set per search keeps Merge from mixing old rows with new ones. The grid
                // and Print both look the table up by the name "Stock" passed to DataSetLoad.
                dsStock = new DataSet();
                dsStock.Merge(da.DataSetLoad(ClientSys.User.HostName, "Stock", sql, parameters));
                gc.DataSource = dsStock.Tables["Stock"];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示");
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>Previews the rows found by the last search.</summary>
        public override void Print()
        {
            if (!dsStock.Tables.Contains("Stock") || dsStock.Tables["Stock"].Rows.Count == 0)
            {
                MessageBox.Show("没有可打印的库存数据，请先查询！", "系统提示");
                return;
            }
            DevReport.DevPrint.PrintDevReport(DevReport.DevPrint.ReportOP.Preview, "R050.M010.R50012", dsStock);
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) Search();
        }

        private GridColumn AddColumn(string field, string caption, int width)
        {
            GridColumn col = new GridColumn();
            col.FieldName = field;
            col.Caption = caption;
            col.Name = "col" + field;
            col.Width = width;
            col.OptionsColumn.ReadOnly = true;
            col.Visible = true;
            // Taking the column count before adding puts columns in the order AddColumn is called.
            col.VisibleIndex = gv.Columns.Count;
            gv.Columns.Add(col);
            return col;
        }

        /// <summary>
        /// Every column is read-only. The footer sums the stock, sellable and amount columns of
        /// whatever rows are bound.
        /// </summary>
        private void InitializeComponent()
        {
            this.split = new SplitContainer();
            this.panelControl1 = new PanelControl();
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.txtGoodsCode = new TextEdit();
            this.txtGCodeCode = new TextEdit();
            this.btn_Search = new SimpleButton();
            this.gc = new GridControl();
            this.gv = new GridView();
            this.split.Panel1.SuspendLayout();
            this.split.Panel2.SuspendLayout();
            this.split.SuspendLayout();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // split: the storage range above, the stock below
            this.split.Dock = DockStyle.Fill;
            this.split.Orientation = Orientation.Horizontal;
            this.split.Name = "split";
            this.split.Size = new System.Drawing.Size(1106, 609);
            this.split.SplitterDistance = 200;
            this.split.Panel2.Controls.Add(this.gc);
            this.split.Panel2.Controls.Add(this.panelControl1);
            // panelControl1
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.txtGoodsCode);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.txtGCodeCode);
            this.panelControl1.Controls.Add(this.btn_Search);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1106, 33);
            this.labelControl1.Location = new System.Drawing.Point(4, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "商品编号：";
            this.txtGoodsCode.Location = new System.Drawing.Point(66, 5);
            this.txtGoodsCode.Name = "txtGoodsCode";
            this.txtGoodsCode.Size = new System.Drawing.Size(150, 21);
            this.txtGoodsCode.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this.labelControl2.Location = new System.Drawing.Point(230, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "条码：";
            this.txtGCodeCode.Location = new System.Drawing.Point(268, 5);
            this.txtGCodeCode.Name = "txtGCodeCode";
            this.txtGCodeCode.Size = new System.Drawing.Size(150, 21);
            this.txtGCodeCode.KeyDown += new KeyEventHandler(this.txt_KeyDown);
            this.btn_Search.Location = new System.Drawing.Point(432, 4);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(75, 23);
            this.btn_Search.Text = "查询";
            this.btn_Search.Click += new EventHandler(this.btn_Search_Click);
            // gc
            this.gc.Dock = DockStyle.Fill;
            this.gc.MainView = this.gv;
            this.gc.Name = "gc";
            this.gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gv });
            this.gv.GridControl = this.gc;
            this.gv.Name = "gv";
            this.gv.OptionsBehavior.Editable = false;
            this.gv.OptionsView.ShowGroupPanel = false;
            this.gv.OptionsView.ShowFooter = true;
            AddColumn("StoCode", "仓库编号", 80);
            AddColumn("StoName", "仓库名称", 120);
            AddColumn("GoodsCode", "商品编号", 100);
            AddColumn("GCodeCode", "条码", 120);
            AddColumn("GoodsName", "商品名称", 160);
            AddColumn("Color", "颜色", 60);
            AddColumn("GSName", "尺码", 60);
            AddColumn("Unit", "单位", 50);
            AddColumn("Price", "零售价", 70);
            GridColumn colBal = AddColumn("BalQuantity", "库存数量", 70);
            AddColumn("YLQuantity", "预留数量", 70);
            GridColumn colQty = AddColumn("Quantity", "可售数量", 70);
            GridColumn colAmount = AddColumn("Amount", "零售金额", 90);
            foreach (GridColumn col in new GridColumn[] { colBal, colQty, colAmount })
                col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            // F003C001
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.split);
            this.Name = "F003C001";
            this.Size = new System.Drawing.Size(1106, 609);
            this.panelControl1.ResumeLayout(false);
            this.split.Panel1.ResumeLayout(false);
            this.split.Panel2.ResumeLayout(false);
            this.split.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
