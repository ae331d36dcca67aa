/*
 * Holds a candidate's English and Arabic names, with both display labels read by key from
 * PersonalInterviewStagesRes.
 */
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.Recruitment
{
    public class EvaluationStatusFields
    {
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameLabel")]
        public string CandidateName { get; set; }


        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameArLabel")]
        public string CandidateNameAr { get; set; }
    }
}
