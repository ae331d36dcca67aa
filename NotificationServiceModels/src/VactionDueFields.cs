/*
 * Holds the values for a VactionDue message: the employee code, the due month and English and
 * Arabic names. All are strings labelled from EmailTemplateRes, and the attributes add no
 * validation.
 */
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class VactionDueFields
    {
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmployeeCode")]
        public string EmployeeCode { get; set; }

        /// <summary>
        /// The due month is kept as text, so it is formatted before it is assigned.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "VactionDueMonthLabel")]
        public string VactionDueMonth { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmpName")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmpNameAr")]
        public string EmployeeArabicName { get; set; }
    }
}
