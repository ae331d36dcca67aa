using System;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    /// <summary>
    /// Overtime row for one employee showing requested and attendance-derived minutes.
    /// </summary>
    public class OverTimeRequestCalculateEmpOvertimeView
    {
        /// <summary>
        /// Gets or sets the "Id" field.
        /// </summary>
        public long? OverTimeRequestId { get; set; }
        /// <summary>
        /// Gets or sets the "Id" field.
        /// </summary>
        public long OverTimeRequestFinalSignatureId { get; set; }
        /// <summary>
        /// EmployeeId and EmployeeName are plain values with no validation attributes.
        /// </summary>
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// Gets or sets the "RequestDate" field.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OverTimeDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateRequired")]
        public DateTime RequestDate { get; set; }
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OverTimeToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateToRequired")]
        public DateTime? RequestDateTo { get; set; }
        public string OvertimeTypeName { get; set; }
        /// <summary>
        /// Gets or sets the "OvertimeTypeCode" field.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OvertimeTypeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "OvertimeTypeCodeRequired")]
        public int OvertimeTypeCode { get; set; }
        /// <summary>
        /// Gets or sets the "MinutesCount" field.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "MinutesLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "MinutesRequired")]
        public double MinutesCount { get; set; }
        /// <summary>
        /// Gets or sets the "ActualMinutes" field.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "ActualMinuteLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "ActualMinutesRequired")]
        public double? ActualMinutes { get; set; }
        /// <summary>
        /// Gets or sets the "TimeFrom" field.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeFromLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan TimeFrom { get; set; }
        /// <summary>
        /// Formats as hours and minutes without days, so 1 day 02:30 shows as "02:30".
        /// </summary>
        public string TimeFromFormatted => string.Format("{0:hh\\:mm}", TimeFrom);
        /// <summary>
        /// Gets or sets the "TimeTo" field.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeToLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]
        public TimeSpan TimeTo { get; set; }

        /// <summary>
        /// Same hh:mm formatting as TimeFromFormatted; the day part is dropped, so IsNextDay
        /// carries the crossing.
        /// </summary>
        public string TimeToFormatted => string.Format("{0:hh\\:mm}", TimeTo);
        /// <summary>
        /// Label is taken from the monthly effect resources.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = "CostCenterLabel")]
        public string CostCenter { get; set; }
       

        /// <summary>
        /// Gets or sets the "RequestReason" field.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "CommentLabel")]
        [MaxLength(255, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string RequestReason { get; set; }
        /// <summary>
        /// Gets or sets the "OvertimeEffectCode" field.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OvertimeEffectCodeLabel")]
        public int? OvertimeEffectCode { get; set; }
        /// <summary>
        /// Gets or sets the "IsNextDay" field.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "IsNextDayLabel")]
        public bool IsNextDay { get; set; }
        /// <summary>
        /// Attendance times are kept as preformatted strings for display only.
        /// </summary>
        public string OverTimeFromAttandance { get; set; }
        public string OverTimeToAttandance { get; set; }
        public string ShiftName { get; set; }
        public string ShiftFromTime { get; set; }
        public string ShiftToTime { get; set; }
        public double OverMinutes { get; set; }
        /// <summary>
        /// Stored as a byte, values 0 to 255.
        /// </summary>
        public byte DependOn { get; set; }
        /// <summary>
        /// Actual minutes split into morning and evening parts; null when not split.
        /// </summary>
        public double? ActualMinutesMorning { get; set; }
        public double? ActualMinutesEvening { get; set; }
    }
}
