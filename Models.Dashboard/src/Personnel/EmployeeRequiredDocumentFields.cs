/*
 * Defines field labels for an employee required-document listing. Each label is read from
 * DashboardRes by key through the Display attribute. The first nine keys match those of the
 * birthday and expiry field classes, so changing a shared resource entry changes all three. Key
 * text must match the resource property exactly, including case, as in
 * RequiredDocumentNameARLabel.
 */
using Models.Dashboard.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.Dashboard.Personnel
{
    public class EmployeeRequiredDocumentFields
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
        /// Only these two labels use document-specific keys. The rest reuse the common employee,
        /// department, section and manager keys.
        /// </summary>
        [Display(ResourceType = typeof(DashboardRes), Name = "RequiredDocumentNameLabel")]
        public string RequiredDocumentName { get; set; }

        [Display(ResourceType = typeof(DashboardRes), Name = "RequiredDocumentNameARLabel")]
        public string RequiredDocumentNameAR { get; set; }

    }
}
