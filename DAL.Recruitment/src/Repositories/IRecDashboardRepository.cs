/*
 * Read-only dashboard queries for recruitment. Each statistics method is paired with a candidate
 * list method. The list method takes an extra srchFieldCode, giving the candidates behind the
 * figures for accepted or rejected per job, accepted or rejected per interview stage, job offers,
 * and hires.
 */
using System.Collections.Generic;
using Models.Base;
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public interface IRecDashboardRepository
    {
        List<RecDashboardModel> GetAcceptedAndRejectedStatistics(Languages languageId, int? srchRecruitJobCode);
        List<RecruitJobCandidatesModel> GetCandidateAcceptedAndRejectedInJobs(Languages languageId, int srchFieldCode, int? srchRecruitJobCode);
        /// <summary>
        /// The stage-level statistics take both an optional recruit job code and an optional
        /// interview stage code.
        /// </summary>
        List<RecDashboardModel> GetAcceptedAndRejectedInStageStatistics(Languages languageId, int? recruitJobCode, int? personalInterviewStagesCode);
        List<CandidateApplyingStagesModel> GetCandidateAcceptedAndRejectedInStage(Languages languageId, int srchFieldCode, int? recruitJobCode, int? personalInterviewStagesCode);
        List<RecDashboardModel> GetHaveOfferStatistics(Languages languageId, int? srchRecruitJobCode);
        List<RecruitJobCandidatesModel> GetCandidateHvaeJobOffer(Languages languageId, int srchFieldCode, int? srchRecruitJobCode);
        List<RecDashboardModel> GetHiredStatistics(Languages languageId, int? srchRecruitJobCode);
        List<RecruitJobCandidatesModel> GetCandidatesHired(Languages languageId, int srchFieldCode, int? srchRecruitJobCode);
    }
}
