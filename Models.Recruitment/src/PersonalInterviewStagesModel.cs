/*
 * Maps one row of dbo.Rec_PersonalInterviewStages: an interview stage with English and Arabic
 * names, a subject and body, and flags for invitation and candidate opinion. Labels and errors
 * come from PersonalInterviewStagesRes, and like the other reference models it derives from Audit
 * and implements IAuditModel.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_PersonalInterviewStages", Schema = "dbo")]
    [PrimaryKey("PersonalInterviewStageCode")]
    public class PersonalInterviewStagesModel : Audit, IAuditModel
    {
        public int? PersonalInterviewStageCode { get; set; }
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(PersonalInterviewStagesRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(PersonalInterviewStagesRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }
        /// <summary>
        /// The Arabic name is capped at 100 characters while the English name allows 150, so the
        /// same 120-character text passes in one and fails in the other.
        /// </summary>
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(PersonalInterviewStagesRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(PersonalInterviewStagesRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "SubjectLabel")]
        [Required(ErrorMessageResourceType = typeof(PersonalInterviewStagesRes), ErrorMessageResourceName = "SubjectRequired")]
        [MaxLength(100, ErrorMessageResourceType = typeof(PersonalInterviewStagesRes), ErrorMessageResourceName = "SubjectExceededMaxLength")]
        public string Subject { get; set; }
        /// <summary>
        /// Body has no length cap, only Required, so any non-blank text passes.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(PersonalInterviewStagesRes), ErrorMessageResourceName = "BodyRequired")]
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "BodyLabel")]
        public string Body { get; set; }
        /// <summary>
        /// These flags carry only labels; JobApplyingStagesModel has a matching
        /// NeedCandidateOpinion field.
        /// </summary>
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "NeedInvatitionLabel")]
        public bool NeedInvatition { get; set; }
        [Display(ResourceType = typeof(PersonalInterviewStagesRes), Name = "NeedCandidateOpinion")]
        public bool NeedCandidateOpinion { get; set; }
        public int JobApplyingStageCode { get; set; }
    }

}
