/*
 * Holds a sponsor request as display-ready text. It covers the employee, department, section and
 * position in English and Arabic, the signatory, the receiver, and project details such as title,
 * period, agency and fund status. Labels are drawn from four resource sets: PermissionRequestRes,
 * WFCommonRes, VacationRequestRes and AcademicSponserRequestRes. Unlike the sibling field classes
 * it has no base class. It carries no validation attributes, so every property may be null or
 * empty.
 */
using Models.WorkFlow.AcademicResources;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class SponserRequestFields
    {
        [Display(ResourceType = typeof(PermissionRequestRes), Name = nameof(PermissionRequestRes.EmployeeNameLabel))]
        public string EmployeeName { get; set; }

        /// <summary>
        /// RequestDate, StartDate and EndDate are strings, so any date formatting must be applied
        /// before assignment; here they are shown exactly as stored.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = nameof(PermissionRequestRes.RequestDateLabel))]
        public string RequestDate { get; set; }

        /// <summary>
        /// Signatory, position and receiver names come in English and Arabic pairs, each pair
        /// labelled from WFCommonRes.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SignatoryNameLabel))]
        public string SignatoryName { get; set; }


        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SignatoryNameArLabel))]
        public string SignatoryNameAr { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.EmployeeNameLabelAr))]
        public string EmployeeNameAr { get; set; }


        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.DepartmentNameLabel))]
        public string DepartmentName { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.DepartmentNameLabelAr))]
        public string DepartmentNameAr { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.SectionNameLabel))]
        public string SectionName { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.SectionNameLabelAr))]

        public string SectionNameAr { get; set; }


        /// <summary>
        /// The project fields reuse the labels of AcademicSponserModel, so a label change in
        /// AcademicSponserRequestRes affects both classes.
        /// </summary>
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.ProjectTitleLabel))]

        public string ProjectTitle { get; set; }


        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.StartDateLabel))]
        public string StartDate { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.EndDateLabel))]
        public string EndDate { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.AgencyTitleLabel))]
        public string AgencyTitle { get; set; }
        /// <summary>
        /// Fund status appears only as Arabic and English text, with no code; it cannot be mapped
        /// back to an AcademicFundStatusModel from this class.
        /// </summary>
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.FundStatusArLabel))]
        public string FundStatusAr { get; set; }
        [Display(ResourceType = typeof(AcademicSponserRequestRes), Name = nameof(AcademicSponserRequestRes.FundStatusEnLabel))]

        public string FundStatusEn { get; set; }

        /// <summary>
        /// EmployeeCode is text here, unlike the numeric codes on the entity models, and its label
        /// comes from VacationRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.EmployeeCodeLabel))]
        public string EmployeeCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.PositionNameLabel))]
        public string PositionName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.PositionNameArLabel))]
        public string PositionNameAr { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.ReceiverUserNameArLabel))]
        public string ReceiverUserNameAr { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.ReceiverUserNameEnLabel))]
        public string ReceiverUserNameEn { get; set; }
    }
}
