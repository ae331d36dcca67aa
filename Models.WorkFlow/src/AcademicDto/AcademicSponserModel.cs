/*
 * Models a sponsored project record tied to a master request. It covers fund status and its date,
 * the project period, shares for NU and the agency, agency details, the sponsor role, the
 * principal and co-investigators, a grant code, project type, evidence, currency and amount.
 * Labels and messages come from AcademicSponserRequestRes. Six values are Required: fund status,
 * agency nature, location type, sponsor role, ProjectPI and ProjectCoPI. Most code fields have a
 * virtual navigation property beside them, and the model also holds the graduation projects linked
 * to the sponsorship.
 */
using Models.BasicData;
using Models.Common;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.AcademicResources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicSponserModel
    {
        public int? MasterRequestCode { get; set; }
        /// <summary>
        /// ProjectTitle has only a label, so a missing or empty title passes validation.
        /// </summary>
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.ProjectTitleLabel))]
        public string ProjectTitle { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.FundStatusLabel))]
        [Required(ErrorMessageResourceType = typeof(AcademicSponserRequestRes), ErrorMessageResourceName = nameof(AcademicSponserRequestRes.FundStatusRequired))]
        public int? FundStatusCode { get; set; }

        /// <summary>
        /// With ApplyFormatInEditMode, the yyyy-MM-dd pattern is also used in editors, the form
        /// HTML date inputs read and write; StartDate and EndDate have no such format.
        /// </summary>
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.FundStatusDateLabel))]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? FundStatusDate { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.StartDateLabel))]
        public DateTime? StartDate { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.EndDateLabel))]

        public DateTime? EndDate { get; set; }
        /// <summary>
        /// The share fields are double? with no Range, so null, negative or fractional values all
        /// pass validation. Nothing checks that NUSponsoringShare and AgencyShare add up to any
        /// total.
        /// </summary>
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.NUSponsoringShareLabel))]
        public double? NUSponsoringShare { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.AgencyTitleLabel))]
        public string AgencyTitle { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.AgencyNatureLabel))]
        [Required(ErrorMessageResourceType = typeof(AcademicSponserRequestRes), ErrorMessageResourceName = nameof(AcademicSponserRequestRes.AgencyNatureRequired))]
        public int? AgencyNatureCode { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.LocationTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(AcademicSponserRequestRes), ErrorMessageResourceName = nameof(AcademicSponserRequestRes.LocationTypeRequired))]
        public int? LocationTypeCode { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.AgencyShareLabel))]
        public double? AgencyShare { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.AgencyMoreDetailsLabel))]
        public string AgencyMoreDetails { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.SponserRoleLabel))]
        [Required(ErrorMessageResourceType = typeof(AcademicSponserRequestRes), ErrorMessageResourceName = nameof(AcademicSponserRequestRes.SponserRoleRequired))]
        public int? SponserRoleCode { get; set; }
        /// <summary>
        /// ProjectPI is a non-nullable int holding an employee code; it matches
        /// ProjectPIEmployeeCodeNavigation below.
        /// </summary>
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.ProjectPILabel))]
        [Required(ErrorMessageResourceType = typeof(AcademicSponserRequestRes), ErrorMessageResourceName = nameof(AcademicSponserRequestRes.ProjectPIRequerd))]
        public int ProjectPI { get; set; }
        /// <summary>
        /// ProjectCoPI is a string, so Required rejects null, empty and whitespace-only text alike.
        /// </summary>
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.ProjectCoPILabel))]
        [Required(ErrorMessageResourceType = typeof(AcademicSponserRequestRes), ErrorMessageResourceName = nameof(AcademicSponserRequestRes.ProjectCoRequierd))]
        public string ProjectCoPI { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.GrantCodeLabel))]
        public string GrantCode { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.ProjectTypeLabel))]
        public int? ProjectTypeCode { get; set; }

        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.UploadEvidenceLabel))]
        public string UploadEvidence { get; set; }
        /// <summary>
        /// CurrencyCode is a byte?, so only codes 0 to 255 fit; it pairs with
        /// CurrencyCodeNavigation of type CurrencyModel.
        /// </summary>
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.CurrencyLabel))]
        public byte? CurrencyCode { get; set; }
        /// <summary>
        /// Amount is an int?, holding whole units only, unlike the double shares above.
        /// </summary>
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.AmountLabel))]
        public int? Amount { get; set; }
        public virtual AcademicAgencyNatureModel AgencyNatureCodeNavigation { get; set; }
        public virtual AcademicFundStatusModel FundStatusCodeNavigation { get; set; }
        /// <summary>
        /// LocationTypeCode navigates to AcademicAgencyTypeModel, not to a location-specific type.
        /// </summary>
        public virtual AcademicAgencyTypeModel LocationTypeCodeNavigation { get; set; }
        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        public virtual AcademicProjectTypeModel ProjectTypeCodeNavigation { get; set; }
        public virtual AcademicSponserRoleModel SponserRoleCodeNavigation { get; set; }
        public virtual CurrencyModel CurrencyCodeNavigation { get; set; }
        /// <summary>
        /// This navigation is keyed by ProjectPI, although its name differs from the PI field.
        /// </summary>
        public virtual EmployeeModel ProjectPIEmployeeCodeNavigation { get; set; }

        /// <summary>
        /// The collection is not initialized here, so it stays null until a caller or loader
        /// assigns one; adding items before that throws.
        /// </summary>
        public virtual ICollection<AcademicGraduationProjectModel> AcademicGraduationProjects { get; set; }
    }
}
