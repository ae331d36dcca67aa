namespace DAL.Personal
{
    /// <summary>
    /// A user of the system, linked to an employee when EmployeeCode is set.
    /// </summary>
    public partial class SecurityUser
    {
        public int SecurityUserCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? EmployeeCode { get; set; }
        public string Email { get; set; }
        public bool? IsActive { get; set; }

        public virtual Employee Employee { get; set; }
        public int? UserTypeCode { get; set; }
    }
}
