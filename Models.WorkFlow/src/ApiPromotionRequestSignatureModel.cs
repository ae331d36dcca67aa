/*
 * Two promotion signature shapes. ApiPromotionRequestSignatureModel keeps a signature's fields
 * plus navigation to its user, promotion request and status, and derives date strings and
 * IsInverse from them. PromotionRequestSignatureGridModel is a flat row that already holds names
 * and a stored IsInverse flag. The first class carries no table attributes.
 */
using Models.BasicData;
using Models.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.WorkFlow.ApiDto;
using Models.Personal;

namespace Models.WorkFlow
{
    public class ApiPromotionRequestSignatureModel : IAuditModel
    {
        public int BranchId { get; set; }
        public int PromotionRequestSignatureCode { get; set; }
        public int PromotionRequestCode { get; set; }
        public int UserCode { get; set; }
        public int StepNumber { get; set; }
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

        public string UserName { get; set; }
        public string ApprovalName { get; set; }
        public string CostCenter { get; set; }
        public int? UserTypeCode { get; set; }
        public string SignatureCommentInverse { get; set; }
        public virtual SecurityUserModel SecurityUserCodeNavgation { get; set; }
        public virtual ApiPromotionRequestModel WfPromotionRequestCodeNavgation { get; set; }
        public virtual ApiRequestStatusModel WFRequestStatusCodeNavgation { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>
        /// Formats the parent's EffectDate as yyyy-MM-dd when WfPromotionRequestCodeNavgation is
        /// loaded, and otherwise returns an empty string. The format uses the current culture,
        /// whose calendar decides the year shown. CreationDateStr below works the same way on
        /// CreationDate.
        /// </summary>
        public string EffectDateStr => WfPromotionRequestCodeNavgation != null ? WfPromotionRequestCodeNavgation.EffectDate.ToString("yyyy-MM-dd") : "";
        public string CreationDateStr => WfPromotionRequestCodeNavgation != null ? WfPromotionRequestCodeNavgation.CreationDate.ToString("yyyy-MM-dd") : "";
        /// <summary>
        /// True when SignatureCommentInverse holds any text, and false for null or empty.
        /// </summary>
        public bool IsInverse { get { if (string.IsNullOrEmpty(SignatureCommentInverse)) { return false; } else { return true; } } }

    }

    /// <summary>
    /// In this flat grid row, IsInverse is a settable bool, so whoever fills the row must compute
    /// it, unlike the derived property above.
    /// </summary>
    public class PromotionRequestSignatureGridModel
    {
        public int? PromotionRequestCode { get; set; }
        public int PromotionRequestSignatureCode { get; set; }
        /// <summary>
        /// A byte, matching Approved on the signature model.
        /// </summary>
        public byte SignatureApprove { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime EffectDate { get; set; }
        public string PromotionName { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string HRApprovalName { get; set; }
        public string SignatureComment { get; set; }
        public byte DepartmentApproval { get; set; }
        public byte MainType { get; set; }
        public bool IsInverse { get; set; }
        public string BranchName { get; set; }
        public int BranchId { get; set; }
    }
}
