using System;
using System.ComponentModel;
using System.Data;

namespace P050.M050
{
    /// <summary>
    /// 商场对账单数据集: the mall shop statement (50050, F001): sold lines (Search_50050_1), activity
    /// points per goods (Search_50050_2) and card share ratios (Search_50050_3).
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF001 : PlainDataSet
    {
        public DSF001()
        {
            DataSetName = "DSF001";
            DSFSchema.AddTable(this, "PosSheet: PosName, SheetID:i, SheetCode, SheetDate:t, CardID:i, CardCode, GoodsID:i, GoodsCode, "
                + "GCodeCode, Quantity:d, Price:d, Amount:d, DiscountAmount:d, ActAmount:d, ShopAmount:d, SumAmount:d");
            DSFSchema.AddTable(this, "ActPoint: GoodsID:i, Points:d, SheetID:i, SheetDate:t");
            DSFSchema.AddTable(this, "ShopRatio: CardID:i, CardCode, CardTypeID:i, Ratios:d, SheetDate:t");
        }
    }
}
