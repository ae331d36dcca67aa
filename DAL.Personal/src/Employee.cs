namespace DAL.Personal
{
    using System;

    /// <summary>
    /// An employee (table Employees).
    /// </summary>
    public partial class Employee
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DivisionCode { get; set; }
        public string SectionCode { get; set; }
        public string PositionCode { get; set; }
        public byte? LevelCode { get; set; }
        public string Mobile { get; set; }
        public string EMail { get; set; }
        public byte? Active { get; set; }

        public virtual Section Section { get; set; }
    }
}
