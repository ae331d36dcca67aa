/*
 * Gathers the fields of a professional development or community service request. Title, currency,
 * personnel role, university role, service type and status are required, while budgets, dates,
 * beneficiary counts, partner details and target-group flags are optional. Labels and validation
 * messages come from the ProfDevCommunityServiceRequestRes resource class. Virtual navigation
 * properties carry the lookup records behind the codes.
 */
using Models.WorkFlow.AcademicResources;
using Models.WorkFlow.ApiDto;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    /// <summary>
    ///  class is responsible for define academic professional development request fields inorder to fill by the academicrepresentative
    /// </summary>
    public class AcademicProfDevCommunityServiceModel
    {
        public int? MasterRequestCode { get; set; }

        [Display(Name = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.ServiceTitleLabel), ResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.ServiceTitleRequired), ErrorMessageResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        public string ServiceTitle { get; set; }

        /// <summary>
        /// Typed int? here, whereas the award model uses byte? for a code that points to the same
        /// CurrencyModel type. Moving a value from this model to that one therefore needs a cast
        /// that only holds for 0 to 255.
        /// </summary>
        [Display(Name = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.CurrencyCodeLabel), ResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.CurrencyCodeRequired), ErrorMessageResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        public int? CurrencyCode { get; set; }

        /// <summary>
        /// The three budget figures are independent optional integers with no range attribute, so
        /// null, zero and negatives all pass validation here.
        /// </summary>
        public int? TotalBudget { get; set; }

        public int? NUBudgetShare { get; set; }

        public int? FacultyAnnualCompensation { get; set; }

        [Display(Name = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.PersonelRoleCodeLabel), ResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.PersonelRoleCodeRequired), ErrorMessageResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        public int? PersonelRoleCode { get; set; }

        [Display(Name = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.NURoleLabel), ResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.NURoleRequired), ErrorMessageResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        public int? NURole { get; set; }

        /// <summary>
        /// Optional dates with no attribute relating them, so an EndDate earlier than StartDate
        /// passes validation in this class.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public int? FacultyAllocatedWorkHours { get; set; }

        public string Abstract { get; set; }

        /// <summary>
        /// Optional counts in which null stays distinct from 0. Code that sums them must handle
        /// null explicitly, for example with GetValueOrDefault.
        /// </summary>
        public int? InternalBeneficiariesCount { get; set; }

        public int? NationalExternalIndidvidualBeneficiariesCount { get; set; }

        public int? InternationalExternalIndidvidualBeneficiariesCount { get; set; }

        /// <summary>
        /// A partner can be given as a code, with PartnerCodeNavigation for its record, or as free
        /// text in PartnerTitle. Neither is required, and the class does not demand one or the
        /// other.
        /// </summary>
        [Display(Name = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.PartnerCodeLabel), ResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        public int? PartnerCode { get; set; }

        /// <summary>
        /// Each target flag is a plain bool, so it defaults to false and stays false when no value
        /// is supplied. More than one flag can be true at once.
        /// </summary>
        public bool IsTargetSME { get; set; }

        public bool IsTargetGovernmentalBodies { get; set; }

        public bool IsTargetIdustryAndBusiness { get; set; }

        public bool IsTargetLocalCommunity { get; set; }

        public bool IsTargetNationalSociety { get; set; }

        public bool IsTargetIndividuals { get; set; }

        [Display(Name = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.PartnerTitleLabel), ResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        public string PartnerTitle { get; set; }

        [Display(Name = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.ServiceTypeCodeLabel), ResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.ServiceTypeCodeRequired), ErrorMessageResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        public int? ServiceTypeCode { get; set; }

        [Display(Name = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.StatusCodeLabel), ResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.ProfDevCommunityServiceRequestRes.StatusCodeRequired), ErrorMessageResourceType = typeof(AcademicResources.ProfDevCommunityServiceRequestRes))]
        public int? StatusCode { get; set; }

        public string TagetedDeliverables { get; set; }

        public string UploadSampleOutcomes { get; set; }

        public int? RelevanceTypeCode { get; set; }

        /// <summary>
        /// The navigation for NURole is named NuroleNavigation, with different casing from the
        /// property. Code that matches navigation names to code names by text must allow for this.
        /// </summary>
        public virtual AcademicNURoleModel NuroleNavigation { get; set; }

        public virtual AcademicPartenerModel PartnerCodeNavigation { get; set; }

        public virtual AcademicSponserRoleModel PersonelRoleCodeNavigation { get; set; }

        public virtual AcademicProfDevCommServiceTypeModel ServiceTypeCodeNavigation { get; set; }

        public virtual AcademicProfDevCommServiceStatusModel StatusCodeNavigation { get; set; }

        public virtual Models.Common.CurrencyModel CurrencyCodeNavigation { get; set; }

        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }
}
