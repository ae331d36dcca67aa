/*
 * Holds introduction letter request data. The stored detail is keyed by MasterRequestCode and has
 * a required letter type, an authority code and bilingual authority names, an optional nationality
 * and authentication, and navigations to the lookups and the master request. Two read-only
 * properties turn the authentication navigation into display names and return empty text when that
 * navigation is null. IntroductionletterRequestOutPutGridModel flattens these names into grid
 * columns.
 */
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class IntroductionLetterRequestModel
    {
        public int? MasterRequestCode { get; set; }
        [Display(ResourceType = typeof(IntroductionLetterRequestRes), Name = "LetterTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(IntroductionLetterRequestRes), ErrorMessageResourceName = "LetterTypeLabelRequired")]
        public int LetterTypeCode { get; set; }
        [Display(ResourceType = typeof(IntroductionLetterRequestRes), Name = "LetterAuthorityLabel")]
        [Required(ErrorMessageResourceType = typeof(IntroductionLetterRequestRes), ErrorMessageResourceName = "LetterAuthorityRequired")]
        public int LetterAuthorityCode { get; set; }
        [Display(ResourceType = typeof(IntroductionLetterRequestRes), Name = "AuthorityNameLabel")]
        [Required(ErrorMessageResourceType = typeof(IntroductionLetterRequestRes), ErrorMessageResourceName = "AuthorityNameRequired")]
        public string LetterAuthorityName { get; set; }
        [Display(ResourceType = typeof(IntroductionLetterRequestRes), Name = "AuthorityArabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(IntroductionLetterRequestRes), ErrorMessageResourceName = "AuthorityArabic_NameRequired")]
        public string LetterAuthorityArabic_Name{ get; set; }
        /// <summary>
        /// Optional nationality, stored as a byte, so it ranges from 0 to 255 when set.
        /// </summary>
        [Display(ResourceType = typeof(IntroductionLetterRequestRes), Name = "NationalityLabel")]
        public byte? NationalityCode { get; set; }
        [Display(ResourceType = typeof(IntroductionLetterRequestRes), Name = "LetterAuthenticationLabel")]
        public int? LetterAuthenticationCode { get; set; }
        /// <summary>
        /// Navigations to the letter type, authority and authentication lookups and to the master
        /// request; each one may be null.
        /// </summary>
        public virtual letterTypeModel letterTypeCodeNavigation { get; set; }
        public virtual LetterAuthorityModel AuthorityCodeNavigation { get; set; }
        public virtual LetterAuthenticationModel AuthenticationCodeNavigation { get; set; }
        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }

        /// <summary>
        /// Reads Name from AuthenticationCodeNavigation, so it returns empty text, not null,
        /// whenever the navigation is null, even if LetterAuthenticationCode holds a value.
        /// </summary>
        public string AuthenticationName
        {
            get
            {
                if (AuthenticationCodeNavigation != null)
                {
                    return AuthenticationCodeNavigation.Name;
                }
                // Returns an empty string instead of null, so display code can use the value
                // without a null check.
                return string.Empty;
            }
        }
        /// <summary>
        /// Works like AuthenticationName but reads Arabic_Name; if the navigation exists and its
        /// Arabic_Name is null, null comes back.
        /// </summary>
        public string AuthenticationArabicName
        {
            get
            {
                if (AuthenticationCodeNavigation != null)
                {
                    return AuthenticationCodeNavigation.Arabic_Name;
                }
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// Grid columns hold names only, and AuthorityName sits beside LetterAuthorityName as a
    /// separate column.
    /// </summary>
    public class IntroductionletterRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
        public string LetterTypeName { get; set; }
        public string LetterAuthorityName { get; set; }
        public string AuthorityName { get; set; }
        public string AuthenticationName { get; set; }
    }
}
