/*
 * Flat set of display strings for a research-profile request: employee, department, section,
 * position, signatory and receiver names in English and Arabic, plus the profile type and the
 * employee code. No validation attributes are present, so any property may be null or empty. The
 * Display attributes only supply captions, looked up by key on several resource classes.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.AcademicResources;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicResearchProfileFields
    {
        [Display(Name = "EmployeeNameLabel", ResourceType = typeof(PermissionRequestRes))]
        public string EmployeeName { get; set; }

        /// <summary>
        /// Held as text, so the date arrives already formatted and no date parsing or range check
        /// happens here.
        /// </summary>
        [Display(Name = "RequestDateLabel", ResourceType = typeof(PermissionRequestRes))]
        public string RequestDate { get; set; }

        [Display(Name = "SignatoryNameLabel", ResourceType = typeof(WFCommonRes))]
        public string SignatoryName { get; set; }

        [Display(Name = "SignatoryNameArLabel", ResourceType = typeof(WFCommonRes))]
        public string SignatoryNameAr { get; set; }

        [Display(Name = "EmployeeNameLabelAr", ResourceType = typeof(VacationRequestRes))]
        public string EmployeeNameAr { get; set; }

        [Display(Name = "DepartmentNameLabel", ResourceType = typeof(VacationRequestRes))]
        public string DepartmentName { get; set; }

        [Display(Name = "DepartmentNameLabelAr", ResourceType = typeof(VacationRequestRes))]
        public string DepartmentNameAr { get; set; }

        [Display(Name = "SectionNameLabel", ResourceType = typeof(VacationRequestRes))]
        public string SectionName { get; set; }

        [Display(Name = "SectionNameLabelAr", ResourceType = typeof(VacationRequestRes))]
        public string SectionNameAr { get; set; }

        [Display(Name = "ResearchProfileTypeLabel", ResourceType = typeof(ResearchProfileRequestRes))]
        public string ResearchProfileTypeName { get; set; }

        /// <summary>
        /// Shares the ResearchProfileTypeLabel key with the English name, so both show the same
        /// caption; a different Arabic caption needs its own key.
        /// </summary>
        [Display(Name = "ResearchProfileTypeLabel", ResourceType = typeof(ResearchProfileRequestRes))]
        public string ResearchProfileTypeNameAr { get; set; }

        /// <summary>
        /// The code is kept as a string, so leading zeros or letters pass through unchanged.
        /// </summary>
        [Display(Name = "EmployeeCodeLabel", ResourceType = typeof(VacationRequestRes))]
        public string EmployeeCode { get; set; }

        [Display(Name = "PositionNameLabel", ResourceType = typeof(WFCommonRes))]
        public string PositionName { get; set; }

        [Display(Name = "PositionNameArLabel", ResourceType = typeof(WFCommonRes))]
        public string PositionNameAr { get; set; }

        [Display(Name = "ReceiverUserNameArLabel", ResourceType = typeof(WFCommonRes))]
        public string ReceiverUserNameAr { get; set; }

        [Display(Name = "ReceiverUserNameEnLabel", ResourceType = typeof(WFCommonRes))]
        public string ReceiverUserNameEn { get; set; }
    }
}
