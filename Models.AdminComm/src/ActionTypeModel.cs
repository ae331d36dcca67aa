/*
 * Describes one action type record mapped to the dbo.AC_ActionType table, with a bilingual name
 * and a flag for whether a reply is needed. The attributes carry both the table mapping and the
 * validation rules, whose labels and messages come from the ActionTypeRes resource keys.
 */
using Models.Base;
using Models.AdminComm.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_ActionType", Schema = "dbo")]
    [PrimaryKey("ActionTypeCode")]
    public class ActionTypeModel : IAuditModel
    {
        /// <summary>
        /// The key is nullable, so an instance can exist before a code value is assigned.
        /// </summary>
        public int? ActionTypeCode { get; set; }

        [Display(ResourceType = typeof(ActionTypeRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(ActionTypeRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(ActionTypeRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(ActionTypeRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(ActionTypeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(ActionTypeRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        [Display(ResourceType = typeof(ActionTypeRes), Name = "NeedReplyLabel")]
        public bool NeedReply { get; set; }


    }

}
