/*
 * Holds the values for one retirement notice: employee code, retirement date as text, English and
 * Arabic names, and department and section names in both languages. Each label is a key on
 * EmailTemplateRes read through a Display attribute, and unset properties stay null.
 */
using NotificationServiceModels.Resources;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class RetirementFields
    {
        [Display(Name = "EmployeeCode", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeCode { get; set; }

        /// <summary>
        /// The Display key is RetirementDate, without the Label suffix used by the other date keys,
        /// so the resource entry must carry exactly that name.
        /// </summary>
        [Display(Name = "RetirementDate", ResourceType = typeof(EmailTemplateRes))]
        public string RetirementDate { get; set; }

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
