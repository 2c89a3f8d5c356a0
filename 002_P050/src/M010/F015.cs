using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace P050.M010
{
    /// <summary>
    /// 修改销售日期: the date the following sheets are made on; the new date comes back as DT with
    /// DialogResult.OK.
    /// </summary>
    public class F015 : XtraForm
    {
        public DateTime DT;
        readonly DateEdit deDate = new DateEdit();

        public F015(DateTime nowDate)
        {
            DT = nowDate;
            SaleDialog.Frame(this, "修改销售日期", 320, 86);
            SaleDialog.Row(this, "销售日期：", deDate, 12, 12, 160);
            deDate.DateTime = nowDate.Date;
            SaleDialog.Buttons(this, () =>
            {
                if (deDate.EditValue == null || deDate.Text == "")
                {
                    MessageBox.Show("请输入销售日期！", "系统提示");
                    return;
                }
                DT = deDate.DateTime.Date;
                DialogResult = DialogResult.OK;
            });
        }
    }
}
