using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace HX.PublicModule
{
    /// <summary>What a select editor or a bill's grid column looks up.</summary>
    public enum SelectPopupType
    {
        门店5, 导购员, 班次, 柜组,
        TextEdit_Goods, TextEdit_GoodsColor, TextEdit_Pos, TextEdit_Vip,
        StyleCode, ColorCode
    }

    /// <summary>
    /// A lookup: the rows of one kind (stores, guides, goods styles, colours, VIPs) whose columns
    /// carry the names of the screens' fields, found by what the user typed, and the binding
    /// source whose current row receives the picked values.
    /// </summary>
    public class SelectDataInfo
    {
        public SelectPopupType PopupType;
        /// <summary>Receives the picked values (its current row).</summary>
        public BindingSource BindingSource;
        /// <summary>The sheet header when BindingSource is the detail.</summary>
        public BindingSource ParentBindingSource;
        /// <summary>Extra row filter on the lookup rows.</summary>
        public string Filter = "";

        public SelectDataInfo(SelectPopupType type) { PopupType = type; }

        public SelectDataInfo(SelectPopupType type, BindingSource bs, BindingSource parent)
        {
            PopupType = type; BindingSource = bs; ParentBindingSource = parent;
        }

        public SelectDataInfo(SelectPopupType type, BindingSource bs, string filter)
        {
            PopupType = type; BindingSource = bs; Filter = filter ?? "";
        }

        // The query of each kind (no values in it; the rows are filtered here) and the columns
        // that what the user types is matched against.
        static readonly Dictionary<SelectPopupType, string[]> kinds = new Dictionary<SelectPopupType, string[]>
        {
            { SelectPopupType.门店5, new[] { "select PosID, PosCode, PosName, LocID from FOT_Pos where IsDeleted = 0 and IsClosed = 0", "PosCode,PosName" } },
            { SelectPopupType.TextEdit_Pos, new[] { "select PosID, PosCode, PosName, LocID from FOT_Pos where IsDeleted = 0 and IsClosed = 0", "PosCode,PosName" } },
            { SelectPopupType.导购员, new[] { "select ID GuideUserID, Code GuideUserCode, Name GuideUserName, PosID from FOT_PosGuide where IsDeleted = 0", "GuideUserCode,GuideUserName" } },
            { SelectPopupType.班次, new[] { "select TeamID, TeamCode, TeamName, PosID from FOT_PosTeam where IsDeleted = 0", "TeamCode,TeamName" } },
            { SelectPopupType.柜组, new[] { "select GoodsGroupID, GoodsGroupCode, GoodsGroupName, HelpCode from FGT_GoodsGroup where IsDeleted = 0", "HelpCode,GoodsGroupCode,GoodsGroupName" } },
            { SelectPopupType.TextEdit_Goods, new[] { GoodsSql, "HelpCode,GoodsGroupCode,GoodsGroupName" } },
            { SelectPopupType.StyleCode, new[] { GoodsSql, "HelpCode,GoodsGroupCode,GoodsGroupName" } },
            { SelectPopupType.TextEdit_GoodsColor, new[] { ColorSql, "ColorHelpCode,ColorCode,ColorName" } },
            { SelectPopupType.ColorCode, new[] { GoodsColorSql, "ColorHelpCode,ColorCode,ColorName" } },
            { SelectPopupType.TextEdit_Vip, new[] { "select VIPID, VIPCode VipCode, VIPName, Mobile from FCT_VIP", "VipCode,Mobile,VIPName" } },
        };
        const string GoodsSql = "select g.GoodsGroupID, g.GoodsGroupCode, g.GoodsGroupName, g.HelpCode, g.Unit, g.ColorGroupID, g.GSizeGID SizeGroupID, g.RelID, r.RelName, g.Price"
            + " from FGT_GoodsGroup g left join FOT_RelatedUnit r on r.RelID = g.RelID where g.IsDeleted = 0";
        const string ColorSql = "select ID ColorID, Code ColorCode, HelpCode ColorHelpCode, Name ColorName, ColorGroupID from FGD_GoodsColor where IsDeleted = 0";
        // A bill's colour column picks the goods of the style in that colour: its GoodsID and price.
        const string GoodsColorSql = "select c.ID ColorID, c.Code ColorCode, c.HelpCode ColorHelpCode, c.Name ColorName, c.ColorGroupID,"
            + " g.GoodsID, g.GoodsGroupID, g.Price from FGD_GoodsColor c join FGT_Goods g on g.ColorID = c.ID where c.IsDeleted = 0";

        public string[] SearchFields { get { return kinds[PopupType][1].Split(','); } }

        /// <summary>
        /// The rows whose search fields equal the input; if none, those that contain it. req holds
        /// values the rows must match (e.g. the PosID picked in another editor); the current header
        /// row's ColorGroupID narrows colours to the style's colour group, its GoodsGroupID the goods to the style's.
        /// </summary>
        public DataTable Find(string input, IDictionary req)
        {
            DataTable all = ClientSys.User.RemotingFactory.CreatePDataAccess()
                .DataSetLoad(ClientSys.User.HostName, PopupType.ToString(), kinds[PopupType][0]).Tables[0];
            List<string> cond = new List<string>();
            if (Filter != "") cond.Add(Filter);
            if (req != null)
                foreach (DictionaryEntry de in req)
                    if (all.Columns.Contains(de.Key.ToString()) && de.Value != null && de.Value.ToString() != "")
                        cond.Add(de.Key + " = '" + Quote(de.Value.ToString()) + "'");
            DataRowView cur = BindingSource == null ? null : BindingSource.Current as DataRowView;
            if ((PopupType == SelectPopupType.ColorCode || PopupType == SelectPopupType.TextEdit_GoodsColor) && cur != null
                && cur.Row.Table.Columns.Contains("ColorGroupID") && cur["ColorGroupID"] != DBNull.Value)
                cond.Add("ColorGroupID = " + Convert.ToInt32(cur["ColorGroupID"]));
            if (PopupType == SelectPopupType.ColorCode && cur != null && cur.Row.Table.Columns.Contains("GoodsGroupID") && cur["GoodsGroupID"] != DBNull.Value)
                cond.Add("GoodsGroupID = " + Convert.ToInt32(cur["GoodsGroupID"]));
            if (all.Columns.Contains("LocID") && PopupType == SelectPopupType.门店5 && !ClientSys.User.IsSys)
                cond.Add("LocID = '" + Quote(Convert.ToString(ClientSys.User.LocationID)) + "'");
            string where = string.Join(" and ", cond.ToArray());
            string text = Quote((input ?? "").Trim()).Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            foreach (string op in new[] { "=", "like" })
            {
                if (text == "") break;
                List<string> any = new List<string>();
                foreach (string f in SearchFields)
                    any.Add("Convert(" + f + ", 'System.String') " + (op == "=" ? "= '" + text + "'" : "like '%" + text + "%'"));
                DataRow[] rows = all.Select((where == "" ? "" : where + " and ") + "(" + string.Join(" or ", any.ToArray()) + ")");
                if (rows.Length > 0) return Copy(all, rows);
            }
            return text == "" ? (where == "" ? all : Copy(all, all.Select(where))) : all.Clone();
        }

        static DataTable Copy(DataTable schema, DataRow[] rows)
        {
            DataTable dt = schema.Clone();
            foreach (DataRow r in rows) dt.ImportRow(r);
            return dt;
        }

        static string Quote(string s) { return s.Replace("'", "''"); }

        /// <summary>The row the user picks: the only match, or one chosen from a list; null when none.</summary>
        public DataRow Pick(string input, IDictionary req)
        {
            DataTable dt = Find(input, req);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("没有找到“" + input + "”！", "系统提示");
                return null;
            }
            if (dt.Rows.Count == 1) return dt.Rows[0];
            using (Form f = new Form { Text = "选择", StartPosition = FormStartPosition.CenterParent, Width = 480, Height = 360 })
            {
                DataGridView g = new DataGridView
                {
                    Dock = DockStyle.Fill, DataSource = dt, ReadOnly = true, AllowUserToAddRows = false,
                    SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
                };
                g.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) f.DialogResult = DialogResult.OK; };
                g.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; f.DialogResult = DialogResult.OK; } };
                f.Controls.Add(g);
                if (f.ShowDialog() != DialogResult.OK || g.CurrentRow == null) return null;
                return ((DataRowView)g.CurrentRow.DataBoundItem).Row;
            }
        }

        /// <summary>Writes the picked row's columns into the same-named columns of the target row.</summary>
        public static void CopyTo(DataRow from, DataRow to)
        {
            foreach (DataColumn c in from.Table.Columns)
                if (to.Table.Columns.Contains(c.ColumnName) && !to.Table.Columns[c.ColumnName].ReadOnly
                    && !Equals(to[c.ColumnName], from[c]))
                    to[c.ColumnName] = from[c] ?? DBNull.Value;
        }

        /// <summary>The picked row as column name → value.</summary>
        public static void Fill(Hashtable list, DataRow row)
        {
            list.Clear();
            if (row == null) return;
            foreach (DataColumn c in row.Table.Columns) list[c.ColumnName] = row[c];
        }
    }
}
