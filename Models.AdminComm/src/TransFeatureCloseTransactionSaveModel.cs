/*
 * Carries a request to close a transaction: its code, source and comment, the acting user
 * authority and the user's authorities.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransFeatureCloseTransactionSaveModel
    {
        public int TransactionCode { get; set; }
        public int TransSource { get; set; }
        public string Comment { get; set; }
        public int UserAuthorityCode { get; set; }
        public List<AuthorityM> UserAuthorities { get; set; }
    }
}
