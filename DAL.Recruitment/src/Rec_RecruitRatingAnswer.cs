/*
 * One rating option for a job question, pairing an integer RatingNumber with a string for its
 * symbol icon.
 */
namespace DAL.Recruitment
{
    public class Rec_RecruitRatingAnswer
    {
        public int RecruitRatingAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public int RatingNumber { get; set; }
        public string RatingSymbolIcon { get; set; }
    
        public virtual Rec_RecruitJobQuestion Rec_RecruitJobQuestion { get; set; }
    }
}
