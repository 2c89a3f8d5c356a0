using System;
using System.ComponentModel;
using System.Data;

namespace P050.M010
{
    /// <summary>
    /// 库存查询数据集: the storages of the POS that the stock query (50012, F003) picks from.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF003 : PlainDataSet
    {
        public DSF003()
        {
            DataSetName = "DSF003";
            DSFSchema.AddTable(this, "FOT_Storage: PosID:i, StoID*:i, StoCode, StoName, IsSelect:b+false");
        }
    }
}
