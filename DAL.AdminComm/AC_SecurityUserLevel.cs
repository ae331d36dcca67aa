namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_SecurityUserLevel
    {
        public int SecurityUserLevelCode { get; set; }
        public int SecurityUserCode { get; set; }
        public int UserTypeCode { get; set; }

        public virtual SecurityUser SecurityUser { get; set; }
        public virtual UserType UserType { get; set; }
    }
}
