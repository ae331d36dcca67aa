/*
 * Display-ready fields for an expiry notification row. Every value is a string. Each column
 * heading comes from the DashboardRes property named in its Display attribute, so renaming a
 * property here does not change its label.
 */
using Models.ConsolidatedDashboard.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.ConsolidatedDashboard.Personnel
{
    public class ExpiryNotificationFields
    {
        [Display(ResourceType = typeof(DashboardRes), Name = "EmployeeCodeLabel")]
        public string EmployeeCode { get; set; }

        [Display(ResourceType = typeof(DashboardRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        /// <summary>
        /// English and Arabic text sit in paired properties, with the Arabic one suffixed "Ar", for
        /// the employee, department, section and direct manager.
        /// </summary>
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
        /// A string here, unlike the DateTime in ExpiryNotificationModel, so any date formatting
        /// must happen before the value is assigned.
        /// </summary>
        [Display(ResourceType = typeof(DashboardRes), Name = "ExpireDateLabel")]
        public string ExpireDate { get; set; }
    }

}
