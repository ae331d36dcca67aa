/*
 * Carries one overtime request between the API and its callers. It holds the employee, the
 * Gregorian and Hijri date range and the clock times. It also holds the counts before and after
 * the overtime factor, the cost, the department, HR and final approval states, and optional event
 * details. Data-annotation attributes on the properties supply localized labels from the resource
 * classes and the per-field checks, and Validate adds the one cross-field rule comparing the two
 * vacation dates. The constructor gives each new instance empty signature, detail and salary
 * lists, and two read-only properties render TimeFrom and TimeTo as hour-minute text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.Base;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    /// <summary>
    /// Implementing IValidatableObject lets the data-annotation validator call Validate for rules
    /// that span more than one property.
    /// </summary>
    public class ApiOverTimeRequestModel:  IValidatableObject
    {
        public long? OverTimeRequestId { get; set; }

        /// <summary>
        /// Required can never fail on a non-nullable int, so the Range check is what rejects the
        /// default 0, and it reports this with the same EmployeeCodeRequired message.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        public int RecordAddBy { get; set; }

        /// <summary>
        /// Shown as yyyy-MM-dd both on display and in edit fields, so the time part of the value is
        /// not shown.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RecordAddDate { get; set; }


        /// <summary>
        /// Approval states are kept as byte codes, and their readable text travels separately in
        /// DepartmentApprovalName and HRApprovalName.
        /// </summary>
        public byte DepartmentApproval { get; set; }

        public byte HRApproval { get; set; }

        public bool IsFromMobile { get; set; }

        public int? HRApprovalUserId { get; set; }

        public DateTime? HRApprovalDate { get; set; }


        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; }

        public string UserPendingName { get; set; }

        public byte? RequesStatus { get; set; }

        public long? CancelRequestNumber { get; set; }

        public string AddDateHijri { get; set; }
        
        public string HRApprovalDateHijri { get; set; }
        
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        public string TrackName { get; set; }

        /// <summary>
        /// No string length exceeds the Int32.MaxValue limit, and MaxLength only measures non-null
        /// values, so null also passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "CommentLabel")]
        [MaxLength(2147483647, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes),ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string RequestReason { get; set; }

        /// <summary>
        /// Nullable so that Required can catch a missing start date; together with RequestDateTo it
        /// gives the Gregorian range of the overtime.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OverTimeDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateRequired")]       
        public DateTime? RequestDate { get; set; }       

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OverTimeToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateToRequired")]
        public DateTime? RequestDateTo { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "MinutesLabel")]
        public double? MinutesCount { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "HoursLabel")]
        public double? HoursCount { get; set; }

        public int? RecordLastChangeBy { get; set; }

        public DateTime? RecordChangeDate { get; set; }

        public string OverStatus { get; set; }

        public bool? Closed { get; set; }


        /// <summary>
        /// The Hijri start date is required as text in addition to the Gregorian RequestDate. Empty
        /// or missing text fails Required, and HijriDate reports its failures with the shared
        /// MsgInvalidHijriDateFormat message from ValidationMessageRes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name ="OverTimeDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes),
                ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateHijri { get; set; }

        /// <summary>
        /// The same pair of checks applies to the Hijri end date.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name ="OverTimeDateToHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateToHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes),
                ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateToHijri { get; set; }


        public short PYear { get; set; }

        public byte Period { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "TrackApprovalLabel")]
        public string DepartmentApprovalName { get; set; }
        
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }

        public bool HaveAnyApproval { get; set; }

        public int? SignatureApprove { get; set; }

        public string Comment { get; set; }

        public string SectionCode { get; set; }

        public long OverTimeRequestSignatureId { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "AddByNameLabel")]
        public string AddByName { get; set; }


        public byte MainType { get; set; }

        /// <summary>
        /// The label and required message come from PermissionRequestRes, not OverTimeRequestRes.
        /// TimeSpan is a struct, so an unset value is 00:00 rather than null.
        /// </summary>
        [Display(ResourceType = typeof(Resources.PermissionRequestRes), Name = "TimeFromLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan TimeFrom { get; set; }
        public bool CantEdit { get; set; }
        /// <summary>
        /// Formats with the TimeSpan custom pattern hh\:mm, where the backslash escapes the colon.
        /// hh is the Hours component, so 08:30:45 gives "08:30" with the seconds dropped, and a
        /// span of 1 day 2 hours 5 minutes gives "02:05" because days are not shown.
        /// </summary>
        public string TimeFromFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}", TimeFrom);
            }
        }

        [Display(ResourceType = typeof(Resources.PermissionRequestRes), Name = "TimeToLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]
        public TimeSpan TimeTo { get; set; }
        /// <summary>
        /// Renders TimeTo the same way as TimeFromFormatted; for example 17:00:00 gives "17:00".
        /// </summary>
        public string TimeToFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}", TimeTo);
            }
        }

        /// <summary>
        /// After-factor values sit beside the raw MinutesCount and HoursCount. This model only
        /// carries them and does no arithmetic between them, so Factor is not applied here.
        /// </summary>
        public double? MinutesCountAfterFactor { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "HoursCountAfterFactorLabel")]
        public double? HoursCountAfterFactor { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "CostLabel")]
        public double? Cost { get; set; }


        /// <summary>
        /// Nullable so that Required rejects a missing type; any non-null value, including 0,
        /// passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OvertimeTypeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OvertimeTypeCodeRequired")]
        public int? OvertimeTypeCode { get; set; }

        public string FileName { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OvertimeTypeCodeLabel")]
        public string OverTimeTypeName { get; set; }

        public double? Factor { get; set; }

        public double? SalaryForHour { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "IsNextDayLabel")]
        public bool IsNextDay { get; set; }

        public string FinalApprovalName { get; set; }

        public string FinalApprovalState { get; set; }

        public string EventTypeName { get; set; }

        /// <summary>
        /// The event fields are optional because MaxLength and Range let null through and check
        /// only supplied values. For example, an EventName of 151 characters fails while null
        /// passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EventNameLabel")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes),ErrorMessageResourceName = "EventNameExceededMaxLength")]
        public string EventName { get; set; }

        /// <summary>
        /// A supplied EventTypeCode must be at least 1, so 0 fails with EventTypeRange while null
        /// passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EventTypeLabel")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EventTypeRange")]
        public int? EventTypeCode { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EventLocationLabel")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes),ErrorMessageResourceName = "EventLocationExceededMaxLength")]
        public string EventLocation { get; set; }

        /// <summary>
        /// Range 0..Int16.MaxValue (32767) covers the whole non-negative range of short, so in
        /// practice only a negative count is rejected.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "GuestCountLabel")]
        [Range(0, Int16.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "GuestCountRange")]
        public short? GuestCount { get; set; }

        /// <summary>
        /// Bounded with int limits although the property is decimal; a revenue of 0 passes and a
        /// negative one fails.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "ExpectedRevenueLabel")]
        [Range(0, Int32.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "ExpectedRevenueRange")]
        public decimal? ExpectedRevenue { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "RequiredHoursLabel")]
        [Range(0, Int16.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "RequiredHoursRange")]
        public short? RequiredHours { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "RequiredStaffCountLabel")]
        [Range(0, Int16.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "RequiredStaffCountRange")]
        public short? RequiredStaffCount { get; set; }

        public  byte FinalApproval { get; set; }

        public int? FinalApprovalTrackCode { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "FinalMinutesLabel")]
        public double? FinalMinutes { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "FinalMinutesAfterFactorLabel")]
        public double? FinalMinutesAfterFactor { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "FinalCostLabel")]
        public double? FinalCost { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "FinalApprovalDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? FinalApprovalDate { get; set; }

        public string FinalApprovalDateHijri { get; set; }

        /// <summary>
        /// FinalHoursCount and FinalHoursCountAfterFactor are non-nullable, so they read 0 when
        /// never set, unlike the nullable final minutes and cost above.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "FinalHoursCountLabel")]
        public double FinalHoursCount { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "FinalHoursCountAfterFactorLabel")]
        public double FinalHoursCountAfterFactor { get; set; }

        /// <summary>
        /// The signature and detail lists start empty from the constructor, but a caller may still
        /// assign null through the setter.
        /// </summary>
        public List<OverTimeRequestSignatureModel> WfOverTimeRequestSignatures { get; set; }

        public List<OverTimeRequestDetailsModel> OverTimeRequestDetails { get; set; }

        public bool IsOverloadBudgetTrack {
            get; set;
        }

        public bool TrackCanceledExist {
            get;set;
        }

        public string EmployeeCodes { get; set; }

        public bool TrackIsOrdered { get; set; }

        /// <summary>
        /// This label is taken from MonthlyEffectRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.MonthlyEffectRequestRes), Name = "CostCenterLabel")]
        public string CostCenter { get; set; }

        public string CostCenterName { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OvertimeEffectCodeLabel")]
        public int? OvertimeEffectCode { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "BalanceDaysCountLabel")]
        public int? BalanceDaysCount { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OvertimeDependOnLabel")]
        public byte DependOn { get; set; }

        /// <summary>
        /// VacationDate and SecondVacationDate are checked against each other in Validate.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "VacationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? VacationDate { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "SecondVacationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SecondVacationDate { get; set; }

        public byte? VacationCode { get; set; }

        /// <summary>
        /// The virtual navigation properties hold related records. None of them is initialized
        /// here, so they stay null unless a caller fills them.
        /// </summary>
        public virtual SecurityUserModel CreatedByNavigation { get; set; }

        public bool UpdatedFromFinal { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "LabelTotalWorkingHours")]
        public double? TotalHours { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "IsDuplicatedRequestLabel")]
        public bool IsDuplicatedRequest { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "PermissionRequestApprovedLabel")]
        public long? PermissionRequestId { get; set; }

        /// <summary>
        /// Nullable links to attendance and call-out records; null means none is set.
        /// </summary>
        public long? TimeCheckInPureDataId { get; set; }
        public long? TimeCheckOutPureDataId { get; set; }
        public long? CallOutId { get; set; }

        public string OvertimeDependOnName { get; set; }

        public string OvertimeEffectName { get; set; }

        public string Filebase64 { get; set; }


        public virtual OvertimeTypeModel OvertimeTypeCodeNavigation { get; set; }
        public virtual EmployeeModel EmployeeCodeNavigation { get; set; }

        public virtual EmployeeModel EmployeeInfo { get; set; }

        public virtual ApiRequestStatusModel WfRequestStatus { get; set; }

        public virtual RequestTypeModel RequestTypeCodeNavigation { get; set; }

        public List<SalaryItemModel> SalaryDetails { get; set; }


        /// <summary>
        /// Starts the three collection properties as empty lists, so code that reads or adds to
        /// them on a new instance does not meet null.
        /// </summary>
        public ApiOverTimeRequestModel()
        {
            WfOverTimeRequestSignatures = new List<OverTimeRequestSignatureModel>();
            OverTimeRequestDetails = new List<OverTimeRequestDetailsModel>();
            SalaryDetails = new List<SalaryItemModel>();
        }

        /// <summary>
        /// Yields at most one result, and only when both vacation dates are set and the first is on
        /// or after the second. Equal dates therefore fail, a first date one day before the second
        /// passes, and a missing date on either side skips the check. The message is bound to
        /// VacationDate so it appears beside that field.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (VacationDate!= null && SecondVacationDate != null  && VacationDate >= SecondVacationDate)
                yield return new ValidationResult(Resources.OverTimeRequestRes.MsgSecondVacationDateMoreThanVacationDate,
                                                  new[] { nameof(VacationDate) });
        }
    }
}
