namespace DAL.Common
{
    using System;

    public partial class AC_AuthorityDelegation
    {
        public int AuthorityDelegationCode { get; set; }
        public int AuthorityCode { get; set; }
        public int DelegatorAuthorityCode { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int RowStatusCode { get; set; }
    }
}
