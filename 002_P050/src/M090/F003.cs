using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace P050.M090
{
    /// <summary>
    /// 添加新价格: the price intervals of the open sheet, edited in place through the sheet form's
    /// binding sources (bsBig over BRT_PromotionRetailSheet_BigInterval, bsSmall over the small
    /// intervals of the current big one), and on 确定 the new retail prices they give.
    /// A big interval takes the goods whose retail price is in [BeginValue, EndValue) and sets
    /// their new price to Price × Value (a rate); a small interval of it then replaces a discounted
    /// price in its own [BeginValue, EndValue) by its Value (a price point). Goods outside every
    /// big interval keep their new price. Only an active sheet (StatusID 0) is edited.
    /// </summary>
    public class F003 : XtraForm
    {
        const string Big = "BRT_PromotionRetailSheet_BigInterval", Small = "BRT_PromotionRetailSheet_SmallInterval";
        readonly DataSet ds;
        readonly BindingSource bsBig, bsSmall;
        readonly DataRowView head;
        readonly GridView gvBig = new GridView(), gvSmall = new GridView();

        public F003(DataSet ds, BindingSource bsBig, BindingSource bsSmall)
        {
            this.ds = ds;
            this.bsBig = bsBig;
            this.bsSmall = bsSmall;
            head = (bsBig.DataSource as BindingSource)?.Current as DataRowView;
            bool edit = head != null && Convert.ToInt32(head["StatusID"]) == (int)PublicDefineEnum.Status.Hold;

            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            layout.Controls.Add(Section("大区间：零售价在 [起始值, 截止值) 内的商品按折扣率打折", bsBig, gvBig, "折扣率", AddBig, DeleteBig, edit), 0, 0);
            layout.Controls.Add(Section("小区间：折后价在 [起始值, 截止值) 内的改为新零售价", bsSmall, gvSmall, "新零售价", AddSmall, DeleteSmall, edit), 0, 1);
            SimpleButton btnOK = new SimpleButton { Text = "确定", Enabled = edit, Size = new Size(75, 23), Location = new Point(360, 8) };
            SimpleButton btnCancel = new SimpleButton { Text = "取消", DialogResult = DialogResult.Cancel, Size = new Size(75, 23), Location = new Point(450, 8) };
            btnOK.Click += btnOK_Click;
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            bottom.Controls.Add(btnOK);
            bottom.Controls.Add(btnCancel);
            Controls.Add(layout);
            Controls.Add(bottom);
            CancelButton = btnCancel;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(540, 460);
            Text = "添加新价格";
        }

        private Control Section(string caption, BindingSource bs, GridView gv, string valueCaption, Action add, Action delete, bool edit)
        {
            GridControl gc = new GridControl { Dock = DockStyle.Fill };
            gv.GridControl = gc;
            gv.OptionsView.ShowGroupPanel = false;
            gv.OptionsBehavior.Editable = edit;
            GridColumn order = new GridColumn { FieldName = "ShowOrder", Caption = "序号", VisibleIndex = 0, Width = 50 };
            order.OptionsColumn.AllowEdit = false;
            gv.Columns.AddRange(new GridColumn[] { order,
                new GridColumn { FieldName = "BeginValue", Caption = "起始值", VisibleIndex = 1, Width = 120 },
                new GridColumn { FieldName = "EndValue", Caption = "截止值", VisibleIndex = 2, Width = 120 },
                new GridColumn { FieldName = "Value", Caption = valueCaption, VisibleIndex = 3, Width = 120 } });
            gc.DataSource = bs;
            SimpleButton btnAdd = new SimpleButton { Text = "新增", Enabled = edit, Size = new Size(60, 23), Location = new Point(400, 4) };
            SimpleButton btnDelete = new SimpleButton { Text = "删除", Enabled = edit, Size = new Size(60, 23), Location = new Point(464, 4) };
            btnAdd.Click += delegate { add(); };
            btnDelete.Click += delegate { delete(); };
            Panel top = new Panel { Dock = DockStyle.Top, Height = 30 };
            top.Controls.Add(new LabelControl { Text = caption, Location = new Point(2, 8), AutoSize = true });
            top.Controls.Add(btnAdd);
            top.Controls.Add(btnDelete);
            Panel section = new Panel { Dock = DockStyle.Fill };
            section.Controls.Add(gc);
            section.Controls.Add(top);
            return section;
        }

        /// <summary>One past the largest value of the column among the rows that match the filter, 1 for the first.</summary>
        private int Next(string table, string column, string filter)
        {
            object max = ds.Tables[table].Compute("max(" + column + ")", filter);
            return max == DBNull.Value ? 1 : Convert.ToInt32(max) + 1;
        }

        private string SheetFilter => "SheetID=" + head["SheetID"];

        /// <summary>A new big interval starts where the last one ends.</summary>
        private void AddBig()
        {
            gvBig.CloseEditor();
            bsBig.EndEdit();
            object end = ds.Tables[Big].Compute("max(EndValue)", SheetFilter);
            AddRow(Big, bsBig, -1, end, SheetFilter);
        }

        /// <summary>A new small interval of the current big one starts where its last one ends.</summary>
        private void AddSmall()
        {
            gvBig.CloseEditor();
            gvSmall.CloseEditor();
            bsBig.EndEdit();
            bsSmall.EndEdit();
            DataRowView big = bsBig.Current as DataRowView;
            if (big == null)
            {
                MessageBox.Show("请先新增大区间", "提示");
                return;
            }
            string siblings = SheetFilter + " and BigDetailID=" + big["DetailID"];
            AddRow(Small, bsSmall, big["DetailID"], ds.Tables[Small].Compute("max(EndValue)", siblings), siblings);
        }

        /// <summary>
        /// Adds the row to the table (not through the binding source's AddNew, whose pending row
        /// stays uncommitted when it is not the current one) and makes it current.
        /// </summary>
        private void AddRow(string table, BindingSource bs, object bigDetailID, object begin, string siblings)
        {
            DataTable t = ds.Tables[table];
            DataRow row = t.NewRow();
            row["SheetID"] = head["SheetID"];
            if (t.Columns.Contains("BigDetailID")) row["BigDetailID"] = bigDetailID;
            row["DetailID"] = Next(table, "DetailID", SheetFilter);
            row["ShowOrder"] = Next(table, "ShowOrder", siblings);
            row["BeginValue"] = begin == DBNull.Value ? 0m : begin;
            t.Rows.Add(row);
            for (int i = 0; i < bs.Count; i++)
                if (((DataRowView)bs[i]).Row == row) bs.Position = i;
        }

        /// <summary>A big interval goes with its small intervals.</summary>
        private void DeleteBig()
        {
            DataRowView big = bsBig.Current as DataRowView;
            if (big == null || MessageBox.Show("确认删除此行吗？", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            foreach (DataRow small in ds.Tables[Small].Select(SheetFilter + " and BigDetailID=" + big["DetailID"]))
                small.Delete();
            big.Delete();
        }

        private void DeleteSmall()
        {
            DataRowView small = bsSmall.Current as DataRowView;
            if (small != null && MessageBox.Show("确认删除此行吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                small.Delete();
        }

        private DataRow[] Smalls(DataRow big) => ds.Tables[Small].Select(SheetFilter + " and BigDetailID=" + big["DetailID"], "BeginValue");

        private static DataRow Find(DataRow[] intervals, decimal value)
        {
            foreach (DataRow r in intervals)
                if ((decimal)r["BeginValue"] <= value && value < (decimal)r["EndValue"]) return r;
            return null;
        }

        /// <summary>Every interval is filled in, begins below its end, has a value above zero and overlaps no other (rows in BeginValue order).</summary>
        private static bool Check(DataRow[] rows, string name)
        {
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow r = rows[i];
                string error = null;
                if (r["BeginValue"] == DBNull.Value || r["EndValue"] == DBNull.Value || r["Value"] == DBNull.Value)
                    error = "的起始值、截止值和取值都不能为空";
                else if ((decimal)r["BeginValue"] >= (decimal)r["EndValue"])
                    error = "的起始值必须小于截止值";
                else if ((decimal)r["Value"] <= 0)
                    error = "的取值必须大于零";
                else if (i > 0 && (decimal)r["BeginValue"] < (decimal)rows[i - 1]["EndValue"])
                    error = "不能重叠";
                if (error != null)
                {
                    MessageBox.Show(name + (r["ShowOrder"] == DBNull.Value ? "" : " " + r["ShowOrder"]) + error, "提示");
                    return false;
                }
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            gvBig.CloseEditor();
            gvSmall.CloseEditor();
            bsBig.EndEdit();
            bsSmall.EndEdit();
            DataRow[] bigs = ds.Tables[Big].Select(SheetFilter, "BeginValue");
            if (!Check(bigs, "大区间")) return;
            foreach (DataRow big in bigs)
                if (!Check(Smalls(big), "小区间")) return;
            foreach (DataRow detail in ds.Tables["BRT_PromotionRetailDetail"].Select(SheetFilter))
            {
                if (detail["Price"] == DBNull.Value) continue;
                decimal price = (decimal)detail["Price"];
                DataRow big = Find(bigs, price);
                if (big == null) continue;
                decimal newPrice = Math.Round(price * (decimal)big["Value"], 2, MidpointRounding.AwayFromZero);
                DataRow small = Find(Smalls(big), newPrice);
                detail["NewPrice"] = small == null ? newPrice : Math.Round((decimal)small["Value"], 2, MidpointRounding.AwayFromZero);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
