namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class Employee
    {
        public int EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string EMail { get; set; }
        public string SectionCode { get; set; }

        public virtual Section Section { get; set; }
    }
}
