/*
 * Links an employee to an orientation, with closing state, a note, reminder time, a display date
 * range and list-view extras. The date properties carry yyyy-MM-dd display formats, and the
 * display labels come from OrientationRes resources.
 */
using Models.Common.Resources;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Common
{
    public class EmployeOrientationModel
    {
        /// <summary>
        /// Nullable, unlike OrientationCode and EmployeCode, so a row can exist here without its
        /// own code.
        /// </summary>
        public int? EmployeOrientationCode { get; set; }

        public int OrientationCode { get; set; }

        public int EmployeCode { get; set; }

        public bool Closed { get; set; }

        public DateTime? ClosedDate { get; set; }

        public string EmployeNote { get; set; }

        public DateTime? LastRemindTime { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes edit fields use the same year-month-day text as read-only
        /// display.
        /// </summary>
        [Display(ResourceType = typeof(OrientationRes), Name = "DisplayOrientationFromDateLabel")]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        public DateTime? DisplayOrientationFromDate { get; set; }

        [Display(ResourceType = typeof(OrientationRes), Name = "DisplayOrientationToDateLabel")]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        public DateTime? DisplayOrientationToDate { get; set; }

        public virtual OrientationModel Orientation { get; set; }

        public string EmployeeName { get; set; }

        public bool IsSelected { get; set; }

        /// <summary>
        /// Formatted like the orientation dates, but has no Display label.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        public DateTime? HiringDate { get; set; }
        public string SectionName { get; set; }
    }
}
