/*
 * Serves the recruitment dashboard in pairs: each Get...Statistics method returns summary rows,
 * and its partner returns the candidates behind one field, chosen by srchFieldCode. There are
 * pairs for acceptance and rejection, acceptance and rejection within an interview stage, job
 * offers, and hires.
 */
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface IRecDashboardService
    {
        List<RecDashboardModel> GetAcceptedAndRejectedStatistics(Languages languageId, int? srchRecruitJobCode);
        List<RecruitJobCandidatesModel> GetCandidateAcceptedAndRejectedInJobs(Languages languageId, int srchFieldCode, int? srchRecruitJobCode);
        List<RecDashboardModel> GetAcceptedAndRejectedInStageStatistics(Languages languageId, int? recruitJobCode, int? personalInterviewStagesCode);
        /// <summary>
        /// The stage variant returns applying-stage rows instead of job-candidate rows and filters
        /// by nullable job and stage codes.
        /// </summary>
        List<CandidateApplyingStagesModel> GetCandidateAcceptedAndRejectedInStage(Languages languageId, int srchFieldCode, int? recruitJobCode, int? personalInterviewStagesCode);
        List<RecDashboardModel> GetHaveOfferStatistics(Languages languageId, int? srchRecruitJobCode);
        List<RecruitJobCandidatesModel> GetCandidateHvaeJobOffer(Languages languageId, int srchFieldCode, int? srchRecruitJobCode);
        List<RecDashboardModel> GetHiredStatistics(Languages languageId, int? srchRecruitJobCode);
        List<RecruitJobCandidatesModel> GetCandidatesHired(Languages languageId, int srchFieldCode, int? srchRecruitJobCode);
    }
}
