using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using RemotingUtility;
using HX.PublicModule;

namespace P050.M070
{
    /// <summary>
    /// 门店设置: the chosen store's POS record (address, phone, printer, receipt header and
    /// footer), its changeable options (FOR_PosParameters), shifts (FOT_PosTeam), cashiers' rights
    /// (FOR_PosUser) and default storage (FOR_PosStorage), all in the form's ds; the form saves
    /// them. Add and Delete work on the shifts, Delete also removes a cashier from the store.
    /// </summary>
    public class F001C002 : ModuleControl
    {
        private IRDataAccess da = null;
        private int posid = -1;
        /// <summary>
        /// -2 differs from posid's initial -1, so the first ShowControl always loads. After that,
        /// it reloads only when SetPos has chosen another store.
        /// </summary>
        private int loadedPos = -2;

        private BindingSource bsPos = new BindingSource();
        private BindingSource bsPara = new BindingSource();
        private BindingSource bsTeam = new BindingSource();
        private BindingSource bsUser = new BindingSource();
        private BindingSource bsSto = new BindingSource();

        private PanelControl panelControl1;
        private GroupControl groupControl1;
        private XtraTabControl tab;
        private XtraTabPage pPara, pTeam, pUser, pSto;
        private TextEdit txt_Pos, txt_Address, txt_Tel, txt_PosPrinter;
        private MemoEdit me_BillHeader, me_BillBottom;
        private GridView gvPara, gvTeam, gvUser, gvSto;

        /// <summary>
        /// LoadPos pairs PosTables[i] with sqls[i], so the two arrays must stay in the same order.
        /// </summary>
        private static readonly string[] PosTables = { "FOT_Pos", "FOR_PosParameters", "FOT_PosTeam", "FOR_PosUser", "FOR_PosStorage" };

        public F001C002()
        {
            InitializeComponent();
        }

        public F001C002(IRDataAccess da, DataSet ds)
            : base(ds)
        {
            InitializeComponent();
            this.da = da;
        }

        public override void LoadControl()
        {
            Bind(bsPos, "FOT_Pos");
            Bind(bsPara, "FOR_PosParameters");
            // Keeps the options in the same order the query returns them.
            bsPara.Sort = "ShowOrder";
            Bind(bsTeam, "FOT_PosTeam");
            Bind(bsUser, "FOR_PosUser");
            Bind(bsSto, "FOR_PosStorage");
            txt_Address.DataBindings.Add("Text", bsPos, "Address", true);
            txt_Tel.DataBindings.Add("Text", bsPos, "Tel", true);
            txt_PosPrinter.DataBindings.Add("Text", bsPos, "PosPrinter", true);
            me_BillHeader.DataBindings.Add("Text", bsPos, "BillHeader", true);
            me_BillBottom.DataBindings.Add("Text", bsPos, "BillBottom", true);
            gvPara.GridControl.DataSource = bsPara;
            gvTeam.GridControl.DataSource = bsTeam;
            gvUser.GridControl.DataSource = bsUser;
            gvSto.GridControl.DataSource = bsSto;
            this.GridViewObjs = new object[] { gvPara, gvTeam, gvUser, gvSto };
            this.BindingSourceObjs = new object[] { bsPos, bsPara, bsTeam, bsUser, bsSto };
            SetFilter();
        }

        private void Bind(BindingSource bs, string table)
        {
            bs.DataSource = ds;
            bs.DataMember = table;
        }

        private void SetFilter()
        {
            // ds can hold rows of several stores. Each binding shows only the current store's
            // rows.
            string pos = "PosID = " + posid;
            bsPos.Filter = pos;
            // Only the options marked changeable are the store manager's to set.
            bsPara.Filter = pos + " and IsModify = true";
            // A null IsDeleted counts as not deleted.
            bsTeam.Filter = pos + " and IsNull(IsDeleted, false) = false";
            bsUser.Filter = pos + " and IsNull(IsDeleted, false) = false";
            bsSto.Filter = pos;
        }

        public void SetPos(int posid, string posname, string poscode)
        {
            this.posid = posid;
            // With an empty code only the name is shown. Otherwise the code and name are joined by
            // "—".
            txt_Pos.Text = poscode == "" ? posname : poscode + "—" + posname;
        }

        public override void ShowControl()
        {
            // The filters are reapplied even when nothing is loaded, because posid may have
            // changed.
            if (loadedPos != posid) LoadPos();
            SetFilter();
        }

        /// <summary>Loads the store's rows of the five tables into ds once per store.</summary>
        private void LoadPos()
        {
            try
            {
                Hashtable pos = new Hashtable { { "@PosID", posid } };
                string[] sqls =
                {
                    "select * from FOT_Pos where PosID = @PosID",
                    "select * from FOR_PosParameters where PosID = @PosID order by ShowOrder",
                    "select * from FOT_PosTeam where PosID = @PosID",
                    "select FOR_PosUser.*, FOT_User.UserCode, FOT_User.UserName from FOR_PosUser inner join FOT_User on FOR_PosUser.UserID = FOT_User.UserID where FOR_PosUser.PosID = @PosID",
                    "select FOR_PosStorage.*, FOT_Storage.StoCode, FOT_Storage.StoName from FOR_PosStorage inner join FOT_Storage on FOR_PosStorage.StoID = FOT_Storage.StoID where FOR_PosStorage.PosID = @PosID"
                };
                for (int i = 0; i < PosTables.Length; i++)
                    ds.Merge(da.DataSetLoad(ClientSys.User.HostName, PosTables[i], sqls[i], pos));
                // This is set only after all five tables are merged. After an error it keeps its
                // old value, so the next ShowControl tries again.
                loadedPos = posid;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示");
            }
        }

        /// <summary>Reloads the store from the database; unsaved changes on this tab are dropped.</summary>
        public override void Search()
        {
            foreach (string t in PosTables)
            {
                ds.Tables[t].Clear();
                // AcceptChanges drops the pending deletes left by Clear, so a save afterwards
                // writes nothing for these tables. Clear empties the tables for every store, not
                // only the current one.
                ds.Tables[t].AcceptChanges();
            }
            LoadPos();
            SetFilter();
        }

        public override void Add()
        {
            try
            {
                tab.SelectedTabPage = pTeam;
                DataRow row = ds.Tables["FOT_PosTeam"].NewRow();
                // The ID is fetched before the row is added. If the call throws, the table is left
                // unchanged.
                row["TeamID"] = da.GetTableID(ClientSys.User.HostName, "FOT_PosTeam");
                row["PosID"] = posid;
                row["TeamCode"] = "";
                row["TeamName"] = "";
                // A new shift covers the whole day until edited.
                row["BeginTime"] = "00:00";
                row["EndTime"] = "23:59";
                // IsDeleted must be false so the row passes bsTeam's filter and shows up.
                row["IsDeleted"] = false;
                ds.Tables["FOT_PosTeam"].Rows.Add(row);
                // The new row was added to the visible table last, so this focuses it for editing.
                gvTeam.MoveLast();
                gvTeam.FocusedColumn = gvTeam.Columns["TeamCode"];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示");
            }
        }

        /// <summary>
        /// Shifts and cashiers are marked deleted, not removed: sheets keep pointing at them. A
        /// shift added and not yet saved is simply dropped.
        /// </summary>
        public override void Delete()
        {
            // Only shifts and cashiers can be deleted. Options and storages cannot.
            BindingSource bs = tab.SelectedTabPage == pTeam ? bsTeam : tab.SelectedTabPage == pUser ? bsUser : null;
            if (bs == null)
            {
                MessageBox.Show("只能删除班组或收银员！", "系统提示");
                return;
            }
            DataRowView drv = bs.Current as DataRowView;
            if (drv == null) return;
            if (MessageBox.Show("确定删除当前行吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // An Added row never reached the database, so it is removed outright. An existing row
            // is only flagged, and bsTeam's or bsUser's filter then hides it.
            if (drv.Row.RowState == DataRowState.Added) drv.Row.Delete();
            else drv.Row["IsDeleted"] = true;
        }

        /// <summary>Every shift needs a name, and a store has at most one default storage.</summary>
        public override bool Save()
        {
            base.Save();
            // Only the current store's live shifts are checked, so a deleted shift may keep a
            // blank name. Trim makes an all-space name count as empty.
            foreach (DataRow row in ds.Tables["FOT_PosTeam"].Select("PosID = " + posid + " and IsNull(IsDeleted, false) = false"))
            {
                if (row["TeamName"].ToString().Trim() == "")
                {
                    tab.SelectedTabPage = pTeam;
                    MessageBox.Show("班组名称不能为空！", "系统提示");
                    return false;
                }
            }
            // More than one fails. None is allowed.
            if (ds.Tables["FOR_PosStorage"].Select("PosID = " + posid + " and IsDefault = true").Length > 1)
            {
                tab.SelectedTabPage = pSto;
                MessageBox.Show("一个门店只能有一个默认仓库！", "系统提示");
                return false;
            }
            return true;
        }

        private GridView NewGrid(XtraTabPage page, string name)
        {
            GridControl gc = new GridControl();
            GridView gv = new GridView();
            gc.Dock = DockStyle.Fill;
            gc.MainView = gv;
            gc.Name = "gc" + name;
            gc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gv });
            gv.GridControl = gc;
            gv.Name = "gv" + name;
            gv.OptionsView.ShowGroupPanel = false;
            page.Controls.Add(gc);
            return gv;
        }

        private static void AddColumn(GridView gv, string field, string caption, int width, bool edit)
        {
            GridColumn col = new GridColumn();
            col.FieldName = field;
            col.Caption = caption;
            col.Name = "col" + field;
            col.Width = width;
            col.OptionsColumn.AllowEdit = edit;
            col.Visible = true;
            // Columns appear in the order of the AddColumn calls.
            col.VisibleIndex = gv.Columns.Count;
            gv.Columns.Add(col);
        }

        /// <summary>
        /// MemoEdit derives from TextEdit. The return type is TextEdit, so callers cast for a memo.
        /// </summary>
        private TextEdit AddEditor<T>(string caption, int x, int y, int width, int height) where T : TextEdit, new()
        {
            LabelControl label = new LabelControl();
            // The +3 lines the label up with the editor's text. The editor starts 70 to the right
            // of the label.
            label.Location = new System.Drawing.Point(x, y + 3);
            label.Text = caption;
            T edit = new T();
            edit.Location = new System.Drawing.Point(x + 70, y);
            edit.Size = new System.Drawing.Size(width, height);
            groupControl1.Controls.Add(label);
            groupControl1.Controls.Add(edit);
            return edit;
        }

        private void InitializeComponent()
        {
            this.panelControl1 = new PanelControl();
            this.groupControl1 = new GroupControl();
            this.tab = new XtraTabControl();
            this.pPara = new XtraTabPage();
            this.pTeam = new XtraTabPage();
            this.pUser = new XtraTabPage();
            this.pSto = new XtraTabPage();
            this.txt_Pos = new TextEdit();
            this.SuspendLayout();
            // panelControl1: the store
            LabelControl labelControl1 = new LabelControl();
            labelControl1.Location = new System.Drawing.Point(8, 12);
            labelControl1.Text = "门店：";
            this.txt_Pos.Location = new System.Drawing.Point(50, 9);
            this.txt_Pos.Name = "txt_Pos";
            this.txt_Pos.Properties.ReadOnly = true;
            this.txt_Pos.Size = new System.Drawing.Size(260, 21);
            this.panelControl1.Controls.Add(labelControl1);
            this.panelControl1.Controls.Add(this.txt_Pos);
            this.panelControl1.Dock = DockStyle.Top;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1026, 39);
            // groupControl1: the POS record
            this.groupControl1.Dock = DockStyle.Top;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1026, 120);
            this.groupControl1.Text = "门店信息";
            this.txt_Address = AddEditor<TextEdit>("地址：", 8, 24, 300, 21);
            this.txt_Tel = AddEditor<TextEdit>("电话：", 8, 54, 300, 21);
            this.txt_PosPrinter = AddEditor<TextEdit>("小票打印机：", 8, 84, 300, 21);
            this.me_BillHeader = (MemoEdit)AddEditor<MemoEdit>("小票抬头：", 400, 24, 300, 40);
            this.me_BillBottom = (MemoEdit)AddEditor<MemoEdit>("小票结尾：", 400, 70, 300, 40);
            // tab: options, shifts, cashiers, storages
            this.tab.Dock = DockStyle.Fill;
            this.tab.Name = "tab";
            this.pPara.Name = "pPara";
            this.pPara.Text = "参数设置";
            this.pTeam.Name = "pTeam";
            this.pTeam.Text = "班组";
            this.pUser.Name = "pUser";
            this.pUser.Text = "收银员";
            this.pSto.Name = "pSto";
            this.pSto.Text = "仓库";
            this.tab.TabPages.AddRange(new XtraTabPage[] { this.pPara, this.pTeam, this.pUser, this.pSto });
            this.tab.SelectedTabPage = this.pPara;
            this.gvPara = NewGrid(this.pPara, "Para");
            AddColumn(gvPara, "ParaCode", "参数编号", 80, false);
            AddColumn(gvPara, "ParaName", "参数名称", 200, false);
            AddColumn(gvPara, "DefaultTag", "参数标志", 100, true);
            AddColumn(gvPara, "DefaultValue", "参数值", 150, true);
            this.gvTeam = NewGrid(this.pTeam, "Team");
            AddColumn(gvTeam, "TeamCode", "班组编号", 100, true);
            AddColumn(gvTeam, "TeamName", "班组名称", 150, true);
            AddColumn(gvTeam, "BeginTime", "开始时间", 100, true);
            AddColumn(gvTeam, "EndTime", "结束时间", 100, true);
            this.gvUser = NewGrid(this.pUser, "User");
            AddColumn(gvUser, "UserCode", "用户编号", 80, false);
            AddColumn(gvUser, "UserName", "用户名称", 100, false);
            AddColumn(gvUser, "MinDiscount", "最低折扣", 70, true);
            AddColumn(gvUser, "Return", "退货", 50, true);
            AddColumn(gvUser, "RePrint", "重打小票", 60, true);
            AddColumn(gvUser, "CancelSheet", "作废单据", 60, true);
            AddColumn(gvUser, "ModData", "修改数据", 60, true);
            AddColumn(gvUser, "DailyState", "日结", 50, true);
            AddColumn(gvUser, "CancelDailyState", "撤销日结", 60, true);
            this.gvSto = NewGrid(this.pSto, "Sto");
            AddColumn(gvSto, "StoCode", "仓库编号", 100, false);
            AddColumn(gvSto, "StoName", "仓库名称", 200, false);
            AddColumn(gvSto, "IsDefault", "默认仓库", 70, true);
            // F001C002
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tab);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "F001C002";
            this.Size = new System.Drawing.Size(1026, 745);
            this.ResumeLayout(false);
        }
    }
}
