namespace DAL.Common
{
    using System;

    public partial class EmployeesExtend
    {
        public int ManagerCode { get; set; }
        public int EmployeeExtendCode { get; set; }
        public string ResidenceNumber { get; set; }
        public string PassportNumber { get; set; }
    }
}
