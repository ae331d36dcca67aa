/*
 * Quick-search repository for company domains that adds a check for domains used by jobs and an
 * insert returning an int.
 */
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public interface ICompanyDomainRepository : IRecruitmentRepositoryWithQuickSearch<CompanyDomainModel>
    {
        bool IsCompanyDomainExistinJobs(int id);
        int AddWithIdentity(CompanyDomainModel entityModel);
    }
}
