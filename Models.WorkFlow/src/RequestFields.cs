/*
 * Defines the shared display fields for request documents in two layers. RequestNotEmployeeFields
 * holds the request date in two forms, the signatory and receiver names in Arabic and English, and
 * a signature link. RequestFields extends it with the employee's name, code, department, section
 * and position. NewSectionDepartRequestFields and ResidenceRequestFields inherit RequestFields and
 * add their own entries. Every property is an unvalidated string whose localized label comes from
 * PermissionRequestRes, VacationRequestRes or WFCommonRes.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class RequestFields : RequestNotEmployeeFields
    {
        [Display(ResourceType = typeof(PermissionRequestRes), Name = nameof(PermissionRequestRes.EmployeeNameLabel))]
        public string EmployeeName { get; set; }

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
        /// EmployeeCode is text here, so a numeric code has to be formatted before it is assigned.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.EmployeeCodeLabel))]
        public string EmployeeCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.PositionNameLabel))]
        public string PositionName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.PositionNameArLabel))]
        public string PositionNameAr { get; set; }
    }
    public class RequestNotEmployeeFields
    {
        /// <summary>
        /// RequestDate and RequestDateEn are separate strings, so each has to be filled on its own;
        /// nothing derives one from the other.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = nameof(PermissionRequestRes.RequestDateLabel))]
        public string RequestDate { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = nameof(PermissionRequestRes.RequestDateEnLabel))]
        public string RequestDateEn { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SignatoryNameLabel))]
        public string SignatoryName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SignatoryNameArLabel))]
        public string SignatoryNameAr { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.ReceiverUserNameArLabel))]
        public string ReceiverUserNameAr { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.ReceiverUserNameEnLabel))]
        public string ReceiverUserNameEn { get; set; }

        /// <summary>
        /// Holds only the link text, and no format is checked.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SignatureLink))]
        public string SignatureLink { get; set; }
    }
}
