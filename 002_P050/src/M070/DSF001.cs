using System;
using System.ComponentModel;
using System.Data;

namespace P050.M070
{
    /// <summary>
    /// 店长设置数据集: the store manager settings (50070, F001 with its tabs): the store, its gathering
    /// info, parameters, storages, shifts, users and sales guides.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public class DSF001 : PlainDataSet
    {
        public DSF001()
        {
            // No relations are added. Every table carries PosID, and F001C002 filters each one by
            // the chosen store.
            DataSetName = "DSF001";
            DSFSchema.AddTable(this, "FOT_PosGatherInfo: PosID*:i, GatherDate:t, GatherUserID:i, Remark");
            DSFSchema.AddTable(this, "FOT_Pos: PosID*:i, PosCode, PosName, LocID:i, AreaID:i, PosTypeID:i, PosTypeID2, PosTypeID3, "
                + "SpentPoint:d, OpenDate:t, Address, Tel, IsClosed:b, IsDeleted:b, Remark, PosPrinter, BillHeader, "
                + "BillBottom");
            DSFSchema.AddTable(this, "FOR_PosParameters: ID*:i, PosID:i, ParaCode, ParaName, DefaultTag, DefaultValue, Template, IsModify:b, "
                + "ShowOrder:i");
            // Keyed by PosID and StoID, so a storage appears at most once per store. F001C002.Save
            // allows at most one IsDefault row per store.
            DSFSchema.AddTable(this, "FOR_PosStorage: PosID*:i, StoID*:i, IsDefault:b, StoCode, StoName");
            DSFSchema.AddTable(this, "FOT_PosTeam: TeamID*:i, PosID:i, TeamCode, TeamName, BeginTime, EndTime, IsDeleted:b");
            // A removed cashier stays as a row with IsDeleted set.
            DSFSchema.AddTable(this, "FOR_PosUser: ID*:i, PosID:i, UserID:i, LocID:i, Cashier:i, MinDiscount:d, IsDeleted:b, Return:b, "
                + "RePrint:b, CancelSheet:b, ModData:b, DailyState:b, CancelDailyState:b, UserCode, UserName");
            DSFSchema.AddTable(this, "FOT_PosGuide: ID*:i, PosID:i, Code, Name, RegionID:i, StoID:i, Mobile, IsDeleted:b");
        }
    }
}
