/*
 * Display model for a committee request: the requester's bilingual names, department, section,
 * position and code, the signatory and receiver names, and the committee's title, council, hours,
 * budget and type. It does not derive from RequestFields, so these employee properties are
 * declared here directly rather than inherited. No property carries validation, so any of them may
 * be null.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.AcademicResources;

namespace Models.WorkFlow.AcademicDto
{
    public class CommitteeRequestFields
    {
        /// <summary>
        /// Employee labels come from PermissionRequestRes, VacationRequestRes and WFCommonRes, so
        /// renaming a key there breaks the lookup here.
        /// </summary>
        [Display(Name = "EmployeeNameLabel", ResourceType = typeof(PermissionRequestRes))]
        public string EmployeeName { get; set; }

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

        [Display(Name = "TitleLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string Title { get; set; }

        [Display(Name = "CouncilTitleLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string CouncilTitle { get; set; }

        /// <summary>
        /// Duration and budget are plain strings, so no numeric parsing, rounding or range check
        /// applies; a value such as 12.5 passes through exactly as typed.
        /// </summary>
        [Display(Name = "TotalWorkHoursDurationLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string TotalWorkHoursDuration { get; set; }

        [Display(Name = "BudgetAmountLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string BudgetAmount { get; set; }

        /// <summary>
        /// Committee type is stored twice, in Arabic and in English, and each copy has its own
        /// label key.
        /// </summary>
        [Display(Name = "CommitteeTypeArLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string CommitteeTypeAr { get; set; }

        [Display(Name = "CommitteeTypeEnLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public string CommitteeTypeEn { get; set; }

        [Display(Name = "EmployeeCodeLabel", ResourceType = typeof(VacationRequestRes))]
        public string EmployeeCode { get; set; }

        [Display(Name = "PositionNameLabel", ResourceType = typeof(WFCommonRes))]
        public string PositionName { get; set; }

        [Display(Name = "PositionNameArLabel", ResourceType = typeof(WFCommonRes))]
        public string PositionNameAr { get; set; }

        /// <summary>
        /// Receiver names follow the same Ar/En pairing, with labels from WFCommonRes.
        /// </summary>
        [Display(Name = "ReceiverUserNameArLabel", ResourceType = typeof(WFCommonRes))]
        public string ReceiverUserNameAr { get; set; }

        [Display(Name = "ReceiverUserNameEnLabel", ResourceType = typeof(WFCommonRes))]
        public string ReceiverUserNameEn { get; set; }
    }
}
