/*
 * Extends the generic recruitment repository for work site models with two reads filtered by
 * location code and language, plus an add that returns an int.
 */
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public interface IWorkSiteRepository : IRecruitmentRepository<WorkSiteModel>
    {
        IEnumerable<WorkSiteModel> GetWorkSiteByLocation(int locationCode, Languages languageId);
        /// <summary>
        /// Returns IQueryable instead of IEnumerable, so a caller can compose further query
        /// operators before the results are enumerated.
        /// </summary>
        IQueryable<WorkSiteModel> GetWorkSiteByLocationAsQueryable(int locationCode, Languages languageId);
        int AddWithIdentity(WorkSiteModel entity);
    }
}
