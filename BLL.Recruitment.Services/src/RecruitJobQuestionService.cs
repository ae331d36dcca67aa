/*
 * Manages the questions attached to a recruitment job: listing, bulk adding, counting, checking
 * for answers, loading each question type's template, and reading or updating single questions.
 * Reads go to the repository. AddRange, Remove and UpdateQuestionAnswer each make their repository
 * change and then one Commit, whose result becomes OperationResult. The parameterless constructor
 * shares one context between the unit of work and the repository.
 */
using Models.Base;
using Models.Recruitment;
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class RecruitJobQuestionService : IRecruitJobQuestionService
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IRecruitJobQuestionRepository _repository;

        /// <summary>
        /// Set only by AddRange, Remove and UpdateQuestionAnswer, always from the Commit that
        /// follows each repository call.
        /// </summary>
        public int OperationResult { get; set; }
        /// <summary>
        /// The unit of work and the repository share one RecruitmentEntities instance.
        /// </summary>
        public RecruitJobQuestionService()
            : this(new RecruitmentEntities(""))
        { }

        /// <summary>
        /// Takes one context so the chained call can pass the same instance to both the unit of
        /// work and the repository.
        /// </summary>
        private RecruitJobQuestionService(RecruitmentEntities context)
            : this(new RecruitmentUoW(context), new RecruitJobQuestionRepository(context))
        { }

        public RecruitJobQuestionService(IRecruitmentUoW unitOfWork, IRecruitJobQuestionRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        /// <summary>
        /// questionTypeCode is nullable and is passed through as given together with the job code.
        /// </summary>
        public IEnumerable<RecruitJobQuestionModel> GetAll(Languages languageId, int? questionTypeCode, int recruitJobCode)
        {
            return _repository.GetAll(languageId, questionTypeCode, recruitJobCode);
        }

        /// <summary>
        /// The whole list is added before a single Commit, so OperationResult reflects one commit
        /// for all items rather than one per question.
        /// </summary>
        public void AddRange(List<RecruitJobQuestionModel> lstRecruitJobQuestion)
        {
            _repository.AddRange(lstRecruitJobQuestion);
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// Same arguments as GetAll, but calls the repository's template query for the job instead.
        /// </summary>
        public IEnumerable<RecruitJobQuestionModel> GetQuestionTemplateForRecruitJob(Languages languageId, int? questionTypeCode, int recruitJobCode)
        {
            return _repository.GetQuestionTemplateForRecruitJob(languageId, questionTypeCode, recruitJobCode);
        }

        /// <summary>
        /// Gets a count from the repository for the job code without loading any question models.
        /// </summary>
        public int GetRecruitJobQuestionsCount(int recruitJobCode)
        {
            return _repository.GetRecruitJobQuestionsCount(recruitJobCode);
        }

        /// <summary>
        /// Takes the question type and the job question code, and returns the repository's
        /// answer-exists check unchanged.
        /// </summary>
        public bool CheckRecruitJobAnswerExist(int questionTypeCode, int recruitJobQuestionCode)
        {
            return _repository.CheckRecruitJobAnswerExist(questionTypeCode, recruitJobQuestionCode);
        }

        /// <summary>
        /// This and the three getters after it take the job question code, the question template
        /// code and a language, and each returns its own template model type. A caller picks the
        /// getter that matches the question's type.
        /// </summary>
        public ClosedQuestionTemplateModel GetRecruitJobClosedQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId)
        {
            return _repository.GetRecruitJobClosedQuestion(recruitJobQuestionCode, questionTemplateCode, languageId);
        }

        public RatingQuestionTemplateModel GeRatingQuestionTemplate(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId)
        {
            return _repository.GeRatingQuestionTemplate(recruitJobQuestionCode, questionTemplateCode, languageId);
        }

        public NumRangeQuestionTemplateModel GetRecruitJobNumRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId)
        {
            return _repository.GetRecruitJobNumRangeQuestion(recruitJobQuestionCode, questionTemplateCode, languageId);
        }

        public DateRangeQuestionTemplateModel GetRecruitJobDateRangeQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId)
        {
            return _repository.GetRecruitJobDateRangeQuestion(recruitJobQuestionCode, questionTemplateCode, languageId);
        }

        public MultiChoiceQuestionTemplateModel GetRecruitJobMultiChoiceQuestion(int recruitJobQuestionCode, int questionTemplateCode, Languages languageId)
        {
            return _repository.GetRecruitJobMultiChoiceQuestion(recruitJobQuestionCode, questionTemplateCode, languageId);
        }

        /// <summary>
        /// oldrecruitJobQuestionCode and isPrevious are passed to the repository, which chooses the
        /// returned question relative to that code for the given job.
        /// </summary>
        public RecruitJobQuestionModel GetRecruitJobQuestion(Languages languageId, int recruitJobCode, int oldrecruitJobQuestionCode, bool isPrevious)
        {
            return _repository.GetRecruitJobQuestion(languageId, recruitJobCode, oldrecruitJobQuestionCode, isPrevious);
        }
        /// <summary>
        /// Returns a List rather than an IEnumerable, so callers can index or count it directly.
        /// </summary>
        public List<RecruitJobQuestionModel> GetLstRecruitJobQuestion(Languages languageId, int recruitJobCode)
        {
            return _repository.GetLstRecruitJobQuestion(languageId, recruitJobCode);
        }

        public RecruitJobQuestionModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        /// <summary>
        /// Remove then Commit. OperationResult holds the Commit result.
        /// </summary>
        public void Remove(int id)
        {
            _repository.Remove(id);
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// The repository update comes first and Commit second. OperationResult holds the Commit
        /// result.
        /// </summary>
        public void UpdateQuestionAnswer(RecruitJobQuestionModel model)
        {

            _repository.UpdateQuestionAnswer(model);
            OperationResult = _unitOfWork.Commit();
        }
    }
}
