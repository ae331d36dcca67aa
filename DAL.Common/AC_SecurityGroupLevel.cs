namespace DAL.Common
{
    using System;

    public partial class AC_SecurityGroupLevel
    {
        public int SecurityGroupCode { get; set; }
    }
}
