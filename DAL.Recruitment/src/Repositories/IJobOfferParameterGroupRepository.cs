/*
 * Quick-search repository for job offer parameter groups that adds a usage check returning an int,
 * plus an insert returning an int.
 */
using Models.Base;
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public interface IJobOfferParameterGroupRepository : IRecruitmentRepositoryWithQuickSearch<JobOfferParameterGroupModel>
    {
        int IsJobOfferParameterGroupExistInJobs(int id);

        int AddWithIdentity(JobOfferParameterGroupModel entity);
    }
}
