/*
 * Holds one row of the overtime signature grid: the signature step, minutes worked, the employee,
 * and the request's dates, reason and approval flags. It repeats the fields of
 * OverTimeRequestFinalSignatureModel without the table attributes and adds EmployeeId, the only
 * property here with a range check. Date formats and labels come from attributes and resource
 * classes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class OverTimeRequestFinalSignatureGridModel
    {
        public long OverTimeRequestFinalSignatureId { get; set; }
        public long OverTimeRequestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        public byte Approved { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }
        public string SignatureTime { get; set; }
        public string SignatureComment { get; set; }
        public int? Turn { get; set; }
        public string SignatureDateHijri { get; set; }
        public int? OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }

        /// <summary>
        /// Required rejects only null, so 0 minutes passes validation.
        /// </summary>
        [Display(Name = "ActualMinuteLabel", ResourceType = typeof(Resources.OverTimeRequestRes))]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "ActualMinutesRequired")]
        public double? ActualMinutes { get; set; }

        /// <summary>
        /// The morning and evening minutes have no validation, and nothing here ties their sum to
        /// ActualMinutes.
        /// </summary>
        public double? ActualMinutesMorning { get; set; }

        public double? ActualMinutesEvening { get; set; }
        public string UserName { get; set; }
        public string ApprovalName { get; set; }

        public string Email { get; set; }
        public int EmployeeCode { get; set; }
        public int OvertimeTypeCode { get; set; }
        public string OverTimeFromAttandance { get; set; }
        public string OverTimeToAttandance { get; set; }
        public string EmployeeName { get; set; }
        public string DepartmentApprovalName { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RecordAddDate { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RequestDate { get; set; }
        /// <summary>
        /// Nullable, so a request without an end date stays null instead of default(DateTime).
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? RequestDateTo { get; set; }
        [Display(Name = "CostCenterLabel", ResourceType = typeof(Resources.MonthlyEffectRequestRes))]
        public string CostCenter { get; set; }
        public int? OvertimeEffectCode { get; set; }
        public byte MainType { get; set; }
        public string HRApprovalName { get; set; }
        public byte FinalApproval { get; set; }
        public byte DepartmentApproval { get; set; }
        public bool? Closed { get; set; }
        public bool CantEdit { get; set; }
        public string RequestReason { get; set; }
        public int? UserTypeCode { get; set; }
        /// <summary>
        /// Required never fails on a non-nullable int, so Range does the checking. The default 0,
        /// or any negative code, fails with the EmployeeCodeRequired message, while 1 passes. Both
        /// attributes use that same message.
        /// </summary>
        [Display(Name = "EmployeeCodeLabel", ResourceType = typeof(Resources.OverTimeRequestRes))]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }
    }
}
