/*
 * Maps a maintenance type lookup row to dbo.WF_MaintenanceType, keyed by MaintenanceTypeCode, with
 * an English name, an Arabic name and the maintenance requests that refer to it.
 */
using Models.Base;

namespace Models.WorkFlow
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;

    [Table("WF_MaintenanceType", Schema = "dbo")]
    [PrimaryKey("MaintenanceTypeCode")]
    public class MaintenanceTypeModel : IAuditModel
    {
        /// <summary>
        /// The key is nullable, so an instance can exist without a code.
        /// </summary>
        [Display(ResourceType = typeof(Resources.MaintenanceRequestRes), Name = "MaintenanceTypeLabel")]
        public Nullable<int> MaintenanceTypeCode { get; set; }

        /// <summary>
        /// Both names are required and capped at 150 characters; their labels and messages come
        /// from NewHireRequestRes rather than MaintenanceRequestRes.
        /// </summary>
        [Display(ResourceType = typeof(Resources.NewHireRequestRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(Resources.NewHireRequestRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// Not initialized by the class, so this stays null until loaded or assigned.
        /// </summary>
        public virtual List<MaintenancesRequestModel> WF_MaintenancesRequest { get; set; }
    }
}
