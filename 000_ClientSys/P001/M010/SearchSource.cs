/*
 * Keeps a fixed table of search sources and builds the query a pop-up runs. Find chooses a source
 * by kind flag first and then by the keys the pop-up's fields name. OfSql wraps a promotion
 * range's own query in the same shape. Load appends a parameterised code/name match, the caller's
 * where text and the order, and runs the statement through the remote data access of
 * ClientSys.User. Every Select ends inside an open where clause ("IsDeleted = 0", "1 = 1", "ID >
 * 0"), which lets Load append " and …" conditions.
 */
using System;
using System.Collections;
using System.Data;

namespace P001.M010
{
    /// <summary>
    /// Where a search pop-up looks: a select over one table or view (its where clause open for
    /// more conditions), the columns the typed text is matched against, and the order.
    /// </summary>
    internal class SearchSource
    {
        /// <summary>
        /// Kind holds the flags that select this source; with None, (Kind &amp; kind) is always 0,
        /// so the source is reached only by Key.
        /// </summary>
        public readonly PopupType Kind;
        /// <summary>
        /// Key is the column compared, ignoring case, with the Field or Name of each Fields entry.
        /// </summary>
        public readonly string Key;
        public readonly string Select;
        /// <summary>
        /// Code and Name are the SQL columns searched for the typed text; they are table-qualified
        /// where the select joins tables.
        /// </summary>
        public readonly string Code;
        public readonly string Name;
        public readonly string Order;

        public SearchSource(PopupType kind, string key, string select, string code, string name, string order)
        {
            this.Kind = kind; this.Key = key; this.Select = select; this.Code = code; this.Name = name; this.Order = order;
        }

        /// <summary>
        /// Find returns the first match, so the order of this array decides ties. The POS source
        /// answers to any of ALL, ONLY_MENDIAN or SinglePos. A Default pop-up matches no kind here,
        /// so its fields decide: with FieldsList [("StoID","StoID")], it gets the FOT_Storage
        /// source.
        /// </summary>
        static readonly SearchSource[] All = new SearchSource[]
        {
            new SearchSource(PopupType.Goods, "GoodsID", "select GoodsID, GoodsCode, GoodsName, Color, Unit, Price from FGT_Goods where IsDeleted = 0", "GoodsCode", "GoodsName", "GoodsCode"),
            new SearchSource(PopupType.None, "GCodeID", "select GCodeID, GCodeCode, BarCode, GoodsID, GoodsCode, GoodsName, GSName, Color, Unit, Price from View_GoodsCode where IsDeleted = 0", "GCodeCode", "BarCode", "GCodeCode"),
            new SearchSource(PopupType.GoodsBrandType, "BrandID", "select ID, Code, Name from FGD_Brand where IsDeleted = 0", "Code", "Name", "Code"),
            new SearchSource(PopupType.GoodsBigType, "BBTypeID", "select ID, Code, Name from FGD_BrandBigType where IsDeleted = 0", "Code", "Name", "Code"),
            new SearchSource(PopupType.GoodsMidType, "BMTypeID", "select ID, Code, Name from FGD_BrandMidType where IsDeleted = 0", "Code", "Name", "Code"),
            new SearchSource(PopupType.GoodsSmallType, "BSTypeID", "select ID, Code, Name from FGD_BrandSmallType where IsDeleted = 0", "Code", "Name", "Code"),
            new SearchSource(PopupType.ALL | PopupType.ONLY_MENDIAN | PopupType.SinglePos, "PosID",
                "select FOT_Pos.PosID, FOT_Pos.PosCode, FOT_Pos.PosName from FOT_Pos left join FOD_PosType on FOD_PosType.ID = FOT_Pos.PosTypeID where FOT_Pos.IsDeleted = 0",
                "FOT_Pos.PosCode", "FOT_Pos.PosName", "FOT_Pos.PosCode"),
            new SearchSource(PopupType.CardType, "CardTypeID", "select ID, Code, Name from FCD_CardType where IsDeleted = 0 and ID > 0", "Code", "Name", "Code"),
            new SearchSource(PopupType.优惠券, "CouponsID",
                "select CouponsID, CouponsCode, CouponsName, CouponsType, ReducePrice, EndDate Validity from VC_Coupons where IsDeleted = 0", "CouponsCode", "CouponsName", "CouponsCode"),
            new SearchSource(PopupType.None, "RangeID", "select RangeID, RangeCode, RangeName, RangeSql from BD_Rang where RangeID > 0", "RangeCode", "RangeName", "ShowOrder"),
            new SearchSource(PopupType.None, "TeamID", "select TeamID, TeamCode, TeamName from FOT_PosTeam where IsDeleted = 0", "TeamCode", "TeamName", "TeamCode"),
            new SearchSource(PopupType.None, "StoID", "select StoID, StoCode, StoName from FOT_Storage where IsDeleted = 0", "StoCode", "StoName", "StoCode"),
            new SearchSource(PopupType.None, "VIPID", "select VIPID, VIPCode, VIPName, Mobile from FCT_VIP where 1 = 1", "VIPCode", "VIPName", "VIPCode"),
        };

        /// <summary>The source a pop-up's kind names, else the one whose key the pop-up's fields ask for.</summary>
        public static SearchSource Find(PopupType kind, Fields[] fields)
        {
            // A kind with several bits, such as Goods | Grid, takes the first source that shares
            // any one of them.
            foreach (SearchSource s in All)
                if ((s.Kind & kind) != 0) return s;
            // The outer loop runs over fields, so the earliest entry of FieldsList that names any
            // Key wins, whichever position that source has in All.
            if (fields != null)
                foreach (Fields f in fields)
                    foreach (SearchSource s in All)
                        if (f != null && (string.Equals(s.Key, f.Field, StringComparison.OrdinalIgnoreCase) || string.Equals(s.Key, f.Name, StringComparison.OrdinalIgnoreCase))) return s;
            // Search turns a null source into an empty table.
            return null;
        }

        /// <summary>The types a promotion range's own query lists (TypeID, TypeCode, TypeName).</summary>
        public static SearchSource OfSql(string sql)
        {
            // The query is wrapped as a derived table with an open where clause, so Load can add
            // conditions and order by TypeCode. It must therefore produce TypeCode and TypeName
            // columns, or the statement fails.
            return new SearchSource(PopupType.None, "TypeID", "select * from (" + sql + ") t where 1 = 1", "TypeCode", "TypeName", "TypeCode");
        }

        /// <summary>The rows whose code or name holds the typed text (all rows for none or "*").</summary>
        public DataTable Load(string text, string where)
        {
            string sql = this.Select;
            Hashtable parameters = new Hashtable();
            if (!string.IsNullOrEmpty(text) && text != "*")
            {
                // The text is bound as @Text, not pasted into the SQL; "AB" becomes "%AB%" and
                // matches code or name anywhere.
                sql += " and (" + Code + " like @Text or " + Name + " like @Text)";
                parameters["@Text"] = "%" + text + "%";
            }
            // The where string is appended as it stands, so it must be empty or start with " and
            // …"; the order comes last.
            sql += where + " order by " + Order;
            DataSet ds = ClientSys.User.RemotingFactory.CreatePDataAccess().DataSetLoad(ClientSys.User.HostName, "Search", sql, parameters);
            // When no table comes back, an empty table named "Search" is returned.
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable("Search");
        }

        /// <summary>Quotes of typed text are doubled, so it stays inside a row filter's string.</summary>
        public static string SqlText(string value)
        {
            // Doubling quotes keeps typed text inside a row filter's quoted string; for example,
            // O'Neil becomes O''Neil, and null becomes "".
            return (value ?? "").Replace("'", "''");
        }
    }
}
