/*
 * Records one foreign user's answer to one question template on one job posting. It holds the
 * answer text, an optional grade and an optional correctness flag, with references to the three
 * linked records.
 */
namespace DAL.Recruitment
{
    using System;
    
    public class Rec_RecruitJobAnswer
    {
        public int RecruitJobAnswerCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public string QuestionAnswer { get; set; }
        public Nullable<int> AnswerGrade { get; set; }
        public Nullable<bool> IsTrue { get; set; }
    
        public virtual Rec_QuestionTemplate Rec_QuestionTemplate { get; set; }
        public virtual Rec_RecruitJob Rec_RecruitJob { get; set; }
        public virtual ForeignerUser ForeignerUser { get; set; }
    }
}
