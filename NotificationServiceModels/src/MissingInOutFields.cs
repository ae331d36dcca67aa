/*
 * Holds the values for one missing sign-in or sign-out notice: employee code, English and Arabic
 * names, department and section names in both languages, and the missing date. Each label is a key
 * on EmailTemplateRes read through a Display attribute, and unset properties stay null.
 */
using NotificationServiceModels.Resources;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class MissingInOutFields
    {
        [Display(Name = "EmployeeCode", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeCode { get; set; }

        /// <summary>
        /// Stored as a string, so the date shows exactly as the caller formatted it.
        /// </summary>
        [Display(Name = "MissingSignDateLabel", ResourceType = typeof(EmailTemplateRes))]
        public string MissingSignDate { get; set; }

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
