namespace P050.M020
{
    /// <summary>导入选择 of the coupon plan editors (F002C004, F002C010): the range, or the coupons given (BRT_PromotionGifts).</summary>
    public class F00604 : ImportTableChoice
    {
        public F00604()
        {
            AddChoice("促销范围", "BRT_PromotionRang1", RangeTemplate);
            AddChoice("电子优惠券", "BRT_PromotionGifts", GiftTemplate);
        }
    }
}
