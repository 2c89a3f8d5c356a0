namespace P050.M020
{
    /// <summary>导入选择 of the plan editor F002C002: its first or its second range.</summary>
    public class F00502 : ImportTableChoice
    {
        public F00502()
        {
            AddChoice("促销范围1", "BRT_PromotionRang1", RangeTemplate);
            AddChoice("促销范围2", "BRT_PromotionRang2", RangeTemplate);
        }
    }
}
