/*
 * Builds the retail sheet's three tables through DSFSchema.AddTable and ties goods lines and
 * payments to the header on SheetID. Because it derives from PlainDataSet, it travels to the
 * server as an ordinary DataSet. The relations are built without constraints, so a line or payment
 * row can be added before its header row, or without one.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace P050.M010
{
    /// <summary>
    /// 零售单数据集: the retail sheet of 50010 (F001) and its browse 50011 (F002): header, goods lines
    /// and payments, the lines and payments bound to the header by relation.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF001 : PlainDataSet
    {
        public DSF001()
        {
            DataSetName = "DSF001";
            // The header is keyed on SheetID alone. Columns given no type, such as SheetCode or
            // PermissionUserID, are strings.
            DSFSchema.AddTable(this, "BRT_PosSheet: SheetID*:i, SheetCode, SheetDate:t, AccDate:t, SheetLocID:i, MakerID:i, AuditorID:i, "
                + "StatusID:i, StoID:i, PosID:i, TeamID:i, WeatherID:i, PosWorkID:i, CardID:i, GuideUserID:i, RegionID:i, "
                + "SaleModelD:i, IsAcc:b, Quantity:d, Amount:d, DiscountAmount:d, RemoveCoin:d, PayAmount:d, "
                + "ChangeAmount:d, CurrencyAmount:d, Nonperformance:d, PointsSum:d, VIPPoint:d, BillCode, WelfareID:i, "
                + "PSheetPromPlan, PrintCount:i, Remark, Description, CardCode, CardTypeID:i, MakerCode, MakerName, "
                + "AuditorCode, AuditorName, VIPCode, VIPName, VIPBirthDay:t, PosCode, PosName, TeamName, GuideUserCode, "
                + "GuideUserName, RegionCode, RegionName, WelfareCode, WelfareName, PermissionUserID");
            // Lines are keyed on SheetID plus DetailID, so a DetailID only has to be unique within
            // one sheet. OriginalPrice is split at its '=' first, which makes it a decimal column
            // with the expression Price * Quantity. A line at price 12.5 and quantity 2 reads 25,
            // and quantity -1 gives -12.5. As a computed column it cannot be set directly.
            DSFSchema.AddTable(this, "BRT_PosSheetDetail: SheetID*:i, DetailID*:i, GCodeID:i, BarCode, Price:d, Quantity:d, Discount:d, "
                + "DiscountPrice:d, Amount:d, DiscountAmount:d, RefPrice:d, BusiTypeId:i, ModPriceReason:i, "
                + "GuideUserID:i, RegionID:i, PSheetID, PDetailID:i, PSheetCode, PSheetPromPlan, "
                + "PModeID, IsSetSpecial:b, Points:d, Nonperformance:d, VCSerialNum, OperateType:i, DomainID:i, "
                + "GoodsGroupID:i, RelID:i, GoodsProperty3:i, WelfareID:i, ShowOrder:i, Remark, Description, GCodeCode, "
                + "GSName, GoodsCode, GoodsName, Color, Unit, GoodsID:i, BrandID:i, BSTypeID:i, BMTypeID:i, BBTypeID:i, "
                + "GSizeID:i, StoryID:i, ChannelID:i, DivisionID:i, GenderID:i, SeasonID:i, DecadeID:i, PostSeasonID:i, "
                + "SeriesID:i, IsAllow:i, GuideUserCode, GuideUserName, RegionCode, RegionName, BalQuantity:d, "
                + "IsSelected:b, OriginalPrice:d=Price * Quantity");
            // Payments use the same SheetID plus DetailID key as lines.
            DSFSchema.AddTable(this, "BRT_PosSheetPay: SheetID*:i, DetailID*:i, PaymentID:i, PaymentCode, PaymentType, PayAmount:d, "
                + "CurrencyAmount:d, NoChangeAmount:d, ChangeAmount:d, Points:d, CardNum, VCSerialNum, Param1, Param2, "
                + "Isperform:b, ShowOrder:i, Remark, PaymentName");
            // The named relations let code reach a header's lines and payments through
            // GetChildRows.
            DSFSchema.AddRelation(this, "FK_BRT_PS_REFERENCE_BRT_PSD", "BRT_PosSheet.SheetID", "BRT_PosSheetDetail.SheetID");
            DSFSchema.AddRelation(this, "FK_BRT_PS_REFERENCE_BRT_PSP", "BRT_PosSheet.SheetID", "BRT_PosSheetPay.SheetID");
        }
    }
}
