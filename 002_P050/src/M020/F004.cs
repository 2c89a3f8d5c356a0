using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace P050.M020
{
    /// <summary>
    /// 更新结束日期: the new end date of a promotion plan. It starts at the business date
    /// (User.DDate) and refuses an empty date or one before the business date, so a plan is never
    /// ended in the past. EndDate is the date (without time) after 确定 (DialogResult OK).
    /// </summary>
    public class F004 : XtraForm
    {
        private readonly DateEdit deEndDate = new DateEdit { Location = new Point(90, 20), Size = new Size(150, 21) };
        private readonly SimpleButton btnOK = new SimpleButton { Text = "确定", Size = new Size(75, 23), Location = new Point(60, 60) };

        public DateTime EndDate { get; private set; }

        public F004()
        {
            deEndDate.EditValue = ClientSys.User.DDate.Date;
            SimpleButton btnCancel = new SimpleButton { Text = "取消", DialogResult = DialogResult.Cancel, Size = new Size(75, 23), Location = new Point(150, 60) };
            btnOK.Click += btnOK_Click;
            Controls.Add(new LabelControl { Text = "结束日期：", Location = new Point(20, 23), AutoSize = true });
            Controls.Add(deEndDate);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(270, 100);
            Text = "更新结束日期";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!(deEndDate.EditValue is DateTime))
            {
                MessageBox.Show("请输入结束日期", "提示");
                return;
            }
            DateTime date = ((DateTime)deEndDate.EditValue).Date;
            if (date < ClientSys.User.DDate.Date)
            {
                MessageBox.Show("结束日期不能早于当前营业日期" + ClientSys.User.DDate.ToString("yyyy-MM-dd"), "提示");
                return;
            }
            EndDate = date;
            DialogResult = DialogResult.OK;
        }
    }
}
