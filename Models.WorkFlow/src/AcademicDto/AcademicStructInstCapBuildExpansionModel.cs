/*
 * Holds one expansion activity record: its activity type, expansion item, level, authorization and
 * currency codes, starting budgets, staffing and area figures, working hours, projected income and
 * approval decree fields, tied to a master request. The five codes are the only Required fields
 * and all are nullable, so a null in any of them fails validation with a message from
 * AcademicStructInstCapBuildExpansionRes. Each code pairs with a navigation property holding the
 * related model; the level and authorization links reuse the committee level and authorization
 * models.
 */
using Models.Common;
using Models.WorkFlow.AcademicResources;
using Models.WorkFlow.ApiDto;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicStructInstCapBuildExpansionModel
    {
        public Nullable<int> MasterRequestCode { get; set; }

        /// <summary>
        /// Required on Nullable&lt;int&gt; fails only on null; any number, including 0 or a
        /// negative, passes, and nothing here checks it against known activity types.
        /// </summary>
        [Display(Name = "ActivityTypeCodeLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicStructInstCapBuildExpansionRes), ErrorMessageResourceName = "ActivityTypeCodeRequired")]
        public Nullable<int> ActivityTypeCode { get; set; }

        [Display(Name = "ExpansionItemCodeLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicStructInstCapBuildExpansionRes), ErrorMessageResourceName = "ExpansionItemCodeRequired")]
        public Nullable<int> ExpansionItemCode { get; set; }


        [Display(Name = "LevelCodeLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicStructInstCapBuildExpansionRes), ErrorMessageResourceName = "LevelCodeRequired")]
        public Nullable<int> LevelCode { get; set; }

        [Display(Name = "TitleLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public string Title { get; set; }

        [Display(Name = "AuthorizationCodeLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicStructInstCapBuildExpansionRes), ErrorMessageResourceName = "AuthorizationCodeRequired")]
        public Nullable<int> AuthorizationCode { get; set; }

        /// <summary>
        /// Budget amounts are whole-number ints up to 2,147,483,647 with no Range attribute, so
        /// negative or zero values pass validation.
        /// </summary>
        [Display(Name = "StartingBudgetAmontLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public Nullable<int> StartingBudgetAmont { get; set; }

        [Display(Name = "StartingBudgetExternalFundAmontLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public Nullable<int> StartingBudgetExternalFundAmont { get; set; }

        /// <summary>
        /// CurrencyCode is a nullable byte, so codes range from 0 to 255; Required rejects only
        /// null, and CurrencyCodeNavigation carries the matching CurrencyModel from Models.Common.
        /// </summary>
        [Display(Name = "CurrencyLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicStructInstCapBuildExpansionRes), ErrorMessageResourceName = "CurrencyRequired")]
        public Nullable<byte> CurrencyCode { get; set; }

        /// <summary>
        /// These counts, area and page figures are optional nullable ints with no range check, so
        /// null means not given and negatives pass.
        /// </summary>
        [Display(Name = "NumberFacultyEngagedAnnuallyLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public Nullable<int> NumberFacultyEngagedAnnually { get; set; }

        [Display(Name = "NumberAdminsEngagedAnnuallyLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public Nullable<int> NumberAdminsEngagedAnnually { get; set; }

        [Display(Name = "AreaInM2Label", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public Nullable<int> AreaInM2 { get; set; }

        [Display(Name = "NumberOfPagesLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public Nullable<int> NumberOfPages { get; set; }

        [Display(Name = "NumberOfSectionsLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public Nullable<int> NumberOfSections { get; set; }

        [Display(Name = "NumberInvolvedFacultyAndStaffLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public Nullable<int> NumberInvolvedFacultyAndStaff { get; set; }

        /// <summary>
        /// The two working-hours totals are independent fields; neither is derived from the other
        /// or from the staff counts above.
        /// </summary>
        [Display(Name = "ProvideTotalWorkingHoursLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public Nullable<int> ProvideTotalWorkingHours { get; set; }

        [Display(Name = "ProvideTotalProjectWorkingHoursLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public Nullable<int> ProvideTotalProjectWorkingHours { get; set; }

        [Display(Name = "ProjectedAnnualIncomeLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public Nullable<int> ProjectedAnnualIncome { get; set; }

        /// <summary>
        /// Both decree fields are optional strings with no length or format attribute, so null or
        /// any text passes.
        /// </summary>
        [Display(Name = "UploadInternalAprovalDecreeLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public string UploadInternalAprovalDecree { get; set; }

        [Display(Name = "UploadExternalApprovalDecreeLabel", ResourceType = typeof(AcademicStructInstCapBuildExpansionRes))]
        public string UploadExternalApprovalDecree { get; set; }

        /// <summary>
        /// Navigation properties are not synced with their code fields: setting LevelCode leaves
        /// LevelCodeNavigation unchanged, and LevelCodeNavigation uses AcademicCommitteeLevelModel,
        /// the same type AcademicCommitteeModel uses for its level.
        /// </summary>
        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }

        public virtual AcademicExpansionItemModel ExpansionItemCodeNavigation { get; set; }

        public virtual AcademicActivityTypeModel ActivityTypeCodeNavigation { get; set; }

        public virtual AcademicCommitteeAuthorizationModel AuthorizationCodeNavigation { get; set; }

        public virtual AcademicCommitteeLevelModel LevelCodeNavigation { get; set; }

        public virtual CurrencyModel CurrencyCodeNavigation { get; set; }
    }
}
