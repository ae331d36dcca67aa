namespace DAL.WorkFlow
{
    /// <summary>
    /// A row of the Employees table, read with Dapper.
    /// </summary>
    public partial class Employee
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
