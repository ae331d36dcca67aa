/*
 * Gives read, create, update and delete access to ReportsGroups rows through one Entity Framework
 * context owned by the repository, mapping between entities and ReportsGroupModel with AutoMapper.
 * Write results are left in OperationResult rather than returned, except Add, which returns the
 * new key.
 */
#region

using AutoMapper;
using BLL.Base;
using DAL.Common;
using DAL.WorkFlow;
using Models.Common;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

#endregion

namespace BLL.Common
{
    /// <summary>
    /// Provides repository operations for the 'Reports Group' module.
    /// </summary>
    public class ReportsGroupRepository : BaseRepository, IRepository<ReportsGroupModel, int>
    {
        #region Fields

        private bool _disposed;
        private readonly CommonEntities _dbContext;

        #endregion

        #region Constructors

        public ReportsGroupRepository(string connectionString, Models.Base.Languages languageId)
            : base(connectionString, languageId)
        {
            // One context serves every method and is freed by Dispose, so tracked entities persist
            // between calls on the same instance.
            _dbContext = new CommonEntities(connectionString);
        }

        #endregion

        #region Public Methods

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Only the disposing path releases the context, and repeat calls do nothing.
                    _dbContext.Dispose();
                }
            }
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public List<ReportsGroupModel> GetAll()
        {
            return Mapper.Map<List<ReportsGroup>, List<ReportsGroupModel>>(_dbContext.ReportsGroups.ToList());
        }

        public ReportsGroupModel GetById(int id)
        {
            // Single throws when no group, or more than one, has the code, so an unknown id raises
            // an exception rather than returning null.
            return Mapper.Map<ReportsGroup, ReportsGroupModel>(_dbContext.ReportsGroups.Single(p => p.ReportGroupCode == id));
        }

        public int Add(ReportsGroupModel model)
        {
            var entity = Mapper.Map<ReportsGroupModel, ReportsGroup>(model);

            _dbContext.ReportsGroups.Add(entity);
            OperationResult = _dbContext.SaveChanges();

            // This returns the key held by the entity after SaveChanges, including any value the
            // database generated.
            return entity.ReportGroupCode;
        }

        public void Edit(ReportsGroupModel model)
        {
            var entity = _dbContext.ReportsGroups.Single(p => p.ReportGroupCode == model.ReportGroupCode);
            // SetValues copies properties with matching names from the model onto the tracked
            // entity, and DetectChanges marks the changed ones, so only those columns are updated.
            _dbContext.Entry(entity).CurrentValues.SetValues(model);
            _dbContext.ChangeTracker.DetectChanges();

            OperationResult = _dbContext.SaveChanges();
            // When no column differed, SaveChanges writes nothing and OperationResult becomes
            // Result.NoSave instead of 0.
            if (OperationResult == 0)
                OperationResult = (int)Result.NoSave;
        }

        public void Delete(int id)
        {
            // Single throws for an unknown code before anything is removed.
            var entity = _dbContext.ReportsGroups.Single(p => p.ReportGroupCode == id);
            _dbContext.ReportsGroups.Remove(entity);
            OperationResult = _dbContext.SaveChanges();
        }

        public List<ReportsGroupModel> GetReportsGroup()
        {
            // Projects only the code and both names inside the query, whereas GetAll loads whole
            // entities and maps them.
            return _dbContext.ReportsGroups.Select(s => new ReportsGroupModel
            {
                ReportGroupCode = s.ReportGroupCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        #endregion
    }
}
