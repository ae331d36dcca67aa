/*
 * One evaluation entry within an interview stage detail, linked to its detail row as master
 * through JobApplyingStageDetailCode. It carries the parameter's name, type and maximum degree,
 * and the value given as text.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;

namespace Models.Recruitment
{
    [Table("Rec_JobApplyingStageEvaluation", Schema = "dbo")]
    [PrimaryKey("JobApplyingStageEvaluationCode")]
    [MasterTable("Rec_JobApplyingStageDetail", "dbo")]
    [MasterTableForeignKey("JobApplyingStageDetailCode")]
    public class JobApplyingStageEvaluationModel : IAuditModel
    {
        public int JobApplyingStageEvaluationCode { get; set; }
        public int JobApplyingStageDetailCode { get; set; }
        public int EvaluationInterviewStageCode { get; set; }
        public string ParameterValue { get; set; }
        public string ParameterName { get; set; }
        public byte ParameterType { get; set; }
        public int MaxValueDegree { get; set; }
        public List<EvaluationParameterChoiceModel> EvaluationParameterChoice { get; set; }

        /// <summary>
        /// Starts the choice list empty so it is not null on a new instance.
        /// </summary>
        public JobApplyingStageEvaluationModel()
        {
            EvaluationParameterChoice = new List<EvaluationParameterChoiceModel>();
        }
    }
}
