/*
 * Represents one salary item being changed, pairing its current value with a required new value
 * and the currency figures around the change.
 */
using System.ComponentModel.DataAnnotations;
using Models.Personal.Resources;

namespace Models.Personal
{
    public class SalaryItemModel
    {
        public string ItemName { get; set; }
        public double? ItemValue { get; set; }

        public int BandCode { get; set; }

        /// <summary>
        /// Validation fails when this is null, and the message comes from the named resource entry.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(EmployeeRes), ErrorMessageResourceName = nameof(EmployeeRes.NewItemValueRequired))]
        public double? NewItemValue { get; set; }
        public string StatusColor { get; set; }
        public double? EffectAmountValue { get; set; }
        /// <summary>
        /// Initialized to 0, so a new instance carries code 0 rather than null until it is set.
        /// </summary>
        public byte? CurrencyCode { get; set; }=0;
        public decimal? OldAmountCurrency { get; set; }
        public decimal? NewAmountCurrency { get; set; }
        public double? EffectAmountCurrencyValue { get; set; }
        public double? CurrencyRate { get; set; }
        public int IndexSalaryItem { get; set; }
    }
}
