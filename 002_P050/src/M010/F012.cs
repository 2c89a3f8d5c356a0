/*
 * Shows the reasons filtered by Code in a grid and copies the picked row's code and name into
 * public fields, closing with DialogResult.Yes. The caller sets Code before showing the dialog.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace P050.M010
{
    /// <summary>
    /// 选择改价原因: the price-change reasons whose code starts with Code; the chosen one comes back
    /// with DialogResult.Yes, IsALL when it goes on every line.
    /// </summary>
    public class F012 : XtraForm
    {
        public string Code = "";
        public bool IsALL = false;
        public string ReasonCode = "", ReasonName = "";
        readonly BindingSource bs = new BindingSource();
        readonly CheckEdit ceAll = new CheckEdit { Text = "应用到全部商品", Location = new Point(8, 8), Width = 160 };

        public F012(DataTable dtReason)
        {
            bs.DataSource = new DataView(dtReason);
            SaleDialog.Frame(this, "选择改价原因", 460, 320);
            SaleDialog.Buttons(this, Pick).Parent.Controls.Add(ceAll);
            SaleDialog.Grid(this, bs, Pick, "Code:原因编号", "Name:原因");
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // Filtering in OnLoad lets a Code set after construction take effect.
            bs.Filter = SaleDialog.CodeFilter(Code);
            base.OnLoad(e);
        }

        void Pick()
        {
            DataRowView r = bs.Current as DataRowView;
            // With no current row, for example when the filter leaves no rows, nothing is set and
            // the dialog stays open.
            if (r == null) return;
            ReasonCode = r["Code"].ToString();
            ReasonName = r["Name"].ToString();
            // IsALL takes the check box's state only at the moment of picking.
            IsALL = ceAll.Checked;
            DialogResult = DialogResult.Yes;
        }
    }
}
