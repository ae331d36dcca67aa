namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_SecurityUserTransType
    {
        public int SecurityUserTransTypeCode { get; set; }
        public int SecurityUserCode { get; set; }
        public int TransactionTypeCode { get; set; }

        public virtual AC_TransactionType AC_TransactionType { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
    }
}
