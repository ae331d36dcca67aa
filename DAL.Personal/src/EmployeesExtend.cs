namespace DAL.Personal
{
    using System;

    public partial class EmployeesExtend
    {
        public int? ManagerCode { get; set; }
        public int? ManagerCode2 { get; set; }
        public int EmployeeExtendCode { get; set; }
        public string ResidenceNumber { get; set; }
        public string PassportNumber { get; set; }
        public double? StandardNet { get; set; }
        public int? TimeScheduleTypeCode { get; set; }
    }
}
