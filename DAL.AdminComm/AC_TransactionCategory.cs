namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionCategory
    {
        public AC_TransactionCategory()
        {
            this.AC_Transaction = new HashSet<AC_Transaction>();
        }

        public int TransactionCategoryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }

        public virtual ICollection<AC_Transaction> AC_Transaction { get; set; }
    }
}
