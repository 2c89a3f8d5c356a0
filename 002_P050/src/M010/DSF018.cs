/*
 * Holds a cash reconciliation header and its amounts per payment, linked on SheetID without
 * constraints so detail rows may load before their header.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace P050.M010
{
    /// <summary>
    /// 收银对帐数据集: cash reconciliation sheets (50018, F018) and their amounts per payment.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF018 : PlainDataSet
    {
        public DSF018()
        {
            DataSetName = "DSF018";
            // PrintCount:i+0 gives each new header row a PrintCount of 0 instead of DBNull. The 0
            // is converted from text with the invariant culture.
            DSFSchema.AddTable(this, "BRT_CashAccSheet: SheetID*:i, SheetCode, SheetDate:t, AccDate:t, TeamID:i, MakerID:i, AuditorID:i, "
                + "SheetLocID:i, StatusID:i, BeginAmount:d, AccAmount:d, OKAmount:d, DiffAmount:d, IsAcc:i, "
                + "IsSaveAmount:b, PrintCount:i+0, ShowOrder:i, Remark, PosID:i, PosName, TeamName, MakerName");
            // Keyed on SheetID plus DetailID.
            DSFSchema.AddTable(this, "BRT_CashAccDetail: SheetID*:i, DetailID*:i, PaymentID:i, AccAmount:d, OKAmount:d, DiffAmount:d, "
                + "ShowOrder:i, Remark, PaymentCode, PaymentName");
            DSFSchema.AddRelation(this, "FK_BRT_CashAccDetail_BRT_CashAccDetail", "BRT_CashAccSheet.SheetID", "BRT_CashAccDetail.SheetID");
        }
    }
}
