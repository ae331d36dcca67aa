/*
 * Holds one currency exchange rate for a given date, with audit fields and a link to its
 * CurrencyModel. The class is mapped to the dbo.ExchangeRate table, with ExchangeRateId named as
 * its primary key.
 */
using Models.Base;
using Models.Common.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Common
{
    [PrimaryKey("ExchangeRateId")]
    [Table("ExchangeRate", Schema = "dbo")]
    public class ExchangeRateModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so a rate can exist without its key being set.
        /// </summary>
        public int? ExchangeRateId { get; set; }

        [Display(ResourceType = typeof(CurrencyRes), Name = "CurrencyLabel")]
        [Required(ErrorMessageResourceType = typeof(CurrencyRes), ErrorMessageResourceName = "CurrencyRequiredMsg")]
        public byte CurrencyCode { get; set; }

        [Display(ResourceType = typeof(CurrencyRes), Name = "RateLabel")]
        [Required(ErrorMessageResourceType = typeof(CurrencyRes), ErrorMessageResourceName = "RateRequiredMsg")]
        public double Rate { get; set; }

        [Display(ResourceType = typeof(CurrencyRes), Name = "RateDateLabel")]
        [Required(ErrorMessageResourceType = typeof(CurrencyRes), ErrorMessageResourceName = "RateDateRequiredMsg")]
        [DisplayFormat(DataFormatString = "{0:yyyy/MM/dd}", ApplyFormatInEditMode = true)]
        public DateTime RateDate { get; set; }

        public int CreatedBy { get; set; }

        public DateTime CreationDate { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }

        public virtual CurrencyModel Currency { get; set; }
    }
}
