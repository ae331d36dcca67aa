/*
 * Holds the values for a pay slip message: the employee code, the salary due month and English and
 * Arabic names. All are strings labelled from EmailTemplateRes, and the attributes add no
 * validation.
 */
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class PaySlipFields
    {
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmployeeCode")]
        public string EmployeeCode { get; set; }

        /// <summary>
        /// The month is kept as text, so it is formatted before it is assigned.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "SalaryDueMonthLabel")]
        public string SalaryDueMonth { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmpName")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmpNameAr")]
        public string EmployeeArabicName { get; set; }
    }
}
