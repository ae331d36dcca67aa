namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_AuthorityDelegation
    {
        public int DelegationCode { get; set; }
        public int AuthorityCode { get; set; }
        public int DelegatorAuthorityCode { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int RowStatusCode { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }

        public virtual AC_Authority AC_Authority { get; set; }
        public virtual AC_Authority AC_AuthorityDelegator { get; set; }
        public virtual SecurityUser CreatorUser { get; set; }
        public virtual SecurityUser ModifierUser { get; set; }
    }
}
