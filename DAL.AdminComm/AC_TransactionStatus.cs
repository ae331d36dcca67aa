namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionStatus
    {
        public AC_TransactionStatus()
        {
            this.AC_Transaction = new HashSet<AC_Transaction>();
        }

        public int TransactionStatusCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string StatusColor { get; set; }
        public bool IsVisible { get; set; }

        public virtual ICollection<AC_Transaction> AC_Transaction { get; set; }
    }
}
