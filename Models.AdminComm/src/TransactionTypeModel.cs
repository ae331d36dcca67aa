/*
 * Describes a transaction type mapped to dbo.AC_TransactionType, with bilingual names and a
 * tracking flag. The labels and error messages for its validation come from TransactionTypeRes.
 */
using Models.AdminComm.Resources;
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("AC_TransactionType", Schema = "dbo")]
    [PrimaryKey("TransactionTypeCode")]
    public class TransactionTypeModel : IAuditModel
    {
        public int? TransactionTypeCode { get; set; }

        /// <summary>
        /// Both names are required and capped at 150 characters, and Required also rejects empty or
        /// whitespace-only text.
        /// </summary>
        [Display(ResourceType = typeof(TransactionTypeRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionTypeRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(TransactionTypeRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }


        [Display(ResourceType = typeof(TransactionTypeRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionTypeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(TransactionTypeRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }

        /// <summary>
        /// A bool always has a value, so this flag needs no Required rule and defaults to false.
        /// </summary>
        [Display(ResourceType = typeof(TransactionTypeRes), Name = "IsTrackRequiredLabel")]
        public bool IsTrackRequired { get; set; }
    }
}
