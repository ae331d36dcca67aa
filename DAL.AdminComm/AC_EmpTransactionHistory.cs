namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_EmpTransactionHistory
    {
        public int EmpTransactionHistoryCode { get; set; }
        public int EmpTransactionCode { get; set; }
        public int EmpTransactionStatusCode { get; set; }
        public int FromUserCode { get; set; }
        public DateTime ChangeDate { get; set; }
        public string ChangeDateHijri { get; set; }
        public string Comment { get; set; }
        public int? ToUserCode { get; set; }
        public int? StepNumber { get; set; }
        public bool? IsVisible { get; set; }
        public bool? IsRecieved { get; set; }
        public DateTime? ReceivingDate { get; set; }
        public string ReceivingDateHijri { get; set; }

        public virtual AC_EmpTransaction AC_EmpTransaction { get; set; }
        public virtual AC_EmpTransactionStatus AC_EmpTransactionStatus { get; set; }
        public virtual SecurityUser SecurityUserFrom { get; set; }
        public virtual SecurityUser SecurityUserTo { get; set; }
    }
}
