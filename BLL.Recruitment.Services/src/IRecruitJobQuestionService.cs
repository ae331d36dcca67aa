/*
 * Questions attached to a recruitment job, built from question templates. It adds batch insert,
 * per-job counts and lists, navigation between questions and kind-specific question models for
 * each job question.
 */
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;
namespace BLL.Recruitment.Services
{
    public interface IRecruitJobQuestionService : IRecruitmentService<RecruitJobQuestionModel>
    {
        IEnumerable<RecruitJobQuestionModel> GetAll(Languages languageId, int? questionTypeCode, int recruitJobCode);
        /// <summary>
        /// Inserts a list of job questions in one call.
        /// </summary>
        void AddRange(List<RecruitJobQuestionModel> lstRecruitJobQuestion);
        IEnumerable<RecruitJobQuestionModel> GetQuestionTemplateForRecruitJob(Languages languageId, int? questionTypeCode, int recruitJobCode);
        int GetRecruitJobQuestionsCount(int recruitJobCode);
        /// <summary>
        /// Takes the current question code and the isPrevious flag to pick another question of the
        /// same job.
        /// </summary>
        RecruitJobQuestionModel GetRecruitJobQuestion(Languages languageId,int recruitJobCode,int oldrecruitJobQuestionCode,bool isPrevious);
        List<RecruitJobQuestionModel> GetLstRecruitJobQuestion(Languages languageId, int recruitJobCode);
        /// <summary>
        /// Takes both the question type code and the job-question code to check for an existing
        /// answer.
        /// </summary>
        bool CheckRecruitJobAnswerExist(int questionTypeCode, int recruitJobQuestionCode);
        /// <summary>
        /// Each kind-specific getter here needs both the job-question code and the template code,
        /// plus the language.
        /// </summary>
        ClosedQuestionTemplateModel GetRecruitJobClosedQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId);
        NumRangeQuestionTemplateModel GetRecruitJobNumRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId);
        DateRangeQuestionTemplateModel GetRecruitJobDateRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId);
        MultiChoiceQuestionTemplateModel GetRecruitJobMultiChoiceQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId);
        void UpdateQuestionAnswer(RecruitJobQuestionModel model);
        RatingQuestionTemplateModel GeRatingQuestionTemplate(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId);
    }
}
