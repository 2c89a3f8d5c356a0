namespace P050.M020
{
    /// <summary>导入选择 of the gift plan editor F002C005: the range or the gifts.</summary>
    public class F00705 : ImportTableChoice
    {
        public F00705()
        {
            AddChoice("促销范围", "BRT_PromotionRang1", RangeTemplate);
            AddChoice("赠品范围", "BRT_PromotionGifts", GiftTemplate);
        }
    }
}
