/*
 * Links a ForeignerUserCode, a recruit job and a personal interview stage at an ordered
 * StepNumber, mapped to table Rec_ForeignerJobStages with ForeignerJobStageCod as key. Besides the
 * stored codes it carries virtual navigation properties to the user, stage and job, plus selection
 * flags and names for display.
 */
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_ForeignerJobStages", Schema = "dbo")]
    [PrimaryKey("ForeignerJobStageCod")]
    public class ForeignerJobStagesModel : Models.Base.IAuditModel
    {
        public int ForeignerJobStageCod { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public int PersonalInterviewStageCode { get; set; }
        public int StepNumber { get; set; }
        /// <summary>
        /// Responsible users appear twice: as one string here and as an integer list in
        /// UserCodeResponsibleList. Nothing in this class converts between the two.
        /// </summary>
        public string UserCodeResponsibleInterview { get; set; }
        public virtual ForeignerUserModel ForeignerUser { get; set; }
        public virtual PersonalInterviewStagesModel Rec_PersonalInterviewStages { get; set; }
        public virtual RecruitJobModel Rec_RecruitJob { get; set; }
        public bool IsSelected { get; set; }
        public bool CantChange { get; set; }
        public string PersonalInterviewStageName { get; set; }
        public List<int> UserCodeResponsibleList { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
    }
}
