/*
 * Question templates by kind. Closed, numeric-range, date-range and multi-choice questions each
 * have their own Save and Get pair with a kind-specific model, while the shared Save and GetById
 * use the base QuestionTemplateModel.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface IQuestionTemplateService: IRecruitmentService<QuestionTemplateModel>
    {
        IEnumerable<QuestionTemplateModel> GetAll(Languages languageId, int? questionTypeCode);
        /// <summary>
        /// Paged listing with nullable type and menu filters plus a QuickSearchModel.
        /// </summary>
        PagingResult<QuestionTemplateModel> GetAll(Languages languageId, int? questionTypeCode, int? systemMenuCode, PagingRequest pagingRequest, QuickSearchModel search);
        void SaveClosedQuestion(ClosedQuestionTemplateModel entityModel);
        ClosedQuestionTemplateModel GetClosedQuestion(int id, Languages languageId);
        void SaveNumRangeQuestion(NumRangeQuestionTemplateModel entityModel);
        NumRangeQuestionTemplateModel GetNumRangeQuestion(int id, Languages languageId);
        void SaveDateRangeQuestion(DateRangeQuestionTemplateModel entityModel);
        DateRangeQuestionTemplateModel GetDateRangeQuestion(int id, Languages languageId);
        void SaveMultiChoiceQuestion(MultiChoiceQuestionTemplateModel entityModel);
        MultiChoiceQuestionTemplateModel GetMultiChoiceQuestion(int id, Languages languageId);
        /// <summary>
        /// questionTemplateCode is nullable, so the duplicate check can be called with or without
        /// an existing template code.
        /// </summary>
        bool IsQuestionExist(int? questionTemplateCode,int questionTypeCode, string questionDescription);
        /// <summary>
        /// Takes a string position code and returns job-question models, not templates.
        /// </summary>
        List<RecruitJobQuestionModel> GetDefaultQuestionsForJob(string positionCode);
    }
}
