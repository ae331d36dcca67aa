namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_Track
    {
        public AC_Track()
        {
            this.AC_TrackDetail = new HashSet<AC_TrackDetail>();
            this.AC_EmployeeTrack = new HashSet<AC_EmployeeTrack>();
            this.AC_EmpTransaction = new HashSet<AC_EmpTransaction>();
        }

        public int TrackCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public int TransactionTypeCode { get; set; }

        public virtual AC_TransactionType AC_TransactionType { get; set; }
        public virtual ICollection<AC_TrackDetail> AC_TrackDetail { get; set; }
        public virtual ICollection<AC_EmployeeTrack> AC_EmployeeTrack { get; set; }
        public virtual ICollection<AC_EmpTransaction> AC_EmpTransaction { get; set; }
    }
}
