namespace DAL.Common
{
    using System;

    public partial class AC_SecurityGroupTransType
    {
        public int SecurityGroupCode { get; set; }
    }
}
