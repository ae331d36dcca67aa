namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_EmpTransactionStatus
    {
        public int EmpTransactionStatusCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string StatusColor { get; set; }
    }
}
