/*
 * Maps an overtime request signature row to the dbo.WF_OverTimeRequestSignature table. The class
 * attributes name OverTimeRequestSignatureId as the key and OverTimeRequestId as the column
 * linking to WF_OverTimeRequest. It holds only plain settable columns and implements IAuditModel,
 * with no computed members or navigations.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_OverTimeRequestSignature", Schema = "dbo")]
    [PrimaryKey("OverTimeRequestSignatureId")]
    [MasterTable("WF_OverTimeRequest", "dbo")]
    [MasterTableForeignKey("OverTimeRequestId")]
    public class OverTimeRequestSignatureModel : IAuditModel
    {      
        public long OverTimeRequestSignatureId { get; set; }
        public long OverTimeRequestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        public byte Approved { get; set; }        

        /// <summary>
        /// The format affects only display and editor rendering, not how the value is stored.
        /// </summary>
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
        public string Email { get; set; }
        public string RequestFileName { get; set; }
        public int EmployeeCode { get; set; }
        public int? UserTypeCode { get; set; }
        /// <summary>
        /// Stored as-is. This model has no IsInverse property derived from it.
        /// </summary>
        public string SignatureCommentInverse { get; set; }
        public string EmployeeName { get; set; }
    }
}
