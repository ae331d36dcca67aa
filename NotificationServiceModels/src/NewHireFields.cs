/*
 * Holds the values for one new-hire notice: employee code, hiring date as text, a list of
 * employees, English and Arabic names, and department and section names in both languages. Every
 * property is a string labeled through a Display attribute keyed on EmailTemplateRes, and all stay
 * null until set.
 */
using NotificationServiceModels.Resources;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class NewHireFields
    {
        [Display(Name = "EmployeeCode", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeCode { get; set; }

        [Display(Name = "HiringDateLabel", ResourceType = typeof(EmailTemplateRes))]
        public string HiringDate { get; set; }

        /// <summary>
        /// EmployeesList is one string rather than a collection, so several names must be joined
        /// into it before assignment.
        /// </summary>
        [Display(Name = "EmployeesListLabel", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeesList { get; set; }

        [Display(Name = "EmpNameAr", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeArabicName { get; set; }

        [Display(Name = "EmpName", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeName { get; set; }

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
