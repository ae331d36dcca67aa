/*
 * Plain level lookup row keyed by a byte code. It holds English, Arabic and level names, two
 * further text fields and a set of nullable byte and boolean settings, with no mapping or
 * validation attributes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.WorkFlow.Resources;


namespace Models.WorkFlow
{
    public class LevelModel
    {
        /// <summary>
        /// Because the code is a byte, levels range from 0 through 255.
        /// </summary>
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

        public string LevelName { get; set; }

        public bool? OutOfJvHours { get; set; }
    }
}
