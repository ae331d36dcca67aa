/*
 * Carries one overtime request signature row for grids and forms. Data-annotation attributes
 * supply localized labels, yyyy-MM-dd display formats and validation messages from resource types.
 * Unlike the signature models, IsInverse is a stored flag here, and nothing in the class ties it
 * to SignatureCommentInverse. The two ids are nullable, so a row can exist before it has been
 * saved.
 */
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class OverTimeRequestSignatureGridDto
    {
        public Int64? OverTimeRequestSignatureId { get; set; }
        public Int64? OverTimeRequestId { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable int. The Range of 1 to int.MaxValue is what
        /// rejects the default 0 or a negative value, and both attributes report the same message.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired"), Range(1, int.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        public byte DepartmentApproval { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "TrackApprovalLabel")]
        public string DepartmentApprovalName { get; set; }

        public byte HRApproval { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }


        /// <summary>
        /// The display pattern applies in edit mode as well, so editors show and expect the
        /// date-only form.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RecordAddDate { get; set; }

        /// <summary>
        /// RequestDate is nullable, so Required here does reject a missing date.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OverTimeDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateRequired")]
        public DateTime? RequestDate { get; set; }

        /// <summary>
        /// The length limit is int.MaxValue, so any string a .NET string can hold passes this
        /// check.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "CommentLabel")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string RequestReason { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OvertimeEffectCodeLabel")]
        public int OvertimeEffectCode { get; set; }
        public bool? HaveAnyApproval { get; set; }
        public int? SignatureApprove { get; set; }
        public string Comment { get; set; }

        /// <summary>
        /// MinutesCount is a non-nullable double, so Required is met even by the default 0, and no
        /// range is set. Cost and HoursCount behave the same way.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "MinutesLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "MinutesRequired")]
        public double MinutesCount { get; set; }
        public string SectionCode { get; set; }
        public string SectionName { get; set; }
        public string SectionGroup { get; set; }
        public string EmployeeGroup { get; set; }

        /// <summary>
        /// TimeFrom and TimeTo take their labels and messages from PermissionRequestRes, not
        /// OverTimeRequestRes. As value types, they satisfy Required even at TimeSpan.Zero.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeFromLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan TimeFrom { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "TimeToLabel")]
        [Required(ErrorMessageResourceType = typeof(PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]
        public TimeSpan TimeTo { get; set; }
        public double MinutesCountAfterFactor { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "CostLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "CostRequired")]
        public double Cost { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "HoursLabel")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "HoursRequired")]
        public double HoursCount { get; set; }

        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OvertimeTypeCodeLabel")]
        public string OverTimeTypeName { get; set; }
        public byte MainType { get; set; }

        /// <summary>
        /// Nullable like RequestDate, so Required fails when no end date is given. No attribute
        /// compares it with RequestDate.
        /// </summary>
        [Display(ResourceType = typeof(OverTimeRequestRes), Name = "OverTimeToDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateToRequired")]
        public DateTime? RequestDateTo { get; set; }
        public string SignatureCommentInverse { get; set; }
        /// <summary>
        /// A settable flag filled by whoever builds the row. It is not computed from
        /// SignatureCommentInverse.
        /// </summary>
        public bool IsInverse { get; set; }

        public double? TotalHours { get; set; }

        public bool IsDuplicatedRequest { get; set; }
    }
}
