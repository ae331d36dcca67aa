/*
 * Reads and writes quality standards through an Entity Framework context owned by each repository
 * instance, mapping between entities and models with AutoMapper. Every write stores the saved row
 * count in the base class's OperationResult.
 */
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using DALTATOArchitectureBase;
using System;
using System.Collections.Generic;
using System.Linq;


namespace BLL.Common
{
    public class QualityStandardRepository : BaseRepository, BLL.Base.IRepository<QualityStandardModel, int>
    {
        private bool disposed;
        private readonly CommonEntities dbContext;
        public QualityStandardRepository(string connectionString, Languages languageId) : base(connectionString, languageId)
        {
            dbContext = new CommonEntities(connectionString);
        }

        /// <summary>
        /// The context is disposed only when called with true, and the flag blocks any later
        /// repeat.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        public List<QualityStandardModel> GetAll()
        {
            return Mapper.Map<List<QualityStandard>, List<QualityStandardModel>>(dbContext.QualityStandards.ToList());
        }
        public QualityStandardModel GetById(int id)
        {
            // Single throws when no standard has this code, and Edit and Delete find their row the
            // same way.
            return Mapper.Map<QualityStandard, QualityStandardModel>(dbContext.QualityStandards.Single(p => p.QualityStandardCode == id));
        }
        public int Add(QualityStandardModel model)
        {
            var dbModel = Mapper.Map<QualityStandardModel, QualityStandard>(model);
            dbContext.QualityStandards.Add(dbModel);
            base.OperationResult = dbContext.SaveChanges();
            // Read after saving, so a code generated by the database is returned.
            return dbModel.QualityStandardCode;
        }

        public void Edit(QualityStandardModel model)
        {
            var entity = dbContext.QualityStandards.Single(p => p.QualityStandardCode == model.QualityStandardCode);
            // Copies matching model properties onto the tracked entity, so only changed columns
            // are written.
            dbContext.Entry(entity).CurrentValues.SetValues(model);
            base.OperationResult = dbContext.SaveChanges();
            // An edit with nothing changed saves 0 rows but is still reported as 1.
            if (base.OperationResult == 0)
                base.OperationResult = 1;
        }

        public void Delete(int id)
        {
            var data = dbContext.QualityStandards.Single(p => p.QualityStandardCode == id);
            dbContext.QualityStandards.Remove(data);
            base.OperationResult = dbContext.SaveChanges();
        }

        public List<QualityStandardModel> QualityStandard()
        {
            // Returns only the code and both names, projected directly in the query rather than
            // through AutoMapper.
            return dbContext.QualityStandards.Select(s => new QualityStandardModel
            {
                QualityStandardCode = s.QualityStandardCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();

        }

    }


}
