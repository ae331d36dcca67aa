namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionLocation
    {
        public int TransactionLocationCode { get; set; }
        public int TransactionCode { get; set; }
        public byte LocationCode { get; set; }

        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual Location Location { get; set; }
    }
}
