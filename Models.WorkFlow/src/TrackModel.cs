/*
 * Holds an approval track for one request type, mapped to dbo.WF_Track with key TrackId. It
 * carries flags for ordering, default use and e-mail after the track, along with lists of steps,
 * levels, general types and nationalities. Attribute validation covers names, the request type and
 * the e-mail address. Validate then adds the one cross-field rule, which ties MaxDaysCount to
 * IsMaxDays and runs after the property attributes pass.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Base.Resources;
using Models.BasicData.Resources;
using Models.WorkFlow.Resources;

#endregion

namespace Models.WorkFlow
{
    [Table("WF_Track", Schema = "dbo")]
    [PrimaryKey("TrackId")]
    public class TrackModel : IAuditModel, IValidatableObject
    {
        /// <summary>
        /// Only the detail and general-type lists are created here; WF_TrackLevels,
        /// WF_TrackNationalities and SendEmailToUserTypes start as null, so code that enumerates
        /// them must check for null first.
        /// </summary>
        public TrackModel()
        {
            WF_TrackDetail = new List<TrackDetailModel>();
            WF_TrackGeneralTypes = new List<TrackGeneralTypesModel>();
        }

        #region Properties
        public int? TrackId { get; set; }

        /// <summary>
        /// Both names are required and capped at 100 characters; a longer name fails with its own
        /// exceeded-length message.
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
        /// Range rejects the default of 0, so a request type must be chosen; Required alone would
        /// never fail on an int.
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
        /// EmailAddress lets null pass and checks only a value that is set, and the value must hold
        /// a single address.
        /// </summary>
        [Display(ResourceType = typeof(TrackRes), Name = "SendEmailAfterTrack")]
        [EmailAddress(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "EmailInvalid")]
        public string SendEmailAfterTrack { get; set; }

        /// <summary>
        /// The user types are kept both as this string and as the int list SendEmailToUserTypes
        /// below; nothing in this class converts between the two.
        /// </summary>
        [Display(ResourceType = typeof(TrackRes), Name = "SendEmailAfterTrackToUserTypeLabel")]
        public string SendEmailAfterTrackToUserTypes { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "SkippSendEmailAfterTrackLabel")]
        public bool SkippSendEmailAfterTrack { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "EmailAfterTrackTemplateLabel")]
        public int? EmailAfterTrackTemplateCode { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "EmailUserTypeRefusedAfterTrackTemplateCodeLabel")]
        public int? EmailUserTypeRefusedAfterTrackTemplateCode { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "EmailUserTypeAfterTrackTemplateLabel")]
        public int? EmailUserTypeAfterTrackTemplateCode { get; set; }

        public int? MonthlyEffectTypeCode { get; set; }

        public Byte? TimePermissionCode { get; set; }

        public List<int> SendEmailToUserTypes { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "IsMaxDaysLabel")]
        public bool IsMaxDays { get; set; }

        /// <summary>
        /// Checked only together with IsMaxDays, in Validate below.
        /// </summary>
        [Display(ResourceType = typeof(TrackRes), Name = "MaxDaysCountLabel")]
        public int? MaxDaysCount { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "AllowSkipMainTrackLabel")]
        public bool AllowSkipMainTrack { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "AutoApproveSigUnsequenuLabel")]
        public bool AutoApproveSigSequence { get; set; }

        public bool IsClosed { get; set; }

        [Display(ResourceType = typeof(TrackRes), Name = "IgnoreDuplicateUserLabel")]
        public bool IgnoreDuplicateUser { get; set; }

        public int? LetterAuthenticationCode { get; set; }

        #endregion

        #region navigation properties

        public List<TrackDetailModel> WF_TrackDetail { get; set; }

        public List<TrackLevelsModel> WF_TrackLevels { get; set; }

        public List<TrackGeneralTypesModel> WF_TrackGeneralTypes { get; set; }

        public List<TrackNationalitiesModel> WF_TrackNationalities { get; set; }
        #endregion

        /// <summary>
        /// Runs through Validator only after all property attributes have passed. It is an
        /// iterator, so the rule is checked as the results are enumerated. For example, IsMaxDays
        /// true with MaxDaysCount null or 0 yields one error; a count of 5, or even −3, yields
        /// none; and IsMaxDays false yields none whatever the count is.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if(IsMaxDays)
            {
                if(MaxDaysCount.GetValueOrDefault() == 0)
                {
                    // The member name attaches the message to the MaxDaysCount field; this literal
                    // has to change if the property is renamed.
                    yield return new ValidationResult(TrackRes.MaxDaysCountRequired, new[] { "MaxDaysCount" });
                }
            }
        }
    }
}
