/*
 * Label-only model for interview schedule text. Job name labels come from RecruitJobCandidatesRes,
 * and candidate and stage name labels come from PersonalInterviewStagesRes, each by the key in its
 * Display attribute.
 */
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.Recruitment
{
    public  class InterviewScheduleFields
    {
        [Display(ResourceType = typeof(RecruitJobCandidatesRes), Name = "RecruitmentJobEnLabel")]

        public  string RecruitmentJobNameEn { get; set; }


        [Display(ResourceType = typeof(RecruitJobCandidatesRes), Name = "RecruitmentJobArLabel")]

        public string RecruitmentJobNameAr { get; set; }

        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameLabel")]
        public string CandidateName { get; set; }


        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameArLabel")]
        public string CandidateNameAr { get; set; }

        /// <summary>
        /// Stage name labels use separate English and Arabic keys, so both keys must exist in
        /// PersonalInterviewStagesRes for the labels to resolve.
        /// </summary>
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageNameLabel")]
        public string StageName { get; set; }

        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageNameArLabel")]
        public string StageNameAr { get; set; }
    }
}
