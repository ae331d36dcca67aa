/*
 * Maps a transaction category in _AC_TransactionCategory with an English and an Arabic name. Both
 * names are required and limited to 150 characters, with labels and messages read from resource
 * classes.
 */
using Models.AdminComm.Resources;
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [Table("_AC_TransactionCategory", Schema = "dbo")]
    [PrimaryKey("TransactionCategoryCode")]
    public class TransactionCategoryModel : IAuditModel
    {
        /// <summary>
        /// The key is nullable, so a category that has no code assigned yet can be represented.
        /// </summary>
        public int? TransactionCategoryCode { get; set; }

        /// <summary>
        /// MaxLength(150) accepts a 150-character name and rejects one of 151, reporting
        /// NameExceededMaxLength; the Arabic name below follows the same limit.
        /// </summary>
        [Display(ResourceType = typeof(TransactionCategoryRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionCategoryRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(TransactionCategoryRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }

        [Display(ResourceType = typeof(TransactionCategoryRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(TransactionTypeRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(TransactionCategoryRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
    }
}
