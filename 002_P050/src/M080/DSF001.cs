using System;
using System.ComponentModel;
using System.Data;

namespace P050.M080
{
    /// <summary>
    /// 门店未出库异常数据集: the stores to pick (Search_50080_1) and their goods held but not shipped
    /// (Search_50080_2), for 50080 (F001 with F001C001/F001C002).
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF001 : PlainDataSet
    {
        public DSF001()
        {
            DataSetName = "DSF001";
            DSFSchema.AddTable(this, "FOT_Pos: PosID*:i, PosCode, PosName, StoID:i, IsSelect:b+false");
            DSFSchema.AddTable(this, "PosSto: PosID:i, PosCode, PosName, StoID:i, StoCode, StoName, GoodsCode, GoodsName, GCodeCode, "
                + "BarCode, Quantity:d, BalQuantity:d");
        }
    }
}
