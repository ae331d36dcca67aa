namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionHistory
    {
        public int TransactionHistoryCode { get; set; }
        public int TransactionCode { get; set; }
        public int TransactionStatusCode { get; set; }
        public int ChangedBy { get; set; }
        public DateTime ChangeDate { get; set; }
        public string ChangeTime { get; set; }
        public string ChangeDateHijri { get; set; }
        public string Comment { get; set; }
        public int? TransactionReplyCode { get; set; }
        public int AuthorityReleaseCode { get; set; }
        public int? AuthorityExportCode { get; set; }
        public bool? IsRecieved { get; set; }
        public int? RecievedBy { get; set; }
        public DateTime? ReceivingDate { get; set; }
        public string ReceivingTime { get; set; }
        public string ReceivingDateHijri { get; set; }

        public virtual AC_Authority AC_AuthorityExport { get; set; }
        public virtual AC_Authority AC_AuthorityRelease { get; set; }
        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual AC_TransactionReply AC_TransactionReply { get; set; }
        public virtual AC_TransactionStatus AC_TransactionStatus { get; set; }
        public virtual SecurityUser ReceiverUser { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
    }
}
