/*
 * Declares localized labels, all from UserAuthoritiesRes, for a user-authority listing. The user
 * and authority names each come in two variants, under the En and Ar labels. EndDate is held as
 * text, so it arrives already formatted.
 */
using Models.AdminComm.Resources;
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    public class SecurityUserAuthorityFields
    {
        [Display(ResourceType = typeof(UserAuthoritiesRes), Name = "SecurityUserEnLabel")]
        public string SecurityUserName { get; set; }

        [Display(ResourceType = typeof(UserAuthoritiesRes), Name = "SecurityUserArLabel")]
        public string SecurityUserNameAr { get; set; }

        [Display(ResourceType = typeof(UserAuthoritiesRes), Name = "AuthorityEnLabel")]
        public string AuthorityName { get; set; }

        [Display(ResourceType = typeof(UserAuthoritiesRes), Name = "AuthorityArLabel")]
        public string AuthorityNameAr { get; set; }

        [Display(ResourceType = typeof(UserAuthoritiesRes), Name = "EndDateUserAuthorityLabel")]
        public string EndDate { get; set; }
    }
}
