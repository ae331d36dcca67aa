/*
 * Holds the before-and-after values of one employee's change of section, salary, position, level
 * and location, with the employee code and English and Arabic names. Every property is a string
 * carrying a Display attribute whose Name is a key resolved on EmailTemplateRes, so the visible
 * label is localized. Nothing is initialized, so unset properties stay null.
 */
using NotificationServiceModels.Resources;
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class DepartmentalChangeFields
    {
        [Display(Name = "EmployeeCode", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeCode { get; set; }

        [Display(Name = "PromotionDateLabel", ResourceType = typeof(EmailTemplateRes))]
        public string PromotionDate { get; set; }

        /// <summary>
        /// Each Old/New pair has the same shape, so tracking another attribute means adding one
        /// more pair with its own two resource keys.
        /// </summary>
        [Display(Name = "OldSectionLabel", ResourceType = typeof(EmailTemplateRes))]
        public string OldSection { get; set; }

        [Display(Name = "NewSectionLabel", ResourceType = typeof(EmailTemplateRes))]
        public string NewSection { get; set; }

        /// <summary>
        /// Salary values are strings, so no numeric check, rounding or currency formatting happens
        /// here; the caller supplies the text as it should appear.
        /// </summary>
        [Display(Name = "OldSalaryLabel", ResourceType = typeof(EmailTemplateRes))]
        public string OldSalary { get; set; }

        [Display(Name = "NewSalaryLabel", ResourceType = typeof(EmailTemplateRes))]
        public string NewSalary { get; set; }

        [Display(Name = "OldPositionLabel", ResourceType = typeof(EmailTemplateRes))]
        public string OldPosition { get; set; }

        [Display(Name = "NewPositionLabel", ResourceType = typeof(EmailTemplateRes))]
        public string NewPosition { get; set; }

        [Display(Name = "OldLevelLabel", ResourceType = typeof(EmailTemplateRes))]
        public string OldLevel { get; set; }

        [Display(Name = "NewLevelLabel", ResourceType = typeof(EmailTemplateRes))]
        public string NewLevel { get; set; }

        [Display(Name = "OldLocationLabel", ResourceType = typeof(EmailTemplateRes))]
        public string OldLocation { get; set; }

        [Display(Name = "NewLocationLabel", ResourceType = typeof(EmailTemplateRes))]
        public string NewLocation { get; set; }

        [Display(Name = "EmpName", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeName { get; set; }

        [Display(Name = "EmpNameAr", ResourceType = typeof(EmailTemplateRes))]
        public string EmployeeArabicName { get; set; }
    }
}
