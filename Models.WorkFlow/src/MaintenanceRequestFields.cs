/*
 * Adds maintenance values to the members inherited from RequestFields: the maintenance type name
 * in Arabic and in English, and the request content. Each is labeled from MaintenanceRequestRes
 * and is a plain string with no validation.
 */
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    /// <summary>
    /// Request fields which should be replaced 
    /// </summary>
    public class MaintenanceRequestFields:RequestFields
    {

        [Display(ResourceType = typeof(MaintenanceRequestRes), Name = "MaintenanceTypeNameArLabel")]
        public string MaintenanceTypeNameAr { get; set; }

        [Display(ResourceType = typeof(MaintenanceRequestRes), Name = "MaintenanceTypeNameEnLabel")]
        public string MaintenanceTypeNameEn { get; set; }

        [Display(ResourceType = typeof(MaintenanceRequestRes), Name = "RequestContentLabel")]
        public string RequestContent { get; set; }

    }
}
