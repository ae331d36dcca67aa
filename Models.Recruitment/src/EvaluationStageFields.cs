/*
 * Label-only model for an evaluation stage. Each property gets its display name from the resource
 * class and key named in its Display attribute.
 */
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.Recruitment
{
    public  class EvaluationStageFields
    {
        /// <summary>
        /// Job labels come from RecruitJobCandidatesRes and candidate labels from
        /// PersonalInterviewStagesRes. A missing key makes the lookup fail when the label is read.
        /// </summary>
        [Display(ResourceType = typeof(RecruitJobCandidatesRes), Name = "RecruitmentJobEnLabel")]

        public  string RecruitmentJobNameEn { get; set; }


        [Display(ResourceType = typeof(RecruitJobCandidatesRes), Name = "RecruitmentJobArLabel")]

        public string RecruitmentJobNameAr { get; set; }

        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameLabel")]
        public string CandidateName { get; set; }


        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameArLabel")]
        public string CandidateNameAr { get; set; }

        [Display(ResourceType = typeof(RecruitJobCandidatesRes), Name = "DateApplyLabel")]
        public string DateApply { get; set; }
    }
}
