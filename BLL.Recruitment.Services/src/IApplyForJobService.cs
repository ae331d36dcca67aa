/*
 * Declares the service for job applications over ApplyForJobModel. It adds lookups by candidate
 * and job, hiring details, evaluation and stage updates, and paged lists of applied jobs. The
 * batch updates take the current date both as a DateTime and as a separate string, plus the acting
 * user code, so the caller supplies the timestamp and the user.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface IApplyForJobService : IRecruitmentService<ApplyForJobModel>
    {
        ApplyForJobModel GetByAppliedJob(int foreignerUserCode, int recruitJobCode);
        HirinigDetailsModel GetHirinigDetails(int applyForJobCode, Languages languageId);
        void Add(ApplyForJobModel entityModel);
        void Edit(ApplyForJobModel entityModel);
        
        /// <summary>
        /// Updates a whole list of candidates in one call, and all of them get the same
        /// currentDate, currentDateHijri and userCode.
        /// </summary>
        void UpdateEvaluationStatus(List<ApplyForJobModel> lstRecruitJobCandidates, DateTime currentDate, string currentDateHijri, int userCode);
        /// <summary>
        /// isHired is a nullable bool, so null is a third value that callers can pass besides true
        /// and false.
        /// </summary>
        void UpdateCandidateIsHired(int applyForJobCode, bool? isHired);
        void UpdateCandidateSendEmailEvalStatus(int applyForJobCode, bool sendEmailEvalStatus);
        void SaveHirinigDetails(HirinigDetailsModel model);
        IEnumerable<AppliedJobsModel> GetAppliedJobsByForeignerUser(Languages languageId,int foreignerUserCode); 
        IEnumerable<AppliedJobsModel> GetCandidatesAppliedJobsByRecJob(Languages languageId, int? recruitJobCode);
        /// <summary>
        /// Paged overload that takes a nullable candidate code as well as the nullable job code;
        /// the unpaged overload has only the job code.
        /// </summary>
        PagingResult<AppliedJobsModel> GetCandidatesAppliedJobsByRecJob(Languages languageId, int? recruitJobCode,int? foreignerUserCode, PagingRequest pagingRequest);
        ApplyForJobModel GetApplyForJobHirinigById(int applyForJobCode);
        List<ForeignerJobStagesModel> GetForeignerJobStages(int srchRecruitJobCode, int srchForeignerUserCode);
        List<ForeignerJobStagesModel> GetForeignerJobStagesSearch(int srchRecruitJobCode, int srchForeignerUserCode,Languages currentLanguage);
        /// <summary>
        /// Takes a list of nullable ints, so callers can pass codes that may be null.
        /// </summary>
        List<ApplyForJobModel> GetApplyForJobLstByIdZ(List<int?> idz);
        /// <summary>
        /// Stage batch update; like UpdateEvaluationStatus it takes the timestamp pair and user
        /// code from the caller.
        /// </summary>
        void UpdateForeignerJobStages(List<ForeignerJobStagesModel> lstInterviewStages, DateTime currentDate, string currentDateHijri, int userCode);
        List<int> GetforeignerUserCode(int recruitJobCode);
        IEnumerable<ForeignerJobStagesModel> GetForeignerJobStage(Languages currentLanguage, int recruitJobCode, int foreignerUserCode);
    }
}
