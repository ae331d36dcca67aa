/*
 * Queries candidates for recruitment jobs and their offers and stages. It returns unpaged and
 * paged candidate lists, lists for job offers and for hiring, per-candidate details, names and
 * emails, and the offers and applying stages for one job and candidate. It does not extend the
 * shared recruitment contract, and it has no save or remove methods.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
namespace BLL.Recruitment.Services
{
    public interface IRecruitJobCandidatesService
    {
        IEnumerable<RecruitJobCandidatesModel> GetCandidates(Languages languageId, RecruitJobCandidatesSearch search);

        PagingResult<RecruitJobCandidatesModel> GetCandidates(Languages languageId, RecruitJobCandidatesSearch search, PagingRequest pagingRequest);

        RecruitEmployeeModel GetCandidateDetials(int foreignerUserCode, Languages languageId);
        /// <summary>
        /// Returns a nullable int, so a job can yield no maximum grade.
        /// </summary>
        int? GetMaxTotalGrade(int recruitJobCode);
        /// <summary>
        /// Besides the search, takes the candidate codes that have approval requests and a flag for
        /// the hire-request case, then pages the result.
        /// </summary>
        PagingResult<RecruitJobCandidatesModel> GetCandidatesForJobOffer(Languages languageId, RecruitJobCandidatesSearch search, List<int> ForeignerUsersCodeHaveApprovalReq, bool isByHireCandidateRequest, PagingRequest pagingRequest);
        string GetCandidateName(int foreignerUserCode,Languages languageId);
        /// <summary>
        /// Returns a full RecruitEmployeeModel, even though only a name and email are asked for.
        /// </summary>
        RecruitEmployeeModel GetCandidateNameAndEmail(int foreignerUserCode);
        IEnumerable<RecruitJobCandidatesModel> GetCandidatesForHire(Languages languageId, RecruitJobCandidatesSearch search);
        PagingResult<RecruitJobCandidatesModel> GetCandidatesForHire(Languages languageId, RecruitJobCandidatesSearch search, PagingRequest pagingRequest);
        List<JobOfferModel> GetJobOffer(Languages languageId, int recruitJobCode, int foreignerUserCode);
        /// <summary>
        /// Same job and candidate arguments as GetJobOffer, returning a separate list of online
        /// offers.
        /// </summary>
        List<JobOfferModel> GetOnlineJobOffer(Languages languageId, int recruitJobCode, int foreignerUserCode);
        List<JobApplyingStagesModel> GetJobApplyingStages(Languages languageId, int recruitJobCode, int foreignerUserCode);
        /// <summary>
        /// Returns the highest offer code for one job and candidate as a plain int.
        /// </summary>
        int GetMaxJobOffercode(Languages languageId, int recruitJobCode, int foreignerUserCode);
        List<string> GetRecruitJobPositionCodeList(Languages languageId, int recruitJobCode);

    }
}
