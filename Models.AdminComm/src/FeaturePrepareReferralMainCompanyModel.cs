/*
 * Supplies a referral form with a chosen authority code and two lists: the location's authorities
 * and the user's own.
 */
using Models.Common;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class FeaturePrepareReferralMainCompanyModel
    {
        public int AuthorityCode { get; set; }
        public List<AuthorityModel> LocationAuthorityList { get; set; }
        public List<AuthorityModel> UserAuthorities { get; set; }
    }
}
