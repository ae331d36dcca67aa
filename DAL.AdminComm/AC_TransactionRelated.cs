namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionRelated
    {
        public int TransactionRelatedID { get; set; }
        public int TransactionCode { get; set; }
        public int TransactionRelatedCode { get; set; }
        public int CreatedBy { get; set; }
        public string CreationDateHijri { get; set; }
        public DateTime? CreationDate { get; set; }

        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual AC_Transaction AC_Transaction1 { get; set; }
    }
}
