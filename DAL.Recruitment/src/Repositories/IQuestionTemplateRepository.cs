/*
 * Repository for question templates, with separate add, get and edit members for closed,
 * numeric-range, date-range and multi-choice questions. Listings can be filtered by an optional
 * question type, and the paged listing also takes an optional menu code and quick search. Removal
 * is checked first through an int result, and default questions can be built for a position code.
 */
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;
using DALTATOArchitectureBase.Paging;

namespace DAL.Recruitment.Repositories
{
    public interface IQuestionTemplateRepository : IRecruitmentRepository<QuestionTemplateModel>
    {
        IEnumerable<QuestionTemplateModel> GetAll(Languages languageId, int? questionTypeCode);
        /// <summary>
        /// Paged listing in which both the question type code and the system menu code are
        /// nullable.
        /// </summary>
        PagingResult<QuestionTemplateModel> GetAll(Languages languageId, int? questionTypeCode, int? systemMenuCode, PagingRequest pagingRequest, QuickSearchModel search);
        /// <summary>
        /// Returns an int rather than a bool, so callers receive a numeric result code.
        /// </summary>
        int CanRemoveQuestionTemplate(int id);
        ClosedQuestionTemplateModel GetClosedQuestion(int id, Languages languageId);
        int AddClosedQuestion(ClosedQuestionTemplateModel entityModel);
        void EditClosedQuestion(ClosedQuestionTemplateModel entityModel);

        int AddNumRangeQuestion(NumRangeQuestionTemplateModel entityModel);
        NumRangeQuestionTemplateModel GetNumRangeQuestion(int id, Languages languageId);
        void EditNumRangeQuestion(NumRangeQuestionTemplateModel entityModel);

        int AddDateRangeQuestion(DateRangeQuestionTemplateModel entityModel);
        DateRangeQuestionTemplateModel GetDateRangeQuestion(int id, Languages languageId);
        void EditDateRangeQuestion(DateRangeQuestionTemplateModel entityModel);

        int AddMultiChoiceQuestion(MultiChoiceQuestionTemplateModel entityModel);
        MultiChoiceQuestionTemplateModel GetMultiChoiceQuestion(int id, Languages languageId);
        void EditMultiChoiceQuestion(MultiChoiceQuestionTemplateModel entityModel);
        /// <summary>
        /// The duplicate check takes a nullable template code together with the question type and
        /// description.
        /// </summary>
        bool IsQuestionExist(int? questionTemplateCode, int questionTypeCode,string questionDescription);
        /// <summary>
        /// Takes a string position code and returns recruit-job question models rather than
        /// template models.
        /// </summary>
        List<RecruitJobQuestionModel>  GetDefaultQuestionsForJob(string positionCode);
        int AddWithIdentity(QuestionTemplateModel entity);
    }
}
