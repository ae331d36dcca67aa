/*
 * Stores a closed answer value for one recruit job question as a byte, so values range from 0 to
 * 255.
 */
namespace DAL.Recruitment
{
    public partial class Rec_RecruitClosedAnswer
    {
        public int RecruitClosedAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public byte AnswerValue { get; set; }

        public virtual Rec_RecruitJobQuestion Rec_RecruitJobQuestion { get; set; }
    }
}
