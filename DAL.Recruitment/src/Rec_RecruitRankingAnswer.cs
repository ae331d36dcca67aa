/*
 * One item of a job question's ranking answers, with a description, an Arabic description and an
 * integer RankingAnswerCorrect.
 */
namespace DAL.Recruitment
{
    public class Rec_RecruitRankingAnswer
    {
        public int RecruitRankingAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public string AnswerDescription { get; set; }
        public string AnswerDescription_Arabic { get; set; }
        public int RankingAnswerCorrect { get; set; }
    
        public virtual Rec_RecruitJobQuestion Rec_RecruitJobQuestion { get; set; }
    }
}
