namespace DAL.Personal
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A delegation: between FromDate and ToDate the delegator acts for the employee on the
    /// request types of its details, for the employees of its sections (all when none).
    /// </summary>
    public partial class Emp_Delegation
    {
        public Emp_Delegation()
        {
            this.Emp_DelegationDetail = new HashSet<Emp_DelegationDetail>();
            this.Emp_DelegationSection = new HashSet<Emp_DelegationSection>();
        }

        public int DelegationId { get; set; }
        public int EmployeeId { get; set; }
        public int DelegatorId { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public DateTime CreationDate { get; set; }
        public bool IsAddRequest { get; set; }
        public byte? RowStatusCode { get; set; }

        public virtual Employee Employee { get; set; }
        public virtual Employee DelegatorEmployee { get; set; }
        public virtual ICollection<Emp_DelegationDetail> Emp_DelegationDetail { get; set; }
        public virtual ICollection<Emp_DelegationSection> Emp_DelegationSection { get; set; }
    }
}
