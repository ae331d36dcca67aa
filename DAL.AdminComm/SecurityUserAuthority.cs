namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class SecurityUserAuthority
    {
        public SecurityUserAuthority()
        {
            this.SecurityUserAuthorityHistories = new HashSet<SecurityUserAuthorityHistory>();
        }

        public int SecurityUserAuthorityCode { get; set; }
        public int SecurityUserCode { get; set; }
        public int AuthorityCode { get; set; }
        public bool IsDefault { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool NotificationSent { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public bool IsDeleted { get; set; }
        public int? DeletedBy { get; set; }
        public DateTime? DeletedDate { get; set; }

        public virtual AC_Authority AC_Authority { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
        public virtual ICollection<SecurityUserAuthorityHistory> SecurityUserAuthorityHistories { get; set; }
    }
}
