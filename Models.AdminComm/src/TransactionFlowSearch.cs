/*
 * Filters the transaction flow search on top of QuickSearchModel: an optional transaction,
 * notification and location, nullable authority codes, a mode, a user authority and an edit flag.
 */
using Models.Base;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransactionFlowSearch : QuickSearchModel
    {
        public int? TransactionCode { get; set; }
        public int? NotificationCode { get; set; }
        public List<int?> UserAuthorities { get; set; }
        public byte? LocationCode { get; set; }
        public int SrchACMode { get; set; }
        public int UserAuthorityCode { get; set; }
        public bool IsEdit { get; set; }
    }
}
