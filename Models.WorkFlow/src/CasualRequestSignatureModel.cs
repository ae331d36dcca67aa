/*
 * Maps one row of dbo.WF_CasualRequestSignature, one signature step on a casual request, with its
 * outcome, date and time, turn, reassignment audit and inverse comment. The attributes name
 * WF_CasualRequest as master table and CasualRequestCode as the link back. It holds the same
 * stored fields as ApiCasualRequestSignatureModel but none of its computed ones.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_CasualRequestSignature", Schema = "dbo")]
    [MasterTable("WF_CasualRequest", "dbo")]
    [PrimaryKey("CasualRequestSignatureCode")]
    [MasterTableForeignKey("CasualRequestCode")]
    public class CasualRequestSignatureModel :IAuditModel
    {
        public int CasualRequestSignatureCode { get; set; }
        public int CasualRequestCode { get; set; }
        public int UserCode { get; set; }
        public int StepNumber { get; set; }
        public byte Approved { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }
        /// <summary>
        /// Time kept as text; SetFactorBeforeSaveSig on the API model writes it as HH:mm:ss.
        /// </summary>
        public string SignatureTime { get; set; }

        public string SignatureComment { get; set; }

        public int? Turn { get; set; }

        public string SignatureDateHijri { get; set; }

        public int? OldUserCode { get; set; }

        public int? ChangedBy { get; set; }

        public DateTime? ChangeDate { get; set; }

        public string UserName { get; set; }

        public string ApprovalName { get; set; }

        public int? UserTypeCode { get; set; }

        public string SignatureCommentInverse { get; set; }
    }
}
