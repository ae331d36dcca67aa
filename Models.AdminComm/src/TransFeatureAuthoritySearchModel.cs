/*
 * Filters authorities for a transaction feature by location, transaction, serial, name and mode,
 * with the user's own authorities passed as AuthorityM entries.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransFeatureAuthoritySearchModel
    {
        public int LocationCode { get; set; }
        public int TransactionCode { get; set; }
        public string AuthoritySerial { get; set; }
        public string AuthorityName { get; set; }
        public int AcMode { get; set; }
        public List<AuthorityM> MyAuthorities { get; set; }
    }
}
