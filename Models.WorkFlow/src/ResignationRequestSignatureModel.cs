/*
 * Holds one signature step of a resignation request, mapped to WF_ResignationRequestSignature in
 * the dbo schema. MasterTable and MasterTableForeignKey name WF_ResignationRequest and its
 * ResignationRequestCode column. These match the Table and PrimaryKey attributes of
 * ResignationRequestModel and link each signature to its parent request.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
 

    [Table("WF_ResignationRequestSignature", Schema = "dbo")]
    [PrimaryKey(nameof(ResignationRequestSignatureCode))]
    [MasterTable("WF_ResignationRequest", "dbo")]
    [MasterTableForeignKey("ResignationRequestCode")]

    public class ResignationRequestSignatureModel : IAuditModel
    {
        public int ResignationRequestSignatureCode { get; set; }
        /// <summary>
        /// A plain int, while the parent's key is int?, so the parent must already have a code when
        /// a signature row is built.
        /// </summary>
        public int ResignationRequestCode { get; set; }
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
        public int? UserTypeCode { get; set; }
        public string UserName { get; set; }
        public string ApprovalName { get; set; }
        public string SignatureCommentInverse { get; set; }

        public string EmployeeName { get; set; }
    }
}
