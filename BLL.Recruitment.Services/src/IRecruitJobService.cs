using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
   /// <summary>
   /// Contract for job openings on top of the shared recruitment service; implementations decide
   /// how language, publishing and eligibility are resolved.
   /// </summary>
   public interface IRecruitJobService : IRecruitmentService<RecruitJobModel>
    {
        /// <summary>
        /// Returns a single page of matching jobs as described by pagingRequest, with texts in the
        /// requested language.
        /// </summary>
        PagingResult<RecruitJobModel> GetRecruitJobDetial(Languages languageId, RecruitJobSearch search, PagingRequest pagingRequest);

        /// <summary>
        /// Search Online Jobs
        /// </summary>
        /// <param name="languageId"></param>
        /// <param name="jobSearch"></param>
        /// <returns></returns>
        IEnumerable<RecruitJobModel> SearchOnlineJobs(Languages languageId, RecruitOnlineJobSearch jobSearch);
        /// <summary>
        /// Gets the job details.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns></returns>
        RecruitJobModel GetJobDetails(int id, Languages languageId);
        /// <summary>
        /// onlines the jobs.
        /// </summary>
        /// <param name="languageId">The language identifier.</param>
        /// <returns></returns>
        IEnumerable<RecruitJobModel> OnlineJobs(Languages languageId);
        /// <summary>
        /// Online jobs not close
        /// </summary>
        /// <param name="languageId"></param>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        IEnumerable<RecruitJobModel> OnlineJobsNotClose(Languages languageId, List<int?> recruitJobCode);
        /// <summary>
        /// Whether a job exists for this exact position, category and work site combination, taking
        /// the creation date into account.
        /// </summary>
        bool IsRecuritJobActive(string positionCode, int jobCategoryCode, int workSiteCode, DateTime creationDate);
        string GetJobName(int id, Languages languageId);
        /// <summary>
        /// Gets the personal interview stages recruit job.
        /// </summary>
        /// <param name="recruitJobCode">The recruit job code.</param>
        /// <param name="languageId">The language identifier.</param>
        /// <returns></returns>
        List<RecruitJobStagesModel> GetPersonalInterviewStagesRecJob(int recruitJobCode, Languages languageId);
        /// <summary>
        /// The IsRecJobIn checks tell whether applications, stages or offers reference the job, so
        /// callers can check before deleting or editing it.
        /// </summary>
        bool IsRecJobInApplyForJob(int recruitJobCode);
        bool IsRecJobInApplyStages(int recruitJobCode);
        bool IsRecJobInOffers(int recruitJobCode);
        bool IsRecJobSubmitedInApplyForJob(int recruitJobCode);
        /// <summary>
        /// Removes every recruit job, not one; call it only when that scope is intended.
        /// </summary>
        void DeleteAllRecruitJobs();
        List<RecruitJobOfferParameterModel> GetJobOfferParameters(int recruitJobCode, Languages currentLanguage);
        /// <summary>
        /// Loads a job by id for logging purposes, separately from the language-aware lookups.
        /// </summary>
        RecruitJobModel GetByIdForLog(int id);
        /// <summary>
        /// Eligibility checks compare the foreign user's country, education status or nationality
        /// with the job's settings.
        /// </summary>
        bool CheckEmployeeRecruitJobCountry(int forignerUser, int recruitJobCode);
        bool CheckEmployeeRecruitJobEducationStatus(int forignerUser, int recruitJobCode);
        bool CheckEmployeeRecruitJobNationalities(int forignerUser, int recruitJobCode);
        bool CheckEmployeeRecruitInformation(int recruitEmployeeCode, int employeeInfoTypeCode);
        List<RecruitJobStagesModel> GetRecruitJobStages(int recruitJobCode);
        List<RecruitJobOnlineColumnModel> GetRecruitJobOnlineColumns(Languages languageId, int recruitJobCode);
        /// <summary>
        /// Returns the job's online column rows without a language, unlike
        /// GetRecruitJobOnlineColumns.
        /// </summary>
        List<RecruitJobOnlineColumnModel> GetLstRecruitJobOnlineColumn(int recruitJobCode);
        void AddRecruitJobOnlineColumns(List<RecruitJobOnlineColumnModel> lstRecruitJobOnlineColumn);
        string GetRecruitJobCountry(Languages languageId, int recruitJobCode);
        string GetRecruitJobEducations(Languages languageId, int recruitJobCode);
        string GetRecruitJobNationalities(Languages languageId, int recruitJobCode);
        List<ApplyForJobModel> ApplyForJobList(int recruitJobCode);
        /// <summary>
        /// Publishes the given job online so it can be returned by the online job searches.
        /// </summary>
        void PublishOnline(int recruitJobCode);
        /// <summary>
        /// Takes no language or filter, unlike SearchOnlineJobs.
        /// </summary>
        List<RecruitJobModel> FlutterSearchOnlineJobs();

        int GetTotalApplicationsByForeigner(int foreignerUserCode);

        //Get New Hire Position Condition (condition exist or not in position )
        List<NewHireRequestConditionRecruitmentModel> GetNewHirePositionCondition(string positionCode, Languages languageId);

    }
}
