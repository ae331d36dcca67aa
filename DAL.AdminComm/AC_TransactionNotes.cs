namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionNotes
    {
        public int TransactionNoteCode { get; set; }
        public int TransactionCode { get; set; }
        public string Note { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }

        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
    }
}
