namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_SecurityGroupExportAuthority
    {
        public int SecurityGroupAuthorityCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public int AuthorityCode { get; set; }
    }
}
