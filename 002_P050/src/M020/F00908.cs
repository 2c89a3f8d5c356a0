namespace P050.M020
{
    /// <summary>导入选择 of the plan editors F002C009 and F002C008: the range or the discount steps.</summary>
    public class F00908 : ImportTableChoice
    {
        public F00908()
        {
            AddChoice("促销范围", "BRT_PromotionRang1", RangeTemplate);
            AddChoice("促销方案", "BRT_PromotionDiscount", DiscountTemplate);
        }
    }
}
