/*
 * Signature row mapped to WF_AirTicketRequestSignature, holding a user code, step number, turn and
 * approval value for an air ticket request. Alongside these it keeps the signing date, time and
 * Hijri text, reassignment fields, and names filled in for display, with navigation to the user,
 * request and status. Its only logic is the derived IsInverse flag.
 */
using Models.BasicData;
using Models.Common;
using Models.WorkFlow.Resources;
using Models.WorkFlow.ApiDto;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;

namespace Models.WorkFlow
{
    [Table("WF_AirTicketRequestSignature", Schema = "dbo")]
    [PrimaryKey("AirTicketRequestSignatureCode")]
    public class AirTicketRequestSignatureModel: IAuditModel
    {
        public int AirTicketRequestSignatureCode { get; set; }
        public int BranchId { get; set; }
        public int AirTicketRequestCode { get; set; }
        public int UserCode { get; set; }
        public int StepNumber { get; set; }
        public int Turn { get; set; }
        public int Approved { get; set; }
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "SignatureDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }
        [Display(ResourceType = typeof(Common.Resources.AuditLogRes), Name = "SignatureTimeLabel")]
        public string SignatureTime { get; set; }
        /// <summary>
        /// DataType.MultilineText asks UI templates to render the comment as a multi-line box, and
        /// no length limit is set.
        /// </summary>
        [Display(ResourceType = typeof(AirTicketRequestRes), Name = "CommentLabel")]
        [DataType(DataType.MultilineText)]
        public string SignatureComment { get; set; }
        public string SignatureDateHijri { get; set; }
        /// <summary>
        /// OldUserCode, ChangedBy and ChangeDate are plain nullable values, and this class sets
        /// none of them.
        /// </summary>
        public int? OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        public string SignatureCommentInverse { get; set; }
        /// <summary>
        /// True whenever SignatureCommentInverse has any text and false for null or an empty
        /// string, so the flag is always derived, never stored.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (string.IsNullOrEmpty(SignatureCommentInverse))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public string EmployeeName { get; set; }
        public string ApprovalName { get; set; }
        public int? UserTypeCode { get; set; }
        public string CostCenter { get; set; }

        public virtual SecurityUserModel UserCodeNavigation { get; set; }
        public virtual AirTicketRequestModel AirTicketRequestCodeNavigation { get; set; }
        public virtual ApiRequestStatusModel WfRequestStatusCodeNavigation { get; set; }
    }
}
