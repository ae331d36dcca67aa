/*
 * Declares queries over job candidates that return candidate, offer, stage or name data, and every
 * member returns a value. Candidates are keyed by an int foreigner user code and jobs by an int
 * recruit job code. Two pairs of overloads differ only by a trailing PagingRequest: one returns a
 * plain sequence and the other a PagingResult, so a caller chooses between full and paged
 * retrieval.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace DAL.Recruitment.Repositories
{
    public interface IRecruitJobCandidatesRepository
    {
        IEnumerable<RecruitJobCandidatesModel> GetCandidates(Languages languageId, RecruitJobCandidatesSearch search);
        PagingResult<RecruitJobCandidatesModel> GetCandidates(Languages languageId, RecruitJobCandidatesSearch search, PagingRequest pagingRequest);
        RecruitEmployeeModel GetCandidateDetials(int foreignerUserCode, Languages languageId);
        /// <summary>
        /// The nullable return lets a caller receive null instead of a number, so the value must be
        /// checked before any arithmetic.
        /// </summary>
        int? GetMaxTotalGrade(int recruitJobCode);
        /// <summary>
        /// Besides the search, it takes a list of foreigner user codes and a bool that selects the
        /// hire-candidate-request case. The result is always paged.
        /// </summary>
        PagingResult<RecruitJobCandidatesModel> GetCandidatesForJobOffer(Languages languageId, RecruitJobCandidatesSearch search, List<int> ForeignerUsersCodeHaveApprovalReq, bool isByHireCandidateRequest, PagingRequest pagingRequest);
        List<JobOfferModel> GetJobOffer(Languages languageId, int recruitJobCode, int foreignerUserCode);
        List<JobOfferModel> GetOnlineJobOffer(Languages languageId, int recruitJobCode, int foreignerUserCode);
        List<JobApplyingStagesModel> GetJobApplyingStages(Languages languageId, int recruitJobCode, int foreignerUserCode);
        /// <summary>
        /// Returns a plain int, not int?, so unlike GetMaxTotalGrade this signature cannot hand
        /// back null.
        /// </summary>
        int GetMaxJobOffercode(Languages languageId, int recruitJobCode,int foreignerUserCode);
        List<string> GetRecruitJobPositionCodeList(Languages languageId, int recruitJobCode);
        string GetCandidateName(int foreignerUserCode, Languages languageId);
        /// <summary>
        /// Takes no Languages value, unlike GetCandidateName, and returns a whole
        /// RecruitEmployeeModel rather than a string.
        /// </summary>
        RecruitEmployeeModel GetCandidateNameAndEmail(int foreignerUserCode);
        IEnumerable<RecruitJobCandidatesModel> GetCandidatesForHire(Languages languageId, RecruitJobCandidatesSearch search);
        PagingResult<RecruitJobCandidatesModel> GetCandidatesForHire(Languages languageId, RecruitJobCandidatesSearch search, PagingRequest pagingRequest);
    }
}
