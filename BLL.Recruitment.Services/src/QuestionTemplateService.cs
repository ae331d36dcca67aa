/*
 * Manages question templates by language and by type: generic, closed, numeric range, date range
 * and multiple choice. Each kind has its own get and save pair on the repository. Every save uses
 * the same split: a template with a code is edited and committed through the unit of work, and one
 * without is added through a repository Add method. Outcomes, including refusals, land in
 * OperationResult. Removal is gated by a repository check, and multiple choice saves by a check on
 * the answers.
 */
using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Recruitment.Services
{
    public class QuestionTemplateService : IQuestionTemplateService
    {
        private readonly IRecruitmentUoW _unitOfWork;
        private readonly IQuestionTemplateRepository _repository;
        /// <summary>
        /// Overwritten by every save and by Remove. It also carries refusal values: -1 from
        /// SaveMultiChoiceQuestion, and any non-1 result of the removal check.
        /// </summary>
        public int OperationResult { get; set; }
        public QuestionTemplateService(IRecruitmentUoW unitOfWork, IQuestionTemplateRepository repository)
        {
            _unitOfWork = unitOfWork;
            _repository = repository;
        }

        public QuestionTemplateModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        public IEnumerable<QuestionTemplateModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }
        public PagingResult<QuestionTemplateModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return _repository.GetAll(languageId, pagingRequest);
        }

        /// <summary>
        /// A QuestionTemplateCode with a value edits and commits. A null code adds through
        /// AddWithIdentity, whose result is stored without a Commit here.
        /// </summary>
        public void Save(QuestionTemplateModel entity)
        {
            if (entity.QuestionTemplateCode.HasValue)
            {
                _repository.Edit(entity);
                OperationResult = _unitOfWork.Commit();
            }
            else
                OperationResult = _repository.AddWithIdentity(entity);
        }
        /// <summary>
        /// CanRemoveQuestionTemplate gates deletion. Only a result of exactly 1 leads to Remove and
        /// Commit, whose result then replaces it. Any other value, such as 0 or 2, stays in
        /// OperationResult and nothing is removed.
        /// </summary>
        public void Remove(int id)
        {
            OperationResult = _repository.CanRemoveQuestionTemplate(id);
            if (OperationResult == 1)
            {
                _repository.Remove(id);
                OperationResult = _unitOfWork.Commit();
            }
        }

        public IEnumerable<QuestionTemplateModel> GetAll(Languages languageId, int? questionTypeCode)
        {
            return _repository.GetAll(languageId, questionTypeCode);
        }

        /// <summary>
        /// The nullable question type and system menu codes go with paging and quick search into
        /// one repository query. Null handling for those codes is left to the repository.
        /// </summary>
        public PagingResult<QuestionTemplateModel> GetAll(Languages languageId, int? questionTypeCode, int? systemMenuCode, PagingRequest pagingRequest, QuickSearchModel search)
        {
            return _repository.GetAll(languageId, questionTypeCode, systemMenuCode, pagingRequest, search);
        }

        /// <summary>
        /// The closed, numeric range and date range saves share this shape. An existing code calls
        /// the type's Edit method and then Commit; a null code calls the type's Add method and
        /// keeps its return value as OperationResult.
        /// </summary>
        public void SaveClosedQuestion(ClosedQuestionTemplateModel entityModel)
        {
            if (entityModel.QuestionTemplateCode.HasValue)
            {
                _repository.EditClosedQuestion(entityModel);
                OperationResult = _unitOfWork.Commit();

            }
            else
                OperationResult = _repository.AddClosedQuestion(entityModel);
        }

        public ClosedQuestionTemplateModel GetClosedQuestion(int id, Languages languageId)
        {
            return _repository.GetClosedQuestion(id, languageId);
        }

        public void SaveNumRangeQuestion(NumRangeQuestionTemplateModel entityModel)
        {
            if (entityModel.QuestionTemplateCode.HasValue)
            {
                _repository.EditNumRangeQuestion(entityModel);
                OperationResult = _unitOfWork.Commit();

            }
            else
                OperationResult = _repository.AddNumRangeQuestion(entityModel);
        }

        public NumRangeQuestionTemplateModel GetNumRangeQuestion(int id, Languages languageId)
        {
            return _repository.GetNumRangeQuestion(id, languageId);
        }

        public void SaveDateRangeQuestion(DateRangeQuestionTemplateModel entityModel)
        {
            if (entityModel.QuestionTemplateCode.HasValue)
            {
                _repository.EditDateRangeQuestion(entityModel);
                OperationResult = _unitOfWork.Commit();

            }
            else
                OperationResult = _repository.AddDateRangeQuestion(entityModel);
        }

        public DateRangeQuestionTemplateModel GetDateRangeQuestion(int id, Languages languageId)
        {
            return _repository.GetDateRangeQuestion(id, languageId);
        }

        /// <summary>
        /// At least one answer must be flagged IsTrue. With none, or with an empty answer list,
        /// OperationResult becomes -1 and nothing is saved. A null MultiChoiceAnswers makes Any
        /// throw ArgumentNullException. Otherwise the usual edit-and-commit or add path follows.
        /// </summary>
        public void SaveMultiChoiceQuestion(MultiChoiceQuestionTemplateModel entityModel)
        {
            if (!entityModel.MultiChoiceAnswers.Any(p => p.IsTrue))
            {
                OperationResult = -1;
                return;
            }
            if (entityModel.QuestionTemplateCode.HasValue)
            {
                _repository.EditMultiChoiceQuestion(entityModel);
                OperationResult = _unitOfWork.Commit();

            }
            else
                OperationResult = _repository.AddMultiChoiceQuestion(entityModel);
        }

        public MultiChoiceQuestionTemplateModel GetMultiChoiceQuestion(int id, Languages languageId)
        {
            return _repository.GetMultiChoiceQuestion(id, languageId);
        }

        
        /// <summary>
        /// The nullable template code is passed on together with type and description. The answer
        /// comes wholly from the repository, and no state changes.
        /// </summary>
        public bool IsQuestionExist(int? questionTemplateCode, int questionTypeCode, string questionDescription)
        {
        
            return _repository.IsQuestionExist(questionTemplateCode, questionTypeCode,questionDescription);
        }
        public List<RecruitJobQuestionModel>GetDefaultQuestionsForJob (string positionCode)
        {
            return _repository.GetDefaultQuestionsForJob(positionCode);
        }
    }
}
