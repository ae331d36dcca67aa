/*
 * Adds bonus date, amount, year and month to the base RequestFields, each labelled from
 * BonusRequestRes and carrying no validation attribute.
 */
using Models.Common;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;


namespace Models.WorkFlow
{
    public class BonusRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(BonusRequestRes), Name = "BonusDateLabel")]
        public string BonusDate { get; set; }

        [Display(ResourceType = typeof(BonusRequestRes), Name = "BonusAmountLabel")]
        public double BonusAmount { get; set; }

        [Display(ResourceType = typeof(BonusRequestRes), Name = "BonusYearLabel")]
        public short BonusYear { get; set; }

        [Display(ResourceType = typeof(BonusRequestRes), Name = "BonusMonthLabel")]
        public byte BonusMonth { get; set; }

    }
}
