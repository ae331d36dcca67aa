/*
 * One rating step of a question template: an int rating number and an optional icon string.
 */
namespace DAL.Recruitment
{
    public partial class Rec_RatingAnswer
    {
        public int RatingAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public int RatingNumber { get; set; }
        public string RatingSymbolIcon { get; set; }

        public virtual Rec_QuestionTemplate Rec_QuestionTemplate { get; set; }
    }
}
