/*
 * Detail row for a maintenance request, mapped to dbo.WF_MaintenancesRequest and linked to
 * dbo.WF_MasterRequests through MasterRequestCode. That column is also declared as its key, so it
 * holds one maintenance type per master request.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_MaintenancesRequest", Schema = "dbo")]
    [PrimaryKey(nameof(MasterRequestCode))]
    [MasterTable("WF_MasterRequests", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class MaintenancesRequestModel : IAuditModel
    {
        public int MasterRequestCode { get; set; }
        /// <summary>
        /// The label and error text come from MaintenanceRequestRes. Required cannot fail on an
        /// int, so a code of 0 still validates.
        /// </summary>
        [Display(ResourceType = typeof(MaintenanceRequestRes), Name = nameof(MaintenanceRequestRes.MaintenanceTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(MaintenanceRequestRes), ErrorMessageResourceName = nameof(MaintenanceRequestRes.MaintenanceTypeRequired))]
        public int MaintenanceTypeCode { get; set; }
        public string MaintenanceType { get; set; }
        /// <summary>
        /// Both navigations point at MaintenanceTypeModel. Nothing in this class ties either one to
        /// MaintenanceTypeCode or keeps MaintenanceType in step with them.
        /// </summary>
        public virtual MaintenanceTypeModel WF_MaintenanceType { get; set; }
        public virtual MaintenanceTypeModel WFMaintenanceTypeCodeNavigation { get; set; }
    }
}
