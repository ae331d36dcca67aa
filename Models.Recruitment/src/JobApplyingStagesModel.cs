/*
 * Maps one row of dbo.Rec_JobApplyingStages, tying RecruitJobCode, ForeignerUserCode and
 * PersonalInterviewStageCode together with invitation and manager flags, a test result, the
 * candidate's opinion and a list of detail rows. No property carries a validation attribute.
 */
using Models.Base;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    [Table("Rec_JobApplyingStages", Schema = "dbo")]
    [PrimaryKey("JobApplyingStageCode")]
    public class JobApplyingStagesModel : IAuditModel
    {
        public int? JobApplyingStageCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public int PersonalInterviewStageCode { get; set; }
        public bool SendInvetation { get; set; }
        public string CandidateOpinion { get; set; }
        public byte? TestResult { get; set; }
        public bool SendToManger { get; set; }
        public List<JobApplyingStageDetailModel> JobApplyingStageDetails { get; set; }
        public string PersonalInterviewStageName { get; set; }
        public bool NeedCandidateOpinion { get; set; }
        public string CandidateNmae { get; set; }
        public string RecruitJobName { get; set; }
        /// <summary>
        /// Starts the detail list empty rather than null.
        /// </summary>
        public JobApplyingStagesModel()
        {
            JobApplyingStageDetails = new List<JobApplyingStageDetailModel>();
        }
    }
}
