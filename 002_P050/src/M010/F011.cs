/*
 * Shows the guide rows in a filtered grid and copies the picked row's guide, region and store
 * fields into public fields. The caller sets Code before showing the dialog and reads those fields
 * after DialogResult.Yes.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace P050.M010
{
    /// <summary>
    /// 选择导购: the POS's sales guides whose code starts with Code; the chosen guide (with its
    /// region and store) comes back with DialogResult.Yes, IsALL when it goes on every line.
    /// </summary>
    public class F011 : XtraForm
    {
        public string PosID = "-1";
        public string Code = "";
        public bool IsALL = false;
        public string GuideUserID = "-1", GuideUserCode = "", GuideUserName = "";
        public string RegionID = "-1", RegionCode = "", RegionName = "";
        public string StorageID = "";
        readonly BindingSource bs = new BindingSource();
        readonly CheckEdit ceAll = new CheckEdit { Text = "应用到全部商品", Location = new Point(8, 8), Width = 160 };

        public F011(DataTable dtGuide)
        {
            bs.DataSource = new DataView(dtGuide);
            SaleDialog.Frame(this, "选择导购", 520, 340);
            // Buttons returns the OK button, so its Parent is the bottom bar, and the check box
            // sits at that bar's left.
            SaleDialog.Buttons(this, Pick).Parent.Controls.Add(ceAll);
            SaleDialog.Grid(this, bs, Pick, "Code:导购编号", "Name:导购姓名", "RegionName:区域", "PosName:岗位");
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // The filter is set at load rather than in the constructor, so a Code assigned after
            // construction still applies. CodeFilter escapes the code, so "A%" matches codes that
            // start with the literal text "A%".
            bs.Filter = SaleDialog.CodeFilter(Code);
            base.OnLoad(e);
        }

        void Pick()
        {
            DataRowView r = bs.Current as DataRowView;
            // With no current row, as when the filter matches nothing, the fields stay unchanged
            // and the dialog stays open.
            if (r == null) return;
            GuideUserID = r["ID"].ToString();
            GuideUserCode = r["Code"].ToString();
            GuideUserName = r["Name"].ToString();
            // An empty RegionID becomes "-1", the value the field holds before any pick.
            RegionID = r["RegionID"].ToString() == "" ? "-1" : r["RegionID"].ToString();
            RegionCode = r["RegionCode"].ToString();
            RegionName = r["RegionName"].ToString();
            StorageID = r["StoID"].ToString();
            IsALL = ceAll.Checked;
            DialogResult = DialogResult.Yes;
        }
    }
}
