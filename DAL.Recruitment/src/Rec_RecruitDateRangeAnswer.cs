/*
 * Stores a date range for one recruit job question. Both dates are required, and nothing here
 * checks that FromDate comes before ToDate.
 */
using System;

namespace DAL.Recruitment
{
    public partial class Rec_RecruitDateRangeAnswer
    {
        public int RecruitDateRangeAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public System.DateTime FromDate { get; set; }
        public System.DateTime ToDate { get; set; }
        
        public virtual Rec_RecruitJobQuestion Rec_RecruitJobQuestion { get; set; }
    }
}
