/*
 * Repository for candidates' answers to recruit-job questions. Correctness checks are split by
 * question type: multi-choice, closed, numeric range, date range, rating and ranking. Each check
 * takes the question template, the answer value and the recruit job. Other members list answers
 * per user and job and evaluate killer questions for a candidate.
 */
using Models.Base;
using Models.Recruitment;
using System;
using System.Collections.Generic;

namespace DAL.Recruitment.Repositories
{
    public interface IJobQuestionAnswerRepository : IRecruitmentRepository<JobQuestionAnswerModel>
    {
        bool IsMultiChoiceAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode);
        bool IsClosedAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode);
        bool IsNumRangeAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode);
        /// <summary>
        /// The date-range check is the only single-answer check that takes a DateTime instead of an
        /// int.
        /// </summary>
        bool IsDateRangeAnswerCorrect(int questionTemplateCode, DateTime questionAnswer, int recruitJobCode);
        List<JobQuestionAnswerModel> GetLstRecruitJobAnswer(int foreignerUserCode, int recruitJobCode);
        JobQuestionAnswerModel GetRecruitJobAnswer(int foreignerUserCode, int questionTemplateCode, int recruitJobCode);
        List<JobQuestionAnswerModel> GetRecruitJobAnswersForUser(int recruitJobCode, int userCode);

        bool IsKillerQuestionAnswerCorrect(int recruitJobCode, int foreignerUserCode);
        /// <summary>
        /// Returns a byte status for killer answers, alongside the bool check in the previous
        /// member.
        /// </summary>
        byte KillerAnswerStatus(int recruitJobCode, int foreignerUserCode);
        bool IsRatingAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode);
        /// <summary>
        /// Ranking answers arrive as an ordered list of ints rather than a single value.
        /// </summary>
        bool IsRankingAnswerCorrect(int questionTemplateCode, List<int> questionAnswer, int recruitJobCode);
    }
}
