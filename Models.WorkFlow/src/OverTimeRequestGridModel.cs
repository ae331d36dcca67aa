/*
 * Holds the fields of one overtime request row: employee, approval states and names, dates, clock
 * times, counts, type and cost. It overlaps ApiOverTimeRequestModel, but it carries MinutesCount,
 * HoursCount, Cost and OvertimeEffectCode as non-nullable numbers, so an unset value reads 0 here.
 * It has no methods of its own, only properties and their annotations.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class OverTimeRequestGridModel
    {
        public long? OverTimeRequestId { get; set; }

        public int EmployeeId { get; set; }

        public int RecordAddBy { get; set; }
        public DateTime RecordAddDate { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "TrackApprovalLabel")]
        public string DepartmentApprovalName { get; set; }

        public byte HRApproval { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }

        /// <summary>
        /// Has the same Int32.MaxValue length bound as on the API model, so any non-null string
        /// passes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "CommentLabel")]
        [MaxLength(2147483647, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes),ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string RequestReason { get; set; }



        /// <summary>
        /// Nullable here, unlike the bool in ApiOverTimeRequestModel, so a missing value stays null
        /// rather than false.
        /// </summary>
        public bool? HaveAnyApproval { get; set; }

        public bool? Closed { get; set; }

        public byte MainType { get; set; }

        /// <summary>
        /// Required cannot flag a non-nullable double, so an unset count is 0 and still passes; the
        /// same holds for Cost and HoursCount.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "MinutesLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "MinutesRequired")]
        public double MinutesCount { get; set; }

        public string UserPendingName { get; set; }

        /// <summary>
        /// TimeFrom and TimeTo take their labels from PermissionRequestRes. Because TimeSpan is a
        /// struct, an unset value is 00:00, and unlike the API model there are no formatted text
        /// properties here.
        /// </summary>
        [Display(ResourceType = typeof(Resources.PermissionRequestRes), Name = "TimeFromLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan TimeFrom { get; set; }

        [Display(ResourceType = typeof(Resources.PermissionRequestRes), Name = "TimeToLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]      
        public TimeSpan TimeTo { get; set; }

        public double MinutesCountAfterFactor { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OvertimeTypeCodeLabel")]
        public string OverTimeTypeName { get; set; }


        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "CostLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "CostRequired")]
        public double Cost { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "HoursLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "HoursRequired")]
        public double HoursCount { get; set; }

        /// <summary>
        /// A plain int here, while the API model's OvertimeEffectCode is int?.
        /// </summary>
        public int OvertimeEffectCode { get; set; }

        public string FinalApprovalState { get; set; }

        public string FinalApprovalName { get; set; }

        public bool TrackCanceledExist { get; set; } 

        /// <summary>
        /// Nullable so that Required can reject a missing end date; RequestDate below follows the
        /// same rule.
        /// </summary>
        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OverTimeToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateToRequired")]
        public DateTime? RequestDateTo { get; set; }

        public string CostCenter { get; set; }

        [Display(ResourceType = typeof(Resources.OverTimeRequestRes), Name = "OverTimeDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateRequired")]
        public DateTime? RequestDate { get; set; }
        public byte DepartmentApproval { get; set; }

        public bool IsEdit { get; set; }

    }
}
