using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

namespace P050.M010
{
    /// <summary>
    /// 库存查询数据集: the storages of the POS that the stock query (50012, F003) picks from.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF003 : DataSet
    {
        public DSF003()
        {
            DataSetName = "DSF003";
            DSFSchema.AddTable(this, "FOT_Storage: PosID:i, StoID*:i, StoCode, StoName, IsSelect:b+false");
        }

        /// <summary>Sent to the server as a plain DataSet: the server has no copy of this class.</summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.SetType(typeof(DataSet));
        }
    }
}
