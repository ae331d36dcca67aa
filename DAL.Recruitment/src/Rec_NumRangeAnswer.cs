/*
 * One numeric range answer for a question template. Either bound can be left unset, and nothing
 * here checks FromNumber against ToNumber.
 */
using System;

namespace DAL.Recruitment
{
    public partial class Rec_NumRangeAnswer
    {
        public int NumRangeAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public Nullable<int> FromNumber { get; set; }
        public Nullable<int> ToNumber { get; set; }
        
        public virtual Rec_QuestionTemplate Rec_QuestionTemplate { get; set; }
    }
}
