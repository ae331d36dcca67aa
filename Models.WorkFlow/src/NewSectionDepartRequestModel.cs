/*
 * Holds a request to create a section under a division, with the department given either by code
 * or by typed English and Arabic names. NewSectionDepartRequestModel keeps the entered values,
 * their navigation records and two computed department names.
 * NewSectionDepartRequestPutPutGridModel is a flat row extending WfMasterRequestOutPutGridModel
 * that stores those names as plain strings.
 */
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class NewSectionDepartRequestModel
    {
        public int MasterRequestCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SectionNameEnLabel))]
        public string SectionNameEn { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.SectionNameArLabel))]
        public string SectionNameAr { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.DepartmentNameEnLabel))]
        public string DepartmentEn { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.DepartmentNameArLabel))]
        public string DepartmentAr { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.DepartmentLabel))]
        public string DepartmentCode { get; set; }

        /// <summary>
        /// DivisionCode is the only Required property, so the section and department names and
        /// DepartmentCode may all be null.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.DivisionLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes),
               ErrorMessageResourceName = nameof(WFCommonRes.DivisionRequired))]
        public string DivisionCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.IsNewDepartmentLabel))]
        public bool IsNewDepartment { get; set; }

        public virtual ApiDepartmentModel DepartmentCodeNavigation { get; set; }

        /// <summary>
        /// When the department navigation is loaded, its Arabic_Name is returned; otherwise the
        /// typed DepartmentAr is returned. For example, with no navigation and DepartmentAr set,
        /// the typed value comes back, and if both are null the result is null.
        /// </summary>
        public string DepartmentCheckedAr => DepartmentCodeNavigation == null ? DepartmentAr : DepartmentCodeNavigation.Arabic_Name;

        /// <summary>
        /// English counterpart of DepartmentCheckedAr, returning the navigation's Name when it is
        /// loaded.
        /// </summary>
        public string DepartmentCheckedEn => DepartmentCodeNavigation == null ? DepartmentEn : DepartmentCodeNavigation.Name;

        public virtual ApiDivisionModel DivisionCodeNavigation { get; set; }

        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }

        public class NewSectionDepartRequestPutPutGridModel: WfMasterRequestOutPutGridModel
    {
        public string DepartmentCode { get; set; }

        public string DivisionCode { get; set; }

        public string DivisionName { get; set; }

        public string SectionNameAr { get; set; }

        public string SectionNameEn { get; set; }

        /// <summary>
        /// Settable strings here, unlike the computed properties of the request model.
        /// </summary>
        public string DepartmentCheckedAr { get; set; }

        public string DepartmentCheckedEn { get; set; }
    }
}
