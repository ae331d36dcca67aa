namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_DecisionAuthority
    {
        public int DecisionAuthorityCode { get; set; }
        public int DecisionCode { get; set; }
        public int AuthorityCode { get; set; }
        public bool? IsRecieved { get; set; }
        public int? RecievedBy { get; set; }
        public DateTime? ReceivingDate { get; set; }
        public string ReceivingDateHijri { get; set; }

        public virtual AC_Authority AC_Authority { get; set; }
        public virtual AC_Decision AC_Decision { get; set; }
        public virtual SecurityUser RecievedUser { get; set; }
    }
}
