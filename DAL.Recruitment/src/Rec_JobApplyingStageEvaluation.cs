/*
 * Stores one evaluation value for one stage detail; ParameterValue is a nullable string, so
 * numeric or choice values are kept as text.
 */
namespace DAL.Recruitment
{
    public partial class Rec_JobApplyingStageEvaluation
    {
        public int JobApplyingStageEvaluationCode { get; set; }
        public int EvaluationInterviewStageCode { get; set; }
        public string ParameterValue { get; set; }
        public int JobApplyingStageDetailCode { get; set; }
        
        public virtual Rec_EvaluationInterviewStage Rec_EvaluationInterviewStage { get; set; }
        public virtual Rec_JobApplyingStageDetail Rec_JobApplyingStageDetail { get; set; }
    }
}
