namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionAuthority
    {
        public int TransactionAuthorityCode { get; set; }
        public int TransactionCode { get; set; }
        public int AuthorityCode { get; set; }
        public bool? IsRecieved { get; set; }
        public int? RecievedBy { get; set; }
        public DateTime? ReceivingDate { get; set; }
        public string ReceivingDateHijri { get; set; }
        public int? ActionTypeCode { get; set; }
        public bool NeedReply { get; set; }

        public virtual AC_ActionType AC_ActionType { get; set; }
        public virtual AC_Authority AC_Authority { get; set; }
        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
    }
}
