using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using ClientUtility;
using DevReport;

namespace HX.PublicModule
{
    /// <summary>
    /// 单据编辑界面: a sheet with a header (panelHead, bsMain), details (bsDetail in the screen's
    /// grid), its status (0 active, 1 posted) with post / undo-post buttons, and its event log.
    /// The screen sets the names and formats below in InitData and then calls base.InitData.
    /// </summary>
    public class FormBillEdit : FormBase
    {
        #region 界面参数
        /// <summary>Sheet type code, e.g. "50110"; permissions are SheetCode + "001" (post), "002" (undo post), "999" (edit).</summary>
        public string SheetCode = "";
        public string SheetNameNoCode = "";
        /// <summary>AppID of the sheet list that the sheet-code button opens.</summary>
        public string SheetListCode = "";
        /// <summary>Header query, {0} the SheetID.</summary>
        public string SheetSQLFormat = "";
        /// <summary>Detail query, {0} the SheetID.</summary>
        public string DetailSQLFormat = "";
        public string DetailPrintSQLFormat = "";
        /// <summary>Detail column that a new detail row starts in.</summary>
        public string GridFirstEditFieldName = "";
        public string ReportTemplateName = "";
        /// <summary>Header sums of the details, "HeaderField,DetailTable.Field|…".</summary>
        public string SheetSumFieldFormat = "";
        /// <summary>Band index of a banded detail grid where the size band (F1-F20) is shown; -1 none.</summary>
        public int SizeBandShowIndex = -1;
        /// <summary>Header field that must be filled before saving, "Field|Caption".</summary>
        public string SheetMastField = "";
        public string StoIDFieldName = "";
        public ButtonEdit txt_SheetCodeControl;
        public ImageComboBoxEdit icbe_StatusControl;
        public GridControl gc_DetailControl;
        public GridView gv_DetailControl;
        /// <summary>Detail columns whose typed code is looked up, e.g. "HelpCode" → goods styles.</summary>
        public Dictionary<string, SelectDataInfo> dictSMI = new Dictionary<string, SelectDataInfo>();
        #endregion

        #region 控件
        protected BindingSource bsMain;
        protected BindingSource bsDetail;
        protected PanelControl panelHead;
        protected PanelControl panelControl2;
        protected SimpleButton btn_OK;
        protected SimpleButton btn_UndoOK;
        protected SimpleButton btn_Print;
        protected PopupContainerEdit btn_Func;
        protected PopupContainerControl pop_Func;
        protected PopupContainerControl pop_Send;
        protected SimpleButton btn_ViewEvent;
        protected SimpleButton btn_Clear;
        MessageBoxForm msgForm;
        bool lookingUp;
        #endregion

        public FormBillEdit()
        {
            bsMain = new BindingSource();
            bsDetail = new BindingSource();
            panelControl2 = new PanelControl { Dock = DockStyle.Top, Height = 36, Name = "panelControl2" };
            panelHead = new PanelControl { Dock = DockStyle.Top, Height = 85, Name = "panelHead" };
            btn_OK = new SimpleButton { Text = "过账", Bounds = new Rectangle(8, 6, 75, 24), Name = "btn_OK" };
            btn_UndoOK = new SimpleButton { Text = "撤消过账", Bounds = new Rectangle(88, 6, 75, 24), Name = "btn_UndoOK" };
            btn_Print = new SimpleButton { Text = "打印", Bounds = new Rectangle(168, 6, 75, 24), Name = "btn_Print" };
            pop_Func = new PopupContainerControl { Size = new Size(100, 60), Name = "pop_Func" };
            pop_Send = new PopupContainerControl { Size = new Size(100, 30), Name = "pop_Send" };
            btn_Func = new PopupContainerEdit { EditValue = "功能", Bounds = new Rectangle(248, 6, 75, 24), Name = "btn_Func" };
            btn_Func.Properties.PopupControl = pop_Func;
            btn_ViewEvent = new SimpleButton { Text = "查看事件", Dock = DockStyle.Top, Name = "btn_ViewEvent" };
            btn_Clear = new SimpleButton { Text = "清除明细", Dock = DockStyle.Top, Name = "btn_Clear" };
            pop_Func.Controls.Add(btn_Clear);
            pop_Func.Controls.Add(btn_ViewEvent);
            panelControl2.Controls.AddRange(new Control[] { btn_OK, btn_UndoOK, btn_Print, btn_Func });
            Controls.Add(pop_Func);
            Controls.Add(pop_Send);
            Controls.Add(panelHead);
            Controls.Add(panelControl2);

            btn_OK.Click += (s, e) => Post(true);
            btn_UndoOK.Click += (s, e) => Post(false);
            btn_Print.Click += (s, e) => Print();
            btn_ViewEvent.Click += (s, e) => { ViewEvent(); btn_Func.ClosePopup(); };
            btn_Clear.Click += (s, e) => { Clear(); btn_Func.ClosePopup(); };
        }

        /// <summary>Binds header, details and grid; the screen calls it after setting its tables and ds.</summary>
        public override void InitData()
        {
            if (da == null) da = ClientSys.User.RemotingFactory.CreatePDataAccess();
            if (bsMain.DataSource == null)
            {
                bsMain.DataSource = ds;
                bsMain.DataMember = MainTableName;
            }
            if (bsDetail.DataSource == null) bsDetail.DataSource = bsMain;
            if (gc_DetailControl != null) gc_DetailControl.DataSource = bsDetail;
            AddSizeBand();
            BindingSourceObjs = new object[] { bsMain, bsDetail };
            GridViewObjs = gv_DetailControl == null ? new object[0] : new object[] { gv_DetailControl };

            if (txt_SheetCodeControl != null) txt_SheetCodeControl.ButtonClick += (s, e) => OpenList();
            if (icbe_StatusControl != null) icbe_StatusControl.EditValueChanged += (s, e) => RefreshStatus();
            bsMain.PositionChanged += (s, e) => { ReadDetail(); RefreshStatus(); };
            // Mono reports no current row when an empty header list gets its first sheet (new or
            // loaded), so the sources bound through bsMain's relations are told by a reset.
            bsMain.ListChanged += (s, e) => { if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded && bsMain.Count == 1) bsMain.ResetBindings(false); };
            DataTable detail = ds.Tables[DetailTableName];
            if (detail != null)
            {
                detail.ColumnChanged += Detail_ColumnChanged;
                AddAllTableRowEvents();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RefreshStatus();
        }

        #region 读取
        /// <summary>Loads one sheet's header and details and makes it current.</summary>
        public void ReadHeader(string SheetID)
        {
            int id;
            if (!int.TryParse((SheetID ?? "").Trim(), out id)) return;
            DataSet d = da.DataSetLoad(ClientSys.User.HostName, MainTableName, string.Format(SheetSQLFormat, id));
            d.AcceptChanges();
            ds.Merge(d);
            int pos = bsMain.Find("SheetID", id);
            if (pos >= 0) bsMain.Position = pos;
            ReadDetail(id.ToString());
            RefreshStatus();
        }

        /// <summary>Loads the current header's details unless they are in ds or the sheet is new.</summary>
        public void ReadDetail()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null || drv.Row.RowState == DataRowState.Added) return;
            if (ds.Tables[DetailTableName].Select("SheetID = '" + drv["SheetID"].ToString().Replace("'", "''") + "'").Length == 0)
                ReadDetail(drv["SheetID"].ToString());
        }

        protected virtual void ReadDetail(string SheetID)
        {
            int id;
            if (!int.TryParse((SheetID ?? "").Trim(), out id) || DetailSQLFormat == "") return;
            RemoveAllTableRowEvents();
            try
            {
                DataSet d = da.DataSetLoad(ClientSys.User.HostName, DetailTableName, string.Format(DetailSQLFormat, id));
                d.AcceptChanges();
                ds.Merge(d);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                AddAllTableRowEvents();
            }
        }

        void OpenList()
        {
            if (SheetListCode != "" && DataSetChange() != 2)
                SheetManage.Open(SheetListCode, new object[] { ds, bsMain }, MdiParent);
        }
        #endregion

        #region 新单
        /// <summary>Adds a blank active sheet (SheetID -1 until saved) and makes it current.</summary>
        public override bool NewSheet()
        {
            DataTable main = ds.Tables[MainTableName];
            DataRow[] open = main.Select("SheetID = -1");
            DataRow r = open.Length > 0 ? open[0] : main.NewRow();
            if (open.Length == 0)
            {
                Set(r, "SheetID", -1);
                Set(r, "SheetCode", "");
                Set(r, "SheetDate", ClientSys.User.DDate);
                Set(r, "MakerID", ClientSys.User.UserID);
                Set(r, "MakerName", ClientSys.User.UserName);
                Set(r, "AuditorID", ClientSys.User.UserID);
                Set(r, "AuditorName", ClientSys.User.UserName);
                Set(r, "SheetLocID", ClientSys.User.LocationID);
                Set(r, "StatusID", 0);
                Set(r, "PrintCount", 0);
                main.Rows.Add(r);
            }
            int pos = bsMain.Find("SheetID", -1);
            if (pos >= 0) bsMain.Position = pos;
            RefreshStatus();
            return true;
        }

        /// <summary>Makes a new sheet from a header row and its details.</summary>
        public void Copy(DataRowView drvMain, DataTable dtDetail)
        {
            NewSheet();
            DataRowView cur = (DataRowView)bsMain.Current;
            string[] keep = { "SheetID", "SheetCode", "SheetDate", "AccDate", "MakerID", "MakerName", "AuditorID", "AuditorName", "StatusID", "PrintCount" };
            foreach (DataColumn c in drvMain.Row.Table.Columns)
                if (Array.IndexOf(keep, c.ColumnName) < 0 && cur.Row.Table.Columns.Contains(c.ColumnName) && !cur.Row.Table.Columns[c.ColumnName].ReadOnly)
                    cur[c.ColumnName] = drvMain[c.ColumnName];
            cur.EndEdit();
            if (dtDetail == null) return;
            DataTable detail = ds.Tables[DetailTableName];
            foreach (DataRow src in dtDetail.Rows)
            {
                if (src.RowState == DataRowState.Deleted) continue;
                DataRow r = detail.NewRow();
                foreach (DataColumn c in dtDetail.Columns)
                    if (detail.Columns.Contains(c.ColumnName)) r[c.ColumnName] = src[c];
                r["SheetID"] = -1;
                detail.Rows.Add(r);
            }
        }

        /// <summary>The server's next "SheetID,SheetCode" for the main table.</summary>
        protected string[] CreateSheetCode()
        {
            return da.GetSerialNumber(ClientSys.User.HostName, Convert.ToInt32(ClientSys.User.LocationID), MainTableName).ToString().Split(',');
        }

        /// <summary>A new sheet gets its number; its details follow and the creation is logged.</summary>
        public override bool CreateNewSheet()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv != null && Convert.ToInt32(drv["SheetID"]) == -1)
            {
                string[] no = CreateSheetCode();
                drv["SheetID"] = no[0];
                drv["SheetCode"] = no[1];
                drv.EndEdit();
                foreach (DataRow r in ds.Tables[DetailTableName].Select("SheetID = -1")) r["SheetID"] = drv["SheetID"];
                AddEvent(SheetCode, SheetNameNoCode, drv["SheetID"].ToString(), drv["SheetCode"].ToString(), 0, "");
            }
            return base.CreateNewSheet();
        }
        #endregion

        #region 明细
        /// <summary>Adds a detail row to the current active sheet and starts it in GridFirstEditFieldName.</summary>
        public override void Add()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null || Status() != 0) return;
            DataTable detail = ds.Tables[DetailTableName];
            DataRow r = detail.NewRow();
            r["SheetID"] = drv["SheetID"];
            Set(r, "DetailID", NextNo(detail, "DetailID", drv["SheetID"]));
            Set(r, "ShowOrder", NextNo(detail, "ShowOrder", drv["SheetID"]));
            foreach (DataColumn c in detail.Columns)
                if (r[c] == DBNull.Value && !c.AllowDBNull && (c.DataType == typeof(decimal) || c.DataType == typeof(int) || c.DataType == typeof(double)))
                    r[c] = 0;
            detail.Rows.Add(r);
            if (gv_DetailControl != null)
            {
                gv_DetailControl.Focus();
                gv_DetailControl.MoveLast();
                if (GridFirstEditFieldName != "" && gv_DetailControl.Columns[GridFirstEditFieldName] != null)
                    gv_DetailControl.FocusedColumn = gv_DetailControl.Columns[GridFirstEditFieldName];
            }
        }

        public override void Delete()
        {
            if (bsDetail.Current != null && Status() == 0) bsDetail.RemoveCurrent();
        }

        /// <summary>Deletes the current active sheet's details, after asking, and saves.</summary>
        public override void Clear()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null || Status() != 0) return;
            if (MessageBox.Show("您确认清除数据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK) return;
            foreach (DataRow r in FormBase.ChildRows(ds, drv.Row, MainTableName, DetailTableName)) r.Delete();
            Save(false);
        }

        /// <summary>
        /// Details of the current sheet with the same key values become one row: the sum fields
        /// are added into the first and the others are deleted.
        /// </summary>
        public void MergeRepeatDetail(string[] keys, string[] sums)
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null) return;
            Dictionary<string, DataRow> first = new Dictionary<string, DataRow>();
            foreach (DataRow r in FormBase.ChildRows(ds, drv.Row, MainTableName, DetailTableName))
            {
                if (r.RowState == DataRowState.Deleted) continue;
                string key = "";
                foreach (string k in keys) key += r[k] + "|";
                DataRow to;
                if (!first.TryGetValue(key, out to)) { first[key] = r; continue; }
                foreach (string f in sums)
                    if (r.Table.Columns.Contains(f) && r[f] != DBNull.Value)
                        to[f] = (to[f] == DBNull.Value ? 0 : Convert.ToDecimal(to[f])) + Convert.ToDecimal(r[f]);
                r.Delete();
            }
        }

        object sizesShown = "";

        /// <summary>
        /// The size band: the detail fields F1-F20 under "尺码", inserted at band SizeBandShowIndex
        /// of a banded detail grid. Field Fn holds the size whose ShowOrder is n in the size group
        /// of the line's goods; the columns take the sizes of the focused line's goods as captions
        /// and show only those.
        /// </summary>
        void AddSizeBand()
        {
            BandedGridView view = gv_DetailControl as BandedGridView;
            DataTable detail = ds.Tables[DetailTableName];
            if (view == null || SizeBandShowIndex < 0 || detail == null || !detail.Columns.Contains("F1")) return;
            GridBand band = new GridBand { Caption = "尺码", Name = "gridBandSize" };
            for (int i = 1; i <= 20; i++)
            {
                BandedGridColumn c = new BandedGridColumn { Caption = "F" + i, FieldName = "F" + i, Name = "colF" + i, Visible = true, VisibleIndex = i - 1, Width = 40 };
                view.Columns.Add(c);
                band.Columns.Add(c);
            }
            view.Bands.Insert(Math.Min(SizeBandShowIndex, view.Bands.Count), band);
            bsDetail.CurrentChanged += (s, e) => ShowSizes(view);
            bsDetail.ListChanged += (s, e) => ShowSizes(view);
        }

        void ShowSizes(BandedGridView view)
        {
            // While the lines are reloaded (after a save) there is no current line for a moment:
            // the band stays as it is, as switching its columns then breaks the grid's layout.
            DataRowView drv = bsDetail.Current as DataRowView;
            if (drv == null) return;
            object group = !drv.Row.Table.Columns.Contains("GoodsGroupID") ? DBNull.Value : drv["GoodsGroupID"];
            if (Equals(group, sizesShown)) return;
            sizesShown = group;
            DataTable sizes = null;
            if (group != DBNull.Value)
                sizes = da.DataSetLoad(ClientSys.User.HostName, "Size", "select s.ShowOrder, s.SizeName from FGR_GoodsGroupSize s"
                    + " inner join FGT_GoodsGroup g on g.GSizeGID = s.GSizeGID where g.GoodsGroupID = @GoodsGroupID",
                    new System.Collections.Hashtable { { "@GoodsGroupID", group } }).Tables["Size"];
            for (int i = 1; i <= 20; i++)
            {
                DataRow[] size = sizes == null ? new DataRow[0] : sizes.Select("ShowOrder = " + i);
                view.Columns["F" + i].Caption = size.Length > 0 ? size[0]["SizeName"].ToString() : "F" + i;
                view.Columns["F" + i].Visible = sizes == null || size.Length > 0;
            }
        }

        static int NextNo(DataTable t, string column, object sheetID)
        {
            object max = t.Compute("max(" + column + ")", "SheetID = '" + sheetID.ToString().Replace("'", "''") + "'");
            return (max == DBNull.Value ? 0 : Convert.ToInt32(max)) + 1;
        }

        /// <summary>A typed code in a dictSMI column is looked up and the picked row's values fill the detail.</summary>
        void Detail_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            SelectDataInfo sdi;
            if (lookingUp || !dictSMI.TryGetValue(e.Column.ColumnName, out sdi) || e.ProposedValue == null || e.ProposedValue == DBNull.Value) return;
            lookingUp = true;
            try
            {
                DataRow picked = sdi.Pick(e.ProposedValue.ToString(), null);
                if (picked != null) SelectDataInfo.CopyTo(picked, e.Row);
            }
            finally { lookingUp = false; }
        }

        void Detail_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (SheetSumFieldFormat != "" && bsMain.Current != null) SumToParent(ds, bsMain, MainTableName, SheetSumFieldFormat);
        }

        public override void AddAllTableRowEvents()
        {
            DataTable detail = ds.Tables[DetailTableName];
            if (detail == null) return;
            detail.RowChanged += Detail_RowChanged;
            detail.RowDeleted += Detail_RowChanged;
        }

        public override void RemoveAllTableRowEvents()
        {
            DataTable detail = ds.Tables[DetailTableName];
            if (detail == null) return;
            detail.RowChanged -= Detail_RowChanged;
            detail.RowDeleted -= Detail_RowChanged;
        }
        #endregion

        #region 状态
        int Status()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            return drv == null || drv["StatusID"] == DBNull.Value ? -1 : Convert.ToInt32(drv["StatusID"]);
        }

        /// <summary>Editors, grid, buttons and toolbar follow the current sheet's status.</summary>
        void RefreshStatus()
        {
            int status = Status();
            if (status != -1) SetControlEditStatus(GetEdit(status, SheetCode + "999"));
            btn_OK.Enabled = status == 0 && PermissionManage.Permission(SheetCode + "001", false);
            btn_UndoOK.Enabled = status == 1 && PermissionManage.Permission(SheetCode + "002", false);
            SetBarTool();
        }

        /// <summary>
        /// The details may be edited while the sheet may; a posted sheet whose lines take a
        /// handling result (after-sale sheets, handled at status 7) keeps its Result column open.
        /// </summary>
        protected override void SetControlEditStatus(bool canedit)
        {
            if (gv_DetailControl != null)
            {
                DevExpress.XtraGrid.Columns.GridColumn result = gv_DetailControl.Columns["Result"];
                bool handling = result != null && Status() == 1;
                gv_DetailControl.OptionsBehavior.Editable = canedit || handling;
                foreach (DevExpress.XtraGrid.Columns.GridColumn c in gv_DetailControl.Columns) c.OptionsColumn.AllowEdit = !handling || c == result;
            }
            btn_Clear.Enabled = canedit;
        }

        public override void SetBarTool()
        {
            SetToolButton(GetEdit(Status(), SheetCode + "999"));
        }

        /// <summary>Help, Table, Exit and the moves always; Save, Add and Delete while the sheet may be edited.</summary>
        protected void SetToolButton(bool flag)
        {
            string str = "Help,Table,Exit,First,Previous,Next,Last,Print";
            if (flag) str += ",Save,Add,Delete";
            SetButton(str);
        }

        /// <summary>The header field named by SheetMastField must be filled.</summary>
        public override bool CheckData()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv != null && SheetMastField != "")
            {
                string[] p = SheetMastField.Split('|');
                if (drv.Row.Table.Columns.Contains(p[0]))
                {
                    string v = drv[p[0]].ToString();
                    if (v == "" || v == "0" || v == "-1")
                    {
                        MessageBox.Show((p.Length > 1 ? p[1] : p[0]) + "不能为空", "系统提示");
                        return false;
                    }
                }
            }
            return base.CheckData();
        }

        /// <summary>Posts (active → 1) or undoes the post (1 → active), logging the event.</summary>
        void Post(bool post)
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null || Status() != (post ? 0 : 1)) return;
            if (MessageBox.Show(post ? "您确认单据过帐吗?" : "您确认撤消过帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK) return;
            if (post && (!CheckOK() || Save(false) != 0)) return;
            AddEvent(SheetCode, SheetNameNoCode, drv["SheetID"].ToString(), drv["SheetCode"].ToString(), post ? 2 : 3, "");
            drv["StatusID"] = post ? 1 : 0;
            drv["AuditorID"] = ClientSys.User.UserID;
            if (drv.Row.Table.Columns.Contains("AuditorName")) drv["AuditorName"] = ClientSys.User.UserName;
            if (post && drv.Row.Table.Columns.Contains("AccDate")) drv["AccDate"] = DateTime.Now;
            if (Save(false) == 2) ds.Tables[MainTableName].RejectChanges();
            RefreshStatus();
        }

        /// <summary>The sheet's event history (P001.M050.F001).</summary>
        void ViewEvent()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null || drv.Row.RowState == DataRowState.Added) return;
            Form f = SheetManage.CreateInstance("P001.DLL", "P001.M050.F001",
                new object[] { SheetCode, SheetNameNoCode, Convert.ToInt32(drv["SheetID"]), drv["SheetCode"].ToString() });
            if (f == null) return;
            f.MdiParent = ClientSys.User.ParentForm;
            f.Show();
        }

        /// <summary>Prints the current sheet (report ReportTemplateName, or R0xx.Mxxx.R + SheetCode).</summary>
        public override void Print()
        {
            DataRowView drv = bsMain.Current as DataRowView;
            if (drv == null) return;
            int status = DataSetChange();
            if (status == 1 || status == 2) return;
            string report = ReportTemplateName != "" ? ReportTemplateName : GetType().Namespace.Replace("P0", "R0") + ".R" + SheetCode;
            msgForm = new MessageBoxForm();
            msgForm.PrintEvents += () =>
            {
                if (msgForm._DialogResult == MyDialogResult.Cancel) return;
                DevPrint.PrintDevReport(msgForm._DialogResult.GetHashCode(), report, new object[] { ds, drv["SheetID"].ToString() });
                msgForm.Close();
            };
            msgForm.ShowDialog();
        }
        #endregion

        static void Set(DataRow r, string column, object value)
        {
            if (r.Table.Columns.Contains(column)) r[column] = value ?? DBNull.Value;
        }
    }
}
