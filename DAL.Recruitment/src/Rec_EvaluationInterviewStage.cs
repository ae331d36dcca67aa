/*
 * Joins one evaluation parameter to one personal interview stage by their codes and holds the
 * applying-stage evaluations given under that pairing; the constructor starts that collection
 * empty, while both object references start null.
 */
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Rec_EvaluationInterviewStage
    {
        public Rec_EvaluationInterviewStage()
        {
            this.Rec_JobApplyingStageEvaluation = new HashSet<Rec_JobApplyingStageEvaluation>();
        }

        public int EvaluationInterviewStageCode { get; set; }
        public int PersonalInterviewStageCode { get; set; }
        public int EvaluationParameterCode { get; set; }
        public virtual Rec_EvaluationParameter Rec_EvaluationParameter { get; set; }
        public virtual Rec_PersonalInterviewStages Rec_PersonalInterviewStages { get; set; }
        public virtual ICollection<Rec_JobApplyingStageEvaluation> Rec_JobApplyingStageEvaluation { get; set; }
    }
}
