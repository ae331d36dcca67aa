/*
 * One ranking option of a question template, with English and Arabic text. RankingAnswerCorrect is
 * a non-nullable int, so an option with no value set reads 0.
 */
namespace DAL.Recruitment
{
    public partial class Rec_RankingAnswer
    {
        public int RankingAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public string AnswerDescription { get; set; }
        public string AnswerDescription_Arabic { get; set; }
        public int RankingAnswerCorrect { get; set; }
    
        public virtual Rec_QuestionTemplate Rec_QuestionTemplate { get; set; }
    }
}
