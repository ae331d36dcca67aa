/*
 * Reads and writes audit-action records through a CommonEntities context and finds the menus a
 * user opens most. Queries skip any search filter left empty, then build models with names in the
 * current language. Writes map models to entities with AutoMapper and keep the SaveChanges count
 * in OperationResult. Each instance creates its own context and releases it in Dispose, so callers
 * should dispose the repository when done.
 */
using AutoMapper;
using BLL.Base;
using DAL.Common;
using DAL.Base45;
using Models.Base;
using Models.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Common
{
    public class AuditingRepository : BaseRepository, IDisposable
    {
        private bool disposed = false;
        /// <summary>
        /// Owned by this instance; created in the constructor and released only by Dispose(true).
        /// </summary>
        private readonly CommonEntities dbContext;

        public AuditingRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            dbContext = new CommonEntities(connectionString);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!this.disposed)
                if (disposing)
                {
                    dbContext.Dispose();
                }
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region Audit Action
        public List<AuditActionModel> GetAllAuditActions(AuditActionModel search)
        {
            // An empty search returns every record, newest first. FromDate and ToDate bounds are
            // inclusive. LanguageId picks the Arabic or the default user and menu names.
            return dbContext.AuditActions.Where(p => !search.MenuCode.HasValue || p.MenuCode == search.MenuCode)
                          .Where(p => !search.SrchUserCode.HasValue || p.UserCode == search.SrchUserCode)
                          .Where(p => !search.FromDate.HasValue || p.TimeAccessed >= search.FromDate)
                          .Where(p => !search.ToDate.HasValue || p.TimeAccessed <= search.ToDate)
                          .Select(p => new AuditActionModel
                          {
                              AuditID = p.AuditID,
                              TimeAccessed = p.TimeAccessed,
                              AreaAccessed = p.AreaAccessed,
                              IPAddress = p.IPAddress,
                              UserName = p.SecurityUser.UserName,
                              UserFullName = LanguageId == Languages.Arabic ? p.SecurityUser.Arabic_Name : p.SecurityUser.Name,
                              MenuFullName = LanguageId == Languages.Arabic ? p.SystemMenu.Arabic_Name : p.SystemMenu.Name
                          })
                          .OrderByDescending(p => p.TimeAccessed)
                          .ToList();
        }

        public void AddAuditAction(AuditActionModel model)
        {
            var entity = Mapper.Map<AuditActionModel, AuditAction>(model);
            dbContext.AuditActions.Add(entity);
            // SaveChanges returns the number of entries written, kept so callers can check the
            // outcome.
            OperationResult = dbContext.SaveChanges();
        }

        #endregion

        #region System Menu

        public List<SystemMenuModel> GetMostRecentSystemMenus(string logConnectionString, int securityUserCode)
        {
            // Rows come through Dapper from the log database named by logConnectionString, not
            // from dbContext.
            var auditActions = DapperDataLayer.Query<AuditActionModel>(logConnectionString, "SELECT * FROM dbo.AuditAction WHERE UserCode = @UserCode AND MenuCode IS NOT NULL", new Dictionary<string, object> { { "UserCode", securityUserCode } }).ToList();
            // Keeps up to five menu codes, ranked by visit count. For example, visits to menus 3,
            // 3, 3, 7, 7 and 9 give [3, 7, 9].
            var groupedMenuCodesList = auditActions.GroupBy(p => p.MenuCode.Value).OrderByDescending(p => p.Count()).Take(5).Select(p => p.Key).ToList();
            // The returned menus are in database order, not ranked by frequency.
            var result = dbContext.SystemMenus.Where(p => groupedMenuCodesList.Contains(p.SystemMenuCode)).ToList();

            return Mapper.Map<List<SystemMenu>, List<SystemMenuModel>>(result);
        }

        #endregion
    }
}
