/*
 * Stores candidates' answers to job questions and checks them against each question template. The
 * answer type follows the question kind: int for multi-choice, closed, numeric-range and rating
 * answers, DateTime for date ranges and a list of ints for ranking. The killer-question checks and
 * the grade total work on a whole job and candidate, not on one template.
 */
using Models.Recruitment;
using System;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface IJobQuestionAnswerService: IRecruitmentService<JobQuestionAnswerModel>
    {
        bool IsMultiChoiceAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode);
        bool IsClosedAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode);
        bool IsNumRangeAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode);
        bool IsDateRangeAnswerCorrect(int questionTemplateCode, DateTime questionAnswer, int recruitJobCode);
        JobQuestionAnswerModel GetRecruitJobAnswer(int foreignerUserCode, int questionTemplateCode, int recruitJobCode);
        List<JobQuestionAnswerModel> GetLstRecruitJobAnswer(int foreignerUserCode, int recruitJobCode);
        int GetRecruitJobAnswersTotalGradeForUser(int recruitJobCode, int userCode);
        bool IsKillerQuestionAnswerCorrect(int recruitJobCode, int foreignerUserCode);
        /// <summary>
        /// Returns a byte status, while IsKillerQuestionAnswerCorrect for the same job and
        /// candidate returns only a bool.
        /// </summary>
        byte KillerAnswerStatus(int recruitJobCode, int foreignerUserCode);
        bool IsRatingAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode);
        /// <summary>
        /// The ranking answer is a list of ints, so its order is part of the value passed.
        /// </summary>
        bool IsRankingAnswerCorrect(int questionTemplateCode, List<int> questionAnswer, int recruitJobCode);
    }
}
