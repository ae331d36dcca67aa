/*
 * Maps one signature step of a rest-day compensation request to the dbo table
 * WF_CompensationRequestFinalDayRestSignature. Its first property is the key, and its second links
 * the row to the master table WF_CompensationRequestForADayOfRest. Besides the stored signature
 * columns, it carries request details, signer names and the compensation results after the factor.
 * Unlike the API model, it has no nested objects and no derived strings.
 */
using System;
using Models.Base;
namespace Models.WorkFlow
{
    using Models.Common;

    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// These attribute strings name properties declared below, so renaming either property leaves
    /// the strings unchanged.
    /// </summary>
    [Table("WF_CompensationRequestFinalDayRestSignature", Schema = "dbo")]
    [PrimaryKey("CompensationRequestFinalDayRestSignatureId")]
    [MasterTable("WF_CompensationRequestForADayOfRest", "dbo")]
    [MasterTableForeignKey("CompensationRequestForADayOfRestId")]
    public class CompensationRequestFinalDayRestSignatureModel : IAuditModel
    {
        /// <summary>
        /// A plain long, so a new instance starts at 0.
        /// </summary>
        public long CompensationRequestFinalDayRestSignatureId { get; set; }
        public long CompensationRequestForADayOfRestId { get; set; }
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
        /// Required fails only while the value is null, so 0 passes. The label and message are
        /// looked up in CompensationRequestForADayOfRestRes.
        /// </summary>
        [Display(Name = "CompensationDayAfterFactorLabel", ResourceType = typeof(Resources.CompensationRequestForADayOfRestRes))]
        [Required(ErrorMessageResourceType = typeof(Resources.CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "CompensationDayAfterFactorRequired")]
        public double? CompensationDayAfterFactor { get; set; }
        public string UserName { get; set; }
        public string ApprovalName { get; set; }

        public string Email { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string DepartmentApprovalName { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RecordAddDate { get; set; }
        public byte DepartmentApproval { get; set; }
        /// <summary>
        /// Not nullable, so an unset request date is default(DateTime) rather than null.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RequestDate { get; set; }
        public string CompensationType { get; set; }
        public int AllowanceType { get; set; }
        public string AllowanceTypeName { get; set; }
        public double Factor { get; set; }
        public byte FactorTypeCode { get; set; }
        public string FactorTypeName { get; set; }
        public bool? Closed { get; set; }
        public byte MainType { get; set; }
        public string HRApprovalName { get; set; }
        public byte FinalApproval { get; set; }

        [Display(Name = "CostCenterLabel", ResourceType = typeof(Resources.MonthlyEffectRequestRes))]
        public string CostCenter { get; set; }

        [Display(Name = "CompensationBalanceAfterFactorLabel", ResourceType = typeof(Resources.CompensationRequestForADayOfRestRes))]
        public double? CompensationBalanceAfterFactor { get; set; }

        /// <summary>
        /// The resource key is the string CompensationMoneyeAfterFactorLabel as written,
        /// independent of the property's name.
        /// </summary>
        [Display(Name = "CompensationMoneyeAfterFactorLabel", ResourceType = typeof(Resources.CompensationRequestForADayOfRestRes))]
        public double? CompensationMoneyAfterFactor { get; set; }

        [Display(Name = "CompensationOverTimeAfterFactorLabel", ResourceType = typeof(Resources.CompensationRequestForADayOfRestRes))]
        public double? CompensationOverTimeAfterFactor { get; set; }
        public int? UserTypeCode { get; set; }
    }
}
