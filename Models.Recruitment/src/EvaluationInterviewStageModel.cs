/*
 * Row model linking one evaluation parameter to one personal interview stage; only the row's own
 * code is nullable, while both linked codes are plain integers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Recruitment.Resources;

namespace Models.Recruitment
{
    [Table("Rec_EvaluationInterviewStage", Schema = "dbo")]
    [PrimaryKey("EvaluationInterviewStageCode")]
    public class EvaluationInterviewStageModel : IAuditModel
    {
        public Nullable<int> EvaluationInterviewStageCode { get; set; }
        public int PersonalInterviewStageCode { get; set; }
        public int EvaluationParameterCode { get; set; }

    }
}
