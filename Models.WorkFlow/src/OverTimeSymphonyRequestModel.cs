/*
 * Defines the data shapes for an overtime request: a full record tied by attributes to the
 * dbo.WF_OverTimeSymphonyRequest table, two flatter views of the same fields, and a model for
 * adding an event-level request. The full and adding models carry data-annotation rules whose
 * labels and error text come from named entries in resource classes, mostly OverTimeRequestRes,
 * with a few from PermissionRequestRes and ValidationMessageRes. No method moves data between
 * these shapes. The only logic is two formatted time properties and the constructors that start
 * the signature and employee lists empty.
 */
using Models.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.Resources;
using Models.WorkFlow;
using Models.Base.Resources;

namespace Models.WorkFlow
{
    /// <summary>
    /// The Table attribute names the WF_OverTimeSymphonyRequest table in the dbo schema. The
    /// PrimaryKey attribute names OverTimeRequestId by string, so renaming that property without
    /// changing the string breaks the key mapping.
    /// </summary>
    [Table("WF_OverTimeSymphonyRequest", Schema = "dbo")]
    [PrimaryKey("OverTimeRequestId")]
    public class OverTimeSymphonyRequestModel : IAuditModel
    {
        /// <summary>
        /// Nullable, so a model can exist without a key value. It is the property named in the
        /// PrimaryKey attribute above.
        /// </summary>
        public long? OverTimeRequestId { get; set; }

        /// <summary>
        /// Each Name is looked up as an entry in the given ResourceType. If a Name string is
        /// renamed without a matching resource entry, the label lookup fails.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "EmployeeCodeLabel")]
        public int? EmployeeId { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public int RecordAddBy { get; set; }
        /// <summary>
        /// ApplyFormatInEditMode makes the year-month-day pattern (four-digit year, dash-separated)
        /// apply both when the date is shown and when it fills an edit field. The time of day is
        /// left out of the text.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RecordAddDate { get; set; }
        public byte DepartmentApproval { get; set; }
        public byte HRApproval { get; set; }
        public int? HRApprovalUserId { get; set; }
        public DateTime? HRApprovalDate { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; }
        public string UserPendingName { get; set; }
        public byte? RequesStatus { get; set; }
        public long? CancelRequestNumber { get; set; }
        public string AddDateHijri { get; set; }
        public string HRApprovalDateHijri { get; set; }

        /// <summary>
        /// Required can never fail on a non-nullable int, because the value is never null. The
        /// Range rule is what rejects the default 0, and it reuses the TrackCodeRequired message,
        /// so an unset track reads as missing rather than out of range.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }
        public string TrackName { get; set; }
        /// <summary>
        /// MaxLength only checks a non-null string, and there is no Required rule, so an absent
        /// reason passes. The label comes from CommentLabel, not a reason entry.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "CommentLabel")]
        [MaxLength(255, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string RequestReason { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OverTimeDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateRequired")]
        public DateTime RequestDate { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "MinutesLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "MinutesRequired")]
        public double MinutesCount { get; set; }
        public string FileBase64 { get; set; }
        /// <summary>
        /// Because HoursCount is nullable, Required rejects a null value. Nothing in this class
        /// derives it from MinutesCount, so the two are set independently.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "HoursLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "HoursRequired")]
        public double? HoursCount { get; set; }
        public int? RecordLastChangeBy { get; set; }
        public DateTime? RecordChangeDate { get; set; }
        public string OverStatus { get; set; }
        public bool? Closed { get; set; }
        /// <summary>
        /// Checked by two rules. Required rejects null, empty or whitespace-only text. HijriDate
        /// then applies its format rule, with its message taken from ValidationMessageRes instead
        /// of OverTimeRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OverTimeDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateHijri { get; set; }
        public short PYear { get; set; }
        public byte Period { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "TrackApprovalLabel")]
        public string DepartmentApprovalName { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }
        public bool? HaveAnyApproval { get; set; }
        public int? SignatureApprove { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// SectionCode has no rules. The validated section value is SectionCodeRequest further
        /// down.
        /// </summary>
        public string SectionCode { get; set; }
        public long OverTimeRequestSignatureId { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "AddByNameLabel")]
        public string AddByName { get; set; }
        public byte MainType { get; set; }
        /// <summary>
        /// The label comes from OverTimeRequestRes but the required message from
        /// PermissionRequestRes, so both classes must contain their entries.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "TimeFromLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan? TimeFrom { get; set; }
        public bool CantEdit { get; set; }
        // custom properties
        public string TimeFromFormatted { get { return $"{TimeFrom:hh\\:mm}"; } }

        /// <summary>
        /// Both the label and the required message for TimeTo come from PermissionRequestRes,
        /// unlike TimeFrom above.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeToLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]
        public TimeSpan? TimeTo { get; set; }
        /// <summary>
        /// This property and TimeFromFormatted use the hh\:mm pattern. Nine hours five minutes
        /// gives "09:05". A span of one day, two hours and thirty minutes gives "02:30", because hh
        /// is only the hours part and days are dropped. A null value gives an empty string. Both
        /// are get-only and recompute on every read.
        /// </summary>
        public string TimeToFormatted { get { return $"{TimeTo:hh\\:mm}"; } }
        public double? MinutesCountAfterFactor { get; set; }
        /// <summary>
        /// HoursCountAfterFactor and Cost must be non-null, while MinutesCountAfterFactor has no
        /// rule. None of them is computed from Factor or SalaryForHour inside this class, so
        /// callers set each one.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "HoursCountAfterFactorLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "HourCountAfterFactorRequired")]
        public double? HoursCountAfterFactor { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "CostLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "CostRequired")]
        public double? Cost { get; set; }
        /// <summary>
        /// The type code and OverTimeTypeName share the OvertimeTypeCodeLabel entry, so both show
        /// the same caption.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OvertimeTypeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "OvertimeTypeCodeRequired")]
        public int? OvertimeTypeCode { get; set; }
        public string FileName { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OvertimeTypeCodeLabel")]
        public string OverTimeTypeName { get; set; }
        public double? Factor { get; set; }
        public double? SalaryForHour { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "IsNextDayLabel")]
        public bool IsNextDay { get; set; }

        public string EventTypeName { get; set; }

        /// <summary>
        /// Optional here: MaxLength passes null and only rejects text over 150 characters.
        /// OverTimeRequestAddingModel makes the event name required.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "EventNameLabel")]
        [MaxLength(150, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "EventNameExceededMaxLength")]
        public string EventName { get; set; }

        /// <summary>
        /// Range skips null, so a missing event type passes, while a set value must be 1 or more.
        /// The adding model adds Required to make it mandatory.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "EventTypeLabel")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "EventTypeRange")]
        public int? EventTypeCode { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "EventLocationLabel")]
        [MaxLength(150, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "EventLocationExceededMaxLength")]
        public string EventLocation { get; set; }

        /// <summary>
        /// The upper bound equals short.MaxValue, the largest value a short can hold, so for this
        /// property only negative counts fail. Null passes.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "GuestCountLabel")]
        [Range(0, short.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "GuestCountRange")]
        public short? GuestCount { get; set; }

        /// <summary>
        /// Range compares the decimal as a double against 0 and int.MaxValue. Zero passes here, but
        /// the adding model's 0.01 lower bound rejects it.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "ExpectedRevenueLabel")]
        [Range(0, int.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "ExpectedRevenueRange")]
        public decimal? ExpectedRevenue { get; set; }

        /// <summary>
        /// On a double the 32767 ceiling is a real limit: 40000 fails and 12.5 passes. Null passes.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "RequiredHoursLabel")]
        [Range(0, short.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "RequiredHoursRange")]
        public double? RequiredHours { get; set; }
        /// <summary>
        /// As with GuestCount, only negative staff counts fail, and null passes.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "RequiredStaffCountLabel")]
        [Range(0, short.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "RequiredStaffCountRange")]
        public short? RequiredStaffCount { get; set; }


        /// <summary>
        /// Required rejects null, empty or whitespace-only text, so a section must be chosen for
        /// the model to validate.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "SectionCodeRequestLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "SectionCodeRequestRequired")]
        public string SectionCodeRequest { get; set; }
        /// <summary>
        /// The resource entry here is named "RequestType", not the "...Label" form the other labels
        /// use, so that exact entry must exist. The int defaults to 0 and has no rule.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "RequestType")]
        public int RequestTypeCode { get; set; }


        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "PositionLabel")]
        public string PositionCode { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "GenderLabel")]
        public int? GenderCode { get; set; }
        public string GenderName { get; set; }

        public string RequestTypeName { get; set; }

        public double UnitNumber { get; set; }

        public bool TrackCanceledExist { get; set; }

        /// <summary>
        /// The signature rows for this request, held in memory with the model.
        /// </summary>
        public List<OverTimeSymphonyRequestSignatureModel> OvertimeRequestSignatures { get; set; }

        /// <summary>
        /// Starting the list empty lets callers add or enumerate signatures on a new model without
        /// a null check.
        /// </summary>
        public OverTimeSymphonyRequestModel()
        {
            OvertimeRequestSignatures = new List<OverTimeSymphonyRequestSignatureModel>();
        }
    }
    /// <summary>
    /// A subset of the request fields with no annotations, so building or binding rows from it runs
    /// no validation and needs no resource lookups. IsEdit has no counterpart in the full model.
    /// </summary>
    public class OverTimeSymphonyQueryGridModel
    {
        public long? OverTimeRequestId { get; set; }

        public int? EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public int RecordAddBy { get; set; }
        public DateTime RecordAddDate { get; set; }
        public string HRApprovalComment { get; set; }
        public string RequestReason { get; set; }
        public DateTime RequestDate { get; set; }
        public double MinutesCount { get; set; }
        public double? HoursCount { get; set; }
        public string RequestDateHijri { get; set; }
        public short PYear { get; set; }
        public byte Period { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public bool? HaveAnyApproval { get; set; }
        public string AddByName { get; set; }
        public byte MainType { get; set; }
        public TimeSpan? TimeFrom { get; set; }
        public bool CantEdit { get; set; }
        public TimeSpan? TimeTo { get; set; }
        public double? MinutesCountAfterFactor { get; set; }
        public double? HoursCountAfterFactor { get; set; }
        public double? Cost { get; set; }
        public int? OvertimeTypeCode { get; set; }
        public string FileName { get; set; }
        public string OverTimeTypeName { get; set; }
        public byte DepartmentApproval { get; set; }
        public byte HRApproval { get; set; }
        public bool? Closed { get; set; }
        public string UserPendingName { get; set; }

        public int RequestTypeCode { get; set; }

        public bool TrackCanceledExist { get; set; }
        public bool IsEdit { get; set; }
    }
    /// <summary>
    /// Repeats request fields with display labels, but some captions differ from the full model.
    /// RequestReason uses RequestReasonLabel and RequestDate uses RequestDateLabel where the full
    /// model uses CommentLabel and OverTimeDateLabel. TimeTo takes its label from
    /// OverTimeRequestRes. No DisplayFormat is set, so dates show in the default format.
    /// </summary>
    public class OverTimeSymphonyQueryDetailModel
    {
        public long? OverTimeRequestId { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "EmployeeCodeLabel")]
        public int? EmployeeId { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public int RecordAddBy { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "AddDateLabel")]
        public DateTime RecordAddDate { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "RequestReasonLabel")]
        public string RequestReason { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "RequestDateLabel")]
        public DateTime RequestDate { get; set; }
        /// <summary>
        /// Required rules remain on MinutesCount, HoursCount and RequestDateHijri, so validating
        /// this model still demands a non-null HoursCount and a well-formed Hijri date.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "MinutesLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "MinutesRequired")]
        public double MinutesCount { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "HoursLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "HoursRequired")]
        public double? HoursCount { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OverTimeDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateHijri { get; set; }
        public short PYear { get; set; }
        public byte Period { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "TrackApprovalLabel")]
        public string DepartmentApprovalName { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }
        public bool? HaveAnyApproval { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "AddByNameLabel")]
        public string AddByName { get; set; }
        public byte MainType { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "TimeFromLabel")]
        public TimeSpan? TimeFrom { get; set; }
        public bool CantEdit { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "TimeToLabel")]
        public TimeSpan? TimeTo { get; set; }
        public double? MinutesCountAfterFactor { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "HoursCountAfterFactorLabel")]
        public double? HoursCountAfterFactor { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "CostLabel")]
        public double? Cost { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OvertimeTypeCodeLabel")]
        public int? OvertimeTypeCode { get; set; }
        public string FileName { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OvertimeTypeCodeLabel")]
        public string OverTimeTypeName { get; set; }
    }

    /// <summary>
    /// Holds one event-level submission: the event fields, a list of OvertimeRequestEmployeeModel
    /// entries, and lists of positions, overtime types, employees and sections. Its rules are
    /// stricter than the full model's: EventName and EventTypeCode are required, and
    /// ExpectedRevenue must be at least 0.01.
    /// </summary>
    public class OverTimeRequestAddingModel
    {
        /// <summary>
        /// Non-nullable here, so a new instance holds 0 rather than null.
        /// </summary>
        public long OverTimeRequestId { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "EventNameLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "EventNameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "EventNameExceededMaxLength")]
        public string EventName { get; set; }

        /// <summary>
        /// Required rejects null, and Range then requires 1 or more, so both a missing type and 0
        /// fail.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "EventTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "EventTypeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "EventTypeRange")]
        public int? EventTypeCode { get; set; }

        public string EventTypeName { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "EventLocationLabel")]
        [MaxLength(150, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "EventLocationExceededMaxLength")]
        public string EventLocation { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "GuestCountLabel")]
        [Range(0, short.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "GuestCountRange")]
        public short? GuestCount { get; set; }

        /// <summary>
        /// With the 0.01 lower bound, 0 and 0.005 fail and 0.01 passes. There is no Required rule,
        /// so a null revenue still passes.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "ExpectedRevenueLabel")]
        [Range(0.01, int.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "ExpectedRevenueRange")]
        public decimal? ExpectedRevenue { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "RequiredHoursLabel")]
        [Range(0, short.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "RequiredHoursRange")]
        public double? RequiredHours { get; set; }

        /// <summary>
        /// TotalCost has no rule and is not computed in this class.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "TotalCostLabel")]
        public double? TotalCost { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "RequiredStaffCountLabel")]
        [Range(0, short.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "RequiredStaffCountRange")]
        public short? RequiredStaffCount { get; set; }

        public int RecordAddBy { get; set; }
        public DateTime RecordAddDate { get; set; }
        public string AddDateHijri { get; set; }
        public byte DepartmentApproval { get; set; }
        public byte HRApproval { get; set; }

        public byte MainType { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Unlike the full model, TrackCode has no Range rule here, so 0 passes validation.
        /// </summary>
        public int TrackCode { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "CommentLabel")]
        [MaxLength(255, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string RequestReason { get; set; }



        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "SectionCodeRequestLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "SectionCodeRequestRequired")]
        public string SectionCodeRequest { get; set; }
        /// <summary>
        /// The only list set by the constructor. Positions, OverTimeTypes, Employees and Sections
        /// stay null until assigned.
        /// </summary>
        public List<OvertimeRequestEmployeeModel> OvertimeRequestEmployees { get; set; }

        public List<BasicData.PositionModel> Positions { get; set; }
        public List<OvertimeTypeModel> OverTimeTypes { get; set; }
        public List<BasicData.EmployeeModel> Employees { get; set; }
        public List<BasicData.SectionModel> Sections { get; set; }

        /// <summary>
        /// A new model has an empty employee list, not null, so entries can be added right away.
        /// </summary>
        public OverTimeRequestAddingModel()
        {
            OvertimeRequestEmployees = new List<OvertimeRequestEmployeeModel>();
        }
    }
}
