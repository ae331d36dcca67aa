using System;

namespace Models.Personal
{
    public class EmployeeAttandanceProfile
    {
        public int DaysCount { get; set; }
        public double RequiredWorkingHours { get; set; }
        public double RemainingHours { get; set; }
        public string RemainingHoursTime { get; set; }
        public double PercentageWorking { get; set; }
        public decimal TotalTime { get; set; }
        public decimal TotalWorkingHours { get; set; }
        public decimal TotalVacationHours { get; set; }
        public decimal TotalLateMinutes { get; set; }
        public decimal TotalEarlyLeaveMinutes { get; set; }
        public decimal Total { get; set; }
        public double? ComeLateHSum { get; set; }
        public double? ShortHSum { get; set; }
        public string ComeLateHSumString { get; set; }
        public string ShortHSumString { get; set; }
    }
}
