/*
 * Extends the generic recruitment repository for recruit job models with queries, checks and
 * writes about jobs, their stages, online columns and job offer parameters. Jobs are keyed by an
 * int recruit job code, and several bool checks pair it with a foreigner user code. Writes take
 * several forms: AddWithIdentity returns an int, while AddRecruitJobOnlineColumns, PublishOnline
 * and DeleteAllRecruitJobs return nothing.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;

namespace DAL.Recruitment.Repositories
{
    public interface IRecruitJobRepository : IRecruitmentRepository<RecruitJobModel>
    {
        /// <summary>
        /// Returns one PagingResult page filtered by RecruitJobSearch, unlike SearchOnlineJobs,
        /// which returns a whole sequence with no paging.
        /// </summary>
        PagingResult<RecruitJobModel> GetRecruitJobDetial(Languages languageId,RecruitJobSearch search, PagingRequest pagingRequest);
        IEnumerable<RecruitJobModel> SearchOnlineJobs(Languages languageId, RecruitOnlineJobSearch jobSearch);
        RecruitJobModel GetJobDetails(int id, Languages languageId);
        IEnumerable<RecruitJobModel> OnlineJobs(Languages languageId);
        /// <summary>
        /// The list holds int? values, so it may carry null entries; how they are treated is set by
        /// the implementation.
        /// </summary>
        IEnumerable<RecruitJobModel> OnlineJobsNotClose(Languages languageId, List<int?> recruitJobCode);
        /// <summary>
        /// Identifies a job by position code, job category, work site and creation date together,
        /// not by a recruit job code.
        /// </summary>
        bool IsRecuritJobActive(string positionCode, int jobCategoryCode, int workSiteCode, DateTime creationDate);
        string GetJobName(int id, Languages languageId);
        List<RecruitJobStagesModel> GetPersonalInterviewStagesRecJob(int recruitJobCode,Languages languageId);
        bool IsRecJobInApplyForJob(int recruitJobCode);
        bool IsRecJobSubmitedInApplyForJob(int recruitJobCode);
        /// <summary>
        /// Takes no arguments and returns nothing, so the contract offers neither a filter nor a
        /// count of affected rows.
        /// </summary>
        void DeleteAllRecruitJobs();
        bool IsRecJobInApplyStages(int recruitJobCode);
        bool IsRecJobInOffers(int recruitJobCode);
        List<RecruitJobOfferParameterModel> GetJobOfferParameters(int recruitJobCode , Languages currentLanguage);
        int AddWithIdentity(RecruitJobModel entityModel);
        RecruitJobModel GetByIdForLog(int id);
        bool CheckJobHaveCandidates(int id);
        /// <summary>
        /// Each of these checks returns one bool for a single person against a single job.
        /// CheckEmployeeRecruitInformation instead pairs an employee code with an info type code.
        /// </summary>
        bool CheckEmployeeRecruitJobCountry(int forignerUser,int recruitJobCode);
        bool CheckEmployeeRecruitJobEducationStatus(int forignerUser, int recruitJobCode);
        bool CheckEmployeeRecruitJobNationalities(int forignerUser, int recruitJobCode);
        bool CheckEmployeeRecruitInformation(int recruitEmployeeCode, int employeeInfoTypeCode);
        List<RecruitJobStagesModel> GetRecruitJobStages(int recruitJobCode);
        /// <summary>
        /// Only this read takes a Languages value. GetLstRecruitJobOnlineColumn and
        /// AddRecruitJobOnlineColumns use the same model type, so a list read by one can be passed
        /// to the other.
        /// </summary>
        List<RecruitJobOnlineColumnModel> GetRecruitJobOnlineColumns(Languages languageId, int recruitJobCode);
        List<RecruitJobOnlineColumnModel> GetLstRecruitJobOnlineColumn(int recruitJobCode);
        void AddRecruitJobOnlineColumns(List<RecruitJobOnlineColumnModel> lstRecruitJobOnlineColumn);
        /// <summary>
        /// Each of these three returns one string per job and language, not a list, so several
        /// values reach the caller as a single text.
        /// </summary>
        string GetRecruitJobCountry(Languages languageId, int recruitJobCode);
        string GetRecruitJobEducations(Languages languageId, int recruitJobCode);
        string GetRecruitJobNationalities(Languages languageId, int recruitJobCode);
        List<ApplyForJobModel> ApplyForJobList(int recruitJobCode);
        void PublishOnline(int recruitJobCode);
        /// <summary>
        /// Takes no Languages value, unlike SearchOnlineJobs and OnlineJobs, and returns a List
        /// rather than an IEnumerable.
        /// </summary>
        List<RecruitJobModel> FlutterSearchOnlineJobs();
        int GetTotalApplicationsByForeigner(int foreignerUserCode);
        List<NewHireRequestConditionRecruitmentModel> GetNewHirePositionCondition(string positionCode, Languages languageId);
    }
}
