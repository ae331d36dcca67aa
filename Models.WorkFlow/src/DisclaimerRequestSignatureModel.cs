/*
 * Maps one disclaimer signature step to WF_DisclaimerRequestSignature, keyed by
 * DisclaimerRequestSignatureCode. The MasterTable attributes name WF_ResignationRequest as the
 * parent record, linked through RequestCode. Each row records the assigned user, step number,
 * approval byte, signature date and time (Gregorian and Hijri), comment, inverse comment,
 * reassignment fields and attached files.
 */
using Models.Base;
using Models.Personal;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.ApiDto;
namespace Models.WorkFlow
{
    /// <summary>
    /// Represents the signature(s) record of request.
    /// </summary>
    [Table("WF_DisclaimerRequestSignature", Schema = "dbo")]
    [PrimaryKey("DisclaimerRequestSignatureCode")]
    [MasterTable("WF_ResignationRequest", "dbo")]
    [MasterTableForeignKey("RequestCode")]
    public class DisclaimerRequestSignatureModel : IAuditModel
    {
        public int DisclaimerRequestSignatureCode { get; set; }
        /// <summary>
        /// The foreign key named by MasterTableForeignKey is a non-nullable int here, so every row
        /// carries a parent code.
        /// </summary>
        public int RequestCode { get; set; }
        public int UserCode { get; set; }
        public int StepNumber { get; set; }
        public byte Approved { get; set; }

        /// <summary>
        /// Displays and edits as four-digit year, month and day separated by hyphens; it is null
        /// while the step is unsigned.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }
        public string SignatureTime { get; set; }
        public string SignatureComment { get; set; }
        public int? Turn { get; set; }
        public string SignatureDateHijri { get; set; }
        /// <summary>
        /// OldUserCode, ChangedBy and ChangeDate are nullable, so rows that were never reassigned
        /// leave them null.
        /// </summary>
        public int? OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        public decimal? AmountRemaining { get; set; }
        public string UserName { get; set; }
        public string ApprovalName { get; set; }
        public int RequestTypeId { get; set; }
        public string SignatureCommentInverse { get; set; }
        public int? UserTypeCode { get; set; }
        /// <summary>
        /// Not initialized, so the list is null until assigned.
        /// </summary>
        public List<RequestSignaturesFileModel> RequestSignaturesFiles { get; set; }

    }
}
