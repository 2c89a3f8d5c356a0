using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace P050.M010
{
    /// <summary>
    /// 选择商品: the goods that a typed code matched (colours and sizes of a style); the chosen row
    /// becomes bs.Current and the dialog closes with OK.
    /// </summary>
    public class F004 : XtraForm
    {
        readonly BindingSource bs;

        public F004(BindingSource bs)
        {
            this.bs = bs;
            SaleDialog.Frame(this, "选择商品", 680, 360);
            SaleDialog.Buttons(this, Pick);
            SaleDialog.Grid(this, bs, Pick, "GCodeCode:商品代码", "GoodsCode:款号", "GoodsName:商品名称", "Color:颜色",
                "GSName:尺码", "Price:单价", "BalQuantity:库存量", "Quantity:可用量");
        }

        void Pick()
        {
            if (bs.Current != null) DialogResult = DialogResult.OK;
        }
    }
}
