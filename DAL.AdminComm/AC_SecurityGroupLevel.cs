namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_SecurityGroupLevel
    {
        public int SecurityGroupLevelCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public int UserTypeCode { get; set; }
    }
}
