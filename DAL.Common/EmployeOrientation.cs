namespace DAL.Common
{
    using System;

    public partial class EmployeOrientation
    {
        public int EmployeOrientationCode { get; set; }
        public int? OrientationCode { get; set; }
        public bool Closed { get; set; }
        public DateTime? ClosedDate { get; set; }
        public string EmployeNote { get; set; }
        public DateTime? LastRemindTime { get; set; }
        public int EmployeCode { get; set; }
        public DateTime DisplayOrientationFromDate { get; set; }
        public DateTime DisplayOrientationToDate { get; set; }
    }
}
