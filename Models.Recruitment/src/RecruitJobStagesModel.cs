/*
 * Maps an interview stage assigned to a recruit job to Rec_RecruitJobStages under Rec_RecruitJob.
 * It has a step number for the stage's place and the responsible users, held both as a string and
 * as an integer list.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_RecruitJobStages", Schema = "dbo")]
    [PrimaryKey("RecruitJobStageCode")]
    [MasterTable("Rec_RecruitJob", "dbo")]
    [MasterTableForeignKey("RecruitJobCode")]
    public class RecruitJobStagesModel : IAuditModel
    {
        public int? RecruitJobStageCode { get; set; }

        [Display(ResourceType = typeof(RecruitJobRes), Name = "RecruitJobLabel")]
        public int RecruitJobCode { get; set; }

        [Display(ResourceType = typeof(RecruitJobRes), Name = "PersonalInterviewStageslabel")]
        public int PersonalInterviewStageCode { get; set; }
        public int StepNumber { get; set; }
        public string UserCodeResponsibleInterview { get; set; }
        public List<PersonalInterviewStagesModel> PersonalInterviewStages { get; set; }
        public bool IsSelected { get; set; }
        public string PersonalInterviewStageName { get; set; }
        public List<int> UserCodeResponsibleList { get; set; }
        /// <summary>
        /// Only PersonalInterviewStages is created here; UserCodeResponsibleList starts null and
        /// must be created before anything is added to it.
        /// </summary>
        public RecruitJobStagesModel()
        {
            PersonalInterviewStages = new List<PersonalInterviewStagesModel>();
        }

    }
}
