/*
 * Collects the data for one interview stage result: job, stage and candidate names, the stage
 * detail, its attached files, the stage's evaluation parameters, and the
 * JobApplyingStageEvaluationModel entries.
 */
using System.Collections.Generic;

namespace Models.Recruitment
{
    public class InvitationResultDataDtoModel
    {
        public string JobName { get; set; }
        public string PersonalInterviewStageName { get; set; }
        public string CandidateName { get; set; }
        public JobApplyingStageDetailModel JobApplyingStageDetailDto { get; set; }
        public List<JobApplyingStageFilesModel> JobApplyingStageFilesList { get; set; }
        public List<EvaluationParameterModel> EvaluationInterviewStageList { get; set; }
        public List<JobApplyingStageEvaluationModel> JobApplyingStageEvaluationLst { get; set; }

    }
}
