/*
 * Combines a candidate name and job name with lists of stage details and stage files.
 */
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace Models.Recruitment
{
    public class InterviewDetailslModel
    {
        /// <summary>
        /// Both lists start empty, so callers can add to them or iterate them without null checks.
        /// </summary>
        public InterviewDetailslModel()
        {
            JobApplyingStageDetails = new List<JobApplyingStageDetailModel>();
            JobApplyingStageFiles = new List<JobApplyingStageFilesModel>();
        }

        public string CandidateName { get; set; }
        public string JobName { get; set; }
        public List<Models.Recruitment.JobApplyingStageDetailModel> JobApplyingStageDetails { get; set; }
        public List<Models.Recruitment.JobApplyingStageFilesModel> JobApplyingStageFiles { get; set; }
    }
}
