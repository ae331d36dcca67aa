/*
 * Holds the criteria for authority percentage statistics: nullable authority codes, non-nullable
 * from and to dates, and the user's location codes.
 */
using System;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransactionAuthoritiesPercentageSearch
    {
        public List<int?> SrchAuthorityCodes { get; set; }
        public DateTime DtFromDate { get; set; }
        public DateTime DtToDate { get; set; }
        public List<int> SrchUserLocations { get; set; }
    }
}
