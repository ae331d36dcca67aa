/*
 * Holds the criteria for preparing a transaction email: transaction, source, byte location,
 * authority and mode, plus the user's authorities.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransFeatureSendEmailSearch
    {
        public int TransactionCode { get; set; }
        public int TransSource { get; set; }
        public byte LocationCode { get; set; }
        public int ACAuthorityCode { get; set; }
        public int ACMode { get; set; }

        public List<AuthorityM> UserAuthorities { get; set; }
    }
}
