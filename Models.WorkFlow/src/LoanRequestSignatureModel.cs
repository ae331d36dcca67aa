/*
 * Defines the approval-signature records of a loan request. LoanRequestSignatureModel carries
 * attributes naming table WF_LoanRequestSignature, key LoanRequestSignatureId and master table
 * WF_LoanRequest linked through LoanRequestId. LoanRequestSignatureApiModel repeats the same
 * fields and adds navigation objects, files, installment history and read-only properties derived
 * from the linked LoanRequestApiModel. InstallmentModel holds per-installment amounts, and
 * LoanRequestSignatureGridModel is a flat list row combining request and signature data.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    /// <summary>
    /// The LoanRequestId property must match the name given in MasterTableForeignKey for the link
    /// to the master table to be expressed.
    /// </summary>
    [Table("WF_LoanRequestSignature", Schema="dbo")]
    [PrimaryKey("LoanRequestSignatureId")]
    [MasterTable("WF_LoanRequest","dbo")]
    [MasterTableForeignKey("LoanRequestId")]
    public class LoanRequestSignatureModel:IAuditModel
    {

        public long LoanRequestSignatureId { get; set; }

        public long LoanRequestId { get; set; }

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

        public DateTime? RecordAddDate { get; set; }

        public string RequestDateHijri { get; set; }

        public string UserName { get; set; }

        public string ApprovalName { get; set; }

        public string Email { get; set; }

        public int? UserTypeCode { get; set; }

        public string SignatureCommentInverse { get; set; }

        public string EmployeeName { get; set; }

        public LoanRequestSignatureModel()
        {
        }
    }

    /// <summary>
    /// Carries no table attributes. It is the field-for-field counterpart of
    /// LoanRequestSignatureModel, extended with related objects and derived properties.
    /// </summary>
    public class LoanRequestSignatureApiModel
    {
        public long LoanRequestSignatureId { get; set; }

        public long LoanRequestId { get; set; }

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

        public DateTime? RecordAddDate { get; set; }

        public string RequestDateHijri { get; set; }

        public string UserName { get; set; }

        public string ApprovalName { get; set; }

        public string Email { get; set; }

        public int? UserTypeCode { get; set; }

        public string SignatureCommentInverse { get; set; }

        public string EmployeeName { get; set; }
        /// <summary>
        /// Formats the linked request's RequestDate as yyyy-MM-dd. If the navigation object is not
        /// set, it returns an empty string rather than null. ToString follows the current culture's
        /// calendar, so the year depends on that culture.
        /// </summary>
        public string RequestDateStr { get {
                if (LoanRequestCodeNavigation != null) return LoanRequestCodeNavigation.RequestDate.ToString("yyyy-MM-dd");
                return string.Empty;
            } }
        /// <summary>
        /// Works the same way as RequestDateStr but reads RecordAddDate from the linked request.
        /// </summary>
        public string RecordAddDateStr { get {
                if (LoanRequestCodeNavigation != null) return LoanRequestCodeNavigation.RecordAddDate.ToString("yyyy-MM-dd");
                return string.Empty;
            } }

        public virtual LoanRequestApiModel LoanRequestCodeNavigation { get; set; }

        public virtual ApiSecurityUserModel UserCodeNavigation { get; set; }

        public virtual ApiRequestStatusModel WfRequestStatus { get; set; }

        public List<ApiRequestSignaturesFileModel> RequestSignaturesFiles { get; set; }

        /// <summary>
        /// Left null unless assigned, since this class has no constructor that initialises it.
        /// </summary>
        public List<InstallmentModel> EmployeeInstallmentHistory { get; set; }

        /// <summary>
        /// True exactly when SignatureCommentInverse contains at least one character. Null and an
        /// empty string both give false, while a single space gives true.
        /// </summary>
        public bool IsInverse { get { if (String.IsNullOrEmpty(SignatureCommentInverse)) return false;
                return true; } }
    }

    /// <summary>
    /// Total, Paid and NotPaid are independent nullable values; nothing here keeps Total equal to
    /// Paid plus NotPaid.
    /// </summary>
    public class InstallmentModel
    {
        // Total amount to be paid
        public double? Total { set; get; }

        public string Comment { set; get; }

        // the amount that have been paid
        public double? Paid { set; get; }

        // the amount that has not been paid yet
        public double? NotPaid { set; get; }

        public DateTime? InstallmentDate { get; set; }
    }

    /// <summary>
    /// Mirrors LoanRequestGridModel and adds the signature id, SignatureApprove and IsInverse. Here
    /// IsInverse is a settable flag rather than computed from a comment, and LoanRequestId is
    /// nullable although it is non-null in the signature models.
    /// </summary>
    public class LoanRequestSignatureGridModel
    {
        public long LoanRequestSignatureId { get; set; }

        public long? LoanRequestId { get; set; }
        public int EmployeeId { get; set; }

        public string EmployeeName { get; set; }

        public int RecordAddBy { get; set; }

        public string LoanTypeName { get; set; }

        public double? LoanAmount { get; set; }

        public double NumberOfInstallments { get; set; }

        public DateTime RecordAddDate { get; set; }

        public string RequestStatusName { get; set; }
        public string UserPendingName { get; set; }

        public bool? Closed { get; set; }

        public bool TrackCanceledExist { get; set; }

        public byte DepartmentApproval { get; set; }
        public byte HRApproval { get; set; }

        public long? CancelRequestNumber { get; set; }

        public byte MainType { get; set; }

        public int LoanCategoryCode { get; set; }

        public bool HaveAnyApproval { get; set; }

        public DateTime RequestDate { get; set; }

        public int LoanTypeCode { get; set; }

        public string RequestReason { get; set; }

        public bool IsEdit { get; set; }
        public int SignatureApprove { get; set; }
        public bool IsInverse { get; set; }

        public LoanRequestSignatureGridModel()
        {
        }
    }
}
