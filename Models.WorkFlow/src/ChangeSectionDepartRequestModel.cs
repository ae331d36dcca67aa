/*
 * Describes a section transfer request in two shapes. ChangeSectionDepartRequestModel holds the
 * codes of the section and of its old and new division and department, together with navigation
 * properties for the related records. ChangeSectionDepartRequestOutPutGridModel flattens the same
 * codes, plus display names, into a row that extends WfMasterRequestOutPutGridModel.
 */
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class ChangeSectionDepartRequestModel
    {
        /// <summary>
        /// Nullable, so this model can be built without a master request code.
        /// </summary>
        public int? MasterRequestCode { get; set; }

        public string OldDivisionCode { get; set; }
        public string OldDepartmentCode { get; set; }
        public string SectionCode { get; set; }
        public string NewDivisionCode { get; set; }
        public string NewDepartmentCode { get; set; }
        public virtual ApiDivisionModel OldDivisionCodeNavigation { get; set; }
        public virtual ApiDepartmentModel OldDepartmentCodeNavigation { get; set; }
        public virtual ApiSectionModel SectionCodeNavigation { get; set; }
        public virtual ApiDivisionModel NewDivisionCodeNavigation { get; set; }
        public virtual ApiDepartmentModel NewDepartmentCodeNavigation { get; set; }

        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }
    public class ChangeSectionDepartRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
        public string OldDivisionCode { get; set; }
        public string OldDepartmentCode { get; set; }
        public string SectionCode { get; set; }
        public string NewDivisionCode { get; set; }
        public string NewDepartmentCode { get; set; }
        /// <summary>
        /// The grid row carries only SectionCode for the section, beside the four division and
        /// department names.
        /// </summary>
        public string OldDivisionName { get; set; }
        public string OldDepartmentName { get; set; }

        public string NewDivisionName { get; set; }
        public string NewDepartmentName { get; set; }
    }
}
