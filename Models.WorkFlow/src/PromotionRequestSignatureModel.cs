/*
 * Describes one signature row of a promotion request, stored in dbo.WF_PromotionRequestSignature
 * with PromotionRequestSignatureCode as the key. MasterTable and MasterTableForeignKey tie it to
 * WF_PromotionRequest through PromotionRequestCode, and PromotionRequestModel holds these rows in
 * its PromotionRequestSignatures list.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Common;

namespace Models.WorkFlow
{
    [Table("WF_PromotionRequestSignature", Schema = "dbo")]
    [PrimaryKey("PromotionRequestSignatureCode")]
    [MasterTable("WF_PromotionRequest", "dbo")]
    [MasterTableForeignKey("PromotionRequestCode")]
    public class PromotionRequestSignatureModel : IAuditModel
    {
        public int PromotionRequestSignatureCode { get; set; }

        public int PromotionRequestCode { get; set; }

        public int UserCode { get; set; }

        public int StepNumber { get; set; }

        public byte Approved { get; set; }

        /// <summary>
        /// The signing moment is split in two: SignatureDate is a nullable date with a
        /// dash-separated year-month-day format, and SignatureTime is an unvalidated string.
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

        public string CostCenter { get; set; }

        public int? UserTypeCode { get; set; }

        public string SignatureCommentInverse { get; set; }

        public string EmployeeName { get; set; }
    }
}
