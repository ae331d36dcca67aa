namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_SecurityGroupTransType
    {
        public int SecurityGroupTransTypeCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public int TransactionTypeCode { get; set; }
    }
}
