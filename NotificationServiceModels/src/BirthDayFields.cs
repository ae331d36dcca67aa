/*
 * Carries the values of one birthday notice as plain string properties, each labeled by a Display
 * attribute whose Name is a key looked up on EmailTemplateRes rather than literal text, so the
 * label follows that resource's current culture. There is no constructor or logic, so every
 * property stays null until a caller sets it.
 */
using NotificationServiceModels.Resources;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class BirthDayFields
    {
        [Display(Name = "EmployeeCode", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeCode { get; set; }

        /// <summary>
        /// BirthDate is a string, so any date formatting happens before it is assigned and it shows
        /// exactly as given.
        /// </summary>
        [Display(Name = "BirthDateLabel", ResourceType = typeof(EmailTemplateRes))]
        public string BirthDate { get; set; }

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
