/*
 * Maps a decision type to table AC_DecisionType, with a short serial and English and Arabic names,
 * each checked by data annotations with messages from DecisionTypeRes.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [PrimaryKey("DecisionTypeCode")]
    [Table("AC_DecisionType", Schema = "dbo")]
    public class DecisionTypeModel : IAuditModel
    {
        /// <summary>
        /// Nullable so a new type has no code until it is saved.
        /// </summary>
        public int? DecisionTypeCode { get; set; }


        /// <summary>
        /// The serial is required and capped at 20 characters; it is the same value that
        /// DecisionModel.DecisionTypeSerial places in the encoded decision number.
        /// </summary>
        [Display(ResourceType = typeof(Resources.DecisionTypeRes), Name = "DecisionTypeSerialLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.DecisionTypeRes), ErrorMessageResourceName = "DecisionTypeSerialRequired")]
        [MaxLength(20, ErrorMessageResourceType = typeof(Resources.DecisionTypeRes), ErrorMessageResourceName = "DecisionTypeSerialExceededMaxLength")]
        public string DecisionTypeSerial { get; set; }

        /// <summary>
        /// Name and Arabic_Name are each required and capped at 150 characters.
        /// </summary>
        [Display(ResourceType = typeof(Resources.DecisionTypeRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.DecisionTypeRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.DecisionTypeRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(Resources.DecisionTypeRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(Resources.DecisionTypeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(Resources.DecisionTypeRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
    }
}
