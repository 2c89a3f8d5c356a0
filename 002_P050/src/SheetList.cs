using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FormBase = HX.PublicModule.FormBase;

namespace P050
{
    /// <summary>
    /// 单据列表 (50041, 50061, 50091): the sheets of the calling screen's header table (the table
    /// its bsMain shows) made at this store between two dates. 确定 (or a double click) loads the
    /// chosen sheet into the screen's ds, by the screen's own ReadHeader (each caller has one), and moves
    /// bsMain to it.
    /// </summary>
    public class SheetList : XtraForm
    {
        readonly DataSet ds;
        readonly BindingSource bsMain;
        readonly DataTable list = new DataTable("SheetList");
        readonly DateEdit deBegin = new DateEdit { Left = 70, Top = 8, Width = 120 };
        readonly DateEdit deEnd = new DateEdit { Left = 260, Top = 8, Width = 120 };
        readonly GridControl gc = new GridControl { Dock = DockStyle.Fill };
        readonly GridView gv = new GridView();

        public SheetList(DataSet ds, BindingSource bsMain)
        {
            this.ds = ds;
            this.bsMain = bsMain;
            Text = "单据列表";
            Width = 760;
            Height = 460;
            StartPosition = FormStartPosition.CenterScreen;
            // Both dates start at the user's DDate, so the first list holds that one day's sheets.
            deBegin.EditValue = ClientSys.User.DDate;
            deEnd.EditValue = ClientSys.User.DDate;
            SimpleButton search = new SimpleButton { Text = "查询", Left = 400, Top = 6, Width = 75 };
            SimpleButton ok = new SimpleButton { Text = "确定", Left = 485, Top = 6, Width = 75 };
            // Each query replaces the list. The chosen sheet is only loaded by 确定 or a double
            // click.
            search.Click += (s, e) => Query();
            ok.Click += (s, e) => OpenSheet();
            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 38 };
            top.Controls.AddRange(new Control[] { new LabelControl { Text = "起始日期：", Left = 8, Top = 12 }, deBegin,
                new LabelControl { Text = "截止日期：", Left = 198, Top = 12 }, deEnd, search, ok });

            gc.MainView = gv;
            gv.GridControl = gc;
            gv.OptionsBehavior.Editable = false;
            string[][] columns = { new[] { "SheetCode", "编号" }, new[] { "SheetDate", "日期" }, new[] { "StatusID", "状态" },
                new[] { "BeginDate", "开始日期" }, new[] { "EndDate", "截止日期" }, new[] { "MakerName", "制单人" }, new[] { "Remark", "备注" } };
            foreach (string[] c in columns)
                gv.Columns.Add(new GridColumn { FieldName = c[0], Caption = c[1], Visible = true, VisibleIndex = gv.Columns.Count });
            gc.DataSource = list;
            gv.DoubleClick += (s, e) => OpenSheet();
            Controls.Add(gc);
            Controls.Add(top);
            Query();
        }

        /// <summary>The header table's sheets of this store dated from 起始日期 to 截止日期.</summary>
        public void Query()
        {
            // The table name comes from bsMain.DataMember, so the bound member must be the real
            // header table name. Rows are limited to this store's location, newest first.
            string sql = "select s.SheetID, s.SheetCode, s.SheetDate, s.StatusID, s.BeginDate, s.EndDate, s.Remark, Maker.UserName MakerName"
                + " from " + bsMain.DataMember + " s left join FOT_User Maker on Maker.UserID = s.MakerID"
                + " where s.SheetLocID = @LocID and s.SheetDate >= @Begin and s.SheetDate < @End order by s.SheetID desc";
            Hashtable p = new Hashtable();
            p["@LocID"] = ClientSys.User.LocationID;
            p["@Begin"] = Convert.ToDateTime(deBegin.EditValue).Date;
            // The end bound is exclusive and one day later, so the whole end day counts. For begin
            // = end = 5 May, this gives 5 May 00:00 <= SheetDate < 6 May 00:00.
            p["@End"] = Convert.ToDateTime(deEnd.EditValue).Date.AddDays(1);
            list.Clear();
            list.Merge(ClientSys.User.RemotingFactory.CreatePDataAccess().DataSetLoad(ClientSys.User.HostName, list.TableName, sql, p).Tables[0]);
        }

        /// <summary>Loads the chosen sheet into the screen's ds, makes it bsMain's current sheet and closes.</summary>
        public void OpenSheet()
        {
            DataRow picked = gv.GetDataRow(gv.FocusedRowHandle);
            // GetDataRow gives null when no grid row is focused, for example on an empty list.
            if (picked == null) return;
            string sheetID = picked["SheetID"].ToString();
            Form owner = null;
            foreach (Form f in Application.OpenForms)
                if (f is FormBase && ((FormBase)f).ds == ds) owner = f;
            // ReadHeader(string) is looked up on the owner's own type, public or not. With no
            // owner or no such method, nothing is loaded.
            MethodInfo read = owner == null ? null : owner.GetType().GetMethod("ReadHeader",
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(string) }, null);
            if (read != null) read.Invoke(owner, new object[] { sheetID });
            int pos = bsMain.Find("SheetID", Convert.ToInt32(sheetID));
            // If the sheet was not found, bsMain keeps its position, but the dialog still closes
            // with OK.
            if (pos >= 0) bsMain.Position = pos;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
