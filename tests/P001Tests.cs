using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using P001.M010;
using Xunit;

namespace Tests
{
    /// <summary>The search pop-ups of P001.M010 as the screens use them.</summary>
    [Collection("Session")]
    public class P001Tests
    {
        /// <summary>
        /// A goods search pop-up set up as a query panel sets one (fields, kind, display member, a
        /// bound row): the typed code lists the seeded goods, OK picks it, and its id comes back in
        /// ValueList and in the bound row, its name in the editor.
        /// </summary>
        [Fact]
        public void GoodsSearchFindsTheGoodsByCodeAndHandsBackItsId()
        {
            Session.LoginCashier();
            DataTable header = new DataTable("Header");
            header.Columns.Add("GoodsID", typeof(int));
            header.Columns.Add("GoodsName", typeof(string));
            header.Rows.Add(-1, "");
            BindingSource bs = new BindingSource { DataSource = header };

            using (Form form = new Form())
            {
                PopupContainerEditSearchBase pceb_Goods = new PopupContainerEditSearchBase();
                pceb_Goods.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
                pceb_Goods.Properties.CloseOnOuterMouseClick = false;
                pceb_Goods.DataSource = bs;
                pceb_Goods.DisplayMember = "GoodsName";
                pceb_Goods.FieldsList = new Fields[] { new Fields("GoodsID", "GoodsID"), new Fields("GoodsCode", "GoodsCode"), new Fields("GoodsName", "GoodsName") };
                pceb_Goods.PopupTypeStyle = PopupType.Goods;
                form.Controls.Add(pceb_Goods);
                form.Show();
                Application.DoEvents();

                pceb_Goods.EditValue = "T00101";
                pceb_Goods.PerformClick(pceb_Goods.Properties.Buttons[0]);
                Application.DoEvents();
                Assert.True(pceb_Goods.IsPopupOpen);
                Control panel = pceb_Goods.Properties.PopupControl;
                DataGridView list = panel.Controls.OfType<DataGridView>().Single();
                DataTable found = (DataTable)list.DataSource;
                Assert.Equal(new[] { "T00101" }, found.Rows.Cast<DataRow>().Select(r => r["GoodsCode"].ToString()).ToArray());

                Button ok = panel.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == "确定");
                ok.PerformClick();
                Application.DoEvents();

                Assert.False(pceb_Goods.IsPopupOpen);
                Assert.Equal(1, Convert.ToInt32(pceb_Goods.ValueList["GoodsID"]));
                Assert.Equal("T00101", pceb_Goods.ValueList["GoodsCode"]);
                Assert.Equal("圆领T恤 黑色", pceb_Goods.EditValue);
                Assert.Equal(1, header.Rows[0]["GoodsID"]);
                Assert.Equal("圆领T恤 黑色", header.Rows[0]["GoodsName"]);
            }
        }
    }
}
