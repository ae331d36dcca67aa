/*
 * Declares queries and updates for the stages a candidate passes through while applying, kept
 * outside the generic repository contract. It covers candidates to invite, candidates awaiting
 * interview results in paged form, stage headers, detail rows and their attached files, and saving
 * interview results.
 */
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;
using DALTATOArchitectureBase.Paging;

namespace DAL.Recruitment.Repositories
{
    public interface ICandidateApplyingStagesRepository
    {
        IEnumerable<CandidateApplyingStagesModel> GetCandidatesForInvitation(Languages languageId, CandidateApplyingStagesSearch search);
        List<CandidateApplyingStagesModel> GetCandidatpplyingStages(Languages languageId, CandidateApplyingStagesSearch search);
        PagingResult<CandidateApplyingStagesModel> GetCandidatesForInterviewResult(Languages languageId, CandidateApplyingStagesSearch search, PagingRequest pagingRequest);
        JobApplyingStageDetailModel GetJobApplyingStageById(int id, Languages languageId);
        List<JobApplyingStageFilesModel> GetJobApplyingStageFiles(int id);
        JobApplyingStageDetailModel GetJobApplyingStageDetailById(int detailId, Languages languageId);
        List<JobApplyingStageDetailModel> GetJobApplyingStageLst(int id, Languages languageId);
        /// <summary>
        /// Overloaded by parameter type: this one takes a stage detail model, and the next takes
        /// the stage header model.
        /// </summary>
        void UpdateJobApplyingStage(JobApplyingStageDetailModel model);
        void UpdateJobApplyingStage(JobApplyingStagesModel model);
        /// <summary>
        /// Returns a nullable byte looked up from the applying-stage code.
        /// </summary>
        byte? GetGeneralTypeForRecJob(int JobApplyingStageCode);
        void SaveInterviewResult(JobApplyingStageDetailModel interviewResult);
        JobApplyingStagesModel GetJobApplyingStages(int id);
    }
}
