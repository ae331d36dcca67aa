/*
 * Display field set holding a candidate's English and Arabic names, labelled from
 * PersonalInterviewStagesRes, and a password as a plain string, labelled from CommonRes; it has no
 * validation rules.
 */
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class ResetPasswordFields
    {
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameLabel")]
        public string CandidateName { get; set; }
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "CandidateNameArLabel")]
        public string CandidateNameAr { get; set; }

        [Display(ResourceType = typeof(Models.Base.Resources.CommonRes), Name = "MsgPassword")]
        public string Password { get; set; }
    }
}
