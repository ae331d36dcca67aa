/*
 * Saves one login record, mapped from a SecurityLoginLogModel, through its own logging context,
 * and returns the key the saved record gets. Dispose releases the context.
 */
using System;
using System.Data.Entity;
using AutoMapper;
using BLL.Base;
using DAL.Logging;
using Models.Base;
using Models.Logging;

namespace BLL.Logging
{
    public class SecurityLoginLogRepository : BaseRepository, IDisposable
    {
        private bool _disposed;

        private readonly LoggingEntities _dbContext;

        public SecurityLoginLogRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            // The context is owned by this repository and released only through Dispose.
            _dbContext = new LoggingEntities(connectionString);
        }

        /// <summary>
        /// Dispose EntityFrameWorkContext
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // As in the auditing repository, the flag is set even when disposing is false.
            if (!_disposed)
            {
                if (disposing)
                {
                    _dbContext.Dispose();
                }
            }
            _disposed = true;
        }

        /// <summary>
        /// Dispose EntityFrameWorkContext
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public int AddLog(SecurityLoginLogModel model)
        {
            // Uses AutoMapper's static Mapper, so a SecurityLoginLogModel to SecurityLoginLog map
            // must be configured before this call.
            var entity = Mapper.Map<SecurityLoginLogModel, SecurityLoginLog>(model);
            _dbContext.SecurityLoginLogs.Add(entity);
            OperationResult = _dbContext.SaveChanges();
            // The key is read after SaveChanges, so a value generated by the database is already
            // set on the entity.
            return entity.SecurityLoginLogCode;
        }
    }
}
