/*
 * Repository for jobs keyed by string codes. It adds lookups by category and lists of jobs not yet
 * online, either overall or for one recruit employee.
 */
using System.Collections.Generic;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;

namespace DAL.Recruitment.Repositories
{
    public interface IJobRepository : IRecruitmentRepository<JobModel, string>
    {
        IEnumerable<JobModel> GetJobsByCategory(int jobCategoryCode);
        IEnumerable<JobModel> GetNotOnlineJobs(Languages languageId);
        IEnumerable<JobModel> GetNotOnlineJobsByRecruitEmployee(Languages languageId, int recruitEmployeeCode);
        /// <summary>
        /// Redeclares the quick-search paged listing here because string keys keep this interface
        /// off the int-keyed quick-search base.
        /// </summary>
        PagingResult<JobModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel quickSearch);
    }
}
