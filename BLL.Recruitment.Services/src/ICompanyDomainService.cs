/*
 * Adds a usage check against jobs to the int-keyed quick-search contract for company domains.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;

namespace BLL.Recruitment.Services
{
    public interface ICompanyDomainService : IRecruitmentServiceWithQuickSearch<CompanyDomainModel>
    {
        bool IsCompanyDomainExistinJobs(int id);
    }

}
