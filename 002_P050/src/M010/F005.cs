/*
 * Collects the payments for one sale or return against a due amount the caller sets in the public
 * fields before showing the dialog. The constructor copies the POS's payment methods into dt, adds
 * working columns and binds a sorted view of dt to the grid. Enter goes either to Apply, which
 * writes an amount on the focused method, or to Settle, which splits change and points over the
 * rows. MoveToDefault refreshes the totals after each change. The caller reads the signed rows
 * from dsPayment.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace P050.M010
{
    /// <summary>
    /// 付款: the POS's payment methods against the amount due. The cashier picks a method (arrow
    /// keys), types its amount and Enter; a value card asks for the card (F026), a coupon payment
    /// (type 10) takes the coupons' value (F031). Enter on an empty amount settles: the payments
    /// must cover the amount, only change-giving methods (IsChange) may pay over it and give the
    /// change back. The rows come back in dsPayment.Tables["PosPayment"] with DialogResult.Yes;
    /// for a return (bst) every amount is negative.
    /// </summary>
    public class F005 : XtraForm
    {
        /// <summary>
        /// Read only in OnLoad for a return; its absolute value is preset on the coupon method.
        /// </summary>
        public decimal OldCouponPay = 0;
        public bool bst = false;
        /// <summary>
        /// The amount is compared against payments that are never negative; the minus sign for a
        /// return is applied only in Settle.
        /// </summary>
        public decimal amount = 0, discamount = 0, vippoint = 0;
        /// <summary>
        /// Points are granted only when cardid &gt; 0 and cardtypeid matches a CardRule row.
        /// </summary>
        public int cardid = -1, cardtypeid = -1, sheetID = -1;
        public string paraAmountTag = "A", paraAmountValue = "2";
        /// <summary>
        /// dt is added here, so after DialogResult.Yes the caller finds the settled rows in this
        /// set.
        /// </summary>
        public DataSet dsPayment = new DataSet();
        readonly DataSet dsCommon;
        readonly DataTable dt;
        readonly BindingSource bs = new BindingSource();
        readonly TextEdit txtAmount = new TextEdit();
        readonly LabelControl lbDue = new LabelControl { Location = new Point(12, 10), AutoSize = true, Font = new Font("Tahoma", 12f) };
        readonly LabelControl lbPaid = new LabelControl { Location = new Point(12, 36), AutoSize = true, Font = new Font("Tahoma", 12f) };

        public F005(DataSet dsCommon, DataTable dtPay)
        {
            this.dsCommon = dsCommon;
            // A copy, so edits never touch the method table held in dsCommon.
            dt = dsCommon.Tables["PosPayment"].Copy();
            foreach (string c in new[] { "PayAmount", "CurrencyAmount", "NoChangeAmount", "ChangeAmount", "Points" })
                dt.Columns.Add(c, typeof(decimal)).DefaultValue = 0m;
            foreach (string c in new[] { "Remark", "VCSerialNum", "CardNum", "Param1", "Param2" })
                dt.Columns.Add(c, typeof(string)).DefaultValue = "";
            // Column defaults fill only new rows, so the copied rows are filled by hand. Left as
            // DBNull, PayAmount would make the Convert.ToDecimal calls in Apply and Settle throw.
            foreach (DataRow r in dt.Rows)
                foreach (DataColumn c in dt.Columns)
                    if (r[c] == DBNull.Value && c.DefaultValue != DBNull.Value) r[c] = c.DefaultValue;
            dsPayment.Tables.Add(dt);
            // Same sort as Settle's Select. The position found in MoveToDefault therefore matches
            // the grid row order.
            bs.DataSource = new DataView(dt, "", "ShowOrder, PaymentCode", DataViewRowState.CurrentRows);

            SaleDialog.Frame(this, "付款", 560, 400);
            // Lets the arrow-key handler below see keys while the amount box has focus.
            KeyPreview = true;
            SaleDialog.Buttons(this, Enter);
            PanelControl top = new PanelControl { Dock = DockStyle.Top, Height = 96 };
            top.Controls.Add(lbDue);
            top.Controls.Add(lbPaid);
            SaleDialog.Row(top, "付款金额：", txtAmount, 64, 12, 160);
            Controls.Add(top);
            GridView gv = SaleDialog.Grid(this, bs, "PaymentCode:编号", "PaymentName:付款方式", "PayAmount:金额", "CardNum:卡号");
            gv.DoubleClick += (s, e) => txtAmount.Focus();
            KeyDown += (s, e) =>
            {
                // Handled stops the key from also reaching the text box, so the arrows only move
                // between methods.
                if (e.KeyCode == Keys.Up) { bs.MovePrevious(); e.Handled = true; }
                else if (e.KeyCode == Keys.Down) { bs.MoveNext(); e.Handled = true; }
            };
        }

        /// <summary>
        /// The coupon row is filled before MoveToDefault so that the first totals and the proposed
        /// rest include it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // A return gives back the coupon payment of the original sheet on the coupon method.
            if (bst && OldCouponPay != 0)
                foreach (DataRow r in dt.Select("PaymentType = '10'"))
                {
                    // Only the first coupon method gets the value, so -50 becomes 50 on one row.
                    r["PayAmount"] = Math.Abs(OldCouponPay);
                    break;
                }
            MoveToDefault();
            base.OnLoad(e);
            txtAmount.Focus();
        }

        decimal Paid()
        {
            object o = dt.Compute("sum(PayAmount)", "");
            // Compute returns DBNull when there are no rows; that case counts as 0.
            return o == DBNull.Value ? 0 : Convert.ToDecimal(o);
        }

        /// <summary>Shows the totals, focuses the default method and proposes what is still due.</summary>
        void MoveToDefault()
        {
            // For example, amount 100 and paid 120 give rest -20. The label then shows change
            // 20.00 and the box is left empty, so the next Enter settles.
            decimal rest = amount - Paid();
            lbDue.Text = (bst ? "应退：" : "应付：") + amount.ToString("0.00") + "    折扣：" + discamount.ToString("0.00");
            lbPaid.Text = "已付：" + Paid().ToString("0.00") + (rest >= 0 ? "    未付：" + rest.ToString("0.00") : "    找零：" + (-rest).ToString("0.00"));
            DataView view = (DataView)bs.DataSource;
            for (int i = 0; i < view.Count; i++)
                if (Convert.ToBoolean(view[i]["IsDefault"] == DBNull.Value ? false : view[i]["IsDefault"])) { bs.Position = i; break; }
            txtAmount.Text = rest > 0 ? rest.ToString("0.00") : "";
            txtAmount.SelectAll();
        }

        /// <summary>Enter: an amount goes on the focused method; an empty box settles.</summary>
        void Enter()
        {
            if (txtAmount.Text.Trim() == "") Settle();
            else Apply();
        }

        void Apply()
        {
            DataRowView r = bs.Current as DataRowView;
            decimal value;
            if (r == null) return;
            // Zero is accepted, which clears the amount on the focused method.
            if (!decimal.TryParse(txtAmount.Text.Trim(), out value) || value < 0)
            {
                MessageBox.Show("付款金额无效！", "系统提示");
                txtAmount.SelectAll();
                return;
            }
            string type = r["PaymentType"].ToString();
            // The typed number only triggers the coupon dialog; the coupons' value replaces it.
            // The change check below still applies to that value.
            if (type == "10" && value > 0)
            {
                F031 f031 = new F031(dsCommon);
                if (f031.ShowDialog() != DialogResult.OK) return;
                value = f031.CouponsValue;
            }
            else if (type == "4" && value > 0)
            {
                // Whether POS parameter 014 has DefaultTag 'N' is passed to F026 as its second
                // argument.
                bool allowInput = dsCommon.Tables["FOR_PosParameters"].Select("ParaCode = '014' and DefaultTag = 'N'").Length > 0;
                F026 f026 = new F026(false, allowInput);
                // Cancelling, or returning an empty serial number, leaves the row untouched.
                if (f026.ShowDialog() != DialogResult.OK || f026.SerialNum == "") return;
                r["VCSerialNum"] = f026.SerialNum;
                r["CardNum"] = f026.CardNum;
                r["Param1"] = f026.Param1;
            }
            bool isChange = Convert.ToBoolean(r["IsChange"] == DBNull.Value ? false : r["IsChange"]);
            // The row's own current amount is left out, so retyping replaces it. For example, with
            // amount 100, 30 on other methods and 20 already here, a non-change method may take at
            // most 70.
            decimal others = Paid() - Convert.ToDecimal(r["PayAmount"]);
            if (!isChange && value > amount - others)
            {
                MessageBox.Show("[" + r["PaymentName"] + "]不能找零，金额不能大于未付金额 " + Math.Max(0, amount - others).ToString("0.00") + "！", "系统提示");
                txtAmount.SelectAll();
                return;
            }
            r["PayAmount"] = value;
            r.EndEdit();
            MoveToDefault();
        }

        /// <summary>Checks the payments cover the amount, gives the change and closes with Yes.</summary>
        void Settle()
        {
            // This is the total change. It is given back from change-giving rows in ShowOrder,
            // PaymentCode order.
            decimal change = Paid() - amount;
            if (change < 0)
            {
                MessageBox.Show("付款金额不足，还差 " + (-change).ToString("0.00") + "！", "系统提示");
                MoveToDefault();
                return;
            }
            // The default cardtypeid of -1 matches no rule, so no points are granted.
            DataRow[] rule = dsCommon.Tables["CardRule"].Select("CardTypeID = " + cardtypeid);
            foreach (DataRow r in dt.Select("", "ShowOrder, PaymentCode"))
            {
                decimal pay = Convert.ToDecimal(r["PayAmount"]);
                bool isChange = Convert.ToBoolean(r["IsChange"] == DBNull.Value ? false : r["IsChange"]);
                // For example, with change 20 and cash 50 marked IsChange, give is 20 and currency
                // is 30. Later change-giving rows then give nothing.
                decimal give = isChange ? Math.Min(pay, change) : 0;
                change -= give;
                decimal currency = pay - give;
                decimal points = 0;
                // Points: Rate points for every whole Amount a member pays, coupons excepted.
                if (cardid > 0 && rule.Length > 0 && r["PaymentType"].ToString() != "10" && Convert.ToDecimal(rule[0]["Amount"]) > 0)
                    points = Math.Floor(currency / Convert.ToDecimal(rule[0]["Amount"])) * Convert.ToDecimal(rule[0]["Rate"]);
                // A return flips every stored figure negative, including the change and the
                // points.
                int sign = bst ? -1 : 1;
                r["PayAmount"] = sign * pay;
                r["ChangeAmount"] = sign * give;
                r["CurrencyAmount"] = sign * currency;
                r["NoChangeAmount"] = isChange ? 0 : sign * pay;
                r["Points"] = sign * points;
            }
            // The rows become Unchanged before the dialog closes with Yes.
            dt.AcceptChanges();
            DialogResult = DialogResult.Yes;
        }
    }
}
