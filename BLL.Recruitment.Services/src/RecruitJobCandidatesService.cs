/*
 * Serves read-only queries about job candidates: candidate searches (plain, for job offers and for
 * hiring), candidate details and names, job offers, applying stages, position codes and grade or
 * offer maxima. Every method passes its arguments unchanged to the single repository and returns
 * its result. No unit of work is injected and no method writes data or sets OperationResult.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using DAL.Recruitment.Repositories;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public class RecruitJobCandidatesService : IRecruitJobCandidatesService
    {
        private readonly IRecruitJobCandidatesRepository _repository;

        /// <summary>
        /// Declared but not assigned by any method in this class, so it keeps its default of zero
        /// unless a caller sets it.
        /// </summary>
        public int OperationResult { get; set; }

        public RecruitJobCandidatesService(IRecruitJobCandidatesRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// The unpaged overload returns every match of search, while the overload below returns one
        /// page as described by pagingRequest.
        /// </summary>
        public IEnumerable<RecruitJobCandidatesModel> GetCandidates(Languages languageId, RecruitJobCandidatesSearch search)
        {
            return _repository.GetCandidates(languageId, search);
        }

        public PagingResult<RecruitJobCandidatesModel> GetCandidates(Languages languageId, RecruitJobCandidatesSearch search, PagingRequest pagingRequest)
        {
            return _repository.GetCandidates(languageId, search, pagingRequest);
        }
        /// <summary>
        /// Looks the candidate up by foreigner user code rather than by a recruitment employee
        /// code, and returns the recruitment employee model.
        /// </summary>
        public RecruitEmployeeModel GetCandidateDetials(int foreignerUserCode, Languages languageId)
        {
            return _repository.GetCandidateDetials(foreignerUserCode, languageId);
        }

        /// <summary>
        /// Nullable result: the repository may return null instead of a number for a job with the
        /// given code.
        /// </summary>
        public int? GetMaxTotalGrade(int recruitJobCode)
        {
            return _repository.GetMaxTotalGrade(recruitJobCode);
        }

        /// <summary>
        /// The list of foreigner user codes and the isByHireCandidateRequest flag are passed
        /// through unchanged alongside search and paging, so any filtering they drive happens in
        /// the repository.
        /// </summary>
        public PagingResult<RecruitJobCandidatesModel> GetCandidatesForJobOffer(Languages languageId,RecruitJobCandidatesSearch search, List<int> ForeignerUsersCodeHaveApprovalReq, bool isByHireCandidateRequest, PagingRequest pagingRequest)
        {
            return _repository.GetCandidatesForJobOffer(languageId, search, ForeignerUsersCodeHaveApprovalReq, isByHireCandidateRequest,  pagingRequest);
        }

        /// <summary>
        /// Both offer queries take the same job and foreigner user codes. This one and
        /// GetOnlineJobOffer differ only in the repository method they call.
        /// </summary>
        public List<JobOfferModel> GetJobOffer(Languages languageId, int recruitJobCode, int foreignerUserCode)
        {
            return _repository.GetJobOffer(languageId, recruitJobCode, foreignerUserCode);
        }

        public List<JobOfferModel> GetOnlineJobOffer(Languages languageId, int recruitJobCode, int foreignerUserCode)
        {
            return _repository.GetOnlineJobOffer(languageId, recruitJobCode, foreignerUserCode);
        }
        public List<JobApplyingStagesModel> GetJobApplyingStages(Languages languageId, int recruitJobCode, int foreignerUserCode)
        {
            return _repository.GetJobApplyingStages(languageId, recruitJobCode, foreignerUserCode);
        }
        /// <summary>
        /// Returns a plain int for the job and user pair, so no null is available to signal a
        /// missing offer at this level.
        /// </summary>
        public int GetMaxJobOffercode(Languages languageId, int recruitJobCode, int foreignerUserCode)
        {
            return _repository.GetMaxJobOffercode(languageId, recruitJobCode, foreignerUserCode);
        }

        public List<string> GetRecruitJobPositionCodeList(Languages languageId, int recruitJobCode)
        {
            return _repository.GetRecruitJobPositionCodeList(languageId, recruitJobCode);
        }
        public string GetCandidateName(int foreignerUserCode, Languages languageId)
        {
            return _repository.GetCandidateName(foreignerUserCode, languageId);
        }
        /// <summary>
        /// Takes no language, unlike GetCandidateName, and returns a full employee model rather
        /// than a string.
        /// </summary>
        public RecruitEmployeeModel GetCandidateNameAndEmail(int foreignerUserCode)
        {
            return _repository.GetCandidateNameAndEmail(foreignerUserCode);
        }

        /// <summary>
        /// The hiring search has an unpaged and a paged overload, matching the shape of
        /// GetCandidates.
        /// </summary>
        public IEnumerable<RecruitJobCandidatesModel> GetCandidatesForHire(Languages languageId, RecruitJobCandidatesSearch search)
        {
            return _repository.GetCandidatesForHire(languageId, search);
        }

        public PagingResult<RecruitJobCandidatesModel> GetCandidatesForHire(Languages languageId, RecruitJobCandidatesSearch search, PagingRequest pagingRequest)
        {
            return _repository.GetCandidatesForHire(languageId, search, pagingRequest);
        }
    }
}
