/*
 * Grid row for maintenance requests. It inherits the shared master-request grid columns from
 * WfMasterRequestOutPutGridModel and adds the maintenance type code and its display name.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class MaintenancesRequestGridModel : WfMasterRequestOutPutGridModel
    {
        /// <summary>
        /// Uses the same label and Required message as
        /// MaintenancesRequestModel.MaintenanceTypeCode. A non-nullable int is never null, so a
        /// code of 0 passes the Required check.
        /// </summary>
        [Display(ResourceType = typeof(MaintenanceRequestRes), Name = nameof(MaintenanceRequestRes.MaintenanceTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(MaintenanceRequestRes), ErrorMessageResourceName = nameof(MaintenanceRequestRes.MaintenanceTypeRequired))]
        public int MaintenanceTypeCode { get; set; }
        public string MaintenanceType { get; set; }
    }
}
