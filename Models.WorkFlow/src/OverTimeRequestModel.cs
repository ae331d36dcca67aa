/*
 * Defines the overtime request record mapped to table WF_OverTimeRequest in the dbo schema, keyed
 * by OverTimeRequestId, along with a separate plain settings holder for overtime rules. The record
 * carries the requesting employee and the requested date range, both as nullable DateTime values
 * and as Hijri strings. It also holds start and end times, minute and hour counts before and after
 * a factor, cost, and department, HR and final approval state. Attached signature and detail lists
 * and optional event data complete the record. Validation comes from the data annotation
 * attributes on the properties, plus Validate, which adds one cross-field check on the two
 * vacation dates. TimeFromFormatted, TimeToFormatted and IsInverse are read-only values computed
 * from other properties each time they are read.
 */
using Models.Base;
using Models.BasicData;
using Models.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Models.WorkFlow
{
    /// <summary>
    /// OverTimeRequest model
    /// </summary>
    [Table("WF_OverTimeRequest", Schema = "dbo")]
    [PrimaryKey("OverTimeRequestId")]
    public class OverTimeRequestModel : IAuditModel, IValidatableObject
    {

        #region Defention
        /// <summary>
        /// Gets or sets OverTimeRequestId value.
        /// </summary>
        public long? OverTimeRequestId { get; set; }


        /// <summary>
        /// Gets or sets EmployeeId value.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }


        /// <summary>
        /// Gets or sets EmployeeName value.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        /// <summary>
        /// Gets or sets RecordAddBy value.
        /// </summary> 
        public int RecordAddBy { get; set; }


        /// <summary>
        /// Gets or sets date RecordAddDate.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RecordAddDate { get; set; }

        /// <summary>
        /// Gets or sets value
        /// </summary>
        public byte DepartmentApproval { set; get; }

        /// <summary>
        /// Gets or sets HRApproval value.
        /// </summary>
        public byte HRApproval { get; set; }

        /// <summary>
        /// Gets or sets value
        /// </summary>
        public bool IsFromMobile { get; set; }
        /// <summary>
        /// Gets or sets HRApprovalUserId value.
        /// </summary>
        public int? HRApprovalUserId { get; set; }


        /// <summary>
        /// Gets or sets date HRApprovalDate.
        /// </summary>
        public DateTime? HRApprovalDate { get; set; }


        /// <summary>
        /// Gets or sets HRApprovalComment value.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; }

        public string UserPendingName { get; set; }

        /// <summary>
        /// Gets or sets value
        /// </summary>
        public byte? RequesStatus { set; get; }

        public long? CancelRequestNumber { set; get; }

        /// <summary>
        /// Unlike RequestDateHijri and RequestDateToHijri, these two strings carry no HijriDate or
        /// Required attribute, so any text, including null, passes validation.
        /// </summary>
        public string AddDateHijri { set; get; }
        public string HRApprovalDateHijri { set; get; }
        #endregion Defention

        /// <summary>
        /// Required on a non-nullable int can never fail because the value is never null, so a
        /// TrackCode of 0 passes. EmployeeId adds a Range(1, ...) to reject 0; this property does
        /// not.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }

        public string TrackName { get; set; }

        /// <summary>
        /// MaxLength is set to Int32.MaxValue, so in practice no comment is rejected for length;
        /// only the attribute's error message is wired up.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "CommentLabel")]
        [MaxLength(Int32.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string RequestReason { get; set; }

        /// <summary>
        /// Because the type is nullable, Required does reject a missing value here. The yyyy-MM-dd
        /// display format also applies in edit mode, so input fields show the same pattern.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OverTimeDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateRequired")]
        public DateTime? RequestDate { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OverTimeToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateToRequired")]
        public DateTime? RequestDateTo { get; set; }

        /// <summary>
        /// As with TrackCode, Required on these non-nullable doubles always passes, and a count of
        /// 0 is accepted by the attributes alone.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "MinutesLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "MinutesRequired")]
        public double MinutesCount { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "HoursLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "HoursRequired")]
        public double HoursCount { get; set; }

        /// <summary>
        /// Both change-audit fields are nullable, while RecordAddBy and RecordAddDate are not, so
        /// an unchanged record can hold null here.
        /// </summary>
        public int? RecordLastChangeBy { get; set; }
        public DateTime? RecordChangeDate { get; set; }

        public string OverStatus { get; set; }
        public bool? Closed { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only strings. HijriDate then checks the
        /// format, with its message taken from the shared ValidationMessageRes rather than
        /// OverTimeRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OverTimeDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateHijri { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OverTimeDateToHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateToHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateToHijri { get; set; }
        public short PYear { set; get; }
        public byte Period { set; get; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "TrackApprovalLabel")]
        public string DepartmentApprovalName { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }

        public bool? HaveAnyApproval { get; set; }
        public int? SignatureApprove { get; set; }
        public string Comment { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "PermissionRequestApprovedLabel")]
        public long? PermissionRequestId { set; get; }

        public string SectionCode { set; get; }
        public long OverTimeRequestSignatureId { get; set; }
        /// <summary>
        /// Both lists are created empty in the constructor, so code can add to them straight away
        /// unless a caller assigns null through the setter.
        /// </summary>
        public List<OverTimeRequestSignatureModel> OvertimeRequestSignatures { set; get; }
        public List<OverTimeRequestDetailsModel> OverTimeRequestDetails { set; get; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "AddByNameLabel")]
        public string AddByName { set; get; }

        public byte MainType { set; get; }

        /// <summary>
        /// Labels and messages for both times come from PermissionRequestRes, not
        /// OverTimeRequestRes. Required on a non-nullable TimeSpan never fails, so a zero TimeSpan
        /// (00:00) passes.
        /// </summary>
        [Display(ResourceType = typeof(Models.WorkFlow.Resources.PermissionRequestRes), Name = "TimeFromLabel")]
        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan TimeFrom { get; set; }

        //للتعديل على سجل تم اعتماده
        public bool CantEdit { set; get; }

        /// <summary>
        /// Get-only text form of TimeFrom built with the custom TimeSpan format hh\:mm. It shows
        /// only the hours component and minutes, each two digits, and drops days and seconds. For
        /// example, 9 h 5 min gives "09:05", and 1 day 2 h 30 min gives "02:30".
        /// </summary>
        public string TimeFromFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}", this.TimeFrom);
            }
        }

        [Display(ResourceType = typeof(Models.WorkFlow.Resources.PermissionRequestRes), Name = "TimeToLabel")]
        [Required(ErrorMessageResourceType = typeof(Models.WorkFlow.Resources.PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]
        public TimeSpan TimeTo { get; set; }
        /// <summary>
        /// Same hh\:mm formatting as TimeFromFormatted, applied to TimeTo; for example, 17 h 45 min
        /// 30 s gives "17:45".
        /// </summary>
        public string TimeToFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}", this.TimeTo);
            }
        }

        /// <summary>
        /// Carries no attributes, unlike HoursCountAfterFactor below, so it is neither labelled nor
        /// checked.
        /// </summary>
        public double MinutesCountAfterFactor { get; set; }

        /// <summary>
        /// Required on a non-nullable double always passes; the error message only matters if the
        /// value is bound from missing input.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "HoursCountAfterFactorLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "HourCountAfterFactorRequired")]
        public double HoursCountAfterFactor { get; set; }

        /// <summary>
        /// Cost follows the same rule: non-nullable, so Required passes for 0.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "CostLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "CostRequired")]
        public double Cost { get; set; }

        /// <summary>
        /// OvertimeTypeCode is a non-nullable int, so Required accepts 0 as well.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OvertimeTypeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OvertimeTypeCodeRequired")]
        public int OvertimeTypeCode { set; get; }
        /// <summary>
        /// Gets or sets FileName value.
        /// </summary>
        public string FileName { get; set; }


        /// <summary>
        /// Uses the same OvertimeTypeCodeLabel display name as OvertimeTypeCode, so both show the
        /// same caption.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OvertimeTypeCodeLabel")]
        public string OverTimeTypeName { set; get; }
        public double? Factor { set; get; }
        public double? SalaryForHour { set; get; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "IsNextDayLabel")]
        public bool IsNextDay { set; get; }

        #region Finals
        public string FinalApprovalName { get; set; }
        public string FinalApprovalState { get; set; }

        public string EventTypeName { get; set; }
        /// <summary>
        /// MaxLength treats null as valid and only rejects strings longer than 150 characters, so
        /// EventName is optional.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EventNameLabel")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EventNameExceededMaxLength")]
        public string EventName { get; set; }

        /// <summary>
        /// Range skips null, so leaving EventTypeCode empty passes, while an explicit 0 or a
        /// negative value fails with EventTypeRange.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EventTypeLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EventTypeRange")]
        public int? EventTypeCode { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EventLocationLabel")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EventLocationExceededMaxLength")]
        public string EventLocation { get; set; }

        /// <summary>
        /// The upper bound equals short.MaxValue, so on this short? only negative values can fail,
        /// and null passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "GuestCountLabel")]
        [Range(0, short.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "GuestCountRange")]
        public short? GuestCount { get; set; }

        /// <summary>
        /// Range here uses int bounds on a decimal?; null passes, and a negative revenue such as -1
        /// fails with ExpectedRevenueRange.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "ExpectedRevenueLabel")]
        [Range(0, int.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "ExpectedRevenueRange")]
        public decimal? ExpectedRevenue { get; set; }

        /// <summary>
        /// As with GuestCount, the short.MaxValue ceiling means only negative hours fail and null
        /// passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "RequiredHoursLabel")]
        [Range(0, short.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "RequiredHoursRange")]
        public short? RequiredHours { get; set; }
        /// <summary>
        /// Same rule for staff count: negative values fail, null and 0 pass.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "RequiredStaffCountLabel")]
        [Range(0, short.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "RequiredStaffCountRange")]
        public short? RequiredStaffCount { get; set; }
        /// <summary>
        /// FinalApproval is a non-nullable byte, defaulting to 0, while the track code it goes with
        /// is nullable.
        /// </summary>
        public byte FinalApproval { get; set; }
        public int? FinalApprovalTrackCode { get; set; }

        /// <summary>
        /// The final minute and cost values are nullable, but FinalHoursCount and
        /// FinalHoursCountAfterFactor below are plain doubles that default to 0. Readers must treat
        /// "unset" differently for the two groups.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "FinalMinutesLabel")]
        public double? FinalMinutes { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "FinalMinutesAfterFactorLabel")]
        public double? FinalMinutesAfterFactor { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "FinalCostLabel")]
        public double? FinalCost { set; get; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "FinalApprovalDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? FinalApprovalDate { set; get; }
        /// <summary>
        /// Plain string with no HijriDate check, unlike the request Hijri dates.
        /// </summary>
        public string FinalApprovalDateHijri { set; get; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "FinalHoursCountLabel")]
        public double FinalHoursCount { get; set; }
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "FinalHoursCountAfterFactorLabel")]
        public double FinalHoursCountAfterFactor { get; set; }
        #endregion Finals

        public bool IsOverloadBudgetTrack { set; get; }
        public bool TrackCanceledExist { set; get; }

        public bool TrackIsOrdered { set; get; }
        /// <summary>
        /// The label comes from MonthlyEffectRequestRes, not OverTimeRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.MonthlyEffectRequestRes), Name = "CostCenterLabel")]
        public string CostCenter { get; set; }
        public string CostCenterName { get; set; }
        public string EmployeeCodes { set; get; }
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OvertimeEffectCodeLabel")]
        public int OvertimeEffectCode { set; get; }
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OvertimeDependOnLabel")]
        public byte DependOn { get; set; }
        /// <summary>
        /// VacationDate and SecondVacationDate have no attributes of their own; their only rule is
        /// the ordering check in Validate.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "VacationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? VacationDate { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "SecondVacationDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SecondVacationDate { get; set; }


        /// <summary>
        /// Declared virtual, so a derived class or runtime proxy can override it.
        /// </summary>
        public virtual SecurityUserModel SecurityUser { get; set; }

        public byte? VacationCode { set; get; }

        public bool UpdatedFromFinal { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public OverTimeRequestModel()
        {
            // The lists are initialized here so a freshly built model never exposes null for them.
            OvertimeRequestSignatures = new List<OverTimeRequestSignatureModel>();
            OverTimeRequestDetails = new List<OverTimeRequestDetailsModel>();
        }

        /// <summary>
        /// TotalHours is nullable, so null stands apart from a total of 0.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "LabelTotalWorkingHours")]
        public double? TotalHours { get; set; }

        /// <summary>
        /// هل الطلب مكرر؟
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "IsDuplicatedRequestLabel")]
        public bool IsDuplicatedRequest { get; set; }

        /// <summary>
        /// IsInverse below is computed only from this string.
        /// </summary>
        public string SignatureCommentInverse { get; set; }

        /// <summary>
        /// Returns true for any non-null, non-empty value, including whitespace: " " gives true,
        /// while null or "" gives false.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (string.IsNullOrEmpty(SignatureCommentInverse))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Cross-field check that runs through IValidatableObject and yields at most one result.
        /// The error is attached to the "VacationDate" member name, so it is reported against that
        /// field rather than the model as a whole.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // The check fires only when both dates are set. Equal values fail because the test is
            // >=, so SecondVacationDate must be strictly later; if either date is null, nothing is
            // reported.
            if (VacationDate != null && SecondVacationDate != null && VacationDate >= SecondVacationDate)
            {
                // The message text is read from the resource class each time, so it follows the
                // current UI culture.
                yield return new ValidationResult(Resources.OverTimeRequestRes.MsgSecondVacationDateMoreThanVacationDate, new[] { "VacationDate" });
            }
        }
    }

    /// <summary>
    /// Plain settings bag with no logic. A new instance holds 0 for every number and false for
    /// every flag until a caller fills it.
    /// </summary>
    public class OverTimeRequestParameter
    {
        public int MethodOfCalculateOvertime { set; get; }
        public bool DisplayOverTimeRequestToDate { set; get; }
        public bool OverTimeFinalRequired { set; get; }
        public bool NotAcceptOverTimeInHoliday { set; get; }
        public bool NotAcceptOverTimeInDayOff { set; get; }
        public bool ReplacementApprove { set; get; }
        public int MonthelyWorkingDays { set; get; }
        public int DailyWorkingHours { set; get; }
        /// <summary>
        /// The maximum overtime hours value is a double, while the minimum below is an int, so only
        /// the maximum can hold fractional hours such as 2.5.
        /// </summary>
        public double WFMaxOverTimeHoursCount { set; get; }
        public int WFMinOverTimeHoursCount { set; get; }
        public double WFOverTimeNumberShiftHours { set; get; }
        //إمكانية تغيير المسار من الخلاصة
        public bool WFChangeOvertimeTrack { set; get; }
        // عدد الساعات التي يمكن تغيير المسار من خلالها
        public double WFOverTimeHoursCountForChangeTrack { get; set; }

    }
}
