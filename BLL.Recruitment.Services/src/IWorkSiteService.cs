/*
 * Extends the generic recruitment service for work sites with two overloads that list the sites
 * under one location code.
 */
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System.Collections.Generic;

namespace BLL.Recruitment.Services
{
    public interface IWorkSiteService:IRecruitmentService<WorkSiteModel>
    {
        IEnumerable<WorkSiteModel> GetWorkSiteByLocation(int locationCode, Languages languageId);

        /// <summary>
        /// This paged form also takes a quick-search filter, which the plain overload lacks.
        /// </summary>
        PagingResult<WorkSiteModel> GetWorkSiteByLocation(int locationCode, Languages languageId, PagingRequest pagingRequest, QuickSearchModel search);
    }
}
