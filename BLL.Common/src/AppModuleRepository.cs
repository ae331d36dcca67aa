using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Common
{
    /// <summary>
    /// Repository for the application modules and their licence flags, with its own
    /// CommonEntities context, which is released by Dispose.
    /// </summary>
    public class AppModuleRepository : BaseRepository, IDisposable
    {
        private bool disposed;
        private readonly CommonEntities dbContext;
        public AppModuleRepository(string connectionString, Languages languageId) : base(connectionString, languageId)
        {
            dbContext = new CommonEntities(connectionString);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed && disposing)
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

        /// <summary>
        /// The modules whose licence flag is set.
        /// </summary>
        public List<AppModuleModel> GetLicensedAppModules()
        {
            return dbContext.AppModules.Where(p => p.IsLicensed).Select(p => new AppModuleModel
            {
                AppModuleCode = p.AppModuleCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name
            }).ToList();
        }
    }
}
