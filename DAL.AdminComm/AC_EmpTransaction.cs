namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_EmpTransaction
    {
        public AC_EmpTransaction()
        {
            this.AC_Transaction = new HashSet<AC_Transaction>();
            this.AC_EmpTransactionFile = new HashSet<AC_EmpTransactionFile>();
            this.AC_EmpTransactionHistory = new HashSet<AC_EmpTransactionHistory>();
        }

        public int EmpTransactionCode { get; set; }
        public int EmployeeCode { get; set; }
        public byte LocationCode { get; set; }
        public DateTime TransactionDate { get; set; }
        public string TransactionDateHijri { get; set; }
        public int TransactionTypeCode { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public int PriorityDegreeCode { get; set; }
        public int EmpTransactionStatusCode { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public int RoutingType { get; set; }
        public int? TrackCode { get; set; }
        public int? UserTypeCode { get; set; }
        public string UserTypeName { get; set; }
        public bool? IsTransferredToAdmins { get; set; }

        public virtual ICollection<AC_Transaction> AC_Transaction { get; set; }
        public virtual AC_EmpTransactionStatus AC_EmpTransactionStatus { get; set; }
        public virtual AC_PriorityDegree AC_PriorityDegree { get; set; }
        public virtual AC_Track AC_Track { get; set; }
        public virtual AC_TransactionType AC_TransactionType { get; set; }
        public virtual Employee Employee { get; set; }
        public virtual Location Location { get; set; }
        public virtual SecurityUser SecurityUserCreate { get; set; }
        public virtual SecurityUser SecurityUserModify { get; set; }
        public virtual UserType UserType { get; set; }
        public virtual ICollection<AC_EmpTransactionFile> AC_EmpTransactionFile { get; set; }
        public virtual ICollection<AC_EmpTransactionHistory> AC_EmpTransactionHistory { get; set; }
    }
}
