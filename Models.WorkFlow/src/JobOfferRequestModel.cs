/*
 * Carries a job offer request for a foreign candidate, linked to a master request, a recruitment
 * job and a foreigner user both by code and by reference. The candidate's English and Arabic names
 * and phone number are validated with labels and messages borrowed from SecurityUserRes and
 * RecruitEmployeeRes. Offer detail rows sit in JobOfferDetails, which the constructor creates
 * empty.
 */
using Models.Base;
using Models.Common;
using Models.Common.Resources;
using Models.Recruitment;
using Models.Recruitment.Resources;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public sealed class JobOfferRequestModel
    {
        /// <summary>
        /// Starting with an empty list lets callers add details or iterate without a null check;
        /// the setter can still replace it with null.
        /// </summary>
        public JobOfferRequestModel()
        {
            JobOfferDetails = new List<WFJobOfferDetailModel>();
        }

        public int MasterRequestCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public int RecruitJobCode { get; set; }
        /// <summary>
        /// Nullable, so a request can exist without a job offer code.
        /// </summary>
        public int? JobOfferCode { get; set; }
        public string SectionCode { get; set; }

        public RecruitJobModel RecruitJobNavigation { get; set; }
        public ForeignerUserModel ForeignerUserNavigation { get; set; }
        public ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }


        /// <summary>
        /// Required rejects null and empty text, and MaxLength allows at most 150 characters, so a
        /// 151-character name fails with NameExceededMaxLength.
        /// </summary>
        [Display(ResourceType = typeof(SecurityUserRes), Name = nameof(SecurityUserRes.NameLabel))]
        [Required(ErrorMessageResourceType = typeof(SecurityUserRes), ErrorMessageResourceName = nameof(SecurityUserRes.NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(SecurityUserRes), ErrorMessageResourceName = nameof(SecurityUserRes.NameExceededMaxLength))]
        public string ForeignerName { get; set; }

        [Display(ResourceType = typeof(SecurityUserRes), Name = nameof(SecurityUserRes.Arabic_NameLabel))]
        [Required(ErrorMessageResourceType = typeof(SecurityUserRes), ErrorMessageResourceName = nameof(SecurityUserRes.Arabic_NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(SecurityUserRes), ErrorMessageResourceName = nameof(SecurityUserRes.Arabic_NameExceededMaxLength))]
        public string ForeignerArabic_Name { get; set; }


        /// <summary>
        /// Required but with no length limit, unlike the two names.
        /// </summary>
        [Display(ResourceType = typeof(RecruitEmployeeRes), Name = nameof(RecruitEmployeeRes.PhoneNumberLabel))]
        [Required(ErrorMessageResourceType = typeof(RecruitEmployeeRes), ErrorMessageResourceName = nameof(RecruitEmployeeRes.PhoneNumberRequired))]
        public string ForeignerPhoneNumber { get; set; }


        public List<WFJobOfferDetailModel> JobOfferDetails { get; set; }
    }
}
