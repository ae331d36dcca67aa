/*
 * Describes one promotion reason with a byte code, names, an optional SocialIncrease flag and a
 * plain IsPromotionReasons flag.
 */
using Models.Base;

namespace Models.Common
{
    public class PromotionReasonModel
    {
        public byte PromotionReasonCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public bool? SocialIncrease { get; set; }
        public bool IsPromotionReasons { get; set; }
    }
}
