namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionFile
    {
        public int TransactionFileCode { get; set; }
        public int TransactionCode { get; set; }
        public string FilePath { get; set; }

        public virtual AC_Transaction AC_Transaction { get; set; }
    }
}
