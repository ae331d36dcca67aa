namespace DAL.Personal
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A named group of employees; at most one is the default.
    /// </summary>
    public partial class EmployeeGroup
    {
        public EmployeeGroup()
        {
            this.Employee_EmployeeGroup = new HashSet<Employee_EmployeeGroup>();
        }

        public int EmployeeGroupCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsDefault { get; set; }
        public DateTime? ModificationDate { get; set; }
        public int? ModifiedBy { get; set; }

        public virtual ICollection<Employee_EmployeeGroup> Employee_EmployeeGroup { get; set; }
    }
}
