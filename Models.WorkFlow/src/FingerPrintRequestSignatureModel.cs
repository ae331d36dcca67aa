/*
 * Describes one signature step on a fingerprint request, stored as a row of the
 * dbo.WF_FingerPrintRequestSignature table. FingerPrintRequestId refers to the master
 * WF_FingerPrintRequest row named by the class attributes. The other fields record the signer, the
 * step number and turn, the approval code, the date, time and comment, and related names.
 */
using System;
using Models.Base;

namespace Models.WorkFlow
{
    [System.ComponentModel.DataAnnotations.Schema.Table("WF_FingerPrintRequestSignature", Schema = "dbo")]
    [PrimaryKey("FingerPrintRequestSignatureId")]
    [MasterTable("WF_FingerPrintRequest", "dbo")]
    [MasterTableForeignKey("FingerPrintRequestId")]
    public class FingerPrintRequestSignatureModel: IAuditModel
    {
        public long FingerPrintRequestSignatureId { get; set; } 
        public long FingerPrintRequestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        public byte Approved { get; set; }
        /// <summary>
        /// The date is shown as yyyy-MM-dd, and the clock time is kept separately as text in
        /// SignatureTime.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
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
        public string Email { get; set; }
        public int? UserTypeCode { get; set; }

        public string SignatureCommentInverse { get; set; }
        public string EmployeeName { get; set; }
    }
}
