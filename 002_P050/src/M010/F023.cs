using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace P050.M010
{
    /// <summary>
    /// 商品定位: asks for a goods code or bar code to find on a posted sheet; it comes back as
    /// GCodeCode with DialogResult.Yes.
    /// </summary>
    public class F023 : XtraForm
    {
        public string GCodeCode = "";
        readonly TextEdit txtCode = new TextEdit();

        public F023()
        {
            SaleDialog.Frame(this, "商品定位", 340, 86);
            SaleDialog.Row(this, "商品代码：", txtCode, 12);
            SaleDialog.Buttons(this, () =>
            {
                if (txtCode.Text.Trim() == "") { txtCode.Focus(); return; }
                GCodeCode = txtCode.Text.Trim();
                DialogResult = DialogResult.Yes;
            });
        }
    }
}
