namespace DAL.Common
{
    using System;

    public partial class AC_SecurityUserExportAuthority
    {
        public int SecurityUserCode { get; set; }
        public int AuthorityCode { get; set; }
    }
}
