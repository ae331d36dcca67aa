/*
 * Quick-search repository for company sizes that adds an overlap or duplicate check on a from–to
 * size range and a detail listing. The check takes a nullable company size code.
 */
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;

namespace DAL.Recruitment.Repositories
{
    public interface ICompanySizeRepository : IRecruitmentRepositoryWithQuickSearch<CompanySizeModel>
    {
        bool IsFromToExist(int fromSize, int toSize, int? companySizeCode);
        IEnumerable<CompanySizeModel> GetAllDetial(Languages languageId);
        int AddWithIdentity(CompanySizeModel entityModel);
    }
}
