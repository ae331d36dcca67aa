/*
 * Bundles the data for a referral reply form: two flags, the reply, and two authority lists, one
 * for referral and one for reply.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransFlowPrepareReferralReplyModel
    {
        public bool IsPendingOnOneAuthority { get; set; }
        public bool CanReferralFromAC { get; set; }
        public TransactionReplyModel TransactionReplyDto { get; set; }
        public List<AuthorityModel> Authorities { get; set; }
        public List<AuthorityModel> ReplyAuthorities { get; set; }
    }
}
