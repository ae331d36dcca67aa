/*
 * Declares the service for candidate applying stages: invitation lists, interview-result pages,
 * and stage detail and file lookups by code. It does not extend the shared recruitment contract,
 * so it declares its own OperationResult.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface ICandidateApplyingStagesService
    {
        IEnumerable<CandidateApplyingStagesModel> GetCandidatesForInvitation(Languages languageId, CandidateApplyingStagesSearch search); 
        List<CandidateApplyingStagesModel> GetCandidatpplyingStages(Languages languageId, CandidateApplyingStagesSearch search);
        PagingResult<CandidateApplyingStagesModel> GetCandidatesForInterviewResult(Languages languageId, CandidateApplyingStagesSearch search, PagingRequest pagingRequest);
        JobApplyingStageDetailModel GetJobApplyingStageById(int id, Languages languageId);
        List<JobApplyingStageFilesModel> GetJobApplyingStageFilesById(int id);
        JobApplyingStageDetailModel GetJobApplyingStageDetailById(int detailId, Languages languageId);
        List<JobApplyingStageDetailModel> GetJobApplyingStageLst(int id, Languages languageId);
        /// <summary>
        /// Status value that the update and save methods can set for the caller to read afterwards.
        /// </summary>
        int OperationResult { get; set; }
        /// <summary>
        /// Overloaded by model type: this one takes a single stage detail, and the next one takes
        /// the stages model.
        /// </summary>
        void UpdateJobApplyingStage(JobApplyingStageDetailModel model);
        void UpdateJobApplyingStage(JobApplyingStagesModel model);
        void SaveInterviewResult(JobApplyingStageDetailModel interviewResult);
        /// <summary>
        /// Returns a nullable byte, so a stage code can yield no value.
        /// </summary>
        byte? GetGeneralTypeForRecJob(int JobApplyingStageCode);
        JobApplyingStagesModel GetJobApplyingStages(int id);
    }
}
