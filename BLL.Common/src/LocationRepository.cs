/*
 * Reads locations from a CommonEntities context that the repository owns, maps them to
 * LocationModel for lists, paged grids and single lookups, and updates a location's logo. Most
 * list methods drop closed locations, and the display text is either the plain name or
 * "code-name". Paged and single-entity results are mapped with the static AutoMapper Mapper. The
 * logo update writes its outcome to OperationResult.
 */
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using System.Collections.Generic;
using System.Linq;
using DALTATOArchitectureBase.Paging;
using DALTATOArchitectureBase.ExtensionMethods;
using AutoMapper;

namespace BLL.Common
{
    public class LocationRepository : BaseRepository
    {
        private bool disposed;
        /// <summary>
        /// Created per repository instance and released by Dispose. Every query and the logo update
        /// go through it.
        /// </summary>
        private readonly CommonEntities dbContext;

        public LocationRepository(string connectionString, Languages language)
           : base(connectionString, language)
        {
            this.dbContext = new CommonEntities(connectionString);
        }

        /// <summary>
        /// Releases the context only when disposing is true, and the flag turns any later call into
        /// a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
                if (disposing)
                    this.dbContext.Dispose();
            this.disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        public List<LocationModel> GetLocations()
        {
            return this.dbContext.Locations.Where(p => p.Closed == false)
                .Select(s => new LocationModel
                {
                    LocationCode = s.LocationCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// Open locations with "code-name" text, for example code 3 and name "Cairo" give
        /// "3-Cairo".
        /// </summary>
        public List<LocationModel> GetLocationsWithCodes()
        {
            return this.dbContext.Locations.Where(p => p.Closed == false)
                .Select(s => new LocationModel
                {
                    LocationCode = s.LocationCode,
                    Name = s.LocationCode + "-" + s.Name,
                    Arabic_Name = s.LocationCode + "-" + s.Arabic_Name
                }).ToList();
        }

        /// <summary>
        /// Returns the code of the single open location marked IsMain. DefaultIfEmpty makes the
        /// result 0 when there is none, and SingleOrDefault throws if two or more open locations
        /// are marked main.
        /// </summary>
        public byte GetMainLocation()
        {
            return dbContext.Locations.Where(p => p.Closed == false && p.IsMain == true).Select(s => s.LocationCode).DefaultIfEmpty((byte)0).SingleOrDefault();
        }

        /// <summary>
        /// Keeps open locations whose code is in the list. DropDownTextKinds.Code gives plain
        /// names, and any other kind gives "code-name".
        /// </summary>
        public List<LocationModel> GetLocationsAccess(List<int> locationCodes, DropDownTextKinds textKind)
        {
            return this.dbContext.Locations.Where(p => locationCodes.Contains(p.LocationCode) && p.Closed == false)
                .Select(s => new LocationModel
                {
                    LocationCode = s.LocationCode,
                    Name = textKind == DropDownTextKinds.Code ? s.Name : s.LocationCode + "-" + s.Name,
                    Arabic_Name = textKind == DropDownTextKinds.Code ? s.Arabic_Name : s.LocationCode + "-" + s.Arabic_Name
                }).ToList();
        }
        /// <summary>
        /// Unlike GetLocationsAccess, this does not drop closed locations, and it also copies the
        /// logo.
        /// </summary>
        public List<LocationModel> GetLocationsAccessWithLogo(List<int> locationCodes)
        {
            return this.dbContext.Locations
                .Where(p => locationCodes.Contains(p.LocationCode))
                .Select(s => new LocationModel
                {
                    LocationCode = s.LocationCode,
                    Name = s.Name,
                    Arabic_Name = s.Arabic_Name,
                    LocationLogo = s.LocationLogo
                }).ToList();
        }

        /// <summary>
        /// The query is first limited to the allowed codes. The name search is added only when
        /// quick search is on and its text is non-empty. Paging is applied to the entity query
        /// before the page is mapped to models.
        /// </summary>
        public PagingResult<LocationModel> GetLocationsAccessWithLogo(QuickSearchModel quickSearch, PagingRequest pagingRequest, List<int> locationCodes)
        {

            var query = this.dbContext.Locations.Where(p => locationCodes.Contains(p.LocationCode));

            if (quickSearch.IsQuickSearch && !string.IsNullOrEmpty(quickSearch.SrchQuickSearch))
            {
                query = this.ApplayQuickSearch(quickSearch, query);
            }
            return Mapper.Map<PagingResult<Location>, PagingResult<LocationModel>>(query.ToPagingResult(pagingRequest));
        }

        private IQueryable<Location> ApplayQuickSearch(QuickSearchModel search, IQueryable<Location> lstLocation)
        {
            // A location matches if either the Arabic or the English name contains the search
            // text.
            lstLocation = lstLocation.Where(p => p.Arabic_Name.Contains(search.SrchQuickSearch) || p.Name.Contains(search.SrchQuickSearch));
            return lstLocation;
        }

        public LocationModel GetById(int id)
        {
            // Single throws when no location has this code.
            return Mapper.Map<Location, LocationModel>(dbContext.Locations.Single(p => p.LocationCode == id));
        }

        /// <summary>
        /// Single throws when the code is unknown. Marking the entity Modified makes SaveChanges
        /// issue the update for this row.
        /// </summary>
        public void UpdateLocationLogo(int locationCode, string locationLogo)
        {
            var location = dbContext.Locations.Single(p => p.LocationCode == locationCode);
            location.LocationLogo = locationLogo;
            this.dbContext.Entry(location).State = System.Data.Entity.EntityState.Modified;
            this.OperationResult = this.dbContext.SaveChanges();
            // A save that reports zero affected rows is still recorded as 1, so a call that
            // returns without an exception leaves OperationResult at 1 or more.
            if (this.OperationResult == 0)
            {
                this.OperationResult = 1;
            }
        }
    }
}
