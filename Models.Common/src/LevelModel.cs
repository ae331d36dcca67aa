/*
 * Describes one level with a byte code, names, account text and a set of optional byte and
 * nullable bool settings. A null bool? differs from false, so each reader must decide how to treat
 * an unset flag.
 */
using Models.Base;

namespace Models.Common
{
    public class LevelModel
    {
        /// <summary>
        /// A byte, so level codes range from 0 to 255.
        /// </summary>
        public byte LevelCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string Acc { get; set; }
        public System.Nullable<byte> FollowGm { get; set; }
        public System.Nullable<byte> NoSick { get; set; }

        public bool? Manager { get; set; }

        public bool? HideinAttendant { get; set; }

        public bool? NotApplicableToHolidayAllowanceInLevel { get; set; }

        public bool? OutofattendanceMachine { get; set; }

        public bool? NotApplicableToCalculateExtraHours { get; set; }

        public string JvClass { get; set; }
        public string LevelName { get; set; }

        public bool? OutOfJvHours { get; set; }

    }
}
