/*
 * Carries a send-to-authorities request: the source, the current byte location, the user's
 * authorities and the transaction-authority rows to save.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransFeatureSendToAuthoritiesSaveModel
    {
        public int TransSource { get; set; }
        public byte CurrentLocationCode { get; set; }
        public List<AuthorityM> UserAuthorities { get; set; }
        public List<TransactionAuthorityModel> TransactionAuthorities { get; set; }
    }
}
