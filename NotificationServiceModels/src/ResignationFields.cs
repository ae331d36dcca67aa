/*
 * Holds the values for one resignation notice: employee code, resignation date as text, English
 * and Arabic names, department and section names in both languages, and a further resignation name
 * pair. Every property is a string labeled through a Display attribute keyed on EmailTemplateRes,
 * and all stay null until set.
 */
using NotificationServiceModels.Resources;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class ResignationFields
    {
        [Display(Name = "EmployeeCode", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeCode { get; set; }

        [Display(Name = "ResignationDateLabel", ResourceType = typeof(EmailTemplateRes))]
        public string ResignationDate { get; set; }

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
        /// ResignationName and ResignationNameAr form a further English and Arabic pair beyond the
        /// employee, department and section names, each labeled by its own key.
        /// </summary>
        [Display(Name = "ResignationName", ResourceType = typeof(EmailTemplateRes))]
        public string ResignationName { get; set; }

        [Display(Name = "ResignationNameAr", ResourceType = typeof(EmailTemplateRes))]
        public string ResignationNameAr { get; set; }
    }
}
