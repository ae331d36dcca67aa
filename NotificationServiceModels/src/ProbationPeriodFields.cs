/*
 * Holds the values for one probation-period notice: employee code, the probation date as text,
 * English and Arabic names, department and section names in both languages, and the direct
 * manager's names. Each label is a key on EmailTemplateRes read through a Display attribute, and
 * unset properties stay null.
 */
using NotificationServiceModels.Resources;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class ProbationPeriodFields
    {
        [Display(Name = "EmployeeCode", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeCode { get; set; }

        [Display(Name = "ProbationPeriodDateLabel", ResourceType = typeof(EmailTemplateRes))]
        public string ProbationPeriodDate { get; set; }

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

        /// <summary>
        /// Unlike the other notice field classes, this one also carries the direct manager's name
        /// in English and Arabic, each with its own resource key.
        /// </summary>
        [Display(Name = "DirectManagerName", ResourceType = typeof(EmailTemplateRes))]
        public string DirectManagerName { get; set; }

        [Display(Name = "DirectManagerNameAr", ResourceType = typeof(EmailTemplateRes))]
        public string DirectManagerNameAr { get; set; }
    }
}
