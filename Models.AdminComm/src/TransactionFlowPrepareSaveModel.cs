/*
 * Bundles the data for a flow save form: a priority, the reply, pending and reply authority lists,
 * and the history of earlier replies.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransactionFlowPrepareSaveModel
    {
        public int PriorityDegreeCode { get; set; }
        public TransactionReplyModel TransactionReplyDto { get; set; }
        public List<AuthorityModel> PendingAuthorities { get; set; }
        public List<AuthorityModel> ReplyAuthorities { get; set; }
        public List<TransactionHistoryModel> TransactionReplyHistories { get; set; }
    }
}
