/*
 * Holds filters for searching delegations: optional authority, delegator and date bounds, and a
 * list of authority codes, on top of QuickSearchModel's fields.
 */
using Models.Base;
using System;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class AuthorityDelegationSearchModel : QuickSearchModel
    {
        public int? SrcAuthority { get; set; }
        public int? SrcDelegatorAuthority { get; set; }
        public DateTime? SrcFromDate { get; set; }
        public DateTime? SrcToDate { get; set; }
        public List<int> AuthoritiesIdzList { get; set; }
    }
}
