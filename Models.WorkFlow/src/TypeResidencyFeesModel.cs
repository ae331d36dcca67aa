/*
 * Entity mapped to dbo.WF_TypeResidencyFees and keyed by TypeResidencyFeeCode, holding an English
 * and an Arabic name and an active flag. Each name is required and limited to 150 characters.
 * Validation messages are taken from ResidenceTypeRes, and the Name label from
 * CompensationAllowanceTypeRes.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_TypeResidencyFees", Schema = "dbo")]
    [PrimaryKey(nameof(TypeResidencyFeeCode))]
    public class TypeResidencyFeesModel : IAuditModel
    {
        public int? TypeResidencyFeeCode { get; set; }

        [Display(ResourceType = typeof(CompensationAllowanceTypeRes), Name = "Name")]
        [Required(ErrorMessageResourceType = typeof(ResidenceTypeRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(ResidenceTypeRes), ErrorMessageResourceName = "NameMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(ResidenceTypeRes), Name = "Arabic_Name")]
        [Required(ErrorMessageResourceType = typeof(ResidenceTypeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(ResidenceTypeRes), ErrorMessageResourceName = "Arabic_NameMaxLength")]
        public string Arabic_Name { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// Only the modification audit fields are declared here; the class has no CreatedBy or
        /// CreationDate.
        /// </summary>
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
    }
}
