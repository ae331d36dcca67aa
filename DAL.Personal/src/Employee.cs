namespace DAL.Personal
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// An employee (table Employees).
    /// </summary>
    public partial class Employee
    {
        public Employee()
        {
            this.SecurityUsers = new HashSet<SecurityUser>();
        }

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
        public string DepartmentCode { get; set; }
        public byte? LocationCode { get; set; }
        public int? HRStatusCode { get; set; }
        public byte? GeneralTypeCode { get; set; }
        public byte? BankCode { get; set; }
        public byte? ContractCode { get; set; }
        public byte? NationalityCode { get; set; }
        public int? CurrencyCode { get; set; }
        public int? ProjectCode { get; set; }
        public string Org4Code { get; set; }
        public string Org5Code { get; set; }
        public string Org6Code { get; set; }
        public string Org7Code { get; set; }
        public string Org8Code { get; set; }
        public string Org9Code { get; set; }
        public DateTime? HiringDate { get; set; }
        public string HiringDateHijri { get; set; }
        public DateTime? BirthDate { get; set; }
        public DateTime? ContractDate { get; set; }
        public DateTime? ContractExpireDate { get; set; }
        public DateTime? ResignationDate { get; set; }
        public string CostCenter { get; set; }
        public string EmployeeGuide { get; set; }
        public bool? Sex { get; set; }
        public string ShortName { get; set; }
        public string ShortNameAr { get; set; }
        public double? TotalSalary { get; set; }
        public double? AttendWorkingHours { get; set; }
        public bool? OutofattendanceMachine { get; set; }

        public virtual Section Section { get; set; }
        public virtual Location Location { get; set; }
        public virtual EmployeesExtend EmployeesExtend { get; set; }
        public virtual ICollection<SecurityUser> SecurityUsers { get; set; }
    }
}
