/*
 * Holds the employee values for a hiring-anniversary message, each as a string, with a localized
 * label per property taken from the EmailTemplateRes resources. The Display attributes add no
 * validation. DisplayAttribute.GetName reads the static resource property named by Name and throws
 * if that property does not exist.
 */
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class AnniversaryHiringEmployeeFields
    {
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmployeeCode")]
        public string EmployeeCode { get; set; }

        /// <summary>
        /// HiringDate is text rather than a DateTime, so any date formatting must happen before it
        /// is assigned.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "HiringDateLabel")]
        public string HiringDate { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmpNameAr")]
        public string EmployeeArabicName { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmpName")]
        public string EmployeeName { get; set; }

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
