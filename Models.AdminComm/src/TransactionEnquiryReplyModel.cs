/*
 * Maps a reply to a transaction enquiry in AC_TransactionEnquiryReply, keyed by
 * TransEnquiryReplyId and linked to its enquiry by TransactionEnquiryId. Beyond the stored
 * content, user, status and audit columns, it carries names and replies for an authority, a
 * department and a CEO, two authority codes, a notification link and the full ReplyList.
 */
using Models.Base;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_TransactionEnquiryReply", Schema = "dbo")]
    [PrimaryKey("TransEnquiryReplyId")]
    public class TransactionEnquiryReplyModel : IAuditModel
    {
        /// <summary>
        /// The key is nullable, so a reply that has no id assigned yet can be represented.
        /// </summary>
        public int? TransEnquiryReplyId { get; set; }
        public int TransactionEnquiryId { get; set; }
        public string ReplyContent { get; set; }
        public int? UserCode { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public System.DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public byte? Status { get; set; }
        public bool isDepartment { get; set; }
        public string AuthorityUserName { get; set; }
        public string AuthorityName { get; set; }
        public string AuthorityReply { get; set; }
        public string DepartmentAuthorityName { get; set; }
        public string DepartmentReplyContent { get; set; }
        public string CEOName { get; set; }
        public string CEOReply { get; set; }
        public int ACAuthorityCode { get; set; }
        public int UserAuthorityCode { get; set; }
        public string NotificationUrl { get; set; }
        
        public List<Reply> ReplyList { get; set; }
    }
}
