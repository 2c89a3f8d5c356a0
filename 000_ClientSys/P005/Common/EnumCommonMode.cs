namespace P005.Common
{
    /// <summary>Codes the sheets share.</summary>
    public class EnumCommonMode
    {
        /// <summary>A promotion's mode (ModeID of BRT_PromotionSheet, PModeID of a sale line).</summary>
        public enum 营业促销模式
        {
            自动促销 = 1,
        }

        /// <summary>A sale line's kind (BusiTypeId: 1 sale, 2 return, 3 gift, 4 gift return).</summary>
        public enum 营业类型
        {
            正常销售 = 1,
        }
    }
}
