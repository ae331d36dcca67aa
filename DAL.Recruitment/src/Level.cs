/*
 * Holds a level and its flags for attendance, allowances, extra hours and journal settings; it has
 * no collections or object links, only a byte code and scalar values.
 */
using System;

namespace DAL.Recruitment
{
    public class Level
    {
        /// <summary>
        /// LevelCode is a byte, the same type Position.LevelCode wraps in Nullable, so values run 0
        /// through 255.
        /// </summary>
        public byte LevelCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string Acc { get; set; }
        public Nullable<byte> FollowGm { get; set; }
        public Nullable<byte> NoSick { get; set; }
        public Nullable<bool> Manager { get; set; }
        public Nullable<bool> HideinAttendant { get; set; }
        public Nullable<bool> NotApplicableToHolidayAllowanceInLevel { get; set; }
        public Nullable<bool> OutofattendanceMachine { get; set; }
        public Nullable<bool> NotApplicableToCalculateExtraHours { get; set; }
        public string JvClass { get; set; }
        public Nullable<bool> OutOfJvHours { get; set; }
        public Nullable<bool> LevelNotApplicableToTransportationAllowance { get; set; }
        public Nullable<bool> Closed { get; set; }
        public Nullable<System.DateTime> MDT { get; set; }
        public Nullable<int> CentralCode { get; set; }
    }
}
