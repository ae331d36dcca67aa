using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    /// <summary>The personal interview stages service class.</summary>
    /// <seealso cref="BLL.Recruitment.Services.IPersonalInterviewStagesService" />
    public class PersonalInterviewStagesService : IPersonalInterviewStagesService
    {
        #region Ctor

        /// <summary>The _unit of work.</summary>
        private readonly IRecruitmentUoW _unitOfWork;
        /// <summary>The _repository.</summary>
        private readonly IPersonalInterviewStagesRepository _repository;

        #endregion Ctor

        #region 
        /// <summary>
        /// Gets or sets the operation result.
        /// </summary>
        /// <value>
        /// The operation result.
        /// </value>
        public int OperationResult { get; set; }
        #endregion

        #region Ctor
        /// <summary>Initializes a new instance of the <see cref="PersonalInterviewStagesService" /> class.</summary>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="repository">The repository.</param>
        public PersonalInterviewStagesService(IRecruitmentUoW unitOfWork, IPersonalInterviewStagesRepository repository)
        {
            // The service is built with its unit of work and repository. Every commit below goes
            // through this unit of work.
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }

        #endregion Ctor
        #region Implemented Interface Members

        /// <summary>
        /// Gets the interview stages applied to a recruit job.
        /// </summary>
        /// <param name="currentLanguage">The current language.</param>
        /// <param name="recruitJobCode">The recruit job code.</param>
        /// <returns></returns>
        public IEnumerable<PersonalInterviewStagesModel> GetJobApplyStages(Languages currentLanguage, int recruitJobCode)
        {
            return _repository.GetJobApplyStages(currentLanguage, recruitJobCode);
        }

        /// <summary>
        /// Gets the name of the personal interview stage.
        /// </summary>
        /// <param name="personalInterviewStageCode">The personal interview stage code.</param>
        /// <param name="currentLanguage">The current language.</param>
        /// <returns></returns>
        public string GetPersonalInterviewStageName(int personalInterviewStageCode, Languages currentLanguage)
        {
            return _repository.GetPersonalInterviewStageName(personalInterviewStageCode,currentLanguage);
        }
        /// <summary>
        /// Gets the by idz.
        /// </summary>
        /// <param name="evaluationInterviewStageCodes">The remove evaluation interview stage codes.</param>
        /// <returns></returns>
        public List<EvaluationInterviewStageModel> GetByIdz(List<int> evaluationInterviewStageCodes)
        {
            return _repository.GetByIdz(evaluationInterviewStageCodes);
        }

        /// <summary>
        /// Gets the evaluation interview stage id.
        /// </summary>
        /// <param name="evaluationInterviewStageCode">The evaluation interview stage code.</param>
        /// <returns></returns>
        public EvaluationInterviewStageModel GetEvaluationInterviewStageId(int evaluationInterviewStageCode)
        {
            return _repository.GetEvaluationInterviewStageId(evaluationInterviewStageCode);
        }

        /// <summary>
        /// Removes the evaluation interview stage.
        /// </summary>
        /// <param name="evaluationInterviewStageCode">The evaluation interview stage code.</param>
        public void RemoveEvaluationInterviewStage(int evaluationInterviewStageCode)
        {
           // The removal is staged by the repository and persisted by the commit that follows.
           _repository.RemoveEvaluationInterviewStage(evaluationInterviewStageCode);
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// Gets the evaluation interview stage.
        /// </summary>
        /// <param name="languageId">The language identifier.</param>
        /// <param name="parameterTypeCode">The parameter type code.</param>
        /// <param name="personalInterviewStageCode">The personal interview stage code.</param>
        /// <returns></returns>
        public List<EvaluationParameterModel> GetEvaluationInterviewStage(Languages languageId, int? parameterTypeCode, int personalInterviewStageCode)
        {
            // parameterTypeCode may be null, and it is passed through to the repository as null.
            return _repository.GetEvaluationInterviewStage(languageId, parameterTypeCode, personalInterviewStageCode);
        }

        /// <summary>
        /// Adds the LST evaluation interview.
        /// </summary>
        /// <param name="lstEvaluationInterviewStage">The LST evaluation interview stage.</param>
        public void AddLstEvaluationInterview(List<EvaluationInterviewStageModel> lstEvaluationInterviewStage, out List<int> evaluationInterviewStageCodes)
        {
            OperationResult = _repository.AddLstEvaluationInterview(lstEvaluationInterviewStage, out evaluationInterviewStageCodes);
        }

        /// <summary>Gets the by identifier.</summary>
        /// <param name="id">The identifier.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns>
        /// PersonalInterviewStagesModel.
        /// </returns>
        public PersonalInterviewStagesModel GetById(int id, Languages languageId)
        {
            return _repository.GetById(id, languageId);
        }

        /// <summary>Gets all.</summary>
        /// <param name="languageId">The language identifier.</param>
        /// <returns>
        /// IEnumerable{``0}.
        /// </returns>
        public IEnumerable<PersonalInterviewStagesModel> GetAll(Languages languageId)
        {
            return _repository.GetAll(languageId);
        }

        /// <summary>Gets all.</summary>
        /// <param name="languageId">The language identifier.</param>
        /// <param name="pagingRequest">The paging request.</param>
        /// <returns>
        /// PagingResult{``0}.
        /// </returns>
        public PagingResult<PersonalInterviewStagesModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            return _repository.GetAll(languageId, pagingRequest);
        }

        /// <summary>
        /// Gets all.
        /// </summary>
        /// <param name="languageId">The language identifier.</param>
        /// <param name="pagingRequest">The paging request.</param>
        /// <param name="search">The search.</param>
        /// <returns></returns>
        public PagingResult<PersonalInterviewStagesModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel search)
        {
            return _repository.GetAll(languageId, pagingRequest, search);
        }

        /// <summary>Saves the specified entity model.</summary>
        /// <param name="entityModel">The personal interview stages model.</param>
        public void Save(PersonalInterviewStagesModel entityModel)
        {
            // A stage code means the stage is edited and committed. No code means it is added
            // through AddWithIdentity.
            if (entityModel.PersonalInterviewStageCode.HasValue)
            {
                _repository.Edit(entityModel);
                OperationResult = _unitOfWork.Commit();
            }
            else
            {
                OperationResult = _repository.AddWithIdentity(entityModel);
            }
        }

        /// <summary>Removes the specified identifier.</summary>
        /// <param name="id">The identifier.</param>
        public void Remove(int id)
        {
            // A stage still used by a recruit job is not removed. OperationResult is set to -1 so
            // callers can tell this refusal apart from a commit result.
            if (_repository.IsInterviewStageExistinRecruitJobs(id))
            {
                OperationResult = -1;
            }
            else
            {
                _repository.Remove(id);
                OperationResult = _unitOfWork.Commit();
            }
        }
        #endregion Implemented Interface Members
    }
}
