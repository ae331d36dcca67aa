/*
 * Holds the employee, department, section and direct-manager values for a contract-expiration
 * message, as strings labelled from the EmailTemplateRes resources through Display attributes.
 * None of these attributes validates anything; they only supply localized names. GetName throws if
 * a Name has no matching resource property.
 */
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class ContractExpirationFields
    {
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "EmployeeCode")]
        public string EmployeeCode { get; set; }

        /// <summary>
        /// The expiry date is kept as preformatted text, not a DateTime.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "ContractExpireDateLabel")]
        public string ContractExpireDate { get; set; }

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

        /// <summary>
        /// Manager names come as an English and Arabic pair, like the department and section names
        /// above.
        /// </summary>
        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "DirectManagerName")]
        public string DirectManagerName { get; set; }

        [Display(ResourceType = typeof(Resources.EmailTemplateRes), Name = "DirectManagerNameAr")]
        public string DirectManagerNameAr { get; set; }
    }
}
