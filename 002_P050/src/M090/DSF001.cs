using System;
using System.ComponentModel;
using System.Data;

namespace P050.M090
{
    /// <summary>
    /// 促销零售价临时调整单数据集: promotion retail price adjustments (50090, F001/F002): the sheet, its
    /// goods with new prices, storages, ranges and price intervals; the storage pick list.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF001 : PlainDataSet
    {
        public DSF001()
        {
            DataSetName = "DSF001";
            DSFSchema.AddTable(this, "BRT_PromotionRetailSheet: SheetID*:i, SheetCode, SheetDate:t, AccDate:t, SheetLocID:i, MakerID:i, "
                + "AuditorID:i, StatusID:i, BeginDate:t, EndDate:t, PromPlan, PromPlanName, PrintCount:i, Remark, "
                + "Description, MakerName, AuditorName, StoID:i");
            DSFSchema.AddTable(this, "BRT_PromotionRetailDetail: SheetID*:i, DetailID*:i, GoodsID:i, GoodsGroupID:i, ColorID:i, Price:d, "
                + "BalPrice:d, NewPrice:d, ShowOrder:i, GoodsGroupCode, GoodsGroupName, Unit, HelpCode, ColorCode, "
                + "ColorName, ColorHelpCode, ColorGroupID:i, OnLineDate:t, GCodeCode, GoodsName");
            DSFSchema.AddTable(this, "BRT_PromotionRetailSheet_Sto: SheetID*:i, StoID*:i, IsVisible:b");
            DSFSchema.AddTable(this, "BRT_PromotionRetailSheet_Range: SheetID*:i, DetailID*:i, RangeID:i, RangeCode, TypeID:i, TypeCode, "
                + "TypeName, ShowOrder:i, RangeName, RangeSql");
            DSFSchema.AddTable(this, "BRT_PromotionRetailSheet_BigInterval: SheetID*:i, DetailID*:i, BeginValue:d, EndValue:d, Value:d, "
                + "ShowOrder:i");
            DSFSchema.AddTable(this, "BRT_PromotionRetailSheet_SmallInterval: SheetID*:i, DetailID*:i, BigDetailID:i, BeginValue:d, "
                + "EndValue:d, Value:d, ShowOrder:i");
            DSFSchema.AddTable(this, "FOT_Storage: StoID*:i, StoCode, StoName, IsSelected:b+false, IsVisible:b+true");
            // The detail, range and big-interval tables each hang off the sheet by SheetID alone.
            DSFSchema.AddRelation(this, "BRT_PromotionRetailSheet_BRT_PromotionRetailDetail", "BRT_PromotionRetailSheet.SheetID", "BRT_PromotionRetailDetail.SheetID");
            DSFSchema.AddRelation(this, "BRT_PromotionRetailSheet_BRT_SelectAdjustmentRange", "BRT_PromotionRetailSheet.SheetID", "BRT_PromotionRetailSheet_Range.SheetID");
            DSFSchema.AddRelation(this, "BRT_PromotionRetailSheet_BRT_SelectBigAdjustInterval", "BRT_PromotionRetailSheet.SheetID", "BRT_PromotionRetailSheet_BigInterval.SheetID");
            // A small interval belongs to a big one through its BigDetailID, matched against the
            // big interval's DetailID, not through its own DetailID. Both sides key on SheetID and
            // this id together.
            DSFSchema.AddRelation(this, "BRT_SelectBigAdjustInterval_BRT_SelectSmallAdjustInterval", "BRT_PromotionRetailSheet_BigInterval.SheetID,DetailID", "BRT_PromotionRetailSheet_SmallInterval.SheetID,BigDetailID");
        }
    }
}
