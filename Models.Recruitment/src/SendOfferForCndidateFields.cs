/*
 * Label-only model for an offer: job name labels use RecruitJobCandidatesRes keys and candidate
 * name labels use PersonalInterviewStagesRes keys.
 */
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.Recruitment
{
    public class SendOfferForCndidateFields
    {
        [Display(ResourceType = typeof(RecruitJobCandidatesRes), Name = "RecruitmentJobEnLabel")]

        public string RecruitmentJobNameEn { get; set; }


        [Display(ResourceType = typeof(RecruitJobCandidatesRes), Name = "RecruitmentJobArLabel")]

        public string RecruitmentJobNameAr { get; set; }

        /// <summary>
        /// These candidate labels share their keys with the other label models, so changing one
        /// resource text changes every screen that uses it.
        /// </summary>
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameLabel")]
        public string CandidateName { get; set; }


        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameArLabel")]
        public string CandidateNameAr { get; set; }
    }
}
