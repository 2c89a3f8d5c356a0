/*
 * Lists the payments of an original sale, one label per row, and asks whether to refund the same
 * way. The result has three outcomes: OK for a refund by the original payments, No from the cancel
 * button for the manual return path described in label1, and Cancel for any other close. When
 * mustReturn is true the cancel button is disabled, so only OK or closing the window is left.
 */
namespace P050.M010
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;

    public class F034 : XtraForm
    {
        private IContainer components = null;
        /// <summary>
        /// Each row must have PaymentID, PaymentName and a decimal PayAmount, because F034_Load
        /// reads them by name.
        /// </summary>
        public DataRow[] _drs = null;
        private SimpleButton btnOK;
        private SimpleButton btnClear;
        private Panel panel1;
        private Label label1;
        private Label label2;

        public F034(DataRow[] drs, bool mustReturn)
        {
            this.InitializeComponent();
            this._drs = drs;
            this.btnClear.Enabled = !mustReturn;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // This overrides the Cancel result set on the button, so the caller can tell "manual
            // return" apart from closing the window.
            base.DialogResult = DialogResult.No;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
        }

        private void gv_VCCardValue_DoubleClick(object sender, EventArgs e)
        {
            this.btnOK_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void F034_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Anything other than OK or No is normalised to Cancel.
            if ((base.DialogResult != DialogResult.OK) && (base.DialogResult != DialogResult.No))
            {
                base.DialogResult = DialogResult.Cancel;
            }
        }

        private void F034_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < this._drs.Length; i++)
            {
                // Row i is placed at y = 30*i + 10, so the third row (i = 2) sits at y = 70. The
                // amount is cast to decimal and shown with two decimals, so 12.5 shows as "12.50".
                LabelControl control = new LabelControl {
                    Name = "label" + this._drs[i]["PaymentID"].ToString(),
                    Location = new Point(30, (30 * i) + 10),
                    Appearance = { Font = new Font("Tahoma", 12f) },
                    TabIndex = i,
                    Text = this._drs[i]["PaymentName"].ToString() + "：" + ((decimal) this._drs[i]["PayAmount"]).ToString("f2")
                };
                this.panel1.Controls.Add(control);
            }
        }

        private void InitializeComponent()
        {
            this.btnOK = new SimpleButton();
            this.btnClear = new SimpleButton();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            base.SuspendLayout();
            this.btnOK.Location = new Point(0x9e, 290);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnClear.DialogResult = DialogResult.Cancel;
            this.btnClear.Location = new Point(0x110, 290);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "取消";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.panel1.Anchor = AnchorStyles.None;
            this.panel1.BackColor = Color.GhostWhite;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Location = new Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0x1d8, 0xf2);
            this.panel1.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Tahoma", 8f);
            this.label1.Location = new Point(0x57, 0x10c);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x143, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "“确定”将直接按原单退款过账！“取消”将执行手动退货逻辑！";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 12f);
            this.label2.Location = new Point(0x3a, 0x107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x29, 0x13);
            this.label2.TabIndex = 4;
            this.label2.Text = "注：";
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnClear;
            base.ClientSize = new System.Drawing.Size(0x1f0, 0x149);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.btnClear);
            base.Controls.Add(this.btnOK);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "F034";
            this.RightToLeft = RightToLeft.No;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "原单退款方式";
            base.FormClosed += new FormClosedEventHandler(this.F034_FormClosed);
            base.Load += new EventHandler(this.F034_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
