namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_TransactionType
    {
        public AC_TransactionType()
        {
            this.AC_Track = new HashSet<AC_Track>();
            this.AC_SecurityUserTransType = new HashSet<AC_SecurityUserTransType>();
            this.AC_SecurityGroupTransType = new HashSet<AC_SecurityGroupTransType>();
            this.AC_EmployeeTrack = new HashSet<AC_EmployeeTrack>();
            this.AC_EmpTransaction = new HashSet<AC_EmpTransaction>();
        }

        public int TransactionTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsTrackRequired { get; set; }

        public virtual ICollection<AC_Track> AC_Track { get; set; }
        public virtual ICollection<AC_SecurityUserTransType> AC_SecurityUserTransType { get; set; }
        public virtual ICollection<AC_SecurityGroupTransType> AC_SecurityGroupTransType { get; set; }
        public virtual ICollection<AC_EmployeeTrack> AC_EmployeeTrack { get; set; }
        public virtual ICollection<AC_EmpTransaction> AC_EmpTransaction { get; set; }
    }
}
