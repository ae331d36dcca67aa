/*
 * Maps one signature step of an overtime request to the dbo table
 * WF_OverTimeRequestFinalSignature. It is keyed by OverTimeRequestFinalSignatureId and linked to
 * the master table WF_OverTimeRequest through OverTimeRequestId. Next to the stored signature
 * columns, it carries the minutes worked, the request's dates, reason and flags, and the signers'
 * names, all as flat values with no nested objects.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_OverTimeRequestFinalSignature", Schema = "dbo")]
    [PrimaryKey("OverTimeRequestFinalSignatureId")]
    [MasterTable("WF_OverTimeRequest", "dbo")]
    [MasterTableForeignKey("OverTimeRequestId")]
    public class OverTimeRequestFinalSignatureModel : IAuditModel
    {
        /// <summary>
        /// A plain long here, while the API model's key is nullable, so a new instance holds 0.
        /// </summary>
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
        /// Required rejects only null, so 0 minutes passes. The texts come from OverTimeRequestRes.
        /// </summary>
        [Display(Name = "ActualMinuteLabel", ResourceType = typeof(Resources.OverTimeRequestRes))]
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "ActualMinutesRequired")]
        public double? ActualMinutes { get; set; }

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
        /// Unlike RequestDate, this end date is nullable, so a request can have no end date.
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
    }
}
