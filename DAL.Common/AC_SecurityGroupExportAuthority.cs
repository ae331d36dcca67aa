namespace DAL.Common
{
    using System;

    public partial class AC_SecurityGroupExportAuthority
    {
        public int SecurityGroupCode { get; set; }
    }
}
