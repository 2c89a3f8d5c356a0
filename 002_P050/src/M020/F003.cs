/*
 * Lists ten promotion types as radio buttons and returns the chosen one's number in Mode with
 * DialogResult.OK. Double clicking a type and pressing 确定 both go through Choose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace P050.M020
{
    /// <summary>
    /// 新增促销方案: the plan type of a new promotion plan. Mode is the chosen type (the ModeID of
    /// BRT_PromotionSheet, 1–10 as the list's type column shows them) after 确定, 0 after 取消.
    /// </summary>
    public class F003 : XtraForm
    {
        /// <summary>
        /// Mode is the array index plus one, so 满减 at index 7 gives Mode 8.
        /// </summary>
        static readonly string[] Modes = { "单款打折", "买2款优惠", "返现", "电子优惠券", "买赠", "捆绑", "买几件打几折", "满减", "消费返充值", "线下优惠券" };
        /// <summary>
        /// The panel holds only the radio buttons, which Choose depends on when it casts each
        /// control.
        /// </summary>
        readonly FlowLayoutPanel choices = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(20, 12, 0, 0) };

        /// <summary>
        /// Mode keeps its default of 0 unless Choose runs, so a cancelled dialog reports 0.
        /// </summary>
        public int Mode { get; private set; }

        public F003()
        {
            for (int i = 0; i < Modes.Length; i++)
            {
                // The first type starts checked, so pressing 确定 without a click still gives Mode
                // 1.
                RadioButton rb = new RadioButton { Text = Modes[i], Tag = i + 1, AutoSize = true, Checked = i == 0 };
                rb.DoubleClick += delegate { Choose(); };
                choices.Controls.Add(rb);
            }
            SimpleButton btnOK = new SimpleButton { Text = "确定", Size = new Size(75, 23), Location = new Point(50, 8) };
            SimpleButton btnCancel = new SimpleButton { Text = "取消", DialogResult = DialogResult.Cancel, Size = new Size(75, 23), Location = new Point(140, 8) };
            btnOK.Click += delegate { Choose(); };
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            bottom.Controls.Add(btnOK);
            bottom.Controls.Add(btnCancel);
            Controls.Add(choices);
            Controls.Add(bottom);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 330);
            Text = "选择促销方式";
        }

        private void Choose()
        {
            // Radio buttons in one panel uncheck each other, so at most one matches and sets Mode.
            foreach (RadioButton rb in choices.Controls)
                if (rb.Checked) Mode = (int)rb.Tag;
            DialogResult = DialogResult.OK;
        }
    }
}
