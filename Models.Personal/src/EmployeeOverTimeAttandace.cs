/*
 * Holds three data shapes with no behavior: shift and overtime figures for one attendance record,
 * the work minutes between an in and out time, and a schedule type with two day-off numbers. Times
 * are kept as strings and minutes as doubles, so parsing and arithmetic happen wherever these are
 * filled or read.
 */
using System;

namespace Models.Personal
{
    public class EmployeeOverTimeAttandace
    {
        public string overTimeFrom { get; set; }
        public string overTimeTo { get; set; }
        public int ShiftCode { get; set; }
        public Double overMinutes { get; set; }
        public Double WorkMinutes { get; set; }
        public byte? ShiftTimeTypeCode { get; set; }
        public Double ShiftWorkingHours { get; set; }
        public bool ShifFlexible { get; set; }
        public string AcTimeIn { get; set; }
        public string ShiftTimeFrom { get; set; }
        public bool IgnoreMinutesBeforeTimeIn { get; set; }

    }
    public class EmployeeWorkMinuteDto
    {
        public double WorkMinutes { get; set; }
        public string AcTimeIn { get; set; }
        public string AcTimeOut { get; set; }
    }
    public class TimeScheduleTypesModel
    {
        public int TimeScheduleTypeCode { get; set; }
        public int DayoffNumber1 { get; set; }
        public int DayoffNumber2 { get; set; }
    }
}
