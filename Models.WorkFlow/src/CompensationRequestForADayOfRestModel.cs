/*
 * Persisted form of a compensation request for a day of rest, mapped to a dbo table and
 * implementing IAuditModel. It repeats the API model's scalar fields and validation attributes,
 * but has no navigation objects or file lists. Its approval steps are held as
 * CompensationRequestForADayOfRestSignatureModel rows, which the constructor starts as an empty
 * list. It also adds SignatureCommentInverse and the derived IsInverse flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Base.Resources;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    /// <summary>
    /// The key is a nullable long, so an instance can exist in memory with no id value.
    /// </summary>
    [Table("WF_CompensationRequestForADayOfRest", Schema = "dbo")]
    [PrimaryKey("CompensationRequestForADayOfRestId")]
    public class CompensationRequestForADayOfRestModel : IAuditModel
    {
        public long? CompensationRequestForADayOfRestId { get; set; }
        /// <summary>
        /// Range rejects the default 0 that Required cannot catch on a non-nullable int.
        /// </summary>
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeCode { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public int RecordAddBy { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RecordAddDate { get; set; }
        public byte DepartmentApproval { get; set; }
        public byte HRApproval { get; set; }
        public int? HRApprovalUserId { get; set; }
        public DateTime? HRApprovalDate { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; }
        public byte? RequesStatus { get; set; }
        public long? CancelRequestNumber { get; set; }
        public string AddDateHijri { get; set; }
        public string HRApprovalDateHijri { get; set; }
        /// <summary>
        /// The same Range rule as EmployeeCode applies, so 0 fails validation.
        /// </summary>
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }
        /// <summary>
        /// This entity has no method that fills TrackName, unlike the API model's
        /// SetFactoryBeforeEdit, so it holds whatever value was assigned.
        /// </summary>
        public string TrackName { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "CommentLabel")]
        [MaxLength(int.MaxValue, ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string RequestReason { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "RequestDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "CompensationRequestForADayOfRestDateRequired")]
        public DateTime RequestDate { get; set; }
        public int? RecordLastChangeBy { get; set; }
        public DateTime? RecordChangeDate { get; set; }
        public bool? Closed { get; set; }
        /// <summary>
        /// Required rejects null or empty text, and HijriDate checks its format with the shared
        /// invalid-date message.
        /// </summary>
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "CompensationRequestDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "CompensationRequestDateHijriRequired")]
        [HijriDate(ErrorMessageResourceType = typeof(ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateHijri { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }
        /// <summary>
        /// Nothing in this class computes HaveAnyApproval or CantEdit. They are stored flags, and
        /// the API model's SetFactoryBeforeEdit is what derives CantEdit from HaveAnyApproval.
        /// </summary>
        public bool HaveAnyApproval { get; set; }
        public string UserPendingName { get; set; }
        public int SignatureApprove { get; set; }
        public long CompensationRequestForADayOfRestSignatureId { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "AddByNameLabel")]
        public string AddByName { get; set; }
        public byte MainType { get; set; }
        public string CompensationType { get; set; }
        public int AllowanceType { get; set; }
        public string AllowanceTypeName { get; set; }
        public double Factor { get; set; }
        public byte FactorTypeCode { get; set; }
        public double? BalanceFactor { get; set; }
        public byte? BalanceFactorTypeCode { get; set; }
        public string FactorTypeName { get; set; }
        public int? ItemNumber { get; set; }
        /// <summary>
        /// Only Required is applied, and it cannot reject a non-nullable int, so 0 passes these
        /// attributes.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(CompensationRequestForADayOfRestRes), ErrorMessageResourceName = "CompensationAllowanceTypeRequired")]
        public int CompensationAllowanceTypeCode { get; set; }
        public byte FinalApproval { get; set; }
        public int? FinalApprovalTrackCode { get; set; }
        public double? FinalCompensationDayAfterFactor { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "FinalApprovalDateLable")]
        public DateTime? FinalApprovalDate { get; set; }
        public string FinalApprovalDateHijri { get; set; }
        public byte? Period { get; set; }
        public short? PYear { get; set; }
        public string FinalApprovalName { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "FinalApprovalLabel")]
        public string FinalApprovalState { get; set; }
        public bool TrackCanceledExist { get; set; }
        public bool CantEdit { get; set; }
        /// <summary>
        /// The label is borrowed from MonthlyEffectRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(MonthlyEffectRequestRes), Name = "CostCenterLabel")]
        public string CostCenter { get; set; }
        [Display(ResourceType = typeof(CompensationRequestForADayOfRestRes), Name = "DependOnLabel")]
        public byte DependOn { get; set; }
        public bool IsFromMobile { get; set; }
        /// <summary>
        /// The constructor below initializes this list, so a freshly built instance has zero
        /// signatures rather than null.
        /// </summary>
        public List<CompensationRequestForADayOfRestSignatureModel> CompensationRequestForADayOfRestSignatures { get; set; }

        public CompensationRequestForADayOfRestModel()
        {
            CompensationRequestForADayOfRestSignatures = new List<CompensationRequestForADayOfRestSignatureModel>();
        }
        public string SignatureCommentInverse { get; set; }

        /// <summary>
        /// This is computed only, with no setter. It is true for any non-empty comment, including
        /// whitespace: null or "" gives false, while " " gives true.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (string.IsNullOrEmpty(SignatureCommentInverse))
                {
                    return false;
                }
                return true;
            }
        }
    }
}
