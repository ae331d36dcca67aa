/*
 * Maps a permission request's signature row to the WF_PermissionRequestSignature table, with the
 * same columns as the API signature model but without its navigation and derived properties.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Models.WorkFlow
{
    /// <summary>
    /// The attributes name the dbo table, its key column, and the master table
    /// WF_PermissionRequest, joined through PermissionRequestId, which makes each signature a child
    /// row of one request.
    /// </summary>
    [Table("WF_PermissionRequestSignature", Schema = "dbo")]
    [PrimaryKey("PermissionRequestSignatureId")]
    [MasterTable("WF_PermissionRequest", "dbo")]
    [MasterTableForeignKey("PermissionRequestId")]
    public class PermissionRequestSignatureModel : IAuditModel
    {

        public long PermissionRequestSignatureId { get; set; }

        public long PermissionRequestId { get; set; }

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


        public string UserName { get; set; }

        public string ApprovalName { get; set; }

        public string Email { get; set; }

        public int? UserTypeCode { get; set; }

        /// <summary>
        /// Plain text here; this class derives no IsInverse flag from it.
        /// </summary>
        public string SignatureCommentInverse { get; set; }

        public string EmployeeName { get; set; }

        public int? MissionPlaceCode { get; set; }
    }
}
