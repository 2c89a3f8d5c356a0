using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace P050.M010
{
    /// <summary>
    /// 选择会员卡: the member cards that a code, phone or help code matched; the chosen card comes
    /// back as SelectRow with DialogResult.OK.
    /// </summary>
    public class F028 : XtraForm
    {
        public DataRow SelectRow = null;
        readonly BindingSource bs = new BindingSource();

        public F028(DataSet dsCard)
        {
            bs.DataSource = dsCard.Tables[0];
            SaleDialog.Frame(this, "选择会员卡", 620, 320);
            SaleDialog.Buttons(this, Pick);
            SaleDialog.Grid(this, bs, Pick, "CardCode:卡号", "CardName:卡类型", "VIPCode:会员编号", "VIPName:会员姓名",
                "Sex:性别", "Point:积分");
        }

        void Pick()
        {
            DataRowView r = bs.Current as DataRowView;
            if (r == null) return;
            SelectRow = r.Row;
            DialogResult = DialogResult.OK;
        }
    }
}
