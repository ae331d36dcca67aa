/*
 * Rating option belonging to a recruit job question: a rating number and an icon string, with a
 * virtual navigation property to the question.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class RecruitRatingAnswerModel
    {
        public int RecruitRatingAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public int RatingNumber { get; set; }
        public string RatingSymbolIcon { get; set; }

        public virtual RecruitJobQuestionModel Rec_RecruitJobQuestion { get; set; }
    }
}
