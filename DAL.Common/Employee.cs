namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class Employee
    {
        public Employee()
        {
            this.SecurityUsers = new HashSet<SecurityUser>();
        }

        public int EmployeeCode { get; set; }
        public string DivisionCode { get; set; }
        public string SectionCode { get; set; }
        public int Active { get; set; }
        public int? HRStatusCode { get; set; }
        public virtual Section Section { get; set; }
        public virtual EmployeesExtend EmployeesExtend { get; set; }
        public DateTime HiringDate { get; set; }
        public virtual ICollection<SecurityUser> SecurityUsers { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public byte? LevelCode { get; set; }
        public byte? LocationCode { get; set; }
        public string EMail { get; set; }
        public bool? Sex { get; set; }
        public string EmployeeGuide { get; set; }
        public string PositionCode { get; set; }
        public string DepartmentCode { get; set; }
        public int? Security { get; set; }
        public byte? GeneralTypeCode { get; set; }
        public DateTime? BirthDate { get; set; }
        public int? NationalityCode { get; set; }
        public string IdNumber { get; set; }
        public DateTime? ProbationDate { get; set; }
        public int Org4Code { get; set; }
        public int Org5Code { get; set; }
        public int Org6Code { get; set; }
        public int Org7Code { get; set; }
        public int Org8Code { get; set; }
        public int Org9Code { get; set; }
        public DateTime? ResignationDate { get; set; }
    }
}
