/*
 * ApiOtherEmployeeTrackModel links an employee to a request type and a track, using the same
 * resource-backed labels and validation as the employee track model. It also carries names for
 * related items such as vacation, general request, permission, monthly effect and letter
 * authentication. CustomSaveOtherEmployeeTrackModel wraps a list of these items together with
 * isAdd, sectionCodes, statusId and employeeCode, which each item also carries.
 */
using Models.Personal;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.ApiDto
{
    public class ApiOtherEmployeeTrackModel
    {
        public int? EmployeeTrackId { get; set; }

        [Display(Name = "EmployeeNameLabel", ResourceType = typeof(EmployeeTrackRes))]
        public int? EmployeeId { get; set; }

        /// <summary>
        /// Required has no effect on a non-nullable int, which always holds a value; an unset id
        /// arrives as 0, so Range rejects it.
        /// </summary>
        [Display(Name = "RequestType", ResourceType = typeof(EmployeeTrackRes))]
        [Required(ErrorMessageResourceName = "RequestTypeRequired", ErrorMessageResourceType = typeof(EmployeeTrackRes))]
        [Range(1, int.MaxValue, ErrorMessageResourceName = "RequestTypeRequired", ErrorMessageResourceType = typeof(EmployeeTrackRes))]
        public int RequestTypeId { get; set; }

        /// <summary>
        /// TrackId is nullable, so Required does reject a null track here.
        /// </summary>
        [Display(Name = "TrackName", ResourceType = typeof(EmployeeTrackRes))]
        [Required(ErrorMessageResourceName = "TrackRequired", ErrorMessageResourceType = typeof(EmployeeTrackRes))]
        public int? TrackId { get; set; }
        public int? OtherCode { get; set; }
        public String EmployeeName { get; set; }
        public String RequestTypeName { get; set; }
        public String TrackName { get; set; }
        public String SectionName { get; set; }
        public String SectionCode { get; set; }
        public String VacationName { get; set; }
        public String GeneralRequestName { get; set; }
        public String PermissionName { get; set; }
        public String MonthlyEffectTypeName { get; set; }
        public bool isAdd { get; set; }
        public String sectionCodes { get; set; }
        public int statusId { get; set; }
        public int? employeeCode { get; set; }
        public String LetterAuthenticationName { get; set; }

        /// <summary>
        /// RequestType and Track use ApiRequestTypeModel and ApiCompleteTrackModel, which differ
        /// from the types in ApiEmployeeTrackModel, so values cannot be copied across directly.
        /// </summary>
        public virtual EmployeeModel Employee { get; set; }
        public virtual ApiRequestTypeModel RequestType { get; set; }
        public virtual ApiCompleteTrackModel Track { get; set; }
    }
    /// <summary>
    /// Batch wrapper whose four scalar fields repeat the per-item ones. Nothing here keeps them in
    /// step with the items in the list.
    /// </summary>
    public class CustomSaveOtherEmployeeTrackModel
    {
        /// <summary>
        /// This is an auto-property with no initializer, so it is null until bound or assigned.
        /// </summary>
        public List<ApiOtherEmployeeTrackModel> OtherEmployeeTrackList { get; set; }
        public bool isAdd { get; set; }
        public String sectionCodes { get; set; }
        public int statusId { get; set; }
        public int? employeeCode { get; set; }
    }

}
