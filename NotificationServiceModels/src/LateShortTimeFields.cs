/*
 * Holds one attendance event for an employee: code and names, department and section names in
 * English and Arabic, the event date as preformatted text and a minute count. Labels come from
 * EmailTemplateRes keys through Display attributes, and unset strings stay null.
 */
using NotificationServiceModels.Resources;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class LateShortTimeFields
    {
        [Display(Name = "EmployeeCode", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeCode { get; set; }

        /// <summary>
        /// MinutesCount is the only non-string field here; as an int it reads 0 when never set, not
        /// null.
        /// </summary>
        [Display(Name = "MinutesCountLabel", ResourceType = typeof(EmailTemplateRes))]
        public int MinutesCount { get; set; }

        [Display(Name = "EventDateLabel", ResourceType = typeof(EmailTemplateRes))]
        public string EventDate { get; set; }

        [Display(Name = "EmpName", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeName { get; set; }

        [Display(Name = "EmpNameAr", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeArabicName { get; set; }

        [Display(Name = "DepartmentName", ResourceType = typeof(EmailTemplateRes))]
        public string DepartmentName { get; set; }

        [Display(Name = "DepartmentNameAr", ResourceType = typeof(EmailTemplateRes))]
        public string DepartmentNameAr { get; set; }

        [Display(Name = "SectionName", ResourceType = typeof(EmailTemplateRes))]
        public string SectionName { get; set; }

        [Display(Name = "SectionNameAr", ResourceType = typeof(EmailTemplateRes))]
        public string SectionNameAr { get; set; }
    }
}
