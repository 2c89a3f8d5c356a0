/*
 * Holds the promotion tables and the two reminder card lists as independent tables. None of them
 * has a primary key and no relation joins them, so rows relate only through matching SheetID and
 * DetailID values in code. Without a key, duplicate rows are kept and Rows.Find cannot be used.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace P050.M010
{
    /// <summary>
    /// 促销数据集: the promotions in force at the POS (Search_50010_Promot), read by the retail sheet
    /// and the promotion dialogs (F019-F022), and the cards to remind of (Card1 expiring, Card2 birthday).
    /// Filled from XML by table and column name: every column read must be listed here.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF019 : PlainDataSet
    {
        public DSF019()
        {
            DataSetName = "DSF019";
            DSFSchema.AddTable(this, "BRT_PromotionSheet: SheetID:i, SheetCode, SheetDate:t, AccDate:t, SheetLocID:i, MakerID:i, "
                + "AuditorID:i, StatusID:i, ModeID:i, PromTypeID:i, DiscTypeID:i, PromPlan, PromPlanName, BeginDate:t, "
                + "EndDate:t, IsEffect:b, IsVisible:b, OperateType:i, GiftsCondition:d, GiftsFull:d, GiftsGain:d, "
                + "GiftsLimit:d, GiftsMultiple:i, LimitCondition:i, LimitLower:d, LimitUpper:d, TotalBenefits:d, "
                + "PrintCount:i, Remark, Description");
            DSFSchema.AddTable(this, "BRT_PromotionRang1: SheetID:i, DetailID:i, RangeID:i, RangeCode, TypeID:i, TypeCode, TypeCode2, "
                + "TypeName, PromTypeID:i, Price:d, NetPrice:d, Quantity:d, Value:d, Value1:d, Value2:d, UnitRatio:d, "
                + "GiftsCondition:d, ShowOrder:i, RangeName, RangeSql");
            DSFSchema.AddTable(this, "BRT_PromotionRang2: SheetID:i, DetailID:i, RangeID:i, RangeCode, TypeID:i, TypeCode, TypeName, "
                + "Value:d, ShowOrder:i, RangeName, RangeSql");
            DSFSchema.AddTable(this, "BRT_PromotionGifts: SheetID:i, DetailID:i, RangeID:i, RangeCode, TypeID:i, TypeCode, TypeName, "
                + "Price:d, NetPrice:d, Quantity:d, Value:d, ShowOrder:i, RangeName, RangeSql");
            DSFSchema.AddTable(this, "BRT_PromotionBind: SheetID:i, DetailID:i, RangeID:i, RangeCode, TypeID:i, TypeCode, TypeName, "
                + "IsMain:b, UnitRatio:d, Value:d, ShowOrder:i, RangeName, RangeSql");
            DSFSchema.AddTable(this, "BRT_PromotionDiscount: SheetID:i, DetailID:i, TypeID:i, Value1:d, Value2:d, IsVisible:b, ShowOrder:i");
            DSFSchema.AddTable(this, "BRR_CardTypePromotion: SheetID:i, TypeID:i, IsVisible:b");
            // setVipCoupon in F001 reads Value as the number of coupons to give, and a null value
            // or anything below 1 gives one. Value 3 adds three BRT_SendCoupon rows, and Value 0
            // adds one.
            DSFSchema.AddTable(this, "BRT_PromotionCoupons: SheetID:i, DetailID:i, CouponsID:i, Value:d, ShowOrder:i, CouponsName, "
                + "CouponsType:i, TimeRange:i, DayNum:i, BeginDate:t, EndDate:t");
            // PostOutside skips rows whose VCID or AddBalance is null. An AddBalance of 50 adds 50
            // to the card on a sale and takes 50 off on a return, and only a sale records the row
            // in VC_ValueCardOfPromotion.
            DSFSchema.AddTable(this, "VC_ValueCardOfPromotion: ID:i, AccDate:t, LocID:i, UserID:i, SheetTypeID:i, SheetID:i, DetailID:i, "
                + "SheetCode, StatusID:i, VCID:i, AddBalance:d, PSheetID:i, PDetailID:i, PromPlan, PromPlanName");
            // Card1 and Card2 share their columns except the last, which is ValidDate here and
            // Birthday in Card2.
            DSFSchema.AddTable(this, "Card1: CardID:i, CardCode, CardTypeName, VIPCode, VIPName, ValidDate:t");
            DSFSchema.AddTable(this, "Card2: CardID:i, CardCode, CardTypeName, VIPCode, VIPName, Birthday:t");
        }
    }
}
