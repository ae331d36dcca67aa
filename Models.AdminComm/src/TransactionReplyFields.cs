using Models.AdminComm.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.AdminComm
{
    /// <summary>
    /// Flat set of reply fields with labels only, for showing a reply. It is not a table model and
    /// carries no validation, and ReplyDate is held as preformatted text.
    /// </summary>
    public class TransactionReplyFields
    {
        /// <summary>
        /// Get or set TransactionEncode.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "TransactionEncodeLabel")]
        public string TransactionEncode { get; set; }

        /// <summary>
        /// Get or set AuthorityName.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "AuthorityLabel")]
        public string AuthorityName { get; set; }

        /// <summary>
        /// Get or set ReplyDate.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "ReplyDateLabel")]
        public string ReplyDate { get; set; }

        /// <summary>
        /// Get or set Comment.
        /// </summary>
        [Display(ResourceType = typeof(TransactionRes), Name = "CommentLabel")]
        public string Comment { get; set; }

        /// <summary>
        /// Get or set CreatedByName.
        /// </summary>
        [Display(ResourceType = typeof(TransactionReplyRes), Name = "CreatedByLabel")]
        public string CreatedByName { get; set; }
    }
}
