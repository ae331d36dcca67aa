/*
 * Holds the criteria for authority statistics over a date range, with one optional authority and
 * the user's location codes.
 */
using System;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class TransactionAuthoritiesStatisticsSearch
    {
        public int? AuthorityCode { get; set; }
        public DateTime DtFromDate { get; set; }
        public DateTime DtToDate { get; set; }
        public List<int> SrchUserLocations { get; set; } 
    }
}
