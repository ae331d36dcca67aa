/*
 * Holds the values for one time-permission notice: employee code, the permission type as text,
 * English and Arabic names, and department and section names in both languages. Every property is
 * a string labeled through a Display attribute keyed on EmailTemplateRes, and all stay null until
 * set.
 */
using NotificationServiceModels.Resources;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class TimePermissionFields
    {
        [Display(Name = "EmployeeCode", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeCode { get; set; }

        /// <summary>
        /// PermissionType is free text, so any mapping from a type code to a readable name happens
        /// before assignment.
        /// </summary>
        [Display(Name = "PermissionTypeLabel", ResourceType = typeof(EmailTemplateRes))]
        public string PermissionType { get; set; }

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
