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
    /// Service for candidates' applying stages. It is a thin layer over the repository. Reads
    /// return repository results unchanged, and updates commit the unit of work and store the
    /// commit result in OperationResult.
    /// </summary>
    public class CandidateApplyingStagesService : ICandidateApplyingStagesService
    {
        #region Ctor

        /// <summary>The _unit of work.</summary>
        private readonly IRecruitmentUoW _unitOfWork;
        /// <summary>The _repository.</summary>
        private readonly ICandidateApplyingStagesRepository _repository;

        #endregion Ctor

        #region Implemented Interface Members

        /// <summary>
        /// Gets or sets the operation result.
        /// </summary>
        /// <value>
        /// The operation result.
        /// </value>
        public int OperationResult { get; set; }

        #endregion

        #region Ctor

        /// <summary>Initializes a new instance of the <see cref="CandidateApplyingStagesService" /> class.</summary>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="repository">The repository.</param>
        public CandidateApplyingStagesService(IRecruitmentUoW unitOfWork, ICandidateApplyingStagesRepository repository)
        {
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }

        #endregion 

        #region PrvateMethod

        /// <summary>
        /// Gets the candidatpplying stages.
        /// </summary>
        /// <param name="languageId">The language identifier.</param>
        /// <param name="search">The search criteria.</param>
        /// <returns>
        /// List of CandidateApplyingStagesModel.
        /// </returns>
        public List<CandidateApplyingStagesModel> GetCandidatpplyingStages(Languages languageId, CandidateApplyingStagesSearch search)
        {
            // Filtering is done entirely by the search criteria in the repository. No extra checks
            // are made here.
            return _repository.GetCandidatpplyingStages(languageId, search);
        }

        /// <summary>
        /// Gets the candidates for invitation.
        /// </summary>
        /// <param name="languageId">The language identifier.</param>
        /// <param name="search">The search criteria.</param>
        /// <returns>
        /// IEnumerable{CandidateApplyingStagesModel}.
        /// </returns>
        public IEnumerable<CandidateApplyingStagesModel> GetCandidatesForInvitation(
          Languages languageId, CandidateApplyingStagesSearch search)
        {
            return _repository.GetCandidatesForInvitation(languageId,search);
        }

        /// <summary>
        /// Gets the candidates for interview result.
        /// </summary>
        /// <param name="languageId">The language identifier.</param>
        /// <param name="search">The search criteria.</param>
        /// <param name="pagingRequest">The paging request.</param>
        /// <returns>
        /// PagingResult{CandidateApplyingStagesModel}.
        /// </returns>
        public PagingResult<CandidateApplyingStagesModel> GetCandidatesForInterviewResult(
      Languages languageId, CandidateApplyingStagesSearch search, PagingRequest pagingRequest)
        {
           // Paging is applied by the repository. The page size and number come from pagingRequest
           // as given.
           return _repository.GetCandidatesForInterviewResult(languageId,search, pagingRequest);
        }

        /// <summary>
        /// Gets the job applying stage by identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns>
        /// JobApplyingStageDetailModel.
        /// </returns>
        public JobApplyingStageDetailModel GetJobApplyingStageById(int id, Languages languageId)
        {
            return _repository.GetJobApplyingStageById(id, languageId);
        }

        /// <summary>
        /// Gets the job applying stage files.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>
        /// List{JobApplyingStageFilesModel}.
        /// </returns>
        public List<JobApplyingStageFilesModel> GetJobApplyingStageFilesById(int id)
        {
            // This returns the files attached to the given applying stage. No language is needed
            // because no localized names are read.
            return _repository.GetJobApplyingStageFiles(id);
        }

        /// <summary>
        /// Gets the job applying stage detail by identifier.
        /// </summary>
        /// <param name="detailId">The detail identifier.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns>
        /// JobApplyingStageDetailModel.
        /// </returns>
        public JobApplyingStageDetailModel GetJobApplyingStageDetailById(int detailId, Languages languageId)
        {
            return _repository.GetJobApplyingStageDetailById(detailId, languageId);
        }

        /// <summary>
        /// Gets the job applying stage history.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns>
        /// IEnumerable{JobApplyingStageDetailModel}.
        /// </returns>
        public List<JobApplyingStageDetailModel> GetJobApplyingStageLst(int id, Languages languageId)
        {
            return _repository.GetJobApplyingStageLst(id, languageId);
        }
        /// <summary>
        /// Updates the job applying stage.
        /// </summary>
        /// <param name="model">The model.</param>
        public void UpdateJobApplyingStage(JobApplyingStageDetailModel model)
        {
            // This overload takes a single stage detail. The repository stages the change, and
            // only the commit below persists it.
            _repository.UpdateJobApplyingStage(model);
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// Updates the job applying stage.
        /// </summary>
        /// <param name="model">The model.</param>
        public void UpdateJobApplyingStage(JobApplyingStagesModel model)
        {
            // This overload takes the whole applying stage model, and it is committed the same way
            // as the detail overload.
            _repository.UpdateJobApplyingStage(model);
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// Saves the interview result.
        /// </summary>
        /// <param name="interviewResult">The interview result.</param>
        public void SaveInterviewResult(JobApplyingStageDetailModel interviewResult)
        {
            // The interview result is written through the repository and then committed.
            // OperationResult holds what Commit returned.
            _repository.SaveInterviewResult(interviewResult);
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// Gets the general type for rec job.
        /// </summary>
        /// <param name="JobApplyingStageCode">The job applying stage code.</param>
        /// <returns>
        /// System.Nullable{System.Byte}.
        /// </returns>
        public byte? GetGeneralTypeForRecJob(int JobApplyingStageCode)
        {
            // Returns null when the repository yields no general type for the stage code.
            return _repository.GetGeneralTypeForRecJob(JobApplyingStageCode);
        }

        /// <summary>
        /// Gets the job applying stages.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public JobApplyingStagesModel GetJobApplyingStages(int id)
        {
            return _repository.GetJobApplyingStages(id);
        }
        #endregion
    }
}
