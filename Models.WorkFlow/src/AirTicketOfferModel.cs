/*
 * Describes one priced flight offer attached to an air ticket request, and the table, key and
 * master-table attributes tie each row to WF_AirTicketRequest through AirTicketRequestCode. Data
 * annotations carry the input rules, with labels and messages drawn from AirTicketRequestRes, so
 * any validator that reads them enforces required dates, positive codes and bounded prices.
 * Gregorian dates sit beside Hijri text copies. The attached file list starts empty so callers can
 * add to it at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.Resources;
using Models.Base;

namespace Models.WorkFlow
{
    [Table("WF_AirTicketOffer", Schema = "dbo")]
    [PrimaryKey("AirTicketOfferCode")]
    [MasterTable("WF_AirTicketRequest", "dbo")]
    [MasterTableForeignKey("AirTicketRequestCode")]
    public class AirTicketOfferModel : IAuditModel
    {
        /// <summary>
        /// Nullable so an offer not yet saved can carry no key, while AirTicketRequestCode links it
        /// to its parent request.
        /// </summary>
        public int? AirTicketOfferCode { get; set; }
        public int? AirTicketRequestCode { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "GoingFromDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        [Required(ErrorMessageResourceName = "GoingFromDateRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public DateTime GoingFromDate { get; set; }

        /// <summary>
        /// The GreaterDate rule names GoingFromDate as a string, so renaming that property means
        /// updating the attribute too.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "GoingToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        [GreaterDate(EarlierDateField = "GoingFromDate", ErrorMessageResourceName = "GoingToDateGreaterThanGoingFromDate", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        [Required(ErrorMessageResourceName = "GoingToDateRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public DateTime GoingToDate { get; set; }

        /// <summary>
        /// Both return dates are nullable and carry no Required rule, so an offer can leave them
        /// null.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "BackFromDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        public DateTime? BackFromDate { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "BackToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd HH:mm:ss}")]
        [GreaterDate(EarlierDateField = "BackFromDate", ErrorMessageResourceName = "BackToDateGreaterThanBackFromDate", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public DateTime? BackToDate { get; set; }

        /// <summary>
        /// Range(1, int.MaxValue) is what turns an unset value into an error: a non-nullable int
        /// defaults to 0, and 0 fails with the AirlinesCompanyRequired message, the same text
        /// Required uses.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AirlinesCompanyLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "AirlinesCompanyRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        [Required(ErrorMessageResourceName = "AirlinesCompanyRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public int AirlinesCompanyCode { get; set; }

        /// <summary>
        /// Range takes double bounds but is checked against the decimal value. For example, 0.5
        /// fails with AdultPriceRange and 9999999.99 passes. Required makes a null adult price an
        /// error.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "AdultPriceLabel")]
        [Range(1d, 9999999.99d, ErrorMessageResourceName = "AdultPriceRange", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        [Required(ErrorMessageResourceName = "AdultPriceRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public decimal? AdultPrice { get; set; }

        /// <summary>
        /// Child and infant prices are optional: a null value passes Range, and only a supplied
        /// value must lie between 1 and 9999999.99.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "ChildPriceLabel")]
        [Range(1d, 9999999.99d, ErrorMessageResourceName = "ChildPriceRange", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public decimal? ChildPrice { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "InfantPriceLabel")]
        [Range(1d, 9999999.99d, ErrorMessageResourceName = "InfantPriceRange", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public decimal? InfantPrice { get; set; }
        /// <summary>
        /// The Hijri strings carry no validation attributes, so nothing in this class keeps them in
        /// step with the DateTime fields above.
        /// </summary>
        public string GoingFromDateHijri { get; set; }
        public string GoingToDateHijri { get; set; }
        public string BackFromDateHijri { get; set; }
        public string BackToDateHijri { get; set; }

        /// <summary>
        /// MaxLength(250) rejects remarks longer than 250 characters, and null passes.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "CommentLabel")]
        [MaxLength(250, ErrorMessageResourceName = "CommentExceededMaxLength", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public string Remarks { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "IsSelectedLabel")]
        public bool? IsSelected { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "IsRecommendedLabel")]
        public bool? IsRecommended { get; set; }

        /// <summary>
        /// The constructor creates this list empty, so a fresh instance never holds null here
        /// unless the list is reassigned.
        /// </summary>
        public List<AirTicketOfferFileModel> WfAirTicketOfferFiles { get; set; }

        public string AirlinesCompanyName { get; set; }
        public int AirTicketConditionCode { get; set; }

        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "GoingAirlineLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "GoingAirlineRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        [Required(ErrorMessageResourceName = "GoingAirlineRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public int? OfferGoingAirlineCode { get; set; }

        /// <summary>
        /// Unlike OfferGoingAirlineCode, the return airline has no Required rule: null passes,
        /// while a supplied 0 fails Range with BackAirlineRequired.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "BackAirlineLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "BackAirlineRequired", ErrorMessageResourceType = typeof(AirTicketRequestRes))]
        public int? OfferBackAirlineCode { get; set; }

        public byte MainType { get; set; }

        public virtual AirlinesCompanyModel AirlinesCompanyCodeNavigation { get; set; }

        public AirTicketOfferModel()
        {
            WfAirTicketOfferFiles = new List<AirTicketOfferFileModel>();
        }
    }
}
