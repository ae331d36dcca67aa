/*
 * Carries the data for saving an enquiry reply: the enquiry id, an optional status, a CEO flag and
 * the reply list.
 */
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransEnquiryReplyPrepareSaveModel
    {
        public int TransactionEnquiryId { get; set; }
        public byte? Status { get; set; }
        public bool IsCEO { get; set; }
        public List<Reply> ReplyList { get; set; }
    }
}
