/*
 * Holds one academic committee request: the committee's type, level, authorization, title and
 * scope, the committee role, hours worked, meeting recurrence, dates, deliverable, participants,
 * budget and evidence, tied to a master request. Five codes carry Required and are Nullable<int>,
 * so leaving any of them null fails validation with the matching message from
 * AcademicCommitteeRes. Every other field is optional, and each code pairs with a navigation
 * property holding the related model.
 */
using Models.WorkFlow.ApiDto;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.AcademicResources;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicCommitteeModel
    {
        public Nullable<int> MasterRequestCode { get; set; }

        /// <summary>
        /// Display resolves the label by reading the static property named CommitteeTypeLabel on
        /// AcademicCommitteeRes, and Required reads CommitteeTypeRequired the same way, so renaming
        /// either resource entry breaks the lookup at runtime.
        /// </summary>
        [Display(Name = "CommitteeTypeLabel", ResourceType = typeof(AcademicCommitteeRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicCommitteeRes), ErrorMessageResourceName = "CommitteeTypeRequired")]
        public Nullable<int> CommitteeTypeCode { get; set; }

        [Display(Name = "CommitteeLevelLabel", ResourceType = typeof(AcademicCommitteeRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicCommitteeRes), ErrorMessageResourceName = "CommitteeLevelRequired")]
        public Nullable<int> CommitteeLevelCode { get; set; }

        [Display(Name = "TitleLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string Title { get; set; }

        [Display(Name = "CommitteeAuthorizationLabel", ResourceType = typeof(AcademicCommitteeRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicCommitteeRes), ErrorMessageResourceName = "CommitteeAuthorizationRequired")]
        public Nullable<int> CommitteeAuthorizationCode { get; set; }

        [Display(Name = "CouncilTitleLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string CouncilTitle { get; set; }

        /// <summary>
        /// Upload fields here are plain strings with no Required or length attribute, so null or
        /// any text passes validation.
        /// </summary>
        [Display(Name = "UploadAuthorizationEvidenceLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string UploadAuthorizationEvidence { get; set; }

        [Display(Name = "UploadFormationDecreeLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string UploadFormationDecree { get; set; }

        [Display(Name = "ScopeLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string Scope { get; set; }

        [Display(Name = "CommitteeRoleLabel", ResourceType = typeof(AcademicCommitteeRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicCommitteeRes), ErrorMessageResourceName = "CommitteeRoleRequired")]
        public Nullable<int> CommitteeRoleCode { get; set; }

        [Display(Name = "TotalWorkHoursDurationLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public Nullable<int> TotalWorkHoursDuration { get; set; }

        [Display(Name = "MeetingRecurrenceTypeLabel", ResourceType = typeof(AcademicCommitteeRes))]
        [Required(ErrorMessageResourceType = typeof(AcademicCommitteeRes), ErrorMessageResourceName = "MeetingRecurrenceTypeRequired")]
        public Nullable<int> MeetingRecurrenceTypeCode { get; set; }

        /// <summary>
        /// Neither date is required and no attribute compares them, so an EndDate earlier than
        /// StartDate passes this model's validation.
        /// </summary>
        [Display(Name = "StartDateLabel", ResourceType = typeof(AcademicCommitteeRes))]

        public Nullable<DateTime> StartDate { get; set; }

        [Display(Name = "EndDateLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public Nullable<DateTime> EndDate { get; set; }

        [Display(Name = "DeliverableTitleLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string DeliverableTitle { get; set; }

        [Display(Name = "ParticipantsCountLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public Nullable<int> ParticipantsCount { get; set; }

        /// <summary>
        /// BudgetAmount is a whole-number int, so it holds no fractional part and tops out at
        /// 2,147,483,647; no Range attribute stops a negative amount.
        /// </summary>
        [Display(Name = "BudgetAmountLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public Nullable<int> BudgetAmount { get; set; }

        [Display(Name = "BudgetDetailsLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string BudgetDetails { get; set; }

        /// <summary>
        /// A plain bool defaults to false, so a model built without setting it reads as not
        /// achieved.
        /// </summary>
        [Display(Name = "IsFinalResultAchievedLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public bool IsFinalResultAchieved { get; set; } 

        [Display(Name = "UploadEvidenceLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string UploadEvidence { get; set; }

        /// <summary>
        /// Each navigation property is set independently of its code property; assigning a new
        /// CommitteeAuthorizationCode does not change this object, or the reverse.
        /// </summary>
        public virtual AcademicCommitteeAuthorizationModel CommitteeAuthorizationCodeNavigation { get; set; }

        public virtual AcademicCommitteeLevelModel CommitteeLevelCodeNavigation { get; set; }

        public virtual AcademicCommitteeRoleModel CommitteeRoleCodeNavigation { get; set; }

        public virtual AcademicCommitteeTypeModel CommitteeTypeCodeNavigation { get; set; }

        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }

        public virtual AcademicRecurrenceTypeModel MeetingRecurrenceTypeCodeNavigation { get; set; }

    }
    
}
