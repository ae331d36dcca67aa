/*
 * Persisted form of one approval step, mapped to a dbo signature table and implementing
 * IAuditModel. Its attributes name the request table as master, with
 * CompensationRequestForADayOfRestId as the foreign key, so each row belongs to exactly one
 * request. The fields match the API signature model, without navigation objects, files or computed
 * properties.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_CompensationRequestForADayOfRestSignature", Schema = "dbo")]
    [PrimaryKey("CompensationRequestForADayOfRestSignatureId")]
    [MasterTable("WF_CompensationRequestForADayOfRest", "dbo")]
    [MasterTableForeignKey("CompensationRequestForADayOfRestId")]
    public class CompensationRequestForADayOfRestSignatureModel : IAuditModel
    {
        public long CompensationRequestForADayOfRestSignatureId { get; set; }
        /// <summary>
        /// This is a non-nullable long linking to the parent request. The parent's own key is a
        /// nullable long.
        /// </summary>
        public long CompensationRequestForADayOfRestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        public byte Approved { get; set; }
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }
        public string SignatureTime { get; set; }
        public string SignatureComment { get; set; }
        /// <summary>
        /// Turn is nullable, unlike StepNumber, so a row may have a step number with no turn value.
        /// </summary>
        public int? Turn { get; set; }
        public string SignatureDateHijri { get; set; }
        public int? OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        public string UserName { get; set; }
        public string ApprovalName { get; set; }
        public string Email { get; set; }
        public int EmployeeCode { get; set; }
        public int? UserTypeCode { get; set; }
        public string SignatureCommentInverse { get; set; }
        public string EmployeeName { get; set; }
    }
}
