/*
 * Defines field labels for an expiry notification listing. Each Display attribute pulls its label
 * from DashboardRes by key, so any missing key makes the label lookup throw. ExpireDate is a
 * string, so it shows exactly as supplied, with no date format applied.
 */
using Models.Dashboard.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.Dashboard.Personnel
{
    public class ExpiryNotificationFields
    {
        [Display(ResourceType = typeof(DashboardRes), Name = "EmployeeCodeLabel")]
        public string EmployeeCode { get; set; }

        [Display(ResourceType = typeof(DashboardRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(DashboardRes), Name = "EmployeeNameArLabel")]
        public string EmployeeNameAr { get; set; }

        [Display(ResourceType = typeof(DashboardRes), Name = "DepartmentNameLabel")]
        public string DepartmentName { get; set; }

        [Display(ResourceType = typeof(DashboardRes), Name = "DepartmentNameArLabel")]
        public string DepartmentNameAr { get; set; }

        [Display(ResourceType = typeof(DashboardRes), Name = "SectionNameLabel")]
        public string SectionName { get; set; }

        [Display(ResourceType = typeof(DashboardRes), Name = "SectionNameArLabel")]
        public string SectionNameAr { get; set; }

        [Display(ResourceType = typeof(DashboardRes), Name = "DirectManagerNameLabel")]
        public string DirectManagerName { get; set; }

        [Display(ResourceType = typeof(DashboardRes), Name = "DirectManagerNameArLabel")]
        public string DirectManagerNameAr { get; set; }

        /// <summary>
        /// ExpireDateLabel is the only key here not shared with the birthday and required-document
        /// field classes.
        /// </summary>
        [Display(ResourceType = typeof(DashboardRes), Name = "ExpireDateLabel")]
        public string ExpireDate { get; set; }
    }
}
