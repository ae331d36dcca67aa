/*
 * Question search for one recruit job, optionally filtered by question type.
 */
using Models.Base;

namespace Models.Recruitment
{
    public class RecruitJobQuestionSearch : QuickSearchModel
    {
        public int? QuestionTypeCode { get; set; }
        public int RecruitJobCode { get; set; }

    }
}
