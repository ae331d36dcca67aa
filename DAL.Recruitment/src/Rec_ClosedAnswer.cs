/*
 * Stores one byte answer value, 0 through 255, for the question template named by
 * QuestionTemplateCode.
 */
namespace DAL.Recruitment
{
    public class Rec_ClosedAnswer
    {
        public int ClosedAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public byte AnswerValue { get; set; }
        public virtual Rec_QuestionTemplate Rec_QuestionTemplate { get; set; }
    }
}
