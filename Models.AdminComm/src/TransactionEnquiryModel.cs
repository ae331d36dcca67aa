/*
 * Maps an enquiry raised on a transaction in AC_TransactionEnquiry, with audit columns, display
 * fields and the thread of replies. Reply, defined alongside, holds one entry of that thread: who
 * replied, what they wrote, and when.
 */
using Models.AdminComm.Resources;
using Models.Base;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_TransactionEnquiry", Schema = "dbo")]
    [PrimaryKey("TransactionEnquiryId")]
    public class TransactionEnquiryModel : IAuditModel
    {
        /// <summary>
        /// The key is nullable, so an enquiry that has no id assigned yet can be represented.
        /// </summary>
        public int? TransactionEnquiryId { get; set; }
        public int TransactionCode { get; set; }
        public int? AuthorityCode { get; set; }
        public string Content { get; set; }
        public byte Status { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public System.DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        /// <summary>
        /// The only validated field here: a null, empty or whitespace-only PenaltyDepartmentCode
        /// fails Required and reports MsgSelectPenaltyAuthority from TransactionRes.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(TransactionRes), ErrorMessageResourceName = "MsgSelectPenaltyAuthority")]
        public string PenaltyDepartmentCode { get; set; }
        public string AuthorityName { get; set; }
        public string ReplyContent { get; set; }
        public int? AuthorityUserCode { get; set; }
        public string AuthorityUserName { get; set; }
        public int? LastUserCode { get; set; }
        public string TransactionSubject { get; set; }
        public string CeoReplyContent { get; set; }
        public string PendingUserName { get; set; }
        public string NotificationUrl { get; set; }
        
        public List<Reply> ReplyList { get; set; }
    }

    public class Reply
    {
        public string SecurityUserName { get; set; }
        public string ReplyContent { get; set; }
        /// <summary>
        /// ReplyDate is nullable, so a reply can exist without a recorded date.
        /// </summary>
        public System.DateTime? ReplyDate { get; set; }
    }
}
