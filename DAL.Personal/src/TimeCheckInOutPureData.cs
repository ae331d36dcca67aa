namespace DAL.Personal
{
    using System;

    /// <summary>
    /// One clocking of an employee as read from a machine or entered on the web (WebCheckInOut).
    /// </summary>
    public partial class TimeCheckInOutPureData
    {
        public int EmployeeCode { get; set; }
        public DateTime? MyDate { get; set; }
        public string MyTime { get; set; }
        public string InOut { get; set; }
        public string CHECKTIMEText { get; set; }
        public string MyDateHijri { get; set; }
        public string MachineNumber { get; set; }
        public int? AddBy { get; set; }
        public DateTime? AddDate { get; set; }
    }
}
