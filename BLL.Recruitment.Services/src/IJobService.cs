/*
 * Job service whose keys are strings, so GetById and Remove take a string id. It adds jobs by
 * category, jobs that are not online (overall or for one recruit employee) and a paged
 * quick-search list.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface IJobService : IRecruitmentService<JobModel, string>
    {
        IEnumerable<JobModel> GetJobsByCategory(int jobCategoryCode);
        IEnumerable<JobModel> GetNotOnlineJobs(Languages languageId);
        IEnumerable<JobModel> GetNotOnlineJobsByRecruitEmployee(Languages languageId,int recruitEmployeeCode);
        PagingResult<JobModel> GetAll(Languages languageId,PagingRequest pagingRequest,QuickSearchModel search);
    }
}
