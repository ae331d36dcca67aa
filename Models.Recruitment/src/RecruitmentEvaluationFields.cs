/*
 * Two display field sets whose properties carry localized labels from resource classes. The first
 * describes a candidate's place in the interview stages. The second adds a stage's invitation
 * date, times and notes. Every value, including dates, times, stage number and stage count, is a
 * plain string, so any formatting must happen before the values are set.
 */
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class RecruitmentEvaluationFields
    {
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameLabel")]
        public string CandidateName { get; set; }
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameArLabel")]
        public string CandidateNameAr { get; set; }

        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageNameLabel")]
        public string StageName { get; set; }
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageNameArLabel")]
        public string StageNameAr { get; set; }
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageNumberLabel")]
        public string StageNumber { get; set; }

        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageCountLabel")]
        public string StageCount { get; set; }
    }

    /// <summary>
    /// Repeats the six properties of RecruitmentEvaluationFields instead of inheriting them, so a
    /// label change must be made in both classes.
    /// </summary>
    public class jobApplyStepsFields
    {
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameLabel")]
        public string CandidateName { get; set; }
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameArLabel")]
        public string CandidateNameAr { get; set; }

        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageNameLabel")]
        public string StageName { get; set; }
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageNameArLabel")]
        public string StageNameAr { get; set; }
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageNumberLabel")]
        public string StageNumber { get; set; }

        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "StageCountLabel")]
        public string StageCount { get; set; }


        /// <summary>
        /// From here on, labels come from CandidateApplyingStagesRes, while the fields above use
        /// PersonalInterviewStagesRes.
        /// </summary>
        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "InvitationDateLabel")]
        public string InvitationDate { get; set; }

        /// <summary>
        /// This is the only validation rule in the file: a null or empty Hijri invitation date
        /// fails with the InvitationDateHijriRequired message, while the other invitation date has
        /// no such rule.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(CandidateApplyingStagesRes), ErrorMessageResourceName = "InvitationDateHijriRequired")]
        public string InvitationDateHijri { get; set; }

        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "FromTimeLabel")]
        public string FromTime { get; set; }

        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "ToTimeLabel")]
        public string ToTime { get; set; }



        [Display(ResourceType = typeof(CandidateApplyingStagesRes), Name = "NotesLabel")]
        public string Notes { get; set; }
    }
}
