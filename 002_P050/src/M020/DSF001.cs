/*
 * Declares a promotion plan's tables and relations in the constructor: one BRT_PromotionSheet
 * header, detail tables that each carry SheetID, two link tables for stores and card types, and
 * the FOT_Pos and FCD_CardType lists. DSFSchema.AddTable receives each table as a name, a colon,
 * then a comma-separated column list. Six relations tie the header to its detail tables.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace P050.M020
{
    /// <summary>
    /// 促销方案数据集: promotion plans (50020, F001 list and F002 editor with F002C001-C010): the plan,
    /// its ranges, gifts, binds, discounts, stores, card types and coupons; the store and card type pick lists.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF001 : PlainDataSet
    {
        public DSF001()
        {
            DataSetName = "DSF001";
            // The header holds one plan's settings, including ModeID, the period from BeginDate to
            // EndDate, and the gift and limit thresholds.
            DSFSchema.AddTable(this, "BRT_PromotionSheet: SheetID*:i, SheetCode, SheetDate:t, AccDate:t, SheetLocID:i, MakerID:i, "
                + "AuditorID:i, StatusID:i, ModeID:i, PromTypeID:i, DiscTypeID:i, PromPlan, PromPlanName, BeginDate:t, "
                + "EndDate:t, IsEffect:b, IsVisible:b, OperateType:i, GiftsCondition:d, GiftsFull:d, GiftsGain:d, "
                + "GiftsLimit:d, GiftsMultiple:i, LimitCondition:i, LimitLower:d, LimitUpper:d, TotalBenefits:d, "
                + "PrintCount:i, Remark, Description, MakerName, AuditorName");
            // The first range table carries price, quantity, value and unit ratio columns, plus a
            // TypeCode2 column that the second range table lacks.
            DSFSchema.AddTable(this, "BRT_PromotionRang1: SheetID*:i, DetailID*:i, RangeID:i, RangeCode, TypeID:i, TypeCode, TypeCode2, "
                + "TypeName, PromTypeID:i, Price:d, NetPrice:d, Quantity:d, Value:d, Value1:d, Value2:d, UnitRatio:d, "
                + "GiftsCondition:d, ShowOrder:i, ModeID:i, RangeName, RangeSql");
            // The second range table is narrower and is the only table with ModeID1.
            DSFSchema.AddTable(this, "BRT_PromotionRang2: SheetID*:i, DetailID*:i, RangeID:i, RangeCode, TypeID:i, TypeCode, TypeName, "
                + "Value:d, ShowOrder:i, ModeID:i, RangeName, RangeSql, ModeID1:i");
            DSFSchema.AddTable(this, "BRT_PromotionGifts: SheetID*:i, DetailID*:i, RangeID:i, RangeCode, TypeID:i, TypeCode, TypeName, "
                + "Price:d, NetPrice:d, Quantity:d, Value:d, ShowOrder:i, ModeID:i, RangeName, RangeSql");
            // The bind table differs from the gift table by IsMain and UnitRatio, and it has no
            // price columns.
            DSFSchema.AddTable(this, "BRT_PromotionBind: SheetID*:i, DetailID*:i, RangeID:i, RangeCode, TypeID:i, TypeCode, TypeName, "
                + "IsMain:b, Quantity:d, UnitRatio:d, Value:d, ShowOrder:i, ModeID:i, RangeName, RangeSql");
            // The discount table has no range columns, only TypeID, the Value1 and Value2 pair,
            // and ordering fields.
            DSFSchema.AddTable(this, "BRT_PromotionDiscount: SheetID*:i, DetailID*:i, TypeID:i, Value1:d, Value2:d, IsVisible:b, "
                + "ShowOrder:i, ModeID:i");
            // The store and card type link tables each pair SheetID with another ID, and neither
            // takes part in the relations below.
            DSFSchema.AddTable(this, "BRR_PosPromotion: SheetID*:i, PosID*:i, IsVisible:b");
            DSFSchema.AddTable(this, "BRR_CardTypePromotion: SheetID*:i, TypeID*:i, IsVisible:b");
            // The coupons table stores the coupon's own code, name, type and ReducePrice next to
            // CouponsID.
            DSFSchema.AddTable(this, "BRT_PromotionCoupons: SheetID*:i, DetailID*:i, CouponsID:i, Value:d, ShowOrder:i, ModeID:i, Validity, "
                + "CouponsCode, CouponsName, CouponsType:i, ReducePrice:d");
            // FOT_Pos and FCD_CardType serve as pick lists. Each has an IsSelected column marked
            // "+false", and those are the only columns with that mark in this schema.
            DSFSchema.AddTable(this, "FOT_Pos: PosID*:i, PosCode, PosName, LocCode, LocName, PosType1, PosType2, PosType3, AreaName, "
                + "IsSelected:b+false");
            DSFSchema.AddTable(this, "FCD_CardType: ID*:i, Code, Name, PeriodDate:i, IsShare:b, IsVisible:b, OneAmount:d, IsAutoOpen:b, "
                + "Discount:d, IsDeleted:b, IsSelected:b+false");
            // Each relation is named parent_child and joins SheetID to SheetID. Relations are
            // declared for six detail tables and for no other table.
            DSFSchema.AddRelation(this, "BRT_PromotionSheet_BRT_PromotionRang1", "BRT_PromotionSheet.SheetID", "BRT_PromotionRang1.SheetID");
            DSFSchema.AddRelation(this, "BRT_PromotionSheet_BRT_PromotionRang2", "BRT_PromotionSheet.SheetID", "BRT_PromotionRang2.SheetID");
            DSFSchema.AddRelation(this, "BRT_PromotionSheet_BRT_PromotionGifts", "BRT_PromotionSheet.SheetID", "BRT_PromotionGifts.SheetID");
            DSFSchema.AddRelation(this, "BRT_PromotionSheet_BRT_PromotionBind", "BRT_PromotionSheet.SheetID", "BRT_PromotionBind.SheetID");
            DSFSchema.AddRelation(this, "BRT_PromotionSheet_BRT_PromotionDiscount", "BRT_PromotionSheet.SheetID", "BRT_PromotionDiscount.SheetID");
            DSFSchema.AddRelation(this, "BRT_PromotionSheet_BRT_PromotionCoupons", "BRT_PromotionSheet.SheetID", "BRT_PromotionCoupons.SheetID");
        }
    }
}
