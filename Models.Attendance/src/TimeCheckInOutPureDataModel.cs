using System;

namespace Models.Attendance
{
    /// <summary>
    /// One clocking of an employee (in or out), as read from the machines or entered on the web.
    /// </summary>
    public class TimeCheckInOutPureDataModel
    {
        public int EmployeeCode { get; set; }
        public string EmployeeNameAr { get; set; }
        public string EmployeeNameEn { get; set; }
        public DateTime? MyDate { get; set; }
        public string MyTime { get; set; }
        public string MyDateHijri { get; set; }
        public string CHECKTIMEText { get; set; }
        public string InOut { get; set; }
        public string MachineNumber { get; set; }
        public string MachineName { get; set; }
        public int? AddBy { get; set; }
        public DateTime? AddDate { get; set; }
        public DateTime? MDT { get; set; }
        public bool IsSelected { get; set; }
    }
}
