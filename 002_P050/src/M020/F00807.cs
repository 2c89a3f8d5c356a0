namespace P050.M020
{
    /// <summary>导入选择 of the plan editor F002C007: the range or the discount steps.</summary>
    public class F00807 : ImportTableChoice
    {
        public F00807()
        {
            AddChoice("促销范围", "BRT_PromotionRang1", RangeTemplate);
            AddChoice("促销方案", "BRT_PromotionDiscount", DiscountTemplate);
        }
    }
}
