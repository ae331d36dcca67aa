/*
 * Holds the display values of a single vacation request. Employee, department, section, vacation
 * type and signatory names each come in a plain and an Ar variant, and the request, start and end
 * dates are preformatted strings. Display attributes take each caption from VacationRequestRes,
 * except the two signatory captions, which come from WFCommonRes. Unlike
 * CombinedVacationsRequestFields, it does not derive from RequestFields.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    /// <summary>
    /// Represents VacationRequest Fields Model.
    /// </summary>
    public class VacationRequestFields
    {
        [Display(ResourceType = typeof(VacationRequestRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        /// <summary>
        /// Kept as a string like the other dates, so any calendar or format is chosen before the
        /// value is set.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "RequestDateLabel")]
        public string RequestDate { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "FromDateLabel")]
        public string FromDate { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "ToDateLabel")]
        public string ToDate { get; set; }

        /// <summary>
        /// Unlike the other values this stays numeric as a byte, so it can hold only 0 to 255 days.
        /// </summary>
        [Display(ResourceType = typeof(VacationRequestRes), Name = "DaysCountLabel")]
        public byte DaysCount { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "SignatoryNameLabel")]
        public string SignatoryName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "SignatoryNameArLabel")]
        public string SignatoryNameAr { get; set; }


        [Display(ResourceType = typeof(VacationRequestRes), Name = "EmployeeNameLabelAr")]
        public string EmployeeNameAr { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "VacationTypeNameLabel")]
        public string VacationTypeName { get; set; }


        [Display(ResourceType = typeof(VacationRequestRes), Name = "VacationTypeNameLabelAr")]
        public string VacationTypeNameAr { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "DepartmentNameLabel")]
        public string DepartmentName { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = "DepartmentNameLabelAr")]
        public string DepartmentNameAr { get; set; }


        [Display(ResourceType = typeof(VacationRequestRes), Name = "SectionNameLabel")]
        public string SectionName { get; set; }


        [Display(ResourceType = typeof(VacationRequestRes), Name = "SectionNameLabelAr")]
        public string SectionNameAr { get; set; }

    }
}
