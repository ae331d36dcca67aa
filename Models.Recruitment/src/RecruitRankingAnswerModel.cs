/*
 * Ranking answer option belonging to a recruit job question, with bilingual text, an integer
 * RankingAnswerCorrect and a virtual navigation property back to the question.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class RecruitRankingAnswerModel
    {
        public int RecruitRankingAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public string AnswerDescription { get; set; }
        public string AnswerDescription_Arabic { get; set; }
        public int RankingAnswerCorrect { get; set; }

        public virtual RecruitJobQuestionModel RecruitJobQuestionNavigation { get; set; }
    }
}
