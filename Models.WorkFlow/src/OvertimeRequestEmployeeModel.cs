/*
 * Describes one employee's line within an overtime request: the date, start and end times,
 * overtime type, hours, minutes and cost before and after a factor, plus salary and position data.
 * Required annotations take their messages from OverTimeRequestRes, except the two time fields,
 * which use PermissionRequestRes. Two read-only properties render the times as hour:minute text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class OvertimeRequestEmployeeModel
    {
        public int? EmployeeCode { get; set; }
        public string EmployeeCodeStr { get; set; }
        public string SectionCode { get; set; }
        public string SectionName { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}"),
         Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OverTimeDateRequired")]
        public DateTime RequestDate { get; set; }

        [Required(ErrorMessageResourceType = typeof(Resources.PermissionRequestRes), ErrorMessageResourceName = "TimeFromRequired")]
        public TimeSpan? TimeFrom { get; set; }
        /// <summary>
        /// The doubled backslash leaves hh\:mm in the format string, which escapes the colon as
        /// TimeSpan custom formats require. 17:05 becomes "17:05", while 1.02:15 gives "02:15"
        /// because days are dropped, and a null TimeFrom gives an empty string.
        /// </summary>
        public string TimeFromFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}", TimeFrom);
            }
        }

        [Display(ResourceType = typeof(Resources.PermissionRequestRes), Name = "TimeToLabel"),
            Required(ErrorMessageResourceType = typeof(Resources.PermissionRequestRes), ErrorMessageResourceName = "TimeToRequired")]
        public TimeSpan? TimeTo { get; set; }
        /// <summary>
        /// Formats TimeTo the same way as TimeFromFormatted, so a null TimeTo also yields an empty
        /// string.
        /// </summary>
        public string TimeToFormatted
        {
            get
            {
                return string.Format("{0:hh\\:mm}", TimeTo);
            }
        }
        public bool IsNextDay { get; set; }
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "OvertimeTypeCodeRequired")]
        public int? OvertimeTypeCode { get; set; }
        public string OvertimeTypeName { get; set; }

        /// <summary>
        /// HoursCount, HoursCountAfterFactor, Cost and MinutesCountAfterFactor are nullable, so
        /// Required fails when any of them is left unset.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "HoursRequired")]
        public double? HoursCount { get; set; }

        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "HourCountAfterFactorRequired")]
        public double? HoursCountAfterFactor { get; set; }

        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "CostRequired")]
        public double? Cost { get; set; }

        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "MinutesRequired")]
        public double MinutesCount { get; set; }

        [Required(ErrorMessageResourceType = typeof(Resources.OverTimeRequestRes), ErrorMessageResourceName = "MinutesCountAfterFactorRequired")]
        public double? MinutesCountAfterFactor { get; set; }

        public int TrackCode { get; set; }

        /// <summary>
        /// BasicSalary and OvertimeFactor are stored as decimal while hours, minutes and cost are
        /// double, so combining them needs an explicit conversion.
        /// </summary>
        public decimal BasicSalary { get; set; }
        public decimal OvertimeFactor { get; set; }
        public int RequestTypeCode { get; set; }
        public string PositionCode { get; set; }
        public string GenderCode { get; set; }
    }
}
