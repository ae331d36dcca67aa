/*
 * Quick-search repository for job roles that adds a usage check returning an int, plus an insert
 * returning an int.
 */
using Models.Base;
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public interface IJobRoleRepository : IRecruitmentRepositoryWithQuickSearch<JobRoleModel>
    {
        int IsJobRoleExistInJobs(int id);

        int AddWithIdentity(JobRoleModel entity);
    }
}
