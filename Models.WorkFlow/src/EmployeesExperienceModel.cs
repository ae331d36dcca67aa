/*
 * Describes one earlier job of a candidate on a new hire request. It maps to the
 * WF_EmployeesExperiences table, with EmployeesExperienceCode as the key.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_EmployeesExperiences", Schema = "dbo")]
    [PrimaryKey("EmployeesExperienceCode")]
    public class EmployeesExperienceModel : IAuditModel
    {
        public int EmployeesExperienceCode { get; set; }
        /// <summary>
        /// Code of the new hire request this experience entry belongs to.
        /// </summary>
        public int NewHireRequestCode { get; set; }

        /// <summary>
        /// Position is the only required member here, so a null or empty position fails validation.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "PositionRequired")]
        public string Position { get; set; }
        public double? Salary { get; set; }
        public byte PreviousCurrencyCode { get; set; }
        /// <summary>
        /// Both dates are nullable and are shown and edited in year-month-day form; null leaves the
        /// date unset.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? DateFrom { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? DateTo { get; set; }
        public string ReasonLeave { get; set; }
        public string PlaceName { get; set; }
    }
}
