/*
 * Carries a complete workflow track definition for the API: its names, request type, email rules,
 * limits and flags, plus child collections of details, levels, general types and nationalities.
 * Data annotations check each field and take its caption and error messages from resource classes.
 * Validate adds one rule across two fields: a track with IsMaxDays set needs a non-zero
 * MaxDaysCount. The constructor creates two of the child lists empty, so callers can add to them
 * at once; the other lists stay null until they are assigned.
 */
using Models.Base;
using Models.Base.Resources;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class ApiCompleteTrackModel : IAuditModel, IValidatableObject
    {

        public int? TrackId { get; set; }

        /// <summary>
        /// Both names are required and limited to 100 characters; a 101-character name fails with
        /// the matching ExceededMaxLength message.
        /// </summary>
        [Display(ResourceType = typeof(TrackRes), Name = "TrackNameLabel")]
        [Required(ErrorMessageResourceType = typeof(TrackRes), ErrorMessageResourceName = "TrackNameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(TrackRes), ErrorMessageResourceName = "TrackNameExceededMaxLength")]
        public string TrackName { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "TrackNameEnLabel")]
        [Required(ErrorMessageResourceType = typeof(TrackRes), ErrorMessageResourceName = "TrackNameEnRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(TrackRes), ErrorMessageResourceName = "TrackNameEnExceededMaxLength")]
        public string TrackNameEn { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable int, so the Range check, which reuses the
        /// required message, is what rejects the default 0.
        /// </summary>
        [Display(ResourceType = typeof(TrackRes), Name = "RequestTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(TrackRes), ErrorMessageResourceName = "RequestTypeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(TrackRes), ErrorMessageResourceName = "RequestTypeRequired")]
        public int RequestTypeId { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "IsOrderedLabel")]
        public bool IsOrdered { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "IsDefaultLabel")]
        public bool IsDefault { get; set; }


        [Display(ResourceType = typeof(TrackRes), Name = "LabelRelatedBonusAppraisal")]
        public bool RelatedBonusAppraisal { get; set; }


        [Display(ResourceType = typeof(TrackRes), Name = "LabelRelatedPromotionIncrease")]
        public bool RelatedPromotionIncrease { get; set; }


        public string RequestTypeName { get; set; }

        public bool IsUsedInPendingRequest { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "IsBridgeLabel")]
        public bool IsBridge { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "VacationTypeLabel")]
        public byte? VacationCode { get; set; }


        [Display(ResourceType = typeof(TrackRes), Name = "IsOverloadBudgetLabel")]
        public bool IsOverloadBudget { get; set; }

        public int? GeneralRequestTypeCode { get; set; }

        /// <summary>
        /// Optional: a null value passes the EmailAddress check, while a set value must have an
        /// email form or EmailInvalid is reported.
        /// </summary>
        [Display(ResourceType = typeof(TrackRes), Name = "SendEmailAfterTrack")]
        [EmailAddress(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "EmailInvalid")]
        public string SendEmailAfterTrack { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "SendEmailAfterTrackToUserTypeLabel")]
        public string SendEmailAfterTrackToUserTypes { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "SkippSendEmailAfterTrackLabel")]
        public bool SkippSendEmailAfterTrack { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "EmailAfterTrackTemplateLabel")]
        public int? EmailAfterTrackTemplateCode { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "EmailUserTypeAfterTrackTemplateLabel")]
        public int? EmailUserTypeAfterTrackTemplateCode { get; set; }

        public int? MonthlyEffectTypeCode { get; set; }


        [Display(ResourceType = typeof(IntroductionLetterRequestRes), Name = "LetterAuthenticationLabel")]
        public int? LetterAuthenticationCode { get; set; }


        public byte? TimePermissionCode { get; set; }

        public int? EmployeeRuleFilterId { get; set; }

        public List<int> SendEmailToUserTypes { get; set; }

        public List<int> SendEmailBeforToUserTypes { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "IsMaxDaysLabel")]
        public bool IsMaxDays { get; set; }

        /// <summary>
        /// Checked only when IsMaxDays is true; see Validate.
        /// </summary>
        [Display(ResourceType = typeof(TrackRes), Name = "MaxDaysCountLabel")]
        public int? MaxDaysCount { get; set; }


        [Display(ResourceType = typeof(TrackRes), Name = "AllowSkipMainTrackLabel")]
        public bool AllowSkipMainTrack { get; set; }


        [Display(ResourceType = typeof(TrackRes), Name = "AutoApproveSigUnsequenuLabel")]
        public bool AutoApproveSigSequence { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "EmailUserTypeRefusedAfterTrackTemplateCodeLabel")]
        public int? EmailUserTypeRefusedAfterTrackTemplateCode { get; set; }

        public bool IsClosed { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "IgnoreDuplicateUserLabel")]
        public bool IgnoreDuplicateUser { get; set; }


        [Display(ResourceType = typeof(TrackRes), Name = "SendEmailBeforTrackToUserTypesLabel")]
        public string SendEmailBeforTrackToUserTypes { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "EmailUserTypeBeforTrackTemplateLabel")]
        public int? EmailUserTypeBeforTrackTemplateCode { get; set; }

        [Display(ResourceType = typeof(CommonRes), Name = "MsgLocation")]
        public byte? LocationCode { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "RelatedRequestTypeIdLabel")]
        public int? RelatedRequestTypeId { get; set; }

        public List<TrackDetailModel> WfTrackDetails { get; set; }

        public RequestTypeModel RequestType { get; set; }

        public List<TrackLevelsModel> WfTrackLevels { get; set; }

        public List<TrackGeneralTypesModel> WF_TrackGeneralTypes { get; set; }

        public List<TrackNationalitiesModel> WF_TrackNationalities { get; set; }

        /// <summary>
        /// Only WfTrackDetails and WF_TrackGeneralTypes are created here. WfTrackLevels,
        /// WF_TrackNationalities, SendEmailToUserTypes, SendEmailBeforToUserTypes and RequestType
        /// stay null until a caller or binder sets them.
        /// </summary>
        public ApiCompleteTrackModel()
        {
            WfTrackDetails = new List<TrackDetailModel>();
            WF_TrackGeneralTypes = new List<TrackGeneralTypesModel>();
        }

        /// <summary>
        /// Cross-field rule run through IValidatableObject; with the standard Validator it runs
        /// only after the attribute checks pass. It yields at most one result, tied to MaxDaysCount
        /// so that the message shows beside that field.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (IsMaxDays)
            {
                // Null and 0 both count as missing. IsMaxDays true with MaxDaysCount 0 gives the
                // MaxDaysCountRequired error, and with 5 it gives none. Negative values pass this
                // check. When IsMaxDays is false, MaxDaysCount is not looked at.
                if (!MaxDaysCount.HasValue || MaxDaysCount.Value == 0)
                {
                    yield return new ValidationResult(
                        TrackRes.MaxDaysCountRequired,
                        new[] { "MaxDaysCount" });
                }
            }
        }
    }
}
