/*
 * Holds one casual request as the API sees it: event dates in Gregorian and Hijri form, location,
 * attendee count, expected revenue, currency, time window, approval state, audit stamps and
 * related navigation objects. Data annotations on the properties supply localized labels and error
 * messages. Validate adds the cross-field checks that single attributes cannot express. The
 * constructor makes both child lists start empty rather than null, so callers can add sections and
 * signatures at once. CreateFactoryForCancelRequest fills only the key and creation audit fields
 * and leaves every other property as it was.
 */
using Models.Base;
using Models.Common;
using Models.WorkFlow.ApiDto;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class ApiCasualRequestModel : IAuditModel, IValidatableObject
    {
        /// <summary>
        /// Starting both child lists empty lets callers append or enumerate sections and signatures
        /// without null checks; other collections, such as WF_CasualRequest1, are still null after
        /// construction.
        /// </summary>
        public ApiCasualRequestModel()
        {
            WF_CasualRequestSection = new List<CasualRequestSectionModel>();
            WF_CasualRequestSignature = new List<CasualRequestSignatureModel>();
        }

        /// <summary>
        /// Prepares the model for a cancel request by stamping the given id as CasualRequestCode
        /// and recording who created it and when, as the client clock value and the supplied Hijri
        /// text. No validation happens here, and fields such as EventDateFrom or TrackCode keep
        /// their current values, so the caller must set those before attribute validation runs.
        /// </summary>
        public void CreateFactoryForCancelRequest(
        int id
        , int currentUserCode
        , DateTime clientDateTime
        , string dateHijri
        )
        {

            CasualRequestCode = id;
            CreatedBy = currentUserCode;
            CreationDate = clientDateTime;
            CreationDateHijri = dateHijri;
        }



        /*properties generated from db table */
        public int? CasualRequestCode { get; set; }

        /// <summary>
        /// Event start, shown and edited as yyyy-MM-dd; the Hijri string beside it is supplied and
        /// validated separately, so nothing in this class keeps the two in step.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "EventDateFromLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventDateFromRequired")]
        public DateTime EventDateFrom { get; set; }

        /// <summary>
        /// Hijri counterpart of EventDateFrom; the HijriDate attribute checks its format.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventDateFromHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string EventDateFromHijri { get; set; }

        /// <summary>
        /// Nullable so a missing end date can be detected: Required rejects null, and Validate
        /// compares it with EventDateFrom only when it has a value.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "EventDateToLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventDateToRequired")]
        public DateTime? EventDateTo { get; set; }

        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventDateToHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string EventDateToHijri { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "EventLocationLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventLocationRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "EventLocationExceededMaxLength")]
        public string EventLocation { get; set; }

        /// <summary>
        /// Must be at least 1, so a count of zero or a negative count fails with
        /// AttendeesCountRange; null fails Required instead.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "AttendeesCountLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "AttendeesCountRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "AttendeesCountRange")]
        public int? AttendeesCount { get; set; }

        /// <summary>
        /// Accepted range runs from 1.0 to 999999999.999, so a revenue of 0.5 is rejected while 1
        /// passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "ExpectedRevenueLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "ExpectedRevenueRequired")]
        [Range(1.0, 999999999.999, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "ExpectedRevenueRange")]
        public decimal? ExpectedRevenue { get; set; }

        /// <summary>
        /// Nullable so Required can reject a currency that was never chosen.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "CurrencyLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "CurrencyRequired")]
        [Range(0, byte.MaxValue, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "CurrencyRequired")]
        public byte? CurrencyCode { get; set; }


        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "CommentLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }
        public string PendingUserName { get; set; }

        /// <summary>
        /// TrackCode must be 1 or more, so Range rejects the default 0 of this non-nullable int,
        /// and that is how a track that was never set is caught.
        /// </summary>
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "DepartmentApprovalLabel")]
        public byte DepartmentApproval { get; set; }

        public int? CancelRequestNumber { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "HRApprovalLabel")]
        public byte HRApproval { get; set; }

        public bool IsFromMobile { get; set; }

        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "HRApprovalUserCode")]
        public int? HRApprovalUserCode { get; set; }

        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "HRApprovalDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HRApprovalDate { get; set; }

        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "HRApprovalComment")]
        public string HRApprovalComment { get; set; }

        public string HRApprovalDateHijri { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }

        public string CreationDateHijri { get; set; }

        public bool? Closed { get; set; }

        [Display(ResourceType = typeof(Resources.WFCommonRes), Name = "Type")]
        public byte MainType { get; set; }

        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }

        public string ModificationDateHijri { get; set; }
        /// <summary>
        /// Navigation objects for related rows; nothing in this class assigns them, so they stay
        /// null until a caller or data layer fills them.
        /// </summary>
        public virtual CurrencyModel Currencies { get; set; }
        public virtual SecurityUserModel CreatorUser { get; set; }
        public virtual SecurityUserModel HRApprovalUser { get; set; }
        public virtual SecurityUserModel ModifierUser { get; set; }
        public virtual ApiRequestStatusModel DepartmentApprovalStatus { get; set; }
        public virtual ApiRequestStatusModel HRApprovalStatus { get; set; }
        public virtual ICollection<CasualRequestModel> WF_CasualRequest1 { get; set; }
        public virtual CasualRequestModel WF_CasualRequest2 { get; set; }
        public virtual ApiTrackModel WF_Track { get; set; }
        public virtual List<CasualRequestSectionModel> WF_CasualRequestSection { get; set; }
        public virtual List<CasualRequestSignatureModel> WF_CasualRequestSignature { get; set; }
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "FromTImeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan FromTime { get; set; }
        /// <summary>
        /// Formats the hours and minutes parts of FromTime, e.g. 9 h 5 min gives 09:05; whole days
        /// in the TimeSpan are dropped, so 1 day 2 h gives 02:00.
        /// </summary>
        public string FromTimeFormatted { get { return string.Format("{0:hh\\:mm}", FromTime); } }
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "ToTimeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]

        public TimeSpan ToTime { get; set; }
        /// <summary>
        /// Same hh:mm rendering for ToTime, so 17 h 30 min gives 17:30.
        /// </summary>
        public string ToTimeFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}", ToTime);
            }
        }



        public virtual UserTypeModel WF_SetUpType { get; set; }
        /* eof properties generated from db table */
        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "SetUpTypeLabel")]
        public int? SetUpTypeID { get; set; }

        public string DepartmentApprovalName { get; set; }

        public string HRApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }

        public string TrackName { get; set; }

        /// <summary>
        /// this properties should be in WF_RequestSignature_DynamicGrid we need it to render  a signature with the approval name
        /// 
        /// </summary>
        public int CasualRequestSignatureCode { get; set; }
        public byte SignatureApprove { get; set; }

        public string SignatureComment { get; set; }
        public bool TrackCanceledExist { get; set; }
        public bool CantEdit { get; set; }
        public bool TrackIsOrdered { get; set; }
        #region properties not contain models
        /// <summary>
        /// Cross-field rules run through IValidatableObject; with the DataAnnotations Validator
        /// they run only after the attribute checks succeed. Each broken rule yields one result,
        /// tied to the property the user should correct.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Equal times also fail, so FromTime 10:00 with ToTime 10:00 is rejected, and ToTime
            // must be strictly later.
            if (this.ToTime <= this.FromTime)
            {
                yield return new ValidationResult(Resources.PermissionRequestRes.MsgFromTimeGreaterThanToTime, new[] { "ToTime" });
            }
            // The null guard keeps a missing end date out of the comparison. An end date equal to
            // EventDateFrom passes, since only a strictly earlier one fails, and the comparison
            // includes any time part of the two dates.
            if (this.EventDateTo != null && this.EventDateTo < EventDateFrom)
            {
                yield return new ValidationResult(Resources.CasualRequestRes.MsgEventDateFromGreaterThanEventDateTo, new[] { "EventDateTo" });
            }
        }
        #endregion

    }
}
