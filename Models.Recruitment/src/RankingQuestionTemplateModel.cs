/*
 * Ranking question template that extends QuestionTemplateModel with its answer options.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.Recruitment
{
    public class RankingQuestionTemplateModel : QuestionTemplateModel
    {
        public List<RankingAnswerModel> RankingAnswers { get; set; }

        /// <summary>
        /// Starts with an empty answer list, so answers can be added without a null check.
        /// </summary>
        public RankingQuestionTemplateModel()
        {
            RankingAnswers = new List<RankingAnswerModel>();
        }
    }

    
}
