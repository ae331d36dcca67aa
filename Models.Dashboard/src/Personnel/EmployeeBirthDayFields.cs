/*
 * Defines field labels for an employee birthday listing. Each Display attribute looks up its label
 * text in the DashboardRes resource class by key. A key missing from DashboardRes makes the label
 * lookup throw, so a renamed resource entry must be renamed here too. BirthDate is a plain string,
 * so no date formatting attribute applies to it.
 */
using Models.Dashboard.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.Dashboard.Personnel
{
    public class EmployeeBirthDayFields
    {
        /// <summary>
        /// EmployeeCode is a string here, so it is shown as given and not formatted as a number.
        /// </summary>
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

        /// <summary>
        /// The two direct manager labels use separate keys for the plain and Ar-suffixed names,
        /// matching the other name pairs in this class.
        /// </summary>
        [Display(ResourceType = typeof(DashboardRes), Name = "DirectManagerNameLabel")]
        public string DirectManagerName { get; set; }

        [Display(ResourceType = typeof(DashboardRes), Name = "DirectManagerNameArLabel")]
        public string DirectManagerNameAr { get; set; }

        [Display(ResourceType = typeof(DashboardRes), Name = "BirthDateLabel")]
        public string BirthDate { get; set; }
    }
}
