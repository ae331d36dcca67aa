/*
 * Holds the fields of an award request as entered on a form. Each required field is checked by
 * data-annotation validation, with its label and error text looked up from resource classes. Each
 * code field is paired with a virtual navigation property that can carry the matching lookup
 * record. No logic in the class ties a code to its navigation property, so whoever fills the
 * object sets both.
 */
using Models.WorkFlow.ApiDto;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    /// <summary>
    /// Academic Award Model
    /// </summary>
    public class AcademicAwardModel
    {
        /// <summary>
        /// Nullable and without any validation attribute, so an award not yet linked to a master
        /// request can hold null here.
        /// </summary>
        public int? MasterRequestCode { get; set; }

        /// <summary>
        /// Required on a nullable DateTime fails only when the value is null. The label is read
        /// from the resource property named in Display, so renaming that resource entry means
        /// updating this attribute.
        /// </summary>
        [Display(Name = nameof(AcademicResources.AwardRequestRes.ReceiveDateLabel), ResourceType = typeof(AcademicResources.AwardRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.AwardRequestRes.ReceiveDateLabel), ErrorMessageResourceType = typeof(AcademicResources.AwardRequestRes))]
        public DateTime? ReceiveDate { get; set; }
        
        [Display(Name = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.PartnerCodeLabel), ResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.AwardRequestRes.AwardTitleRequired), ErrorMessageResourceType = typeof(AcademicResources.AwardRequestRes))]
        public string AwardTitle { get; set; }

        /// <summary>
        /// For nullable codes, Required rejects only null; any integer, including 0 or a negative
        /// value, passes validation in this class.
        /// </summary>
        [Display(Name = nameof(AcademicResources.AwardRequestRes.AwardTypeCodeLabel), ResourceType = typeof(AcademicResources.AwardRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.AwardRequestRes.AwardTypeCodeRequired), ErrorMessageResourceType = typeof(AcademicResources.AwardRequestRes))]
        public int? AwardTypeCode { get; set; }

        [Display(Name = nameof(AcademicResources.AwardRequestRes.AgencyTitleLabel), ResourceType = typeof(AcademicResources.AwardRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.AwardRequestRes.AgencyTitleRequired), ErrorMessageResourceType = typeof(AcademicResources.AwardRequestRes))]
        public string AgencyTitle { get; set; }

        [Display(Name = nameof(AcademicResources.AwardRequestRes.AgencyTypeCodeLabel), ResourceType = typeof(AcademicResources.AwardRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.AwardRequestRes.AgencyTypeCodeRequired), ErrorMessageResourceType = typeof(AcademicResources.AwardRequestRes))]
        public int? AgencyTypeCode { get; set; }

        [Display(Name = nameof(AcademicResources.AwardRequestRes.AgencyNatureCodeLabel), ResourceType = typeof(AcademicResources.AwardRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.AwardRequestRes.AgencyNatureCodeRequired), ErrorMessageResourceType = typeof(AcademicResources.AwardRequestRes))]
        public int? AgencyNatureCode { get; set; }

        /// <summary>
        /// Declared as byte?, so a currency code must fit 0 to 255 to be stored. The professional
        /// development model uses int? for a code that points to the same CurrencyModel type.
        /// </summary>
        [Display(Name = nameof(AcademicResources.AwardRequestRes.CurrencyCodeLabel), ResourceType = typeof(AcademicResources.AwardRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.AwardRequestRes.CurrencyCodeRequired), ErrorMessageResourceType = typeof(AcademicResources.AwardRequestRes))]
        public byte? CurrencyCode { get; set; }

        /// <summary>
        /// Optional with no range attribute, so null, zero and negative amounts all pass
        /// validation.
        /// </summary>
        public int? Amount { get; set; }

        public virtual AcademicAgencyNatureModel AgencyNatureCodeNavigation { get; set; }

        public virtual AcademicAgencyTypeModel AgencyTypeCodeNavigation { get; set; }

        public virtual AcademicAwardTypeModel AwardTypeCodeNavigation { get; set; }

        public virtual Models.Common.CurrencyModel CurrencyCodeNavigation { get; set; }

        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }
}
