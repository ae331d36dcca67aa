/*
 * A numeric range for a job question's answer. Both bounds are nullable, so either end can stay
 * open.
 */
namespace DAL.Recruitment
{
    using System;
    
    public class Rec_RecruitNumRangeAnswer
    {
        public int RecruitNumRangeAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public Nullable<int> FromNumber { get; set; }
        public Nullable<int> ToNumber { get; set; }
    
        public virtual Rec_RecruitJobQuestion Rec_RecruitJobQuestion { get; set; }
    }
}
