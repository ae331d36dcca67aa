/*
 * Holds one employee's vacation details as strings, each labelled by the Display attribute from a
 * key in the EmailTemplateRes resource class; none carries validation, so any may be null or
 * empty.
 */
using System.ComponentModel.DataAnnotations;
using NotificationServiceModels.Resources;

namespace NotificationServiceModels
{
    public class VacationFields
    {

        [Display(ResourceType = typeof(EmailTemplateRes), Name = "EmployeeCode")]

        public string EmployeeCode { get; set; }

        /// <summary>
        /// Labelled by the VacationLabel key rather than one matching the property name, and held
        /// as text, so no numeric format is enforced.
        /// </summary>
        [Display(ResourceType = typeof(EmailTemplateRes), Name = "VacationLabel")]
        public string VacationBalance { get; set; }
       
        [Display(ResourceType = typeof(EmailTemplateRes), Name = "EmpName")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(EmailTemplateRes), Name = "EmpNameAr")]
        public string EmployeeArabicName { get; set; }

        [Display(ResourceType = typeof(EmailTemplateRes), Name = "DepartmentName")]
        public string DepartmentName { get; set; }

        [Display(ResourceType = typeof(EmailTemplateRes), Name = "DepartmentNameAr")]
        public string DepartmentNameAr { get; set; }

        [Display(ResourceType = typeof(EmailTemplateRes), Name = "SectionName")]
        public string SectionName { get; set; }

        [Display(ResourceType = typeof(EmailTemplateRes), Name = "SectionNameAr")]
        public string SectionNameAr { get; set; }
    }
}
