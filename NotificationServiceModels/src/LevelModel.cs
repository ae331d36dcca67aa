/*
 * Holds one level row: a byte code, names, two further string fields and a set of nullable byte
 * and bool flags, where null stays distinct from 0 or false.
 */
namespace NotificationServiceModels
{
    public class LevelModel
    {
        public byte LevelCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string Acc { get; set; }
        public byte? FollowGm { get; set; }
        public byte? NoSick { get; set; }
        public bool? Manager { get; set; }
        public bool? HideinAttendant { get; set; }
        public bool? NotApplicableToHolidayAllowanceInLevel { get; set; }
        public bool? OutofattendanceMachine { get; set; }
        public bool? NotApplicableToCalculateExtraHours { get; set; }
        public string JvClass { get; set; }
        public bool? OutOfJvHours { get; set; }
    }
}
