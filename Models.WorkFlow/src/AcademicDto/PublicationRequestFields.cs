/*
 * Display strings for a publication request: requester identity, department, section, position,
 * signatory and receiver names in both languages, plus publication type, status and title. As in
 * the other field classes, nothing here is validated. The Display attributes only supply captions,
 * looked up by key on the named resource classes.
 */
using Models.WorkFlow.AcademicResources;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class PublicationRequestFields
    {
        [Display(Name = "EmployeeNameLabel", ResourceType = typeof(PermissionRequestRes))]
        public string EmployeeName { get; set; }

        /// <summary>
        /// The request date is a preformatted string, so no date conversion happens here.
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

        /// <summary>
        /// English names pair with the En keys and the Ar-suffixed properties with the Ar keys in
        /// AcademicCommonRes, so the unsuffixed property holds the English text.
        /// </summary>
        [Display(Name = "PublicationTypeEn", ResourceType = typeof(AcademicCommonRes))]
        public string PublicationTypeName { get; set; }

        [Display(Name = "PublicationTypeAr", ResourceType = typeof(AcademicCommonRes))]
        public string PublicationTypeNameAr { get; set; }

        /// <summary>
        /// Status follows the same pairing, and both values are free text, so any status string is
        /// accepted.
        /// </summary>
        [Display(Name = "PublicationStatusEn", ResourceType = typeof(AcademicCommonRes))]
        public string PublicationStatusName { get; set; }

        [Display(Name = "PublicationStatusAr", ResourceType = typeof(AcademicCommonRes))]
        public string PublicationStatusNameAr { get; set; }

        /// <summary>
        /// This title has no Arabic counterpart and takes its label from PublicationRequestRes.
        /// </summary>
        [Display(Name = "PublicationTitleLabel", ResourceType = typeof(PublicationRequestRes))]
        public string PublicationTitle { get; set; }

        /// <summary>
        /// The employee code is text, so leading zeros are kept.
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
