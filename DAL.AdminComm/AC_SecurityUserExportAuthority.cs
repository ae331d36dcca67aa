namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_SecurityUserExportAuthority
    {
        public int SecurityUserAuthorityCode { get; set; }
        public int SecurityUserCode { get; set; }
        public int AuthorityCode { get; set; }

        public virtual AC_Authority AC_Authority { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
    }
}
