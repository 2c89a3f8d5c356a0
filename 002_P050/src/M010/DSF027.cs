/*
 * Holds a balance merge header carrying MainVCID and the cards merged into it, linked on SheetID
 * without constraints.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace P050.M010
{
    /// <summary>
    /// 储值卡余额合并数据集: the balance merge sheet (F027) and the cards merged into the main card.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF027 : PlainDataSet
    {
        public DSF027()
        {
            DataSetName = "DSF027";
            DSFSchema.AddTable(this, "VC_BalanceCombineSheet: SheetID*:i, SheetCode, SheetDate:t, AccDate:t, MakerID:i, AuditorID:i, "
                + "SheetLocID:i, StatusID:i, PosID:i, MainVCID:i, PrintCount:i, Remark, Description, MakerName, "
                + "AuditorName, PosName");
            // Detail rows are keyed on SheetID plus DetailID and carry each merged card's Balance
            // as a decimal.
            DSFSchema.AddTable(this, "VC_BalanceCombineDetail: SheetID*:i, DetailID*:i, VCID:i, CardNum, SerialNum, TypeID:i, ClientName, "
                + "ClientMobile, ClientBirthday:t, ClientCardNo, Balance:d, ShowOrder:i");
            DSFSchema.AddRelation(this, "VC_BalanceCombineSheet_VC_BalanceCombineDetail", "VC_BalanceCombineSheet.SheetID", "VC_BalanceCombineDetail.SheetID");
        }
    }
}
