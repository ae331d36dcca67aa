namespace DAL.Personal
{
    /// <summary>
    /// One employee's membership of an employee group.
    /// </summary>
    public partial class Employee_EmployeeGroup
    {
        public int Employee_EmployeeGroupCode { get; set; }
        public int EmployeeCode { get; set; }
        public int EmployeeGroupCode { get; set; }

        public virtual Employee Employee { get; set; }
        public virtual EmployeeGroup EmployeeGroup { get; set; }
    }
}
