using System;
using System.ComponentModel;
using System.Data;

namespace P050.M030
{
    /// <summary>
    /// 售后单数据集: after-sale orders (50110, F003) and their goods lines with sizes F1-F20.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF002 : PlainDataSet
    {
        public DSF002()
        {
            DataSetName = "DSF002";
            DSFSchema.AddTable(this, "BRT_AfterSaleOrderSheet: SheetID*:i, SheetCode, SheetDate:t, AccDate:t, EditDate:t, MakerID:i, "
                + "AuditorID:i, ReviserID:i, SheetLocID:i, StatusID:i, PosID:i, VIPName, VipCode, Mobile, Quantity:d, Amount:d, PrintCount:i, "
                + "Remark, Description, PosCode, PosName, MakerName, AuditorName, ReviserName");
            // Quantity is replaced below by the sum of F1–F20. IsNull counts an empty size as 0,
            // so one blank size does not empty the whole total. For example, F1 = 2, F3 = 1 and
            // the rest empty gives 3.
            DSFSchema.AddTable(this, "BRT_AfterSaleOrderDetail: SheetID*:i, DetailID*:i, GoodsID:i, GoodsGroupID:i, ColorID:i, RelID:i, "
                + "Quantity:d, Amount:d, Describe, Result, ShowOrder:i, F1:d, F2:d, F3:d, F4:d, F5:d, F6:d, F7:d, F8:d, "
                + "F9:d, F10:d, F11:d, F12:d, F13:d, F14:d, F15:d, F16:d, F17:d, F18:d, F19:d, F20:d, HelpCode, "
                + "GoodsCode, GoodsName, GoodsGroupCode, GoodsGroupName, ColorCode, ColorName, ColorHelpCode, Unit, "
                + "RelName");
            // A line's quantity is the sum of its sizes F1-F20 (read-only on the screen).
            Tables["BRT_AfterSaleOrderDetail"].Columns["Quantity"].Expression = string.Join("+",
                System.Linq.Enumerable.Select(System.Linq.Enumerable.Range(1, 20), i => "IsNull(F" + i + ",0)"));
            // Links each detail line to its sheet by SheetID. Both tables must already exist, so
            // this follows the two AddTable calls.
            DSFSchema.AddRelation(this, "BRT_AfterSaleOrderSheet_BRT_AfterSaleOrderDetail", "BRT_AfterSaleOrderSheet.SheetID", "BRT_AfterSaleOrderDetail.SheetID");
        }
    }
}
