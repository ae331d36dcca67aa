/*
 * Stores one date-range answer for a question template; the class does not check that FromDate
 * precedes ToDate.
 */
using System;

namespace DAL.Recruitment
{
    public class Rec_DateRangeAnswer
    {
        public int DateRangeAnswerCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public System.DateTime FromDate { get; set; }
        public System.DateTime ToDate { get; set; }
        public virtual Rec_QuestionTemplate Rec_QuestionTemplate { get; set; }
    }
}
