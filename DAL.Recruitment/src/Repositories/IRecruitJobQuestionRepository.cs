/*
 * Extends the generic recruitment repository for job question models with reads, a count, an
 * existence check and one update. Separate getters return a template model per question kind
 * (closed, numeric range, date range, multiple choice and rating), each taking the same three
 * arguments, so a caller picks the getter by question type. Reads that produce models take a
 * Languages value; the count, the check and the update do not.
 */
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;

namespace DAL.Recruitment.Repositories
{
    public interface IRecruitJobQuestionRepository : IRecruitmentRepository<RecruitJobQuestionModel>
    {
        /// <summary>
        /// The question type code is int? in both of these reads, so callers may pass null; what
        /// null selects is decided by the implementation.
        /// </summary>
        IEnumerable<RecruitJobQuestionModel> GetAll(Languages languageId, int? questionTypeCode, int recruitJobCode);
        IEnumerable<RecruitJobQuestionModel> GetQuestionTemplateForRecruitJob(Languages languageId, int? questionTypeCode, int recruitJobCode);
        int GetRecruitJobQuestionsCount(int recruitJobCode);
        bool CheckRecruitJobAnswerExist(int questionTypeCode, int recruitJobQuestionCode);
        /// <summary>
        /// Returns one question chosen relative to an existing question code and a bool flag,
        /// whereas GetLstRecruitJobQuestion returns the whole list for the same job.
        /// </summary>
        RecruitJobQuestionModel GetRecruitJobQuestion(Languages languageId, int recruitJobCode, int oldrecruitJobQuestionCode, bool isPrevious);
        List<RecruitJobQuestionModel> GetLstRecruitJobQuestion(Languages languageId, int recruitJobCode);
        ClosedQuestionTemplateModel GetRecruitJobClosedQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId);
        NumRangeQuestionTemplateModel GetRecruitJobNumRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId);
        DateRangeQuestionTemplateModel GetRecruitJobDateRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId);
        MultiChoiceQuestionTemplateModel GetRecruitJobMultiChoiceQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId);
        void UpdateQuestionAnswer(RecruitJobQuestionModel model);
        RatingQuestionTemplateModel GeRatingQuestionTemplate(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId);
    }
}
