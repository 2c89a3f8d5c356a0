using System;
using System.ComponentModel;
using System.Data;

namespace P050.M040
{
    /// <summary>
    /// 商场会员卡分摊比例数据集: mall member-card share ratio sheets (50040, F001) and ratios per card type.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF001 : PlainDataSet
    {
        public DSF001()
        {
            DataSetName = "DSF001";
            DSFSchema.AddTable(this, "BRT_ShopRatioSheet: SheetID*:i, SheetCode, SheetDate:t, AccDate:t, MakerID:i, AuditorID:i, "
                + "SheetLocID:i, StatusID:i, PosID:i, SheetName, BeginDate:t, EndDate:t, PrintCount:i, Remark, "
                + "Description, PosName, MakerName, AuditorName");
            // Keyed by SheetID and DetailID. Each card type of a sheet has one row holding its
            // ratio and points.
            DSFSchema.AddTable(this, "BRT_ShopRatioDetail: SheetID*:i, DetailID*:i, CardTypeID:i, Ratios:d, Points:d, ShowOrder:i, "
                + "CardTypeCode, CardTypeName");
            // This must come after both AddTable calls, since it joins their SheetID columns.
            DSFSchema.AddRelation(this, "BRT_ShopRatioSheet_BRT_ShopRatioDetail", "BRT_ShopRatioSheet.SheetID", "BRT_ShopRatioDetail.SheetID");
        }
    }
}
