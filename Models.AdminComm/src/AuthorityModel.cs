/*
 * Describes one authority record mapped to dbo.AC_Authority: its serial, bilingual names, location
 * and kind codes, an optional external serial, a short name, a level, a department, and active and
 * delegate flags. The validation attributes draw their labels and error texts from AuthorityRes,
 * so each rule pairs a limit with a named message key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.AdminComm.Resources;

namespace Models.AdminComm
{
    [Table("AC_Authority", Schema = "dbo")]
    [PrimaryKey("AuthorityCode")]
    public class AuthorityModel : IAuditModel
    {
        /// <summary>
        /// The key is nullable and, unlike the other fields, has no display or validation
        /// attribute.
        /// </summary>
        public int? AuthorityCode { get; set; }


        /// <summary>
        /// The serial is required and limited to 20 characters, a tighter limit than the 150
        /// allowed for the names.
        /// </summary>
        [Display(ResourceType = typeof(AuthorityRes), Name = "AuthoritySerialLabel")]
        [Required(ErrorMessageResourceType = typeof(AuthorityRes), ErrorMessageResourceName = "AuthoritySerialRequired")]
        [MaxLength(20, ErrorMessageResourceType = typeof(AuthorityRes), ErrorMessageResourceName = "AuthoritySerialExceededMaxLength")]
        public string AuthoritySerial { get; set; }

        [Display(ResourceType = typeof(AuthorityRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(AuthorityRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(AuthorityRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(AuthorityRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(AuthorityRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(AuthorityRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }


        [Display(ResourceType = typeof(AuthorityRes), Name = "LocationCodeLabel")]
        [Required(ErrorMessageResourceType = typeof(AuthorityRes), ErrorMessageResourceName = "LocationCodeRequired")]
        public byte LocationCode { get; set; }


        [Display(ResourceType = typeof(AuthorityRes), Name = "AuthorityKindLabel")]
        [Required(ErrorMessageResourceType = typeof(AuthorityRes), ErrorMessageResourceName = "AuthorityKindRequired")]
        public byte AuthorityKind { get; set; }

        /// <summary>
        /// This serial is optional, but when given it follows the same 20-character limit as
        /// AuthoritySerial.
        /// </summary>
        [Display(ResourceType = typeof(AuthorityRes), Name = "ExternalAuthoritySerialLabel")]
        [MaxLength(20, ErrorMessageResourceType = typeof(AuthorityRes), ErrorMessageResourceName = "ExternalAuthoritySerialExceededMaxLength")]
        public string ExternalAuthoritySerial { get; set; }

        [Display(ResourceType = typeof(AuthorityRes), Name = "IsActiveLabel")]
        public bool IsActive { get; set; }


        /// <summary>
        /// This flag has no Display attribute, so no resource label is attached to it.
        /// </summary>
        public bool IsDelegate { get; set; }

        /// <summary>
        /// It is required but, unlike the other strings, has no MaxLength rule.
        /// </summary>
        [Display(ResourceType = typeof(AuthorityRes), Name = "ShortNameLabel")]
        [Required(ErrorMessageResourceType = typeof(AuthorityRes), ErrorMessageResourceName = "ShortNameRequired")]
        public string ShortName { get; set; }

        /// <summary>
        /// It is labelled through the AuthorityTypeLabel resource key, and it is nullable, so it
        /// may be left unset.
        /// </summary>
        [Display(ResourceType = typeof(AuthorityRes), Name = "AuthorityTypeLabel")]
        public byte? AuthorityLevel { get; set; }


        /// <summary>
        /// It is stored as a string code with a label but no validation rule.
        /// </summary>
        [Display(ResourceType = typeof(AuthorityRes), Name = "DepartmentLabel")]
        public string DepartmentCode { get; set; }
    }
}
