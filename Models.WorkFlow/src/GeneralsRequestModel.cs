/*
 * Models a general request that maps to WF_GeneralsRequest and links to WF_MasterRequests by
 * MasterRequestCode. Only the request type is required. The category code is nullable, and
 * GeneralType and Address are free text fields.
 */
namespace Models.WorkFlow
{
    using Models.Base;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using Models.WorkFlow.Resources;
    
    [Table("WF_GeneralsRequest", Schema = "dbo")]
    [PrimaryKey("MasterRequestCode")]
    [MasterTable("WF_MasterRequests", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class GeneralsRequestModel : IAuditModel
    {
        public int MasterRequestCode { get; set; }


        [Display(ResourceType = typeof(GeneralRequestRes), Name = nameof(GeneralRequestRes.GeneralRequestTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(GeneralRequestRes), ErrorMessageResourceName = (nameof(GeneralRequestRes.GeneralRequestTypeRequired)))]
        public int GeneralRequestTypeCode { get; set; }

        public int? GeneralRequestTypeCategoryCode { get; set; }

        public string GeneralType { get; set; }

        

        public virtual GeneralRequestTypeModel WF_GeneralRequestType { get; set; }
        public virtual GeneralRequestTypeModel GeneralRequestTypeCodeNavigation { get; set; }

        /// <summary>
        /// Labelled with the subject text from GeneralRequestRes, although the property is named
        /// Address.
        /// </summary>
        [Display(ResourceType = typeof(GeneralRequestRes), Name = nameof(GeneralRequestRes.SubjectLabel))]
        public string Address { get; set; }
    }
}
