/*
 * Maps a vehicle type in dbo.WF_VehicleType, keyed by an optional integer code. It requires
 * English and Arabic names of at most 150 characters, and both take their labels and messages from
 * NewHireRequestRes.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Resource = Models.WorkFlow.Resources.NewHireRequestRes;

namespace Models.WorkFlow
{
    [Table("WF_VehicleType", Schema = "dbo")]
    [PrimaryKey("VehicleTypeCode")]
    public class VehicleTypeModel : IAuditModel
    {
        public int? VehicleTypeCode { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(Resource), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resource), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        
        /// <summary>
        /// No constructor creates this list, so it stays null until it is assigned. Its elements
        /// are VehiclesRequestModel.
        /// </summary>
        public virtual List<VehiclesRequestModel> WF_VehiclesRequest { get; set; }
    }
}
