using System;

namespace P001.M010
{
    /// <summary>
    /// A value the search pop-up hands back: Name is where it goes (the key of ValueList and the
    /// column of the bound row), Field the column of the picked search row it comes from.
    /// </summary>
    [Serializable]
    public class Fields
    {
        public string Name;
        public string Field;

        public Fields(string name, string field)
        {
            this.Name = name;
            this.Field = field;
        }
    }

    /// <summary>
    /// What a search pop-up looks up and how it shows. The kinds that name their data (goods,
    /// brand, class, POS, card type, coupon) choose the table; the others are display styles, and
    /// the table then follows from the fields the screen asks for (RangeID, TeamID, PosID, ...).
    /// </summary>
    [Flags]
    public enum PopupType : long
    {
        None = 0,
        Default = 1L << 0,
        Grid = 1L << 1,
        Set = 1L << 2,
        GridView = 1L << 3,
        GridSearch = 1L << 4,
        PopupGridView = 1L << 5,
        ModularCase = 1L << 6,
        Select = 1L << 7,
        Selection = 1L << 8,
        SingleSelect = 1L << 9,
        Complex = 1L << 10,
        WhereEidtClick = 1L << 11,
        UseSqlPopup = 1L << 12,
        Cust = 1L << 13,
        Client = 1L << 14,
        Rang = 1L << 15,
        rang = 1L << 16,
        All_rang = 1L << 17,
        PromotionRang = 1L << 18,
        促销范围 = 1L << 19,
        PQ = 1L << 20,
        PB = 1L << 21,
        PC = 1L << 22,
        PM = 1L << 23,
        PG = 1L << 24,
        Goods = 1L << 25,
        GoodsBrandType = 1L << 26,
        Brand = GoodsBrandType,
        GoodsBigType = 1L << 27,
        BBType = GoodsBigType,
        GoodsMidType = 1L << 28,
        BMType = GoodsMidType,
        GoodsSmallType = 1L << 29,
        BSType = GoodsSmallType,
        ALL = 1L << 30,
        ONLY_MENDIAN = 1L << 31,
        SinglePos = 1L << 32,
        CardType = 1L << 33,
        优惠券 = 1L << 34,
    }
}
