/*
 * Quick-search repository for job types that adds a usage check returning an int, plus an insert
 * returning an int.
 */
using Models.Base;
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public interface IJobTypeRepository : IRecruitmentRepositoryWithQuickSearch<JobTypeModel>
    {
        int IsJobTypeExistInJobs(int id);

        int AddWithIdentity(JobTypeModel entity);
    }
}
