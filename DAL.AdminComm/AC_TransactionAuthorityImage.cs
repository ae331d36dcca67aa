namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionAuthorityImage
    {
        public int TransactionAuthorityImageCode { get; set; }
        public int TransactionCode { get; set; }
        public int AuthorityCode { get; set; }
        public int? ActionTypeCode { get; set; }
        public DateTime? SendImageDate { get; set; }
        public DateTime? ReceivingDate { get; set; }
        public int? ReceivingBy { get; set; }
        public int? SendImageBy { get; set; }

        public virtual AC_ActionType AC_ActionType { get; set; }
        public virtual AC_Authority AC_Authority { get; set; }
        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
    }
}
