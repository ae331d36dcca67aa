/*
 * Adds division, department and section display names for a new section request to the employee,
 * signatory and date fields inherited from RequestFields, each labelled from WFCommonRes.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class NewSectionDepartRequestFields : RequestFields
    {
        /// <summary>
        /// Only the English section name is declared here; the Arabic one is the inherited
        /// SectionNameAr, which is labelled from VacationRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SectionNameEnLabel))]
        public string SectionNameEn { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.DepartmentNameEnLabel))]
        public string DepartmentEn { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.DepartmentNameArLabel))]
        public string DepartmentAr { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.DivisionEnLabel))]
        public string DivisionEn { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.DivisionArLabel))]
        public string DivisionAr { get; set; }
    }

}
