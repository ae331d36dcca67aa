/*
 * Declares data access for job applications. It covers lookup of an application by foreigner user
 * and recruit job, hiring details, evaluation and hired-status updates, and applied-job listings
 * per candidate or per recruit job. It also covers each candidate's interview-stage records for a
 * job. Members that update or save only declare void results, so nothing here reports back how
 * many rows changed.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;

namespace DAL.Recruitment.Repositories
{
    public interface IApplyForJobRepository : IRecruitmentRepository<ApplyForJobModel>
    {
        ApplyForJobModel GetByAppliedJob(int foreignerUserCode, int recruitJobCode);
        HirinigDetailsModel GetHirinigDetails(int applyForJobCode, Languages languageId);
        /// <summary>
        /// Batch update that takes the candidate list together with a Gregorian date, a Hijri date
        /// string and the acting user code, all supplied by the caller.
        /// </summary>
        void UpdateEvaluationStatus(List<ApplyForJobModel> lstRecruitJobCandidates, DateTime currentDate, string currentDateHijri, int userCode);
        IEnumerable<AppliedJobsModel> GetAppliedJobsByForeignerUser(Languages languageId, int foreignerUserCode);
        /// <summary>
        /// The hired flag is nullable, so callers can pass null as well as true or false.
        /// </summary>
        void UpdateCandidateIsHired(int applyForJobCode, bool? isHired);
        void UpdateCandidateSendEmailEvalStatus(int applyForJobCode, bool sendEmailEvalStatus);
        void SaveHirinigDetails(HirinigDetailsModel model);
        IEnumerable<AppliedJobsModel> GetCandidatesAppliedJobsByRecJob(Languages languageId, int? recruitJobCode);
        /// <summary>
        /// Paged overload in which both the recruit job code and the foreigner user code are
        /// nullable.
        /// </summary>
        PagingResult<AppliedJobsModel> GetCandidatesAppliedJobsByRecJob(Languages languageId, int? recruitJobCode, int? foreignerUserCode, PagingRequest pagingRequest);
        ApplyForJobModel GetApplyForJobHirinigById(int applyForJobCode);
        /// <summary>
        /// Takes a list of nullable codes and returns a list of applications.
        /// </summary>
        List<ApplyForJobModel> GetApplyForJobLstByIdZ(List<int?> idz);
        List<ForeignerJobStagesModel> GetForeignerJobStages(int recruitJobCode, int foreignerUserCode);
        List<ForeignerJobStagesModel> GetForeignerJobStagesSearch(int recruitJobCode, int foreignerUserCode, Languages currentLanguage);
        /// <summary>
        /// Follows the same date, Hijri date and user-code parameters as the evaluation status
        /// update.
        /// </summary>
        void UpdateForeignerJobStages(List<ForeignerJobStagesModel> lstInterviewStages, DateTime currentDate, string currentDateHijri, int userCode);
        List<int> GetforeignerUserCode(int recruitJobCode);
        IEnumerable<ForeignerJobStagesModel> GetForeignerJobStage(Languages languageId, int recruitJobCode, int ForeignerUserCode);
    }
}
