/*
 * Holds the employee, department and section values for an expiry message, as strings labelled
 * from the EmailTemplateRes resources through Display attributes. These attributes only give
 * localized names and validate nothing. GetName throws if a Name has no matching resource
 * property.
 */
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class ExpireDateFields
    {
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmployeeCode")]
        public string EmployeeCode { get; set; }

        /// <summary>
        /// The expiry date is preformatted text, not a DateTime.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "ExpireDate")]
        public string ExpireDate { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmpName")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmpNameAr")]
        public string EmployeeArabicName { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "DepartmentName")]
        public string DepartmentName { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "DepartmentNameAr")]
        public string DepartmentNameAr { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "SectionName")]
        public string SectionName { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "SectionNameAr")]
        public string SectionNameAr { get; set; }
    }
}
