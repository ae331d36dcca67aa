namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_EmpTransactionFile
    {
        public int EmpTransactionFileCode { get; set; }
        public int EmpTransactionCode { get; set; }
        public string FilePath { get; set; }

        public virtual AC_EmpTransaction AC_EmpTransaction { get; set; }
    }
}
