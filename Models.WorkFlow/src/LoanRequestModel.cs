/*
 * Holds a loan request mapped to table WF_LoanRequest in schema dbo, with LoanRequestId as key,
 * together with display names, approval state and the request's signatures, split details and
 * attached files. Data annotations on the input properties give validation messages from
 * LoanRequestRes, and the constructor sets LoanRequestSignatures to an empty list rather than
 * null. Several value-type properties carry Required, which can only fail on null, so where a zero
 * must be rejected a Range starting at 1 does that work instead.
 */
using Models.Base;
using Models.Personal;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_LoanRequest", Schema = "dbo")]
    [PrimaryKey("LoanRequestId")]
    public class LoanRequestModel : IAuditModel
    {
        public long? LoanRequestId { get; set; }
        /// <summary>
        /// Required never fails on a plain int, so Range(1, Int32.MaxValue) is what rejects the
        /// default 0; for example, an EmployeeId of 0 fails with EmployeeCodeRequired.
        /// </summary>
        [Display(ResourceType = typeof(LoanRequestRes), Name = "EmployeeCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(LoanRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(LoanRequestRes), ErrorMessageResourceName = "EmployeeCodeRequired")]
        public int EmployeeId { get; set; }
        [Display(ResourceType = typeof(LoanRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }
        public int RecordAddBy { get; set; }
        [Display(ResourceType = typeof(LoanRequestRes), Name = "AddDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime RecordAddDate { get; set; }
        public byte DepartmentApproval { get; set; }
        public byte HRApproval { get; set; }
        public Nullable<int> HRApprovalUserId { get; set; }
        public Nullable<DateTime> HRApprovalDate { get; set; }
        [Display(ResourceType = typeof(LoanRequestRes), Name = "HRApprovalCommentLabel")]
        public string HRApprovalComment { get; set; }
        public Nullable<byte> RequesStatus { get; set; }
        public Nullable<long> CancelRequestNumber { get; set; }
        public string AddDateHijri { get; set; }
        public bool IsFromMobile { get; set; }
        public string HRApprovalDateHijri { get; set; }
        /// <summary>
        /// Same pairing as EmployeeId: a TrackCode of 0 passes Required but fails the Range check
        /// with TrackCodeRequired.
        /// </summary>
        [Display(ResourceType = typeof(LoanRequestRes), Name = "TrackCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(LoanRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(LoanRequestRes), ErrorMessageResourceName = "TrackCodeRequired")]
        public int TrackCode { get; set; }
        public string TrackName { get; set; }
        /// <summary>
        /// Paired with the CommentExceededMaxLength message; no Required is set, so a null or empty
        /// reason passes.
        /// </summary>
        [Display(ResourceType = typeof(LoanRequestRes), Name = "CommentLabel")]
        [MaxLength(Int32.MaxValue, ErrorMessageResourceType = typeof(LoanRequestRes), ErrorMessageResourceName = "CommentExceededMaxLength")]
        public string RequestReason { get; set; }
        /// <summary>
        /// Required on a non-nullable DateTime never fails, so an unset RequestDate keeps
        /// DateTime.MinValue and still validates.
        /// </summary>
        [Display(ResourceType = typeof(LoanRequestRes), Name = "LoanDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(LoanRequestRes), ErrorMessageResourceName = "LoanDateRequired")]
        public DateTime RequestDate { get; set; }
        public int? RecordLastChangeBy { get; set; }
        public DateTime? RecordChangeDate { get; set; }
        public bool? Closed { get; set; }
        /// <summary>
        /// Must pass both Required, which rejects null, empty or whitespace-only text, and
        /// HijriDateAttribute; each reports its own message.
        /// </summary>
        [Display(ResourceType = typeof(LoanRequestRes), Name = "LoanDateHijriLabel")]
        [Required(ErrorMessageResourceType = typeof(LoanRequestRes), ErrorMessageResourceName = "LoanDateHijriRequired")]
        [HijriDateAttribute(ErrorMessageResourceType = typeof(Base.Resources.ValidationMessageRes), ErrorMessageResourceName = "MsgInvalidHijriDateFormat")]
        public string RequestDateHijri { get; set; }
        [Display(ResourceType = typeof(LoanRequestRes), Name = "DepartmentApprovalLabel")]
        public string DepartmentApprovalName { get; set; }
        [Display(ResourceType = typeof(LoanRequestRes), Name = "HRApprovalLabel")]
        public string HRApprovalName { get; set; }
        public bool HaveAnyApproval { get; set; }
        public string UserPendingName { get; set; }
        public int SignatureApprove { get; set; }
        public long LoanRequestSignatureId { get; set; }
        [Display(ResourceType = typeof(LoanRequestRes), Name = "AddByNameLabel")]
        public string AddByName { get; set; }
        public byte MainType { get; set; }
        /// <summary>
        /// Nullable, so Required rejects a missing amount, while a supplied 0 still passes.
        /// </summary>
        [Display(ResourceType = typeof(LoanRequestRes), Name = "LoanAmountLabel")]
        [Required(ErrorMessageResourceType = typeof(LoanRequestRes), ErrorMessageResourceName = "LoanAmountRequired")]
        public double? LoanAmount { get; set; }
        /// <summary>
        /// A plain double, so Required cannot fail here and 0 installments pass validation.
        /// </summary>
        [Display(ResourceType = typeof(LoanRequestRes), Name = "NumberOfInstallmentLabel")]
        [Required(ErrorMessageResourceType = typeof(LoanRequestRes), ErrorMessageResourceName = "NumberOfInstallmentRequired")]
        public double NumberOfInstallments { get; set; }
        public string LoanEnglishAmount { get; set; }
        public string LoanArabicAmount { get; set; }
        /// <summary>
        /// Required rejects null, but a supplied 0 passes because no Range is set.
        /// </summary>
        [Display(ResourceType = typeof(LoanRequestRes), Name = "LoanTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(LoanRequestRes), ErrorMessageResourceName = "LoanTypeRequired")]
        public int? LoanTypeCode { get; set; }
        public List<LoanRequestSignatureModel> LoanRequestSignatures { get; set; }
        public string LoanType { get; set; }
        public int LoanCategoryCode { get; set; }
        public bool TrackCanceledExist { get; set; }
        [Display(ResourceType = typeof(LoanRequestRes), Name = "GuarantorLabel")]
        public int? GuarantorCode { get; set; }
        public bool CantEdit { get; set; }
        public int? Period { get; set; }
        public int? PYear { get; set; }
        public bool DisplayFromSig { get; set; }
        public int? LoanBandCode { get; set; }
        /// <summary>
        /// Unlike LoanRequestSignatures, this list and RequestsFiles are not created by the
        /// constructor, so they stay null until assigned.
        /// </summary>
        public List<LoanRequestSplitDetailModel> LoanRequestSplitDetail { get; set; }
        public List<RequestsFileModel> RequestsFiles { get; set; }


        /// <summary>
        /// Creates LoanRequestSignatures empty so callers can add signatures or enumerate it
        /// without a null check.
        /// </summary>
        public LoanRequestModel()
        {
            LoanRequestSignatures = new List<LoanRequestSignatureModel>();
        }
    }
}
