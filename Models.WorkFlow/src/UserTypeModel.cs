/*
 * Maps a user type to the UserType table, keyed by UserTypeCode. It carries the same validated
 * fields as ApiUserTypeModel, spelling the Arabic name as Arabic_Name, and adds UserTypeName and
 * IsSelected. Labels and messages come from NewHireRequestRes, WFCommonRes and
 * OrganizationStructureRes.
 */
using Models.Base;
using Models.BasicData;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.BasicData.Resources;
using Models.WorkFlow.Resources;
using Models.Personal;

namespace Models.WorkFlow
{
    [Table("UserType", Schema = "dbo")]
    [PrimaryKey("UserTypeCode")]
    public class UserTypeModel : IAuditModel
    {

        /// <summary>
        /// The key is nullable and carries no validation attribute.
        /// </summary>
        public Nullable<int> UserTypeCode { get; set; }

        /// <summary>
        /// Required and at most 150 characters; an empty string fails with NameRequired.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "HaveEmployee")]
        public bool HaveEmployee { get; set; }
        /// <summary>
        /// These two properties have no display or validation attributes, so model validation
        /// ignores them.
        /// </summary>
        public string UserTypeName { get; set; }
        public bool IsSelected { get; set; }

        /// <summary>
        /// Shown under the "Active" label although the property is named IsVisible.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = "Active")]
        public bool IsVisible { get; set; }

        /// <summary>
        /// Required on a nullable int rejects only null; with no Range attribute, 0 is accepted.
        /// </summary>
        [Display(ResourceType = typeof(OrganizationStructureRes), Name = "OrganizationCategoryLabel")]
        [Required(ErrorMessageResourceType = typeof(OrganizationStructureRes), ErrorMessageResourceName = "MsgOrganizationCategoryRequired")]
        public Nullable<int> OrganizationCategoryCode { get; set; }
    }
}
