/*
 * Maps one row of dbo.WF_CasualRequestSection: a section and position needed by a casual request,
 * with employee counts, working hours, working days and gender type. The custom attributes name
 * WF_CasualRequest as master table, CasualRequestSectionCode as key and CasualRequestCode as the
 * link back to the request.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_CasualRequestSection", Schema = "dbo")]
    [MasterTable("WF_CasualRequest", "dbo")]
    [PrimaryKey("CasualRequestSectionCode")]
    [MasterTableForeignKey("CasualRequestCode")]
    public class CasualRequestSectionModel :IAuditModel
    {
        public int CasualRequestSectionCode { get; set; }
        public int CasualRequestCode { get; set; }
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "SectionRequired")]
        public string SectionCode { get; set; }

        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "PositionRequired")]
        public string PositionCode { get; set; }

        public int? RequiredEmployeesCount { get; set; }

        public int? ActualEmployeesCount { get; set; }

        /// <summary>
        /// Between 1 and 255 hours; zero or null is rejected.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "WorkingHoursRequired")]
        [Range(1, byte.MaxValue, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "WorkingHoursRange")]
        public byte? WorkingHours { get; set; }

        /// <summary>
        /// Fractional days are allowed from 0.01 to 999.99, so 0.5 passes and 0 fails.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "WorkingDaysRequired")]
        [Range(0.01, 999.99, ErrorMessageResourceType = typeof(Resources.CasualRequestRes), ErrorMessageResourceName = "WorkingDaysRange")]
        public decimal? WorkingDays { get; set; }

        [Display(ResourceType = typeof(Resources.CasualRequestRes), Name = "GenderTypeLabel")]
        public byte GenderType { get; set; }
    }
}
