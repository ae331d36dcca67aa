/*
 * Label-only model for an interview stage, carrying job, candidate and stage names plus the stage
 * number and count as strings. Each property takes its display name from the resource class and
 * key in its Display attribute.
 */
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.Recruitment
{
    public  class InterviewStageFields
    {
        [Display(ResourceType = typeof(RecruitJobCandidatesRes), Name = "RecruitmentJobEnLabel")]

        public  string RecruitmentJobNameEn { get; set; }


        [Display(ResourceType = typeof(RecruitJobCandidatesRes), Name = "RecruitmentJobArLabel")]

        public string RecruitmentJobNameAr { get; set; }

        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameLabel")]
        public string CandidateName { get; set; }


        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameArLabel")]
        public string CandidateNameAr { get; set; }

        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageNameLabel")]
        public string StageName { get; set; }

        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageNameArLabel")]
        public string StageNameAr { get; set; }


        /// <summary>
        /// StageNumber and StageCount are strings, so a caller wanting to show something like stage
        /// 2 of 5 must format the numbers before setting them.
        /// </summary>
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageNumberLabel")]
        public string StageNumber { get; set; }

        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageCountLabel")]
        public string StageCount { get; set; }
    }
}
