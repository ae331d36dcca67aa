/*
 * Question template that also carries one rating answer's code, number and icon.
 */
namespace Models.Recruitment
{
    public class RatingQuestionTemplateModel : QuestionTemplateModel
    {
        public int RatingAnswerCode { get; set; }
        public int RatingNumber { get; set; }
        public string RatingSymbolIcon { get; set; }
    }
}
