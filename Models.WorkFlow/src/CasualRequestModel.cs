/*
 * Describes one casual event request stored in the dbo.WF_CasualRequest table. It holds event
 * dates in Gregorian and Hijri form, the location, attendee count, expected revenue with currency,
 * a from/to time window, approval state and audit fields. Data annotations check each field on its
 * own and take labels and messages from the resource classes, and Validate then adds two rules
 * that compare fields. Section and signature lists, display names and flags travel with the
 * request, and the constructor starts both lists empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Resource = Models.WorkFlow.Resources.CasualRequestRes;
using Resource1 = Models.WorkFlow.Resources.WFCommonRes;
using Resource2 = Models.WorkFlow.Resources.PermissionRequestRes;
using Resource3 = Models.Base.Resources.ValidationMessageRes;
using CommonResource = Models.WorkFlow.Resources.WFCommonRes;

namespace Models.WorkFlow
{
    /// <summary>
    /// Table and PrimaryKey tell the data layer which table holds these rows and that
    /// CasualRequestCode identifies one. The key is nullable, so a model can carry no code at all.
    /// </summary>
    [Table("WF_CasualRequest", Schema = "dbo")]
    [PrimaryKey("CasualRequestCode")]
    public class CasualRequestModel : IAuditModel, IValidatableObject
    {
        public int? CasualRequestCode { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "EventDateFromLabel")]
        [DisplayFormat(ApplyFormatInEditMode =true, DataFormatString ="{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "EventDateFromRequired")]
        public DateTime EventDateFrom { get; set; }

        /// <summary>
        /// HijriDate checks only the format of this Hijri text. It is validated on its own, apart
        /// from EventDateFrom.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "EventDateFromHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Resource3), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public String EventDateFromHijri { get; set; }


        /// <summary>
        /// EventDateTo is nullable, so Required is what rejects a missing end date. While it is
        /// null, the lifted comparison in Validate evaluates to false and adds no error.
        /// </summary>
        [Display(ResourceType = typeof(Resource), Name = "EventDateToLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "EventDateToRequired")]
        public DateTime? EventDateTo { get; set; }

        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "EventDateToHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Resource3), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public String EventDateToHijri { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "EventLocationLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "EventLocationRequired")]
        [MaxLength(250, ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "EventLocationExceededMaxLength")]
        public string EventLocation { get; set; }

        /// <summary>
        /// Range starts at 1, so a count of 0 or a negative count is rejected. Null passes Range
        /// and is caught by Required instead.
        /// </summary>
        [Display(ResourceType = typeof(Resource), Name = "AttendeesCountLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "AttendeesCountRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "AttendeesCountRange")]
        public int? AttendeesCount { get; set; }

        /// <summary>
        /// RangeAttribute with double bounds compares the decimal as a double: 0.5 fails, 1 passes,
        /// and anything above 999999999.999 fails.
        /// </summary>
        [Display(ResourceType = typeof(Resource), Name = "ExpectedRevenueLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "ExpectedRevenueRequired")]
        [Range(1d, 999999999.999, ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "ExpectedRevenueRange")]
        public decimal? ExpectedRevenue { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "CurrencyLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "CurrencyRequired")]
        [Range(0,255, ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "CurrencyRequired")]
        public byte? CurrencyCode { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "CommentLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "CommentRequired")]
        [MaxLength(Int32.MaxValue, ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string Comment { get; set; }
        public string UserPendingName { get; set; }

        /// <summary>
        /// Required can never fail on a non-nullable int, so the Range minimum of 1 is what rejects
        /// an unset TrackCode of 0.
        /// </summary>
        [Display(ResourceType = typeof(Resource), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "DepartmentApprovalLabel")]
        public Byte DepartmentApproval { get; set; }


        public Int32? CancelRequestNumber { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "HRApprovalLabel")]
        public Byte HRApproval { get; set; }
        public Boolean IsFromMobile { get; set; }

        [Display(ResourceType = typeof(CommonResource), Name = "HRApprovalUserCode")]
        public int? HRApprovalUserCode { get; set; }

        [Display(ResourceType = typeof(CommonResource), Name = "HRApprovalDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? HRApprovalDate { get; set; }

        [Display(ResourceType = typeof(CommonResource), Name = "HRApprovalComment")]
        public String HRApprovalComment { get; set; }
        public String HRApprovalDateHijri { get; set; }




        [Display(ResourceType = typeof(Resource), Name = "CreatedByLabel")]
        public int CreatedBy { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "CreationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime CreationDate { get; set; }
        public String CreationDateHijri { get; set; }
        public Boolean? Closed { get; set; }

        [Display(ResourceType = typeof(CommonResource), Name = "Type")]
        public byte MainType { get; set; }

        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public String ModificationDateHijri { get; set; }




        /// <summary>
        /// Required never fails on a TimeSpan, so a default 00:00 passes here and only the ordering
        /// check in Validate can reject it.
        /// </summary>
        [Display(ResourceType = typeof(Resource), Name = "FromTImeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource2), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan FromTime { get; set; }
        /// <summary>
        /// The hh\:mm custom format shows the hours component and the minutes, with the colon
        /// escaped: 9 h 5 min gives 09:05. Any whole days in the TimeSpan are not shown.
        /// </summary>
        public string FromTimeFormatted { get { return string.Format("{0:hh\\:mm}", FromTime); } }


        [Display(ResourceType = typeof(Resource), Name = "ToTimeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource2), ErrorMessageResourceName = "TimeToRequired")]
        public TimeSpan ToTime { get; set; }
        public string ToTimeFormatted { get { return string.Format("{0:hh\\:mm}", ToTime); } }

        [Display(ResourceType = typeof(Resource), Name = "SetUpTypeLabel")]
        public Int32? SetUpTypeID { get; set; }
        



        /// <summary>
        /// Starting both child lists empty lets callers add sections and signatures to a fresh
        /// model without a null check.
        /// </summary>
        public CasualRequestModel()
        {
            CasualRequestSections = new List<CasualRequestSectionModel>();
            CasualRequestSignatures = new List<CasualRequestSignatureModel>();
        }

        /// <summary>
        /// Each rule reports its error against the later field, so the message attaches to that
        /// field. Validator calls this method only after the attribute checks pass. Times must
        /// strictly increase, so 09:00 to 09:00 fails. Dates may be equal, so day 2 to day 2
        /// passes, while day 5 to day 3 fails.
        /// </summary>
        public IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            if (ToTime <= FromTime)
                yield return new ValidationResult(Resource2.MsgFromTimeGreaterThanToTime, new[] { "ToTime" });

            if (EventDateTo < EventDateFrom)
                yield return new ValidationResult(Resource.MsgEventDateFromGreaterThanEventDateTo, new[] { "EventDateTo" });
        }

        public List<CasualRequestSectionModel> CasualRequestSections { get; set; }
        public List<CasualRequestSignatureModel> CasualRequestSignatures { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string TrackName { get; set; }


        /// <summary>
        /// These three properties carry the key, approval value and comment of a single signature
        /// on the request model itself.
        /// </summary>
        public int CasualRequestSignatureCode { get; set; }

        public byte SignatureApprove { get; set; }

        public string SignatureComment { get; set; }

        public bool TrackCanceledExist { get; set; }
        public bool CantEdit { get; set; }
        public bool TrackIsOrdered { get; set; }
    }
}
