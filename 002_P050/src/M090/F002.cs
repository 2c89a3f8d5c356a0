/*
 * A dialog that edits the promotion-range rows of one sheet inside a DataSet handed in by the
 * caller and, when confirmed, rebuilds that sheet's promotion detail rows from goods fetched with
 * a remote query built from those ranges. The constructor stores the caller's sheet ID, DataSet
 * and two BindingSources, so every edit made here lands directly in the caller's tables. Init
 * binds the grid and the two popup editors to the range source, then seeds a placeholder row when
 * the range table is empty. Add, also reached by pressing Enter on the last row, appends
 * placeholder rows. btnOK_Click runs CheckOK, clears the detail rows, turns each range into an OR
 * condition, loads the matching goods and copies them into the detail table before closing.
 */
using System;
using System.Collections.Generic; 
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using DevReport;
using ClientSys;
using RemotingUtility;
using P001.M010;
using P001.M080;
namespace P050.M090
{
    public class F002 : Form
    {
        #region 变量
        /// <summary>
        /// Only btnOK_Click filters by this constructor value; Add, GetMaxID and CheckOK use the
        /// SheetID of the first header row instead.
        /// </summary>
        int SheetID = 0;//表头ID
        BindingSource bsRange = null;//促销范围 BindingSource    
        BindingSource bsDetail = null;//促销商品明细 BindingSource
        /// <summary>
        /// Replaced by the caller's DataSet in the constructor, so this new instance is only the
        /// value before that point.
        /// </summary>
        DataSet ds = new DSF001();//数据集
        /// <summary>
        /// Created for every instance when the field initialises; only btnOK_Click calls it.
        /// </summary>
        IRDataAccess da = User.RemotingFactory.CreatePDataAccess();//remoting服务
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region InitializeComponents
        private DevExpress.XtraGrid.GridControl gc_Range;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_Range;
        private DevExpress.XtraGrid.Columns.GridColumn colShowOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colRangeName;
        private RepositoryItemPopupContainerEditBase pceb_RangeName;
        private DevExpress.XtraGrid.Columns.GridColumn colTypeCode;
        private RepositoryItemPopupContainerEditTypeBase pceb_TypeCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private RepositoryItemTextEditDecimal rite_Discount;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        #endregion
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="sheetid">促销单号</param>
        /// <param name="bsDetail">数据源</param>
        /// <param name="ds">数据集</param>
        /// <param name="bsRange">促销范围数据源</param>
        public F002(int  sheetid,BindingSource bsDetail,DataSet ds,BindingSource bsRange)
        {
            // Must run first, because Init sets properties on the controls created here.
            InitializeComponent();
            this.SheetID = sheetid;
            this.ds= ds;
            this.bsDetail= bsDetail;
            this.bsRange = bsRange;
            // Runs after the fields are assigned, since binding reads bsRange and the seeding step
            // reads ds.
            Init();
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void Init()
        {
            // The grid and both popup editors share bsRange, so a value chosen in a popup is
            // written to the range row the grid shows.
            this.gc_Range.DataSource = bsRange;
            this.pceb_RangeName.DataSource = bsRange;
            this.pceb_RangeName.DataMember = "RangeName";
            this.pceb_RangeName.FieldsList = new Fields[3]{new Fields("RangeID","RangeID"),new Fields("RangeName","RangeName"),new Fields("RangeSql","RangeSql")};//绑定字段
            this.pceb_RangeName.PopupTypeStyle = PopupType.PQ|PopupType.PB|PopupType.PC|PopupType.PM|PopupType.PG;//绑定模式
            this.pceb_RangeName.bvalidat = true;

            this.pceb_TypeCode.DataSource = bsRange;
            this.pceb_TypeCode.DataMember = "TypeCode";
            this.pceb_TypeCode.FieldsList = new Fields[3]{new Fields("TypeID","TypeID"),new Fields("TypeName","TypeName"),new Fields("TypeCode","TypeCode")};//绑定字段
         
            // Points the type editor at RangeSql, the field that the range editor's field list
            // carries as its third entry.
            this.pceb_TypeCode.SqlFiledName = "RangeSql";
            // Hooked on the grid view, so Enter is caught while a cell has focus rather than at
            // form level.
            this.gv_Range.KeyDown +=new KeyEventHandler(FormKeyDown);
            NewAdd();//新增
        }
        /// <summary>
        /// 键盘按下,在最后一行的对象名称列按回车时新增一条空记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // If no column has focus, FocusedColumn is null and the exception is swallowed
                    // by the empty catch, so Enter does nothing.
                    if (gv_Range.FocusedColumn.FieldName == "TypeName" && gv_Range.IsLastRow)
                    {
                        Add();
                        gv_Range.MoveLast();
                        gv_Range.FocusedColumn = gv_Range.Columns["RangeName"];                       
                    }
                }
            }
            catch
            { }
        }
        #region Func.Common.Add+bool Add()
        /// <summary>
        /// 新增一行数据
        /// </summary>
        public bool Add()
        {
            try
            {
                // Returns false when the header table is missing; an empty header table makes
                // Rows[0] throw, which the catch also turns into false.
                if (ds.Tables["BRT_PromotionRetailSheet"] != null)
                {
                    DataRow drHead = ds.Tables["BRT_PromotionRetailSheet"].Rows[0];//表头
                    // Rows are only added while the header StatusID is 0; any other status leaves
                    // the table unchanged and returns false.
                    if (System.Convert.ToInt32(drHead["StatusID"])==0)//单据状态是否为"新增"状态
                    {
                        //单据新增一行
                        DataRow dr = ds.Tables["BRT_PromotionRetailSheet_Range"].NewRow();
                        dr["SheetID"] = drHead["SheetID"];
                        dr["DetailID"] = GetMaxID("DetailID");//明细行号
                        // Placeholder values: -1 ids and "*" text. CheckOK only rejects TypeID -1
                        // when RangeID is above 1, so a fresh row with RangeID -1 passes that
                        // test.
                        dr["RangeID"] = -1;//促销范围
                        dr["RangeName"] = "*";//促销范围名称
                        dr["TypeID"] =-1;//促销对象ID
                        dr["TypeCode"] = "*";//促销对象编码
                        dr["TypeName"] = "*";//促销对象名称
                        // ShowOrder is numbered the same way as DetailID, from its own maximum, so
                        // the two can drift apart once rows are deleted.
                        dr["ShowOrder"] = GetMaxID("ShowOrder");//显示行号                  
                        ds.Tables["BRT_PromotionRetailSheet_Range"].Rows.Add(dr);
                        this.gv_Range.MoveLast();
                        this.gv_Range.FocusedColumn = gv_Range.Columns["RangeName"];
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        /// <summary>
        /// 首次进入新增一条空数据
        /// </summary>
        public void NewAdd()
        {
           // Counts every row in the table whatever its SheetID, so rows of another sheet also
           // stop the seed row.
           if (ds.Tables["BRT_PromotionRetailSheet_Range"].Rows.Count == 0)
            {
                Add();
            }  
        }
        /// <summary>
        /// 获取最大编号
        /// </summary>
        /// <param name="filedname">字段名</param>
        /// <returns>最大编号</returns>
        private int GetMaxID(string filedname)
        {
            int i = 0;
            DataRow drHead = ds.Tables["BRT_PromotionRetailSheet"].Rows[0];//表头
            // Takes the maximum of the named column over rows whose SheetID matches the header.
            // With no matching rows Compute gives DBNull, whose text is empty, so the result is 1;
            // with values 1, 2 and 4 it is 5.
            object max = ds.Tables["BRT_PromotionRetailSheet_Range"].Compute("max(" + filedname + ")", "SheetID = '" + drHead["SheetID"] + "'");
            if (max.ToString() != "")
            {
                i = System.Convert.ToInt32(max);
            }
            return i + 1;
        }
        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Read before the old detail rows are removed so the new ones continue the numbering:
            // with a maximum of 7, three goods get DetailIDs 8, 9 and 10. No detail rows gives
            // DBNull and a start of 0.
            object objJ = ds.Tables["BRT_PromotionRetailDetail"].Compute("Max(DetailID)", "SheetID=" + SheetID);
            int DetailID = 0;
            if (objJ != System.DBNull.Value)
                DetailID = int.Parse(objJ.ToString());
            // Validation failure leaves the detail rows and the dialog untouched.
            if (!CheckOK())
                return;
            // Removes the caller's detail rows one at a time through its binding source; Current
            // becomes null once the list is empty.
            while (bsDetail.Current != null)
            {
                bsDetail.RemoveCurrent();
            }
            DataRow[] drrange = ds.Tables["BRT_PromotionRetailSheet_Range"].Select("SheetID=" + SheetID);
            DataRow drHead = ds.Tables["BRT_PromotionRetailSheet"].Select("SheetID=" + SheetID)[0];
            int k = 0;
            // The base condition 1=0 matches nothing, so each range adds an OR term; the query
            // returns rows only for terms appended below. Rows with brand TypeID 3 and style
            // TypeID 12 give "where 1=0 or BrandID=3 or v.GoodsGroupID=12".
            string sql = string.Format(@"select distinct V.GoodsID GoodsID,VG.Price Price,VG.BalPrice BalPrice, V.GoodsGroupID GoodsGroupID,
V.GoodsGroupCode GoodsGroupCode,V.GoodsGroupName GoodsGroupName,V.ColorID ColorID,V.ColorCode ColorCode,V.ColorName ColorName,
V.Unit Unit,V.HelpCode HelpCode,V.ColorHelpCode ColorHelpCode,V.ColorGroupID ColorGroupID,V.OnLineDate OnLineDate 
from View_ArchiveGoods V  left join View_GoodsColorInfo VG on V.GoodsID=VG.GoodsID and StoID={0} where 1=0 ", System.Convert.ToInt32(drHead["StoID"]));
            // The condition is chosen by the display text in RangeName, not by RangeID; a name not
            // listed in the switch adds no term.
            foreach (DataRow dr in drrange)
            {
                switch (dr["RangeName"].ToString())
                {
                    case "所有":   
                         break;
                    case "商品品牌":
                        sql = sql + " or  BrandID=" + System.Convert.ToInt32(dr["TypeID"]);
                        break;
                    case "商品大类":
                        sql = sql + " or  BBTypeID=" + System.Convert.ToInt32(dr["TypeID"]);
                        break;
                    case "商品中类":
                        sql = sql + " or  BMTypeID=" + System.Convert.ToInt32(dr["TypeID"]);
                        break;
                    case "商品小类":
                        sql = sql + " or  BSTypeID=" + System.Convert.ToInt32(dr["TypeID"]);
                        break;
                    case "发布季":
                        sql = sql + " or  PostSeasonID=" + System.Convert.ToInt32(dr["TypeID"]);
                        break;
                    case "年代":
                        sql = sql + " or  DecadeID=" + System.Convert.ToInt32(dr["TypeID"]);
                        break;
                    case "性别":
                        sql = sql + " or  SeasonID=" + System.Convert.ToInt32(dr["TypeID"]);
                        break;
                    case "款号":
                        sql = sql + " or  v.GoodsGroupID=" + System.Convert.ToInt32(dr["TypeID"]);
                        break;
                    case "供应商":
                        sql = sql + " or  RelID=" + System.Convert.ToInt32(dr["TypeID"]);
                        break;
                }                
            }
            // The built SQL is sent through the remoting service with the current host name, and
            // only the first returned table is read.
            DataSet dt = da.DataSetLoad(User.HostName, "SelectView", sql);
            // A filter of 1=1 returns every result row as an array.
            DataRow[] drd = dt.Tables[0].Select("1=1");
            foreach (DataRow dr in drd)
            {
                k = k + 1;
                DataRow dr2 = ds.Tables["BRT_PromotionRetailDetail"].NewRow();
                dr2["SheetID"] = drHead["SheetID"];
                dr2["DetailID"] = DetailID + k;
                dr2["Price"] = dr["Price"];
                // Every copied row starts with NewPrice 0; Price and BalPrice come from the goods
                // colour view joined for the header's StoID.
                dr2["NewPrice"] = 0;
                dr2["BalPrice"] = dr["BalPrice"];
                dr2["GoodsGroupID"] = dr["GoodsGroupID"];
                dr2["GoodsGroupCode"] = dr["GoodsGroupCode"];
                dr2["GoodsGroupName"] = dr["GoodsGroupName"];
                dr2["ColorGroupID"] = dr["ColorGroupID"];
                dr2["ColorID"] = dr["ColorID"];
                dr2["ColorCode"] = dr["ColorCode"];
                dr2["ColorName"] = dr["ColorName"];
                dr2["Unit"] = dr["Unit"];
                dr2["HelpCode"] = dr["HelpCode"];
                dr2["ColorHelpCode"] = dr["ColorHelpCode"];
                dr2["OnLineDate"] = dr["OnLineDate"];
                dr2["ShowOrder"] = k;
                dr2["GoodsID"] = dr["GoodsID"];
                ds.Tables["BRT_PromotionRetailDetail"].Rows.Add(dr2);
            }
                        
            Close();
        }
        /// <summary>
        /// 点击取消，关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 确认促销范围数据是否重复
        /// </summary>
        /// <returns></returns>
        public bool CheckOK()
        {
            // Relies on the header table having at least one row; otherwise Rows[0] throws.
            DataRow drHead = ds.Tables["BRT_PromotionRetailSheet"].Rows[0];//表头
         

            //促销范围是否为空
            if (this.bsRange.Count == 0)
            {
                MessageBox.Show("明细条目不能为空");
                return false;
            }
            //促销范围一行选择为空
            DataRow[] drs = ds.Tables["BRT_PromotionRetailSheet_Range"].Select("SheetID = '" + drHead["SheetID"].ToString() + "'");
            for (int i = 0; i < drs.Length; i++)
            {
                // Flags rows whose range is above 1 but still have no chosen object. RangeID 3
                // with TypeID -1 stops with its ShowOrder in the message, while RangeID -1 or 1
                // rows skip this test.
                if (System.Convert.ToInt32(drs[i]["RangeID"]) > 1 && System.Convert.ToInt32(drs[i]["TypeID"]) == -1)//Range为‘空’，促销对象为空
                {
                    MessageBox.Show("序号为[" + drs[i]["ShowOrder"].ToString() + "]的条目，未选择促销对象");
                    return false;
                }
            }
            DataRow[] drss = ds.Tables["BRT_PromotionRetailSheet_Range"].Select("SheetID = '" + drHead["SheetID"].ToString() + "' and RangeID = 1");
            // A RangeID 1 row may only stand alone: two rows with one of them RangeID 1 are
            // rejected, and a single RangeID 1 row passes.
            if (this.bsRange.Count > 1 && drss.Length >= 1)
            {
                MessageBox.Show("在促销范围存在‘所有’的时候，不能存在其他范围，且只能存在一个为‘所有’的促销范围’");
                return false;
            }

            //判断促销范围(对象)是否重复
            ds.Tables["BRT_PromotionRetailSheet_Range"].DefaultView.RowFilter = "SheetID = " + drHead["SheetID"].ToString();
            // Counts distinct RangeID and TypeID pairs among this sheet's ranges; fewer distinct pairs than
            // rows means a repeat. E.g. three rows of one range with TypeIDs 5, 5 and 9 give 2 distinct, which
            // is less than 3.
            DataTable dt2 = ds.Tables["BRT_PromotionRetailSheet_Range"].DefaultView.ToTable(true, new string[] { "RangeID", "TypeID" });
            ds.Tables["BRT_PromotionRetailSheet_Range"].DefaultView.RowFilter = "";
            // Compares the distinct pair count against the binding source's count, not against the
            // number of rows the filter matched.
            if (dt2.Rows.Count < this.bsRange.Count)
            {
                MessageBox.Show("存在促销对象相同的条目");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }
        /// <summary>
        /// 点击删除，弹出确定窗口
        /// </summary>
        private void Delete()
        {
            // Nothing is removed unless the user answers Yes; the row with focus is then deleted
            // through the grid view.
            DialogResult dr = MessageBox.Show("确认删除此行吗？", "提示", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                //删除促销范围行
                gv_Range.DeleteRow(gv_Range.FocusedRowHandle);
            }
        }
        #region 自动代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the DataSet, binding sources and
            // remoting object came from outside or from field initialisers and are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the form: the range grid fills it and a panel holding Delete, OK and Cancel is
        /// docked at the bottom. The range editor's value list is loaded from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F002));
            this.gc_Range = new DevExpress.XtraGrid.GridControl();
            this.gv_Range = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colShowOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRangeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_RangeName = new P001.M010.RepositoryItemPopupContainerEditBase();
            this.colTypeCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pceb_TypeCode = new P001.M010.RepositoryItemPopupContainerEditTypeBase();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rite_Discount = new P001.M080.RepositoryItemTextEditDecimal();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Range)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Range)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RangeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TypeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Discount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gc_Range
            // 
            this.gc_Range.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gc_Range.EmbeddedNavigator.Name = "";
            this.gc_Range.Location = new System.Drawing.Point(0, 0);
            this.gc_Range.MainView = this.gv_Range;
            this.gc_Range.Name = "gc_Range";
            this.gc_Range.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pceb_RangeName,
            this.pceb_TypeCode,
            this.rite_Discount});
            this.gc_Range.Size = new System.Drawing.Size(615, 381);
            this.gc_Range.TabIndex = 9;
            this.gc_Range.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_Range});
            // 
            // gv_Range
            // 
            this.gv_Range.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gv_Range.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gv_Range.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colShowOrder,
            this.colRangeName,
            this.colTypeCode,
            this.colName});
            this.gv_Range.GridControl = this.gc_Range;
            this.gv_Range.Name = "gv_Range";
            this.gv_Range.OptionsNavigation.EnterMoveNextColumn = true;
            this.gv_Range.OptionsSelection.InvertSelection = true;
            this.gv_Range.OptionsView.ShowDetailButtons = false;
            this.gv_Range.OptionsView.ShowGroupPanel = false;
            this.gv_Range.OptionsView.ShowIndicator = false;
            // 
            // colShowOrder
            // 
            this.colShowOrder.Caption = "序号";
            this.colShowOrder.FieldName = "ShowOrder";
            this.colShowOrder.Name = "colShowOrder";
            this.colShowOrder.OptionsColumn.AllowEdit = false;
            this.colShowOrder.OptionsColumn.AllowSize = false;
            this.colShowOrder.OptionsColumn.FixedWidth = true;
            this.colShowOrder.SummaryItem.DisplayFormat = "合计：";
            this.colShowOrder.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
            this.colShowOrder.Visible = true;
            this.colShowOrder.VisibleIndex = 0;
            this.colShowOrder.Width = 50;
            // 
            // colRangeName
            // 
            this.colRangeName.Caption = "促销范围";
            this.colRangeName.ColumnEdit = this.pceb_RangeName;
            this.colRangeName.FieldName = "RangeName";
            this.colRangeName.Name = "colRangeName";
            this.colRangeName.OptionsColumn.AllowSize = false;
            this.colRangeName.OptionsColumn.FixedWidth = true;
            this.colRangeName.Visible = true;
            this.colRangeName.VisibleIndex = 1;
            this.colRangeName.Width = 166;
            // 
            // pceb_RangeName
            // 
            this.pceb_RangeName.AutoHeight = false;
            this.pceb_RangeName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_RangeName.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
            this.pceb_RangeName.DataMember = "";
            this.pceb_RangeName.FieldsList = null;
            this.pceb_RangeName.FilterString = "";
            this.pceb_RangeName.InitDataset = null;
            this.pceb_RangeName.IsQuery = false;
            this.pceb_RangeName.Name = "pceb_RangeName";
            this.pceb_RangeName.PopupSizeable = false;
            this.pceb_RangeName.PopupTypeStyle = P001.M010.PopupType.PQ;
            this.pceb_RangeName.Rollback = true;
            this.pceb_RangeName.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_RangeName.ShowPopupCloseButton = false;
            this.pceb_RangeName.ShowPopupShadow = false;
            this.pceb_RangeName.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.pceb_RangeName.ValueList = ((System.Collections.Hashtable)(resources.GetObject("pceb_RangeName.ValueList")));
            this.pceb_RangeName.WhereString = "";
            // 
            // colTypeCode
            // 
            this.colTypeCode.Caption = "促销对象";
            this.colTypeCode.ColumnEdit = this.pceb_TypeCode;
            this.colTypeCode.FieldName = "TypeCode";
            this.colTypeCode.Name = "colTypeCode";
            this.colTypeCode.OptionsColumn.AllowSize = false;
            this.colTypeCode.OptionsColumn.FixedWidth = true;
            this.colTypeCode.Visible = true;
            this.colTypeCode.VisibleIndex = 2;
            this.colTypeCode.Width = 155;
            // 
            // pceb_TypeCode
            // 
            this.pceb_TypeCode.AutoHeight = false;
            this.pceb_TypeCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pceb_TypeCode.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F9);
            this.pceb_TypeCode.DataMember = "";
            this.pceb_TypeCode.FieldsList = null;
            this.pceb_TypeCode.FilterString = "";
            this.pceb_TypeCode.Name = "pceb_TypeCode";
            this.pceb_TypeCode.PopupSizeable = false;
            this.pceb_TypeCode.Rollback = true;
            this.pceb_TypeCode.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.pceb_TypeCode.ShowPopupCloseButton = false;
            this.pceb_TypeCode.ShowPopupShadow = false;
            this.pceb_TypeCode.SqlFiledName = "";
            this.pceb_TypeCode.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // colName
            // 
            this.colName.Caption = "对象名称";
            this.colName.FieldName = "TypeName";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 3;
            this.colName.Width = 247;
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
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnDelete);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 349);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(615, 32);
            this.panelControl1.TabIndex = 10;
            this.panelControl1.Text = "panelControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(528, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(12, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(424, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // F002
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 381);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.gc_Range);
            this.Name = "F002";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "F002";
            ((System.ComponentModel.ISupportInitialize)(this.gc_Range)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Range)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_RangeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pceb_TypeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rite_Discount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion    
    }
}
