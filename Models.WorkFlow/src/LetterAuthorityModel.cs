/*
 * Maps a letter authority lookup to dbo.WF_LetterAuthority, keyed by LetterAuthorityCode. It has
 * required English and Arabic names and Audit_-prefixed creation and modification fields, with
 * validation text taken from NewHireRequestRes.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
namespace Models.WorkFlow
{
    [Table("WF_LetterAuthority", Schema = "dbo")]
    [PrimaryKey("LetterAuthorityCode")]
    public class LetterAuthorityModel : IAuditModel
    {
        public int? LetterAuthorityCode { set; get; }

        /// <summary>
        /// Null or empty fails Required, and a 151-character name fails MaxLength(150) while 150
        /// characters pass; Arabic_Name below follows the same rules.
        /// </summary>
        [Display(ResourceType = typeof(NewHireRequestRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }


        [Display(ResourceType = typeof(NewHireRequestRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewHireRequestRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// The creator id is nullable here while Audit_CreationDate is not, so a row can have a
        /// creation date with no creator recorded.
        /// </summary>
        public int? Audit_CreatedBy { get; set; }


        public System.DateTime Audit_CreationDate { get; set; }


        public int? Audit_ModifiedBy { get; set; }

        public System.DateTime? Audit_ModificationDate { get; set; }
    }
}
