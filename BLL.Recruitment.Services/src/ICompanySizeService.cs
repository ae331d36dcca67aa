/*
 * Company-size service over CompanySizeModel. It adds a check on a from/to size pair with an
 * optional record code, a detail listing and a paged list filtered by QuickSearchModel.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;
namespace BLL.Recruitment.Services
{
    public interface ICompanySizeService : IRecruitmentService<CompanySizeModel>
    {
        bool IsFromToExist(int fromSize, int toSize, int? companySizeCode);
        IEnumerable<CompanySizeModel> GetAllDetial(Languages languageId);
        PagingResult<CompanySizeModel> GetAll(Languages languageId, PagingRequest pagingRequest, QuickSearchModel search);
    }
}
