namespace DAL.Common
{
    using System;

    public partial class CloseAttendanceDetail
    {
        public int CloseAttendanceCode { get; set; }
        public int EmployeeCode { get; set; }
        public int CloseAttendanceDetailCode { get; set; }
    }
}
