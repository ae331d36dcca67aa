/*
 * Holds the display fields of a deleted request: date, request type, employee, department,
 * section, employee code and position. Most of these come in English and Arabic variants, and all
 * are plain text. Each property takes its label from a resource class through the Display
 * attribute, so the caption shown follows the current culture. The labels come from four resource
 * classes, so a caption change may need an edit in any of them.
 */
#region usings
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;
#endregion

namespace Models.WorkFlow
{
    public class DeletedRequestFields
    {
        #region Properties

        /// <summary>
        /// The request date is kept as preformatted text, not a DateTime, so any date formatting
        /// has to happen before this model is filled.
        /// </summary>
        [Display(ResourceType = typeof(PermissionRequestRes), Name = "RequestDateLabel")]
        public string RequestDate { get; set; }

        [Display(ResourceType = typeof(RequestTypeRes), Name = "RequestTypeNameLabel")]
        public string RequestTypeName { get; set; }

        /// <summary>
        /// English request type name. Its label key sits in the same resource class as
        /// RequestTypeName's, next to it.
        /// </summary>
        [Display(ResourceType = typeof(RequestTypeRes), Name = "RequestTypeNameEnLabel")]
        public string RequestTypeNameEn { get; set; }

        [Display(ResourceType = typeof(PermissionRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "EmployeeNameLabelAr")]
        public string EmployeeNameAr { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "DepartmentNameLabel")]
        public string DepartmentName { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "DepartmentNameLabelAr")]
        public string DepartmentNameAr { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "SectionNameLabel")]
        public string SectionName { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "SectionNameLabelAr")]
        public string SectionNameAr { get; set; }

        /// <summary>
        /// The employee code is text here, while the other models in this namespace hold employee
        /// codes as integers.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "EmployeeCodeLabel")]
        public string EmployeeCode { get; set; }

        /// <summary>
        /// The position labels come from WFCommonRes, unlike the department and section labels
        /// above.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "PositionNameLabel")]
        public string PositionName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "PositionNameArLabel")]
        public string PositionNameAr { get; set; }
        #endregion
    }
}
