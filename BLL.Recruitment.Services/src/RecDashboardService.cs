using DAL.Recruitment;
using DAL.Recruitment.Repositories;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    /// <summary>
    /// Read-only dashboard service. It has no unit of work, and none of its methods set
    /// OperationResult, so that property stays at whatever value it was last given.
    /// </summary>
    public class RecDashboardService : IRecDashboardService
    {
        /// <summary>
        /// Recruitment Dashboard Repository.
        /// </summary>
        private readonly IRecDashboardRepository _repository;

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
        /// <param name="repository">Recruitment Dashboard Repository.</param>
        public RecDashboardService(IRecDashboardRepository repository)
        {
            // Only a repository is needed here, because every method is a query.
            this._repository = repository;
        }


        /// <summary>
        /// To retrieve Accepted And RejectedStatistics.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <param name="srchRecruitJobCode"> Jobs.</param>
        /// <returns>Returns list of recruitment Dashboard.</returns>
        public List<RecDashboardModel> GetAcceptedAndRejectedStatistics(Languages languageId, int? srchRecruitJobCode)
        {
            // A null job code is passed through, and the repository decides whether that means all
            // jobs.
            return this._repository.GetAcceptedAndRejectedStatistics(languageId, srchRecruitJobCode);
        }
        /// <summary>
        /// To retrieve Accepted And Rejected In Jobs.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <param name="srchFieldCode">Field Code.</param>
        /// <param name="srchRecruitJobCode"> Jobs.</param>
        /// <returns>Returns list of Candidate Accepted And Rejected In Jobs.</returns>
        public List<RecruitJobCandidatesModel> GetCandidateAcceptedAndRejectedInJobs(Languages languageId, int srchFieldCode,int? srchRecruitJobCode)
        {
            // The field code is required, while the job code may be null. Both are passed to the
            // repository as given.
            return this._repository.GetCandidateAcceptedAndRejectedInJobs(languageId, srchFieldCode, srchRecruitJobCode);
        }
        /// <summary>
        /// To retrieve candidates Accepted And Rejected In Stage.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <param name="srchFieldCode">Field Code.</param>
        /// <param name="recruitJobCode">Recruitment Job code.</param>
        /// <param name="personalInterviewStagesCode">Personal Interview Stages Code.</param>
        /// <returns>Returns list of Candidate Applying Stages Model.</returns>
        public List<CandidateApplyingStagesModel> GetCandidateAcceptedAndRejectedInStage(Languages languageId, int srchFieldCode, int? recruitJobCode, 
                                                                                        int? personalInterviewStagesCode)
        {
            // Both the job code and the interview stage code are optional filters. Nulls are
            // passed on unchanged.
            return this._repository.GetCandidateAcceptedAndRejectedInStage(languageId, srchFieldCode, recruitJobCode, personalInterviewStagesCode);
        }
        /// <summary>
        /// To retrieve Accepted And Rejected In Stage Statistics.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <param name="recruitJobCode">Recruitment Job code.</param>
        /// <param name="personalInterviewStagesCode">Personal Interview Stages Code.</param>
        /// <returns>Returns list of recruitment Dashboard.</returns>
        public List<RecDashboardModel> GetAcceptedAndRejectedInStageStatistics(Languages languageId, int? recruitJobCode, int? personalInterviewStagesCode)
        {
            // This gives statistics for one stage of one job. Either filter may be null.
            return this._repository.GetAcceptedAndRejectedInStageStatistics(languageId, recruitJobCode, personalInterviewStagesCode);
        }
        /// <summary>
        /// To retrieve Have Offer Statistics.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <param name="srchRecruitJobCode"> Jobs.</param>
        /// <returns>Returns list of recruitment Dashboard.</returns>
        public List<RecDashboardModel> GetHaveOfferStatistics(Languages languageId, int? srchRecruitJobCode)
        {
            // This gives offer statistics, optionally narrowed to one job.
            return this._repository.GetHaveOfferStatistics(languageId,  srchRecruitJobCode);
        }
        /// <summary>
        /// To retrieve Candidate Hvae JobOffer.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <param name="srchFieldCode">Field Code.</param>
        /// <param name="srchRecruitJobCode"> Jobs.</param>
        /// <returns>Returns list of Recruitment Job Candidates Model.</returns>
        public List<RecruitJobCandidatesModel> GetCandidateHvaeJobOffer(Languages languageId, int srchFieldCode, int? srchRecruitJobCode)
        {
            // This lists candidates with a job offer, filtered by the field code and an optional
            // job.
            return this._repository.GetCandidateHvaeJobOffer(languageId, srchFieldCode, srchRecruitJobCode);
        }
        /// <summary>
        /// To retrieve Is Hired Statistics.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <param name="srchRecruitJobCode"> Jobs.</param>
        /// <returns>Returns list of recruitment Dashboard.</returns>
        public List<RecDashboardModel> GetHiredStatistics(Languages languageId, int? srchRecruitJobCode)
        {
            // This gives hiring statistics, optionally narrowed to one job.
            return this._repository.GetHiredStatistics(languageId, srchRecruitJobCode);
        }
        /// <summary>
        /// To retrieve candidates Hired.
        /// </summary>
        /// <param name="languageId">Language identifier.</param>
        /// <param name="srchFieldCode">Field Code.</param>
        /// <param name="srchRecruitJobCode"> Jobs.</param>
        public List<RecruitJobCandidatesModel> GetCandidatesHired(Languages languageId, int srchFieldCode, int? srchRecruitJobCode)
        {
            // This lists hired candidates for the field code and an optional job.
            return this._repository.GetCandidatesHired(languageId, srchFieldCode,  srchRecruitJobCode);
        }
    }
}
