namespace DAL.Common
{
    using System;

    public partial class SecurityUserAuthority
    {
        public int AuthorityCode { get; set; }
        public int SecurityUserCode { get; set; }
        public int SecurityUserAuthorityCode { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsDefault { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public virtual AC_Authority AC_Authority { get; set; }
    }
}
