/*
 * Describes a scientific activity tied to a master request. It holds a date range and hours,
 * activity and beneficiary details, optional financial compensation and institutional revenue,
 * each with its own currency code and amount, plus evidence files. Only ScientificActivityTypeCode
 * and EventLocationType are Required, with labels and messages taken from
 * ScientificActivityRequestRes. Navigation properties mirror the code fields for loading related
 * rows.
 */
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.AcademicResources;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicScientificActivityModel
    {
        public int? MasterRequestCode { get; set; }
        /// <summary>
        /// The dates and WorkHours carry no attributes, so nothing here checks that EndDate follows
        /// StartDate or that hours are positive.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? WorkHours { get; set; }
        [Display(ResourceType = typeof(ScientificActivityRequestRes), Name = nameof(ScientificActivityRequestRes.ScientificActivityTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(ScientificActivityRequestRes), ErrorMessageResourceName = nameof(ScientificActivityRequestRes.ScientificActivityTypeRequired))]
        public int? ScientificActivityTypeCode { get; set; }
        public int? BeneficiaryTypeCode { get; set; }
        public string BeneficiaryTitle { get; set; }
        /// <summary>
        /// The bool flags sit apart from their currency and amount fields, and no attribute links
        /// them, so an amount can be set while its flag is false.
        /// </summary>
        public bool IsFinancialCompensation { get; set; }
        public int? FinancialCompensationCurrencyCode { get; set; }
        public double? FinancialCompensationAmount { get; set; }
        public bool IsInstitutionalRevenue { get; set; }
        public int? InstitutionalRevenueCurrencyCode { get; set; }
        public double? InstitutionalRevenueAmount { get; set; }
        public string EvidenceFiles { get; set; }
        /// <summary>
        /// EventLocationType navigates to AcademicAgencyTypeModel, the same type that sponsor
        /// records use for their location type.
        /// </summary>
        [Display(ResourceType = typeof(ScientificActivityRequestRes), Name = nameof(ScientificActivityRequestRes.EventLocationTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(ScientificActivityRequestRes), ErrorMessageResourceName = nameof(ScientificActivityRequestRes.EventLocationTypeRequired))]
        public int? EventLocationType { get; set; }
        /// <summary>
        /// BeneficiaryNUOrOther is a non-nullable int, so it defaults to 0 when unset.
        /// </summary>
        public int BeneficiaryNUOrOther { get; set; }
        public virtual AcademicBeneficiaryTypeModel BeneficiaryTypeCodeNavigation { get; set; }
        public virtual AcademicAgencyTypeModel EventLocationTypeNavigation { get; set; }
        public virtual AcademicScientificActivityTypeModel ScientificActivityTypeCodeNavigation { get; set; }
        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }
}
