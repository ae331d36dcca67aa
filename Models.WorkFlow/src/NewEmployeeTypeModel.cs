/*
 * Defines a new-employee type that maps to WF_NewEmployeeType with key NewEmployeeTypeCode,
 * holding English and Arabic names plus audit fields. Both names use WFCommonRes texts, are
 * required and are limited to 150 characters.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_NewEmployeeType", Schema = "dbo")]
    [PrimaryKey("NewEmployeeTypeCode")]
    public class  NewEmployeeTypeModel : IAuditModel
    {
        public int? NewEmployeeTypeCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.NameLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.NameExceededMaxLength))]
        public string Name { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only Arabic names, and MaxLength fails any
        /// name longer than 150 characters, such as one of 151.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.Arabic_NameLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.Arabic_NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.Arabic_NameExceededMaxLength))]
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Creator and creation time are non-nullable, while modifier and modification time are
        /// nullable.
        /// </summary>
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
    }
    
    
}
