/*
 * Quick-search repository for job categories that adds a usage check against jobs and an insert
 * returning an int.
 */
using Models.Base;
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public interface IJobCategoryRepository : IRecruitmentRepositoryWithQuickSearch<JobCategoryModel>
    {
        bool IsJobCategoryExistinJobs(int id);

        int AddWithIdentity(JobCategoryModel entity);
    }
}
