/*
 * Maps the single-table PasswordPolicy record keyed by PasswordPolicyCode. It holds two required
 * descriptions of up to 150 characters, boolean password and default-password checks, a required
 * count and audit fields. Only the descriptions carry length and required rules. The other fields
 * have display labels only, apart from the count's Required.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;

namespace Models.Common
{
    [Table("PasswordPolicy", Schema = "dbo")]
    [PrimaryKey("PasswordPolicyCode")]
    public class PasswordPolicyModel : IAuditModel
    {
        public int? PasswordPolicyCode { get; set; }


        /// <summary>
        /// Required rejects empty or whitespace-only text, and MaxLength rejects 151 characters or
        /// more. The English description has the same rules.
        /// </summary>
        [Display(ResourceType = typeof(Resources.PasswordPolicyRes), Name = "Description_ArabicLabel")]
        [Required(
            ErrorMessageResourceType = typeof(Resources.PasswordPolicyRes),
            ErrorMessageResourceName = "Description_ArabicRequired")]
        [MaxLength(150,
            ErrorMessageResourceType = typeof(Resources.PasswordPolicyRes),
            ErrorMessageResourceName = "Description_ArabicExceededMaxLength")]

        public string Description_Arabic { get; set; }




        [Display(ResourceType = typeof(Resources.PasswordPolicyRes), Name = "Description_EnglishLabel")]
        [Required(
            ErrorMessageResourceType = typeof(Resources.PasswordPolicyRes),
            ErrorMessageResourceName = "Description_EnglishRequired")]

        [MaxLength(150,
            ErrorMessageResourceType = typeof(Resources.PasswordPolicyRes),
            ErrorMessageResourceName = "Description_EnglishExceededMaxLength")]
        public string Description_English { get; set; }



        [Display(ResourceType = typeof(Resources.PasswordPolicyRes), Name = "SecurityUserDescriptionLabel")]
        public bool SecurityUserDescription { get; set; }



        [Display(ResourceType = typeof(Resources.PasswordPolicyRes), Name = "SecurityPasswordNumberLabel")]
        public bool SecurityPasswordNumber { get; set; }



        [Display(ResourceType = typeof(Resources.PasswordPolicyRes), Name = "SecurityPasswordSymbolsLabel")]
        public bool SecurityPasswordSymbols { get; set; }



        /// <summary>
        /// A short always has a value, and no Range is set, so zero and negative counts pass model
        /// validation.
        /// </summary>
        [Display(ResourceType = typeof(Resources.PasswordPolicyRes), Name = "SecurityPasswordCountLabel")]
        [Required(
            ErrorMessageResourceType = typeof(Resources.PasswordPolicyRes),
            ErrorMessageResourceName = "SecurityPasswordCountRequired")]
        public short SecurityPasswordCount { get; set; }



        /// <summary>
        /// Each of these default-password checks is an independent flag with only a display label,
        /// so any combination can be stored.
        /// </summary>
        [Display(ResourceType = typeof(Resources.PasswordPolicyRes), Name = "CheckIdNumberWhenChangeDefualtPasswordLabel")]
        public bool CheckIdNumberWhenChangeDefualtPassword { get; set; }

        [Display(ResourceType = typeof(Resources.PasswordPolicyRes), Name = "CheckBirthDateWhenChangeDefualtPasswordLabel")]
        public bool CheckBirthDateWhenChangeDefualtPassword { get; set; }


        [Display(ResourceType = typeof(Resources.PasswordPolicyRes), Name = "CheckYearOfBirthWhenChangeDefualtPasswordLabel")]
        public bool CheckYearOfBirthWhenChangeDefualtPassword { get; set; }


        [Display(ResourceType = typeof(Resources.PasswordPolicyRes), Name = "CheckHiringDateWhenChangeDefualtPasswordLabel")]
        public bool CheckHiringDateWhenChangeDefualtPassword { get; set; }


        [Display(ResourceType = typeof(Resources.PasswordPolicyRes), Name = "CheckPassportWhenChangeDefualtPasswordLabel")]
        public bool CheckPassportWhenChangeDefualtPassword { get; set; }

        [Display(ResourceType = typeof(Resources.PasswordPolicyRes), Name = "SecurityPasswordCharactersLabel")]
        public bool SecurityPasswordCharacters { get; set; }


        /// <summary>
        /// Creation fields are non-nullable and default to 0 and DateTime.MinValue if never set.
        /// The modification fields stay null for records that have not been changed.
        /// </summary>
        public int CreatedBy { get; set; }


        public System.DateTime CreationDate { get; set; }


        public int? ModifiedBy { get; set; }

        public System.DateTime? ModificationDate { get; set; }
    }
}
