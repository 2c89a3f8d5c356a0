/*
 * Shows a small always-on-top dialog that waits for a payment code to be scanned or typed into the
 * text box. The caller reads BarCode after the dialog returns OK. F030_Load starts a one-shot
 * 60-second timer. Enter stores the text and returns OK. Escape, the cancel button and the timer
 * each end the dialog, and every exit path stops the timer first.
 */
namespace P050.M010
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;

    public class F030 : XtraForm
    {
        private IContainer components = null;
        private Timer timer;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private LabelControl lbTip;
        private SimpleButton btnCancel;
        private TextEdit teBarCode;
        /// <summary>
        /// Starts empty, and timer_Tick treats an empty value as "nothing scanned yet".
        /// </summary>
        private string barCode = "";

        public F030(string type)
        {
            this.InitializeComponent();
            // The scan prompt is built from the caller's payment type and shown in both the title
            // bar and the label.
            this.Text = this.lbTip.Text = "请扫" + type + "付款码...";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Stopping before setting DialogResult keeps a pending tick from showing the timeout
            // box after cancel.
            this.timer.Stop();
            base.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void F030_Load(object sender, EventArgs e)
        {
            this.timer = new Timer();
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 0xea60 ms is 60000 ms, so the scan is timed out after 60 seconds.
            this.timer.Interval = 0xea60;
            this.timer.Start();
            // Focus goes to the text box so keystrokes from the scanner land there without a
            // click.
            this.teBarCode.Focus();
        }

        private void InitializeComponent()
        {
            this.marqueeProgressBarControl1 = new MarqueeProgressBarControl();
            this.lbTip = new LabelControl();
            this.btnCancel = new SimpleButton();
            this.teBarCode = new TextEdit();
            this.marqueeProgressBarControl1.Properties.BeginInit();
            this.teBarCode.Properties.BeginInit();
            base.SuspendLayout();
            this.marqueeProgressBarControl1.Dock = DockStyle.Bottom;
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new Point(0, 0x34);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new Size(0x216, 50);
            this.marqueeProgressBarControl1.TabIndex = 0;
            this.lbTip.Anchor = AnchorStyles.Top;
            this.lbTip.Appearance.Font = new Font("Tahoma", 16f);
            this.lbTip.Appearance.Options.UseFont = true;
            this.lbTip.Location = new Point(8, 12);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new Size(0x7e, 0x19);
            this.lbTip.TabIndex = 11;
            this.lbTip.Text = "请扫付款条码";
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x1bf, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.teBarCode.Location = new Point(0xd1, 10);
            this.teBarCode.Name = "teBarCode";
            this.teBarCode.Properties.Appearance.Font = new Font("Tahoma", 18f);
            this.teBarCode.Properties.Appearance.Options.UseFont = true;
            this.teBarCode.Size = new Size(0xd7, 0x23);
            this.teBarCode.TabIndex = 1;
            this.teBarCode.KeyDown += new KeyEventHandler(this.teBarCode_KeyDown);
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x216, 0x66);
            base.ControlBox = false;
            base.Controls.Add(this.teBarCode);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.lbTip);
            base.Controls.Add(this.marqueeProgressBarControl1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "F030";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TopMost = true;
            base.Load += new EventHandler(this.F030_Load);
            this.marqueeProgressBarControl1.Properties.EndInit();
            this.teBarCode.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void teBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.timer.Stop();
                base.Close();
            }
            else if (e.KeyCode == Keys.Return)
            {
                // The text is taken as-is on Enter, so an empty box still returns OK with an empty
                // BarCode.
                this.BarCode = this.teBarCode.Text;
                this.timer.Stop();
                base.DialogResult = DialogResult.OK;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped at once so the timeout fires only once.
            this.timer.Stop();
            if (this.BarCode == "")
            {
                MessageBox.Show("扫码超时！", "超时", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                base.DialogResult = DialogResult.Cancel;
            }
        }

        public string BarCode
        {
            get
            {
                return this.barCode;
            }
            set
            {
                this.barCode = value;
            }
        }
    }
}
