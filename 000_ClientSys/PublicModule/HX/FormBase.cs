using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using ClientUtility;
using RemotingUtility;

namespace HX.PublicModule
{
    /// <summary>
    /// 单据界面基类. A screen's constructor runs InitializeComponent and then InitData (table names,
    /// ds, da, bindings); when the form loads, LoadForm (the screen's own hooks) and SetBarTool
    /// run. The toolbar buttons named by SetButton call the overridable commands below. Save ends
    /// the edits and writes the changed rows of Tables through IRDataAccess.DataSetSave.
    /// </summary>
    public class FormBase : DevExpress.XtraEditors.XtraForm
    {
        #region 界面参数
        /// <summary>单据名称, e.g. "50040、商场会员卡承担比例维护"; the form's caption.</summary>
        public string SheetName = "";
        public string MainTableName = "";
        public string DetailTableName = "";
        /// <summary>Tables of ds that Save writes, in the order the server inserts them.</summary>
        public string[] Tables = new string[0];
        public IRDataAccess da;
        public DataSet ds = new DataSet();
        /// <summary>BindingSources whose edits Save ends; the first is the header's.</summary>
        public object[] BindingSourceObjs = new object[0];
        /// <summary>GridViews whose open editors Save closes.</summary>
        public object[] GridViewObjs = new object[0];
        /// <summary>Asks to save unsaved changes when the form closes.</summary>
        public bool FormCheckOut = false;
        /// <summary>Shows the toolbar.</summary>
        public bool ShowBar { get { return barTool.Visible; } set { barTool.Visible = value; } }

        /// <summary>BP_SheetEvent schema, for the event rows of AddEvent.</summary>
        protected DataSet dsEvent;
        protected DataSet dsImport;
        protected ToolStrip barTool;
        bool closed;
        readonly Dictionary<object, int[]> gridStyle = new Dictionary<object, int[]>();
        #endregion

        static readonly string[][] barButtons = {
            new[] { "Add", "新增" }, new[] { "Delete", "删除" }, new[] { "Save", "保存" }, new[] { "Search", "查询" },
            new[] { "Refresh", "刷新" }, new[] { "First", "首张" }, new[] { "Previous", "上张" }, new[] { "Next", "下张" },
            new[] { "Last", "末张" }, new[] { "Print", "打印" }, new[] { "Table", "导出" }, new[] { "Help", "帮助" },
            new[] { "Exit", "退出" } };

        public FormBase()
        {
            dsEvent = new DataSet("dsEvent");
            DataTable dt = dsEvent.Tables.Add("BP_SheetEvent");
            DataColumn id = dt.Columns.Add("EventID", typeof(int));
            id.AutoIncrement = true; id.AutoIncrementSeed = -1; id.AutoIncrementStep = -1;
            dt.Columns.Add("SheetTypeID", typeof(int));
            dt.Columns.Add("SheetID", typeof(int));
            dt.Columns.Add("EventTypeID", typeof(int));
            dt.Columns.Add("EventName", typeof(string));
            dt.Columns.Add("EventDate", typeof(DateTime));
            dt.Columns.Add("UserID", typeof(int));
            dt.Columns.Add("UserName", typeof(string));
            dt.Columns.Add("Remark", typeof(string));
            dt.PrimaryKey = new[] { id };
            dsImport = new DataSet("dsImport");

            barTool = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Name = "barTool" };
            foreach (string[] b in barButtons)
            {
                ToolStripButton btn = new ToolStripButton(b[1]) { Name = b[0], Tag = b[0] };
                btn.Click += (s, e) => RunCommand((string)((ToolStripItem)s).Tag);
                barTool.Items.Add(btn);
            }
            Controls.Add(barTool);
            SetButton("Search,Print,Help,Exit");
            KeyPreview = true;
            FormClosing += new FormClosingEventHandler(FormBase_FormClosing);
            FormClosed += (s, e) => BaseFormClosed();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (SheetName != "") Text = SheetName;
            barTool.SendToBack();
            foreach (object o in GridViewObjs)
            {
                GridView gv = o as GridView;
                if (gv == null) continue;
                List<int> w = new List<int>();
                foreach (DevExpress.XtraGrid.Columns.GridColumn c in gv.Columns) w.Add(c.Width);
                gridStyle[gv] = w.ToArray();
            }
            LoadForm();
            SetBarTool();
            SetButton(buttonNames);
            base.OnLoad(e);
        }

        #region 可重写的命令
        /// <summary>Sets tables, ds, da and bindings; the screen's constructor calls it.</summary>
        public virtual void InitData() { }
        /// <summary>The screen's own load: event hooks, first data.</summary>
        public virtual void LoadForm() { }
        /// <summary>Chooses the toolbar buttons (by SetButton) from the sheet's state.</summary>
        public virtual void SetBarTool() { }
        public virtual void Search() { }
        /// <summary>
        /// The toolbar's Refresh command: reloads the screen's data. It hides Control.Refresh, so
        /// the window system's repaints do not reload (and ask to save) the screen.
        /// </summary>
        public new virtual void Refresh() { }
        public virtual void Print() { }
        public virtual void Add() { }
        public virtual void Delete() { }
        public virtual void Clear() { }
        public virtual void First() { MoveMain(0); }
        public virtual void Previous() { MoveMain(1); }
        public virtual void Next() { MoveMain(2); }
        public virtual void Last() { MoveMain(3); }
        /// <summary>Adds a blank sheet.</summary>
        public virtual bool NewSheet() { return true; }
        /// <summary>Gives a new sheet its number before it is saved; false stops the save.</summary>
        public virtual bool CreateNewSheet()
        {
            // Event rows written before the sheet had its number follow the header's new SheetID.
            DataRowView drv = MainBindingSource == null ? null : MainBindingSource.Current as DataRowView;
            if (drv != null && drv.Row.Table.Columns.Contains("SheetID") && ds.Tables.Contains("BP_SheetEvent"))
                foreach (DataRow r in ds.Tables["BP_SheetEvent"].Select("SheetID = -1"))
                    r["SheetID"] = drv["SheetID"];
            return true;
        }
        /// <summary>Checks the data before a save; false stops the save.</summary>
        public virtual bool CheckData() { return true; }
        /// <summary>Checks a sheet before it is posted.</summary>
        protected virtual bool CheckOK() { return true; }
        protected virtual void SetControlEditStatus(bool canedit)
        {
            foreach (object o in GridViewObjs)
                if (o is GridView) ((GridView)o).OptionsBehavior.Editable = canedit;
        }
        /// <summary>Attaches the row events the screen listens to; runs again after each save.</summary>
        public virtual void AddAllTableRowEvents() { }
        /// <summary>Detaches them while a save accepts the rows.</summary>
        public virtual void RemoveAllTableRowEvents() { }
        public virtual void Help()
        {
            MessageBox.Show(SheetName, "帮助", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>Exports the first grid of the form.</summary>
        public virtual void Table()
        {
            foreach (object o in GridViewObjs)
                if (o is GridView) { ExportDetailToExcel((GridView)o, Name); return; }
        }
        /// <summary>The toolbar's save: ends edits, checks and saves; true when saved.</summary>
        public virtual bool Save()
        {
            return Save(false) == 0;
        }
        /// <summary>
        /// Runs when the form closes: with FormCheckOut it offers to save pending changes; 0 lets
        /// the form close, any other value keeps it open.
        /// </summary>
        public virtual int BaseFormClosing()
        {
            if (!FormCheckOut) return 0;
            return DataSetChange() == 2 ? 2 : 0;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 0 when nothing needed saving or the save succeeded, 2 when a check or the save failed.
        /// flag asks first (Yes/No); No leaves the changes and returns 0.
        /// </summary>
        public int Save(bool flag)
        {
            EndEditGridView();
            EndEditBindingSource();
            if (ds == null || !ds.HasChanges()) return 0;
            if (flag && MessageBox.Show("数据已更改，是否保存?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return 0;
            if (!CheckData() || !CreateNewSheet()) return 2;
            List<string> tables = new List<string>();
            foreach (string t in Tables)
                if (ds.Tables.Contains(t)) tables.Add(t);
            RemoveAllTableRowEvents();
            try
            {
                return Utility.Save(da, ds, tables.ToArray(), false) ? 0 : 2;
            }
            finally
            {
                AddAllTableRowEvents();
            }
        }

        /// <summary>
        /// Offers to save pending changes (Yes/No/Cancel): 0 saved or nothing pending, 1 No (the
        /// changes are dropped), 2 Cancel or a failed save.
        /// </summary>
        public int DataSetChange()
        {
            EndEditGridView();
            EndEditBindingSource();
            if (ds == null || !ds.HasChanges()) return 0;
            DialogResult dr = MessageBox.Show("数据已更改，是否保存?", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel) return 2;
            if (dr == DialogResult.No)
            {
                ds.RejectChanges();
                return 1;
            }
            return Save(false);
        }

        public virtual void EndEditGridView()
        {
            foreach (object o in GridViewObjs)
                if (o is GridView) ((GridView)o).CloseEditor();
        }

        public virtual void EndEditBindingSource()
        {
            foreach (object o in BindingSourceObjs)
                if (o is BindingSource) ((BindingSource)o).EndEdit();
        }
        #endregion

        #region 关闭
        private void FormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (closed || e.CloseReason == CloseReason.WindowsShutDown) return;
            if (BaseFormClosing() != 0) e.Cancel = true;
        }

        /// <summary>Ends the form: no more checks on close, and SheetManage forgets it.</summary>
        public void BaseFormClosed()
        {
            closed = true;
            FormCheckOut = false;
            SheetManage.CloseForm(this);
        }
        #endregion

        #region 工具栏
        /// <summary>Shows only the named toolbar buttons, e.g. "Search,Print,Help,Exit".</summary>
        string buttonNames = "";

        /// <summary>
        /// Shows the named toolbar buttons that the screen offers: 打印 where it prints (overrides
        /// Print), 导出 where it exports (overrides Table, or has a grid the base exports); on a screen
        /// of tabs, 查询/新增/删除/打印 where the tab shown does them.
        /// </summary>
        public void SetButton(string names)
        {
            buttonNames = names ?? "";
            List<string> show = new List<string>(buttonNames.Replace(" ", "").Split(','));
            foreach (ToolStripItem item in barTool.Items)
                item.Visible = show.Contains(item.Name) && Offers(item.Name);
        }

        bool Offers(string command)
        {
            // A screen of tabs forwards these commands to the tab shown: offered where that tab does them.
            ModuleControl tab = ShownTab(this);
            if (tab != null && Array.IndexOf(new[] { "Search", "Add", "Delete", "Print" }, command) >= 0)
                return Overrides(this, typeof(FormBase), command) && Overrides(tab, typeof(ModuleControl), command);
            if (command == "Print") return Overrides(this, typeof(FormBase), "Print");
            if (command == "Table") return Overrides(this, typeof(FormBase), "Table") || Array.Exists(GridViewObjs, o => o is GridView);
            return true;
        }

        /// <summary>Whether the object's class overrides the command that the base class leaves empty.</summary>
        static bool Overrides(object o, Type baseClass, string command)
        {
            return o.GetType().GetMethod(command, Type.EmptyTypes).DeclaringType != baseClass;
        }

        /// <summary>The tab module on the selected page of the form's tab control, if the form has one.</summary>
        static ModuleControl ShownTab(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is DevExpress.XtraTab.XtraTabControl tabs)
                    return tabs.SelectedTabPage == null ? null : tabs.SelectedTabPage.Controls.OfType<ModuleControl>().FirstOrDefault();
                if (!(c is ModuleControl) && ShownTab(c) is ModuleControl found) return found;
            }
            return null;
        }

        void RunCommand(string name)
        {
            PostEdits(this);
            switch (name)
            {
                case "Add": Add(); break;
                case "Delete": Delete(); break;
                case "Save": Save(); SetBarTool(); break;
                case "Search": Search(); break;
                case "Refresh": Refresh(); SetBarTool(); break;
                case "First": First(); break;
                case "Previous": Previous(); break;
                case "Next": Next(); break;
                case "Last": Last(); break;
                case "Print": Print(); break;
                case "Table": Table(); break;
                case "Help": Help(); break;
                case "Exit": Close(); break;
            }
        }

        /// <summary>
        /// The toolbar takes no focus: as in DevExpress, the focused editor's value and every
        /// grid's current row are posted to the data before a command reads it.
        /// </summary>
        internal static void PostEdits(ContainerControl form)
        {
            // Mono's Form.Validate does nothing: the focused editor validates itself.
            Control focused = form;
            while (focused is ContainerControl cc && cc.ActiveControl != null && cc.ActiveControl != focused) focused = cc.ActiveControl;
            for (Control c = focused; c != null && c != form; c = c.Parent)
                if (c is DevExpress.XtraEditors.BaseEdit edit) { edit.DoValidate(); break; }
            PostGridRows(form);
        }

        static void PostGridRows(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is DevExpress.XtraGrid.GridControl gc) (gc.MainView as GridView)?.UpdateCurrentRow();
                else PostGridRows(c);
            }
        }

        BindingSource MainBindingSource
        {
            get { return BindingSourceObjs != null && BindingSourceObjs.Length > 0 ? BindingSourceObjs[0] as BindingSource : null; }
        }

        void MoveMain(int where)
        {
            BindingSource bs = MainBindingSource;
            if (bs == null || DataSetChange() == 2) return;
            if (where == 0) bs.MoveFirst();
            else if (where == 1) bs.MovePrevious();
            else if (where == 2) bs.MoveNext();
            else bs.MoveLast();
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Edit state of a sheet: active (0), or no sheet (-1) while the user has the permission.
        /// </summary>
        public bool GetEdit(int status, string permission)
        {
            return (status == 0 || status == -1) && PermissionManage.Permission(permission, false);
        }

        /// <summary>Column changes of the screen's tables: a status change updates the toolbar.</summary>
        public void GridColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "StatusID") SetBarTool();
        }

        /// <summary>
        /// Logs a sheet event (0 created, 1 saved, 2 posted, 3 post undone, 4 cancelled, 5 cancel
        /// undone) as a BP_SheetEvent row of ds, saved with the sheet.
        /// </summary>
        public void AddEvent(string sheetTypeID, string sheetTypeName, string sheetID, string sheetCode, int eventTypeID, string remark)
        {
            if (!ds.Tables.Contains("BP_SheetEvent")) ds.Tables.Add(dsEvent.Tables["BP_SheetEvent"].Clone());
            DataTable dt = ds.Tables["BP_SheetEvent"];
            string[] names = { "新建", "保存", "过账", "撤消过账", "取消", "撤消取消" };
            DataRow r = dt.NewRow();
            Set(r, "SheetTypeID", sheetTypeID);
            Set(r, "SheetID", sheetID);
            Set(r, "EventTypeID", eventTypeID);
            Set(r, "EventName", eventTypeID >= 0 && eventTypeID < names.Length ? names[eventTypeID] : sheetTypeName);
            Set(r, "EventDate", DateTime.Now);
            Set(r, "UserID", ClientSys.User.UserID);
            Set(r, "UserName", ClientSys.User.UserName);
            Set(r, "Remark", remark != "" ? remark : sheetTypeName + " " + sheetCode);
            dt.Rows.Add(r);
        }

        static void Set(DataRow r, string column, object value)
        {
            if (r.Table.Columns.Contains(column)) r[column] = value ?? DBNull.Value;
        }

        /// <summary>
        /// Writes sums of the current header's detail rows into the header, e.g.
        /// "Quantity,BRT_PosSheetDetail.Quantity|Amount,BRT_PosSheetDetail.Amount".
        /// </summary>
        public void SumToParent(DataSet ds, BindingSource bs, string table, string fields)
        {
            DataRowView drv = bs.Current as DataRowView;
            if (drv == null || string.IsNullOrEmpty(fields)) return;
            foreach (string item in fields.Split('|'))
            {
                string[] p = item.Split(',');
                if (p.Length < 2) continue;
                string[] child = p[1].Split('.');
                decimal sum = 0;
                foreach (DataRow r in ChildRows(ds, drv.Row, table, child[0]))
                    if (r.RowState != DataRowState.Deleted && r[child[1]] != DBNull.Value) sum += Convert.ToDecimal(r[child[1]]);
                if (!Equals(drv.Row[p[0]], sum)) drv.Row[p[0]] = sum;
            }
        }

        internal static DataRow[] ChildRows(DataSet ds, DataRow header, string table, string childTable)
        {
            foreach (DataRelation rel in ds.Relations)
                if (rel.ParentTable.TableName == table && rel.ChildTable.TableName == childTable)
                    return header.GetChildRows(rel);
            return ds.Tables[childTable].Select("SheetID = '" + header["SheetID"].ToString().Replace("'", "''") + "'");
        }

        /// <summary>Puts the grids' columns back to the widths they had when the form opened.</summary>
        public void ClearStyle()
        {
            foreach (KeyValuePair<object, int[]> kv in gridStyle)
            {
                GridView gv = (GridView)kv.Key;
                for (int i = 0; i < gv.Columns.Count && i < kv.Value.Length; i++) gv.Columns[i].Width = kv.Value[i];
            }
        }

        public void ExportDetailToExcel(GridView gv, string name) { GridExport.Export(gv, name, true); }
        public void ExportToSvc(GridView gv, string name) { GridExport.Export(gv, name, false); }
        #endregion
    }
}
