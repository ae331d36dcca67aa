/*
 * Stores and lists rows of the ForeignerAuditAction table through an Entity Framework context that
 * the constructor creates and Dispose releases. Reads load the whole table and map it to models
 * with AutoMapper. Writes map one model back to an entity, add it and save at once, recording the
 * result in OperationResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLL.Base;
using DAL.Logging;
using Models.Base;
using Models.Logging;
using AutoMapper;

namespace BLL.Logging
{
    public class ForeignerAuditingRepository : BaseRepository, IDisposable
    {
        private bool disposed;
        private readonly LoggingEntities dbContext;

        public ForeignerAuditingRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            dbContext = new LoggingEntities(connectionString);
        }

        /// <summary>
        /// Releases the context only on an explicit Dispose, and later calls skip it because the
        /// flag is already set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        public List<ForeignerAuditActionModel> GetAllAuditActions()
        {
            // Loads every row, with no filter or paging, before mapping.
            return Mapper.Map<List<ForeignerAuditAction>, List<ForeignerAuditActionModel>>(dbContext.ForeignerAuditActions.ToList());
        }

        public void AddAuditAction(ForeignerAuditActionModel model)
        {
            var audit = Mapper.Map<ForeignerAuditActionModel, ForeignerAuditAction>(model);
            dbContext.ForeignerAuditActions.Add(audit);
            OperationResult = dbContext.SaveChanges();
        }


    }
}
