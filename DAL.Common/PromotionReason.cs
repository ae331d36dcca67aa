namespace DAL.Common
{
    using System;

    public partial class PromotionReason
    {
        public byte PromotionReasonCode { get; set; }
        public bool IsPromotionReasons { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
