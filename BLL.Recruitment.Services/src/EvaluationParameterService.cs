using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    /// <summary>
    /// Service for evaluation parameters. It implements both the specific interface and the
    /// quick-search interface, and validates before saving.
    /// </summary>
    public class EvaluationParameterService : IEvaluationParameterService, IRecruitmentServiceWithQuickSearch<EvaluationParameterModel>
    {
        /// <summary>
        /// Unit of work.
        /// </summary>
        private readonly IRecruitmentUoW _unitOfWork;

        /// <summary>
        /// Evaluation Parameter Repository.
        /// </summary>
        private readonly IEvaluationParameterRepository _repository;

        /// <summary>
        /// Operation result.
        /// </summary>
        /// <returns>
        /// Returns the operation result.
        /// - Greater than zero means success.
        /// - Zero means success but can not get the values after commit.
        /// - Less than zero means that the operation is failed.
        /// </returns>
        public int OperationResult { get; set; }

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        /// <param name="unitOfWork">Unit of work.</param>
        /// <param name="repository">Evaluation Parameter Repository.</param>
        public EvaluationParameterService(IRecruitmentUoW unitOfWork,
                       IEvaluationParameterRepository repository)
        {
            // This class has only the injected constructor.
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }


        /// <summary>
        /// To retrieve EvaluationParameter by its identifier (id).
        /// </summary>
        /// <param name="id">Identifier (id).</param>
        /// <param name="languageId">Language identifier.</param>
        /// <returns>Returns retrieved EvaluationParameter.</returns>
        public EvaluationParameterModel GetById(int id, Languages languageId)
        {
            return this._repository.GetById(id, languageId);
        }

        /// <summary>
        /// To retrieve EvaluationParameter.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <returns>Returns list of evaluation parameters.</returns>
        public IEnumerable<EvaluationParameterModel> GetAll(Languages languageId)
        {
            return this._repository.GetAll(languageId);
        }

        /// <summary>
        /// To retrieve EvaluationParameter with paging.
        /// </summary>
        /// <param name="pagingRequest">Paging parameters.</param>
        /// <param name="languageId">language identifier for model configuration.</param>
        /// <returns>Returns evaluation parameters with paging.</returns>
        public PagingResult<EvaluationParameterModel> GetAll(Languages languageId,
                                           PagingRequest pagingRequest)
        {
            return this._repository.GetAll(languageId, pagingRequest);
        }

        /// <summary>
        /// To retrieve paged EvaluationParameter with quick search.
        /// </summary>
        /// <param name="pagingRequest">Paging request details.</param>
        /// <param name="languageId">Language identifier.</param>
        /// <param name="search">Quick search details.</param>
        /// <returns>Returns paged evaluation parameters.</returns>
        public PagingResult<EvaluationParameterModel> GetAll(
                Languages languageId,
                PagingRequest pagingRequest,
                QuickSearchModel search)
        {
            return this._repository.GetAll(languageId, pagingRequest, search);
        }

        /// <summary>
        /// To save.
        /// </summary>
        /// <param name="entity">Evaluation parameter model.</param>
        public void Save(EvaluationParameterModel entity)
        {
            // Validation runs first, and its result becomes OperationResult, so a failed
            // validation is reported to the caller as it is.
            this.OperationResult = this._repository.ValidateModel(entity);

            // Only a positive validation result allows the save. Zero or a negative value leaves
            // the validation result in place and saves nothing.
            if (this.OperationResult > 0)
            {

                // A code value means edit and commit. A null code means add through
                // AddWithIdentity.
                if (entity.EvaluationParameterCode.HasValue)
                {

                    this._repository.Edit(entity);
                    // After an edit, the commit result replaces the validation result.
                    this.OperationResult = this._unitOfWork.Commit();

                }
                else
                {
                    // The add path takes its result from the repository without committing through
                    // the unit of work.
                    this.OperationResult = this._repository.AddWithIdentity(entity);
                }
            }
            
        }

        /// <summary>
        /// To remove EvaluationParameter by its identifier (id).
        /// </summary>
        /// <param name="id">Identifier (id).</param>
        public void Remove(int id)
        {
            // Removal is committed directly, with no usage check, unlike job types and roles.
            this._repository.Remove(id);
            this.OperationResult = this._unitOfWork.Commit();
        }

        /// <summary>
        /// To retrieve active evaluation parameters.
        /// </summary>
        /// <param name="currentLanguage">Current model language.</param>
        /// <returns>Returns active evaluation parameters.</returns>
        public List<EvaluationParameterModel> GetActiveEvaluationParameters(Languages currentLanguage)
        {
            // This returns only active parameters, localised to the given language.
            return this._repository.GetActiveEvaluationParameters(currentLanguage);
        }

        /// <summary>
        /// To retrieve evaluation parameter for interview stage.
        /// </summary>
        /// <param name="languageId">Current model language.</param>
        /// <param name="parameterTypeCode">Parameter Type Code.</param>
        /// <param name="personalInterviewStageCode">Personal Interview Stage Code.</param>
        /// <returns>Returns evaluation parameters for the interview stage.</returns>
        public IEnumerable<EvaluationParameterModel> GetEvaluationParameterForInterviewStage(Languages languageId
            , int? parameterTypeCode
            , int personalInterviewStageCode)
        {
            // A null parameter type code is passed through, while the interview stage code is
            // required.
            return this._repository.GetEvaluationParameterForInterviewStage(languageId, parameterTypeCode
                                                                            , personalInterviewStageCode);
        }



        /// <summary>
        /// To retrieve parameter types.
        /// </summary>
        /// <returns>Returns parameter types.</returns>
        public List<ParameterTypeModel> GetParameterType()
        {
            // Parameter types are not language-specific here, since no language is passed.
            return this._repository.GetParameterType();
        }
    }
}
