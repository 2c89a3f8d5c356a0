/*
 * Holds the lookup tables the retail sheet loads for its POS and the coupons used and given on the
 * current sheet, with no relations between them. Tables without a starred column get no primary
 * key, among them CardRule, VIPDISC, BAT_VIPPointDetail and VC_VipCoupon. Those tables accept
 * duplicate rows, and Rows.Find cannot be used on them.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace P050.M010
{
    /// <summary>
    /// 零售公共数据集: what the retail sheet (F001) loads once for its POS (guides, payments, card rules,
    /// member discounts, price reasons, parameters, users, day ends, value card types, print templates,
    /// point rules) and the coupons used and given on the current sheet.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF002 : PlainDataSet
    {
        public DSF002()
        {
            DataSetName = "DSF002";
            DSFSchema.AddTable(this, "PosGuide: ID*:i, Code, Name, IsDeleted:b, PosID:i, RegionID:i, StoID:i, PosName, RegionCode, "
                + "RegionName");
            DSFSchema.AddTable(this, "PosPayment: PaymentID*:i, PosID:i, PaymentCode, PaymentName, PaymentType, IsDefault:b, Isperform:b, "
                + "IsChange:b, IsUse:b, IsDeleted:b, ShowOrder:i");
            DSFSchema.AddTable(this, "CardRule: CardTypeID:i, Amount:d, Rate:d");
            DSFSchema.AddTable(this, "VIPDISC: CardTypeID:i, CardTypeName, DateTypeID:i, ActivityDate:t, DateTypeTag, RangeID:i, RangeName, "
                + "TypeID:i, TypeCode, TypeName, Rate:d, BirthDayDiscount:d, IsEffect:b, OperateType:i");
            DSFSchema.AddTable(this, "ModPriceReason: ID*:i, Code, Name, IsDeleted:b");
            DSFSchema.AddTable(this, "FOR_PosParameters: ID*:i, PosID:i, ParaCode, ParaName, DefaultTag, DefaultValue, Template, IsModify:b, "
                + "ShowOrder:i");
            DSFSchema.AddTable(this, "FOR_PosUser: ID*:i, PosID:i, UserID:i, LocID:i, Cashier:i, MinDiscount:d, IsDeleted:b, Return:b, "
                + "RePrint:b, CancelSheet:b, ModData:b, DailyState:b, CancelDailyState:b");
            // There is one day-end row per POS and date, since the key combines PosID and PosDate.
            DSFSchema.AddTable(this, "BRT_PosDayEnd: PosID*:i, PosDate*:t, PosTime:t, IsEnd:b, IsAuto:b, PosCode, PosName");
            DSFSchema.AddTable(this, "BD_ValueCardType: ID*:i, Code, Name, GCodeID:i, FaceValue:d, IsShare, IsDeleted:b");
            DSFSchema.AddTable(this, "FOR_PosPrintTemplate: ID*:i, PosID:i, Code, Name, Template, IsEnable:b");
            DSFSchema.AddTable(this, "BAT_VIPPointDetail: SheetID:i, DetailID:i, RangeID:i, TypeID:i, TypeCode, TypeName, Rate:d, Amount:d, "
                + "Points:d, TypeID1:i");
            // F001 copies this table before saving. It then marks each listed CouponID as used, or
            // as free again on a return. IsUse and IsDeleted are held as int here, not as bool.
            DSFSchema.AddTable(this, "VC_VipCoupon: CouponID:i, CouponCode, CouponName, CouponsID:i, TimeRange:i, BeginDate:t, EndDate:t, "
                + "IsUse:i, IsDeleted:i, CouponsType:i, LowSaleNum:d, ReducePrice:d, CheckGoods:i, UseSheetID:i, "
                + "CardID:i, CouponRemark, FirstOrLast");
            // AddSendCoupon gives pending hand-outs negative IDs. The first row gets -1 and each
            // later one gets one below the current minimum, so rows -1 and -2 lead to -3 and the
            // ID key never clashes. PostOutside reads CouponsID, CardID, CardNum, WelfareID and
            // PSheetPromPlan from each row.
            DSFSchema.AddTable(this, "BRT_SendCoupon: ID*:i, SheetID:i, CardID:i, CardNum, CouponsID:i, CouponID:i, WelfareID:i, "
                + "PSheetPromPlan, Quantity:d, SendDate:t");
        }
    }
}
