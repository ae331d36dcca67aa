namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_LocationAuthority
    {
        public int LocationAuthorityCode { get; set; }
        public byte LocationCode { get; set; }
        public int AuthorityCode { get; set; }
    }
}
