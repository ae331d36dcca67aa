/*
 * Holds one signature record of a new-hire request, mapped to dbo.WF_NewHireRequestSignature and
 * keyed by NewHireRequestSignatureCode. Its attributes name WF_NewHireRequest and
 * NewHireRequestCode as its master table and key. It has no logic of its own.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_NewHireRequestSignature", Schema = "dbo")]
    [PrimaryKey(nameof(NewHireRequestSignatureCode))]
    [MasterTable("WF_NewHireRequest", "dbo")]
    [MasterTableForeignKey("NewHireRequestCode")]
    public class NewHireRequestSignatureModel : IAuditModel
    {
        public Int32 NewHireRequestSignatureCode { get; set; }
        public Int32 NewHireRequestCode { get; set; }
        public Int32 UserCode { get; set; }
        public Int32 StepNumber { get; set; }
        public Byte Approved { get; set; }
        /// <summary>
        /// SignatureDate is a nullable DateTime, while SignatureTime is free text, so no time
        /// format is enforced here.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        public DateTime? SignatureDate { get; set; }
        public String SignatureTime { get; set; }
        public String SignatureComment { get; set; }
        public int? Turn { get; set; }
        public string SignatureDateHijri { get; set; }
        public int? OldUserCode { get; set; }
        public Int32? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        public string UserName { get; set; }
        public string ApprovalName { get; set; }
        public int? UserTypeCode { get; set; }
        public string SignatureCommentInverse { get; set; }
    }
}
